/*
 * Holds one auto-import folder setting, read from and written back to a comma-separated config
 * line with four fields in a fixed order: folder, recurse flag, backup flag and backup folder. The
 * parsing constructor and SerializeBackToString use the same order, so a parsed line can be saved
 * again. FolderDescriptionForListBox turns the same settings into a short display label.
 */
using System;
using System.Text;

namespace HMImport
{
    public class AutoImportFolderObject
    {
        private string folderName = "";
        private bool recurseFolders = false;
        private bool backupOldFiles = false;
        private string backupFolderName = "";
        public string FolderName
        {
            get { return folderName; }
            set { folderName = value;}
        }
        public bool RecurseFolders
        {
            get { return recurseFolders; }
            set { recurseFolders = value; }
        }
        public bool BackupOldFiles
        {
            get { return backupOldFiles; }
            set { backupOldFiles = value; }
        }
        public string BackupFolderName
        {
            get { return backupFolderName; }
            set { backupFolderName = value; }
        }

        public AutoImportFolderObject()
        {
        }
        /// <summary>
        /// Needs at least four comma-separated fields, or indexing throws IndexOutOfRangeException;
        /// fields 1 and 2 must parse as booleans, or Boolean.Parse throws FormatException. For
        /// example, "D:\Hands,True,False," gives recursion on, no backup and an empty backup
        /// folder.
        /// </summary>
        public AutoImportFolderObject(string ConfigEntryLine)
        {
            string[] fields = ConfigEntryLine.Split(new char[] { ',' });

            folderName = fields[0];
            recurseFolders = Boolean.Parse(fields[1]);
            // Recursion is forced off for any path whose upper-cased form contains this prefix,
            // whatever field 1 says, so saving later writes False.
            if (folderName.ToUpper().Contains("C:\\MICROGAMING"))
                recurseFolders = false;
            backupOldFiles = Boolean.Parse(fields[2]);
            backupFolderName = fields[3];


        }
        public string SerializeBackToString()
        {
            // bool.ToString writes "True" or "False", which Boolean.Parse in the constructor reads
            // back.
            return folderName + "," +
                       recurseFolders.ToString() + "," +
                       backupOldFiles.ToString() + "," +
                       backupFolderName;
        }
        public string FolderDescriptionForListBox()
        {
            // builds a string for use in the onscreen list box that
            // conveys information about this object
            StringBuilder text_line = new StringBuilder();
            text_line.Append(folderName + " ");
            // With both flags set, the label reads "D:\Hands + subfolders  (+ Archive Files)",
            // with two spaces before the bracket.
            if (recurseFolders)
                text_line.Append("+ subfolders ");
            if (backupOldFiles)
                text_line.Append(" (+ Archive Files)");

            return text_line.ToString();
        }
    }
}
