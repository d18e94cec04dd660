/*
 * Writes and reads each poker site's note file through the library's note-file classes, with
 * PartyPoker handled as a plain text format. It also builds the matching synchronizer. Tests use
 * Write to seed a client file, run the synchronizer from Synchronizer, and then compare Read and
 * Lines with the expected notes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NoteCaddy.Business.Synchronization;
using RennoRio.Business;

namespace NoteCaddy.Business.Tests
{
    /// <summary>Each poker client's note file, written and read through the library's note-file classes, and the
    /// synchronizer for it as the host's task panel makes it (percentages shown, caddy to client, client to manual,
    /// manual to client).</summary>
    internal static class ClientFile
    {
        public static void Write(Sites site, string file, Dictionary<string, string> notes)
        {
            // Any site other than the three named here is treated as OnGame.
            switch (site)
            {
                case Sites.PokerStars:
                    var stars = new PokerStarsNotes();
                    // Every PokerStars entry gets fixed label "0" and update "1".
                    stars.znotes.AddRange(notes.Select(n => new PokerStarsNotes.note { player = n.Key, label = "0", update = "1", Note = n.Value }));
                    stars.SaveFile(file, false);
                    break;
                case Sites.FullTilt:
                    var tilt = new FullTiltNotes();
                    tilt.NOTES.AddRange(notes.Select(n => new FullTiltNotes.NOTE { PlayerId = n.Key, ColourIx = "7", Text = n.Value }));
                    tilt.SaveFile(file);
                    break;
                case Sites.PartyPoker:
                    // PartyPoker entries are written as "name~note>" back to back, for example
                    // "Alice~M: tilts>".
                    File.WriteAllText(file, string.Concat(notes.Select(n => n.Key + "~" + n.Value + ">")));
                    break;
                default:
                    var onGame = new OnGameNotes();
                    onGame.Players.AddRange(notes.Select(n => new OnGamePlayer { Name = n.Key, Class = "0", Notes = n.Value, TimeStamp = "1" }));
                    onGame.SaveFile(file);
                    break;
            }
        }

        public static Dictionary<string, string> Read(Sites site, string file)
        {
            switch (site)
            {
                case Sites.PokerStars:
                    return PokerStarsNotes.LoadFile(file).znotes.ToDictionary(n => n.player, n => n.Note);
                case Sites.FullTilt:
                    return FullTiltNotes.LoadFile(file).NOTES.ToDictionary(n => n.PlayerId, n => n.Text);
                case Sites.PartyPoker:
                    // Splitting on '>' leaves an empty last piece, which the filter drops. A note
                    // containing '~' or '>' would be split wrongly. A name that appears twice
                    // makes ToDictionary throw.
                    return File.ReadAllText(file).Split('>').Where(n => n != "").ToDictionary(n => n.Split('~')[0], n => n.Split('~')[1]);
                default:
                    return OnGameNotes.LoadFile(file).Players.ToDictionary(n => n.Name, n => n.Notes);
            }
        }

        /// <summary>The note lines of a player's entry.</summary>
        public static string[] Lines(string text)
        {
            // Trimming removes any '\r' left by "\r\n" endings, and blank lines are dropped.
            return text.Split('\n').Select(l => l.Trim()).Where(l => l != "").ToArray();
        }

        public static NoteSynchronizer Synchronizer(Sites site, CaddyModel model, string file)
        {
            // Groupings are stored as a single ';'-separated setting.
            List<string> groupings = model.Settings.Groupings.Split(';').ToList();
            switch (site)
            {
                case Sites.PokerStars:
                    // Every site gets the same argument list, so only the synchronizer type
                    // changes.
                    return new StarsSynchronizer(model.Databases, file, true, groupings, true, true, false, false, true, true, true);
                case Sites.FullTilt:
                    return new TiltSynchronizer(model.Databases, file, true, groupings, true, true, false, false, true, true, true);
                case Sites.PartyPoker:
                    return new PartySynchronizer(model.Databases, file, true, groupings, true, true, false, false, true, true, true);
                default:
                    return new OnGameSynchronizer(model.Databases, file, true, groupings, true, true, false, false, true, true, true);
            }
        }
    }
}
