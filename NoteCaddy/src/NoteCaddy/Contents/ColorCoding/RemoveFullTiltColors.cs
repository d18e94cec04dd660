/*
 * Rewrites the notes file at the FtpNotes path with colour indexes cleared, as a BackgroundWorker
 * job. DoWork loads the file named in the shared settings and copies each NOTE into a fresh
 * FullTiltNotes, setting ColourIx to "-1" where the rules below apply. It then blanks the
 * settings' CurrentDatabaseColorCoding and saves the new object over the same path. The outcome
 * goes to e.Result as true or as the caught exception, so e.Error stays null and a completion
 * handler has to check the type of Result.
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
    public class RemoveFullTiltColors : BackgroundWorker
    {
        public RemoveFullTiltColors()
        {
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
            this.DoWork += new DoWorkEventHandler(this.ApplicationLoader_DoWork);
        }

        private void ApplicationLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                FullTiltNotes dbN = FullTiltNotes.LoadFile(GlobalVariables.Model.Settings.FtpNotes);
                FullTiltNotes xml = new FullTiltNotes();

                int count = 0;
                int total = dbN.NOTES.Count;

                foreach (NoteCaddy.Business.Synchronization.FullTiltNotes.NOTE note in dbN.NOTES)
                {
                    count++;
                    if (note.Text != null)
                    {
                        if (note.Text.Contains("®"))
                        {
                            // A marked note of at most two characters is skipped before it is
                            // added, so it is left out of the saved file and reports no progress.
                            if (note.Text.Length <= 2)
                            {
                                continue;
                            }

                            note.ColourIx = "-1";

                        }
                        // With OverwriteUserColors on, any note whose text has no underscore also
                        // loses its colour, even without the mark.
                        if (GlobalVariables.Model.Settings.OverwriteUserColors == true &&
                            !note.Text.Contains("_"))
                        {
                            note.ColourIx = "-1";

                        }
                    }
                    xml.NOTES.Add(note);
                    try
                    {
                        // The percent uses integer division, so note 3 of 7 gives 300 / 7 = 42 and
                        // the last note gives 100. Failures from reporting are swallowed so the
                        // save still runs.
                        this.ReportProgress((count * 100) / total, "cleared color for " + note.PlayerId);
                    }
                    catch { }

                }
                GlobalVariables.Model.Settings.CurrentDatabaseColorCoding = "";
                xml.SaveFile(GlobalVariables.Model.Settings.FtpNotes);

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
