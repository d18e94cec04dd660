/*
 * Clears PokerStarsNotes colour labels the same way. It loads the StarsNotes file from the
 * settings and copies each note into a fresh object, setting label to "0" where colour is removed.
 * It then blanks CurrentDatabaseColorCoding and saves the new object to the same path. The outcome
 * lands in e.Result as true or as the caught exception.
 */
using System;
using System.Linq;
using RennoRio.Business;
using RennoRio.Controls;
using System.ComponentModel;
using NoteCaddy.Business;
using System.Windows;
using NoteCaddy.Business.Synchronization;

namespace NoteCaddy.Contents.ColorCoding
{
    class RemoveStarsColors : BackgroundWorker
    {
        public RemoveStarsColors()
        {
            this.WorkerReportsProgress = true;
            this.DoWork += new DoWorkEventHandler(ApplicationLoader_DoWork);
            this.WorkerSupportsCancellation = true;
        }

        private void ApplicationLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                PokerStarsNotes dbN = PokerStarsNotes.LoadFile(GlobalVariables.Model.Settings.StarsNotes);
                PokerStarsNotes xml = new PokerStarsNotes();
                // The label list is taken from the loaded file so the saved file carries it too.
                xml.labels = dbN.labels;

                int total = dbN.znotes.Count;
                int count = 0;

                foreach (PokerStarsNotes.note note in dbN.znotes)
                {
                    count++;
                    if (note.Note != null)
                    {
                        // Marked notes of two characters or fewer are skipped and so vanish from
                        // the saved file. Longer marked notes keep their text but lose their
                        // label.
                        if (note.Note.Contains("®"))
                        {
                            if (note.Note.Length <= 2)
                            {
                                continue;
                            }
                            note.label = "0";

                        }
                        // OverwriteUserColors widens the clearing to every note whose text has no
                        // underscore.
                        if (GlobalVariables.Model.Settings.OverwriteUserColors == true &&
                            !note.Note.Contains("_"))
                        {
                            note.label = "0";

                        }
                    }
                    this.ReportProgress((count * 100) / total, "cleared color for " + note.player);
                    xml.znotes.Add(note);

                }
                GlobalVariables.Model.Settings.CurrentDatabaseColorCoding = "";
                xml.SaveFile(GlobalVariables.Model.Settings.StarsNotes, false);
                
                e.Result = true;
            }
            catch (Exception ex)
            {
                e.Result = ex;
                return;
            }
        }
    }
}
