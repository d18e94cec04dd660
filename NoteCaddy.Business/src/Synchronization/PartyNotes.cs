/*
 * Reads and writes a plain-text note file in which each entry is a player name, a "~" and the
 * note, ended by ">". LoadFile first copies the file into a note_backups folder beside it and then
 * parses it, and SaveFile rewrites the whole file from Notes.
 */
namespace NoteCaddy.Business.Synchronization
{
    using RennoRio.Business;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    public class PartyNotes
    {
        public List<PNote> Notes { get; set; }

        public static PartyNotes LoadFile(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            if (!Directory.Exists(fi.DirectoryName + "\\note_backups")) Directory.CreateDirectory(fi.DirectoryName + "\\note_backups");
            // Each load leaves a backup named with the current tick count, so every load adds a
            // new file.
            File.Copy(fi.FullName, fi.DirectoryName + "\\note_backups\\bak" + DateTime.Now.Ticks + ".txt");
            string wholeNote = File.ReadAllText(fileName);
            PartyNotes partyNotes = new PartyNotes();
            partyNotes.Notes = new List<PNote>();
            string[] lines = wholeNote.Split('>');
            foreach (string l in lines)
            {
                // Only the first "~" splits: "Ann~tight~raise" gives player "Ann" and note
                // "tight~raise", and segments without "~" are dropped.
                int markPoint = l.IndexOf("~");
                if (markPoint != -1)
                {
                    PNote p = new PNote();
                    p.Player = l.Substring(0, markPoint);
                    p.Note = l.Substring(markPoint + 1);
                    partyNotes.Notes.Add(p);
                }
            }
            return partyNotes;
        }

        public void SaveFile(string fileName)
        {
            string wholeNote = "";
            foreach (PNote p in Notes)
            {
                wholeNote += p.Player + "~" + p.Note.Trim() + ">";
            }
            // Passing false overwrites the file instead of appending.
            using (StreamWriter sw = new StreamWriter(fileName, false))
            {
                sw.Write(wholeNote);
            }
        }

        public class PNote
        {
            public string Player { get; set; }

            public string Note { get; set; }
        } // class
    } // class
} // namespace
