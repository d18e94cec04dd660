/*
 * Collects the notes of every listed database on a background thread and writes them to a
 * timestamped XML file in a safepoints folder beside the running executable. The constructor wires
 * the DoWork handler and enables progress and cancellation, so a caller only subscribes to
 * ProgressChanged and calls RunWorkerAsync. The handler builds one ExportedData holding one
 * ExportedDatabase per source and fills it row by row while reporting progress. It then saves the
 * file, and progress stays below 100 until the save is done.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using RennoRio.Business;
using RennoRio.Business.Database;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;

namespace NoteCaddy.Business
{
    public class NoteArchiver : BackgroundWorker
    {
        List<AbstractPostgre> databases;
     
        public NoteArchiver(List<AbstractPostgre> databases)
        {
            this.databases = databases;
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
            this.DoWork += new DoWorkEventHandler(NoteArchiver_DoWork);
        }
          /// <summary>
        /// Entry point for the thread that saves the notes of all databases as an XML safe point.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoteArchiver_DoWork(object sender, DoWorkEventArgs e)
        {
            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("starting safe point");
            }
            int index = 0;
            ExportedData export = new ExportedData();
    
                foreach (AbstractPostgre db in this.databases)
                {
                    if (GlobalController.IsLogging)
                    {
                        Logger.WriteLog("database " + db.Name);
                    }
                    // Every database gets an entry, even one whose notes are skipped below, so the
                    // saved file lists every name.
                    ExportedDatabase exportDb = new ExportedDatabase()
                    {
                        Name = db.Name,
                        
                    };
                    export.Databases.Add(exportDb);
                    // Hm2Postgre databases are not queried for notes; they contribute an empty
                    // entry and still advance the progress index.
                    if(db.GetType() != typeof(Hm2Postgre))
                    {
                        DataTable notes = db.GetNoteSummary();
                        int count = 0;
                        if (GlobalController.IsLogging)
                        {
                            Logger.WriteLog("notes: " + notes.Rows.Count);
                        }
                        foreach (DataRow note in notes.Rows)
                        {
                            // Cancelling returns before the save, so no safe point file is written
                            // and 100 is never reported.
                            if (this.CancellationPending)
                            {
                                return;
                            }
                            DateTime date = DateTime.Now;
                            ExportedNote exportNote = new ExportedNote();
                            // When date_note does not parse, TryParse sets date to
                            // DateTime.MinValue rather than keeping the DateTime.Now starting
                            // value.
                            DateTime.TryParse(note["date_note"].ToString(), out date);
                            exportNote.NoteDate = date;
                            exportNote.Text = note["note"].ToString();
                            exportNote.SpecialChar = note["icon_id"].ToString();
                            exportNote.PlayerID = (int)note["player_id"];
                            if (GlobalController.IsLogging)
                            {
                                Logger.WriteLog("note: " + exportNote.ToString());
                            }
                            
                            exportDb.ExportedNotes.Add(exportNote);
                            count++;
                            // Each finished database adds an equal share, and the current one adds
                            // its completed fraction of that share: with 2 databases, index 1 and
                            // 5 of 10 rows done, 100/2 = 50 plus 500/10/2 = 25 gives 75.
                            int percent = index * 100 / this.databases.Count;
                            percent += (count * 100) / notes.Rows.Count / this.databases.Count;
                            // The last row of the last database would reach 100; holding it at 99
                            // reserves 100 for after the file is saved.
                            if (percent == 100)
                            {
                                percent = 99;
                            }
                            this.ReportProgress(percent);
                        }
                    }                   
                    index++;
                }
              
          
            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("trying to save safe point");
            }
            {
                // The folder is resolved from the process's main module, not from the current
                // directory.
                String working = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                if (!Directory.Exists(working + "\\safepoints"))
                {
                    Directory.CreateDirectory(working + "\\safepoints");
                }

                // Date and time are zero-padded, so each save gets its own file name.
                export.FileName = working + "\\safepoints\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
                export.Save();
            }
            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("saved");
            }
            // Reached only after Save returns, so 100 signals that the file has been written.
            this.ReportProgress(100);
            
        }

    }
}
