using System;
using System.Collections.Generic;
using RennoRio.Business;

namespace NoteCaddy.Business
{
    /// <summary>The notes one hand gave (an empty list when the event only says the hand is done).</summary>
    public class NotesFoundEventArgs : EventArgs
    {
        public NotesFoundEventArgs(List<NoteDetails> notes, Hand hand)
        {
            Notes = notes;
            Hand = hand;
        }

        public List<NoteDetails> Notes { get; private set; }
        public Hand Hand { get; private set; }
    }

    /// <summary>Notes of sit-and-go wizard definitions, for the host's wizard to confirm.</summary>
    public class WizardRequestEventArgs : EventArgs
    {
        public WizardRequestEventArgs(Hand hand, List<NoteDetails> notes)
        {
            Hand = hand;
            Notes = notes;
        }

        public Hand Hand { get; private set; }
        public List<NoteDetails> Notes { get; private set; }
    }

    /// <summary>A first hit of a note that has a popup, for the caddy report.</summary>
    public class CaddyReportEventArgs : EventArgs
    {
        public CaddyReportEventArgs(Hand hand, NoteDetails note, string playerName)
        {
            Hand = hand;
            Note = note;
            PlayerName = playerName;
        }

        public Hand Hand { get; private set; }
        public NoteDetails Note { get; private set; }
        public string PlayerName { get; private set; }
    }

    /// <summary>A note on the hero at a table.</summary>
    public class HeroTableNoteEventArgs : EventArgs
    {
        public HeroTableNoteEventArgs(string tableName, NoteDetails note, TablePlayer heroPlayer)
        {
            TableName = tableName;
            Note = note;
            HeroPlayer = heroPlayer;
        }

        public string TableName { get; private set; }
        public NoteDetails Note { get; private set; }
        public TablePlayer HeroPlayer { get; private set; }
    }

    /// <summary>A hit of a cyborg definition, whose notes are not stored but shown.</summary>
    public class CyborgNoteEventArgs : EventArgs
    {
        public CyborgNoteEventArgs(NoteDetails note, TablePlayer tablePlayer)
        {
            Note = note;
            TablePlayer = tablePlayer;
        }

        public NoteDetails Note { get; private set; }
        public TablePlayer TablePlayer { get; private set; }
    }

    public class ReplayerRequestedEventArgs : EventArgs
    {
        public List<string> HandHistories { get; set; }
        public NoteDetails NoteDetails { get; set; }
    }

    public class DefinitionEventArgs : EventArgs
    {
        public DefinitionEventArgs(ReadDescription definition)
        {
            Definition = definition;
        }

        public ReadDescription Definition { get; private set; }
    }

    public class DefinitionCreatedArgs : DefinitionEventArgs
    {
        public DefinitionCreatedArgs(ReadDescription definition) : base(definition)
        {
        }
    }

    public class DefinitionModifiedArgs : DefinitionEventArgs
    {
        public DefinitionModifiedArgs(ReadDescription definition) : base(definition)
        {
        }
    }

    public class DefinitionActivatedArgs : DefinitionEventArgs
    {
        public DefinitionActivatedArgs(ReadDescription definition) : base(definition)
        {
        }
    }

    public class DefinitionInactivatedArgs : DefinitionEventArgs
    {
        public DefinitionInactivatedArgs(ReadDescription definition) : base(definition)
        {
        }
    }

    /// <summary>How many players a note synchronization goes through.</summary>
    public class PlayersFoundEventArgs : EventArgs
    {
        public PlayersFoundEventArgs(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }

    public class PlayerProcessedEventArgs : EventArgs
    {
        public PlayerProcessedEventArgs(string playerName)
        {
            PlayerName = playerName;
        }

        public string PlayerName { get; private set; }
    }

    /// <summary>A player colour coding went through: the colour definition it met (null for none), where it stands.</summary>
    public class ColorCodeArgs : EventArgs
    {
        public string PlayerName { get; set; }
        public ColorDefinition ColorCode { get; set; }
        public string DatabaseName { get; set; }
        public int PlayerID { get; set; }
    }

    /// <summary>The note cache has read a player's notes.</summary>
    public class PlayerNotesLoadedEventArgs : EventArgs
    {
        public int PlayerID { get; set; }
        public string PlayerName { get; set; }
    }
}
