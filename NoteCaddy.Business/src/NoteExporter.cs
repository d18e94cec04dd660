/*
 * Writes the notes of every listed database into one plain-text report on a background thread,
 * then opens the file. For each database it writes a header with the name and maximum processed
 * cash hand, then one line for each line of each note, led by the player name and tab padding. The
 * outcome goes to e.Result: true on success or the caught exception. Cancellation or application
 * shutdown returns early, writing no file and leaving e.Result unset.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;

using RennoRio.Business;
using RennoRio.Business.Stats;
using System.Windows.Controls;
using System.Windows;
using RennoRio.Business.Database;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace NoteCaddy.Business
{
    public class NoteExporter : BackgroundWorker
    {
        List<AbstractPostgre> databases;
        /// <summary>
        /// When false, only note lines containing '(' are exported.
        /// </summary>
        private bool includeManual;

        public NoteExporter(List<AbstractPostgre> databases, bool includeManual)
        {
            this.databases = databases;
            this.includeManual = includeManual;
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
            this.DoWork += new DoWorkEventHandler(NoteExporter_DoWork);
        }

        private void NoteExporter_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                

                // Numbers concatenated into the text use this thread's culture, so they follow
                // en-US formatting.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                StringBuilder sb = new StringBuilder();
                int i = 0;
                foreach (AbstractPostgre db in this.databases)
                {
                    DataTable notes = db.GetNoteSummary();
                    sb.Append("------------------------------------------------------\r\n");
                    sb.Append("Database: " + db.Name + "\tMax hand processed: " + db.MaximumCashHandProcessed);
                    sb.Append("\r\n------------------------------------------------------\r\n\r\n");
                    int count = 1;
                    foreach (DataRow note in notes.Rows)
                    {
                        String str = "";
                        if (this.CancellationPending || GlobalController.IsApplicationClosing)
                        {
                            return;
                        }
                        // Blank notes write nothing but still count toward progress.
                        if (note["note"].ToString().Trim() != "")
                        {
                            // Multi-line notes are split on line feeds, and each trimmed line
                            // becomes its own entry under the same player name.
                            String[] text = note["note"].ToString().Trim().Split('\n');
                            foreach (string s in text)
                            {
                                // Padding aligns the note text: names shorter than 7 characters
                                // get five tabs, 7 to 14 get four, longer ones get three.
                                String tabs = "\t\t\t\t";
                                if (note["playername"].ToString().Length < 7)
                                {
                                    tabs += "\t";
                                }
                                else if (note["playername"].ToString().Length > 14)
                                {
                                    tabs = "\t\t\t";
                                }
                                if (this.includeManual || s.Contains("("))
                                {
                                    str = note["playername"].ToString() + ":" + tabs + s.Trim() + "\r\n";
                                    sb.Append(str);
                                }
                            }
                        }
                        // With 2 databases, i = 0 and the 10th of 10 rows, 0 plus 1000/20 gives
                        // 50. The message carries the last line appended for this note, or only
                        // the prefix if none was appended.
                        int percent = i * 100 / this.databases.Count;
                        percent += count * 100 / (notes.Rows.Count * this.databases.Count);
                        this.ReportProgress(percent, "Exported " + str);
                        count++;
                    }
                    i++;
                }
                // The relative path puts the report in the current working directory and replaces
                // any earlier export.
                StreamWriter writer = new StreamWriter("NOTES_EXPORT.txt", false);
                writer.Write(sb.ToString());
                writer.Close();
                Process p = new Process { StartInfo = { FileName = "NOTES_EXPORT.txt" } };
                p.Start();
                this.ReportProgress(100, "finished");
                e.Result = true;

            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }
    }
}
