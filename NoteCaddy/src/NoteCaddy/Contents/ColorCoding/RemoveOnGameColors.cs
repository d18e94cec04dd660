/*
 * Does the same clearing job for the OnGameNotes file. Each OnGamePlayer is copied into a new
 * OnGameNotes, with Class set to "0" where colour is removed, and the result is saved over the
 * file the settings name. CurrentDatabaseColorCoding is blanked before the save, and e.Result
 * holds true or the caught exception.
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
    public class RemoveOnGameColors : BackgroundWorker
    {
        public RemoveOnGameColors()
        {
            this.WorkerReportsProgress = true;
            this.DoWork += new DoWorkEventHandler(ApplicationLoader_DoWork);
            this.WorkerSupportsCancellation = true;
        }

        private void ApplicationLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                OnGameNotes dbN = OnGameNotes.LoadFile(GlobalVariables.Model.Settings.OnGameNotes);
                OnGameNotes xml = new OnGameNotes();

                int total = dbN.Players.Count;
                int count = 0;

                foreach (OnGamePlayer note in dbN.Players)
                {
                    count++;
                    if (note.Notes != null)
                    {
                        // Players whose TimeStamp equals this exact string get their Class reset.
                        // An empty note text in this branch drops the player from the saved file.
                        if (note.TimeStamp == "1316102097703")
                        {
                            if (note.Notes == "")
                            {
                                continue;
                            }
                            note.Class = "0";
                        }
                        // With OverwriteUserColors on, players whose notes lack an underscore are
                        // cleared too. Empty notes are again dropped here, so a player can be left
                        // out by either branch.
                        if (GlobalVariables.Model.Settings.OverwriteUserColors == true &&
                            !note.Notes.Contains("_"))
                        {
                            if (note.Notes == "")
                            {
                                continue;
                            }
                            note.Class = "0";
                        }
                    }
                    // This call is not wrapped in its own try, so a failure here ends the loop,
                    // skips the save and is returned in e.Result.
                    this.ReportProgress((count * 100) / total, "cleared color for " + note.Name);
                    xml.Players.Add(note);
                }
                GlobalVariables.Model.Settings.CurrentDatabaseColorCoding = "";
                xml.SaveFile(GlobalVariables.Model.Settings.OnGameNotes);
                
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
