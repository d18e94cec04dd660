// Stand-in for RennoRio.Business.GlobalController: the state the note programs share (output folder, logging,
// licence flags the host sets, the loaded definitions and databases, the player cache) and the global log request.
using System;
using System.Collections.Generic;
using RennoRio.Business.Database;

namespace RennoRio.Business
{
    public static class GlobalController
    {
        public static string OutputPath { get; set; }
        public static bool IsLogging { get; set; }
        public static bool IsVerboseLogging { get; set; }
        public static string TargetLogPlayer { get; set; }
        public static bool IsPrintNetBigBlinds { get; set; }
        public static bool IsPrintPreflopRangeStoveStyle { get; set; }
        public static ApplicationMode ApplicationMode { get; set; }
        public static bool IsApplicationClosing { get; set; }

        // Set only by the host after its licence check; nothing here sets them.
        public static bool IsHoldemAuthorized { get; set; }
        public static bool IsOmahaAuthorized { get; set; }

        /// <summary>Each grouping prefix (a definition's Category) and its place in the note order.</summary>
        public static Dictionary<string, int> OrderedPrefixes { get; set; }
        public static List<ReadDescription> NoteDefinitions { get; set; } = new List<ReadDescription>();
        public static List<AbstractPostgre> Databases { get; set; } = new List<AbstractPostgre>();
        public static PlayerLibrary PlayerLibrary { get; set; } = new PlayerLibrary();
        /// <summary>Players the library keeps; past this, the unchanged ones are dropped.</summary>
        public static int MaximumCachedPlayers { get; set; } = 10000;
        public static int MinimumOpportunitiesForDeviation { get; set; }
        public static string HemPopupsLocation { get; set; }

        // Seconds spent, summed over the run, for the timing log.
        public static double TimeApplyingDefinitions { get; set; }
        public static double TimeWritingNotes { get; set; }

        public static event EventHandler<GlobalLogEventArgs> globalLogRequested;

        /// <summary>Hands a line to whoever shows the global log (the host's log window).</summary>
        public static void RequestGlobalLog(string message)
        {
            globalLogRequested?.Invoke(null, new GlobalLogEventArgs(message));
        }

        /// <summary>An error that the user does not see at once: written to the error log and to the global log.</summary>
        public static void ErrorOccurred(string message)
        {
            Logger.WriteError(message);
            RequestGlobalLog(message);
        }
    }

    public class GlobalLogEventArgs : EventArgs
    {
        public GlobalLogEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>Stand-in for RennoRio.Business.GameCoordinator: whether the host's licence check has answered.</summary>
    public static class GameCoordinator
    {
        public static bool IsAuthenticationComplete { get; set; }
    }
}
