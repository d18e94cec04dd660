/*
 * Resolves the folder paths the program uses, as static properties computed again on every read
 * with nothing cached. The roots are the PokerDir environment variable, the per-user local
 * application data folder, the executable's location taken from the command line, and the BelteLin
 * infrastructure ATP folder for hand histories and tests. Most getters create their folder when it
 * is missing, so reading them touches the file system. The graphics, cards, opponent modeling,
 * program files and relative project paths are returned without being created.
 */
using System;
using System.IO;
using BelteLin.Infrastructure;

namespace BradeBex.Environment
{
    public class Folders
    {
        public static string PokerFolder
        {
            get
            {
                string sInstallDir;
                // An unset or empty PokerDir falls back to a fixed default path. A set value gets
                // a trailing backslash, so callers can append names by plain concatenation, as
                // BradeBexFolder does.
                sInstallDir = global::System.Environment.GetEnvironmentVariable("PokerDir");
                if(string.IsNullOrEmpty(sInstallDir))
                {
                    return @"c:\dalvoto\poker\";
                }
                else
                {
                    // Example: PokerDir set to D:\poker yields D:\poker\, while D:\poker\ is
                    // returned unchanged.
                    if(!sInstallDir.EndsWith("\\"))
                        sInstallDir += "\\";
                    return sInstallDir;
                }
            }
        }

        public static string BradeBexFolder
        {
            // Uses string concatenation rather than Path.Combine, relying on PokerFolder always
            // ending in a backslash. The result also ends in one, which SourceFolder relies on in
            // turn.
            get { return PokerFolder + "BradeBex\\"; }
        }

        public static string SourceFolder
        {
            get { return (BradeBexFolder + "src\\"); }
        }

        /// <summary>
        /// User application data folder.
        /// </summary>
        /// <value>This value is c:\users\username\Application Data\In The Money\</value>
        public static string DataFolder
        {
            get
            {
                // Concatenated with backslashes on both sides, so the result ends in a separator.
                // The folder is created on first access if it is missing.
                var sFolder = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.LocalApplicationData) + "\\In The Money\\";
                if(!Directory.Exists(sFolder))
                    Directory.CreateDirectory(sFolder);
                return sFolder;
            }
        }

        public static string GraphicsFolder
        {
            // Not created on access. The path is returned whether or not the Graphics folder
            // exists.
            get { return Path.Combine(Folders.AppicationFolder, "Graphics"); }
        }

        public static string CardsFolder
        {
            get { return Path.Combine(Folders.GraphicsFolder, "Cards"); }
        }

        public static string AppStateFolder
        {
            get
            {
                var sFoldername = Path.Combine(Folders.DataFolder, "AppState");
                if(!Directory.Exists(sFoldername))
                    Directory.CreateDirectory(sFoldername);
                return sFoldername;
            }
        }

        /// <summary>
        /// Ensures the Options folder under DataFolder exists and returns an XML file path for the
        /// given name, used as given without checks. For example, AnalysisOpponentOptions maps to
        /// DataFolder\Options\AnalysisOpponentOptions.xml.
        /// </summary>
        public static string GetOptionsFilePath(string optionsName)
        {
            var folderPath = Path.Combine(Folders.DataFolder, "Options");
            if(!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);
            return Path.Combine(folderPath, optionsName + ".xml");
        }

        public static string SampleHandHistoriesFolder
        {
            get
            {
                var folder = Path.Combine(AppicationFolder, "Sample Hand Histories");
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string NewGameHandHistoryDataFolder
        {
            get
            {
                var folder = Path.Combine(DataFolder, "NewGameHandHistory");
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string HandHistoryEditorDataFolder
        {
            get
            {
                var folder = Path.Combine(DataFolder, "HandHistoryEditor");
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string QuizHandHistoryDataFolder
        {
            get
            {
                var folder = Path.Combine(DataFolder, "QuizHandHistory");
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Matched against a lower-cased copy of the command line, so the switch is found in any
        /// letter case.
        /// </summary>
        private static readonly string ApplicationBaseDirectoryOption = "/application-base-directory:";

        /// <summary>
        /// With the /application-base-directory: switch, the path is read from the command line.
        /// Otherwise it is the directory of the executable path from the command line. The result
        /// always ends in a slash or backslash, and "./" is used when nothing
        /// is found.
        /// </summary>
        public static string AppicationFolder
        {
            get
            {
                var sCommand = global::System.Environment.CommandLine;
                var ind = -1;
                var s = string.Empty;
                if(0 <= (ind = sCommand.ToLower().IndexOf(ApplicationBaseDirectoryOption)))
                {
                    // A quoted value runs to the closing quote; an unquoted value runs to the
                    // next space. Without that terminator the rest of the line is used.
                    sCommand = sCommand.Substring(ind + ApplicationBaseDirectoryOption.Length);
                    // Example: a tail of "C:\My Dir\" -x starts with a quote, so the quote is
                    // dropped and the value runs to the closing quote, giving C:\My Dir\. An
                    // unquoted tail of C:\App -x gives C:\App, which gets a backslash further
                    // down.
                    var cEnd = sCommand.StartsWith("\"") ? '"' : ' ';
                    if(cEnd == '"')
                        sCommand = sCommand.Substring(1);
                    ind = sCommand.IndexOf(cEnd);
                    s = ind < 0 ? sCommand : sCommand.Substring(0, ind);
                }
                else
                {
                    // Only the executable path is used, so arguments are not part of it. Quotes
                    // are removed so GetDirectoryName sees a plain path.
                    sCommand = global::System.Environment.GetCommandLineArgs()[0];
                    while(0 <= (ind = sCommand.IndexOf('"')))
                    {
                        sCommand = sCommand.Remove(ind, 1);
                    }

                    s = Path.GetDirectoryName(sCommand);
                }

                // An empty result, as when the switch has nothing after it, becomes ./. That
                // already ends in a slash, so no backslash is appended.
                if(s.Length == 0)
                    s = "./";
                else if(s[0] == '"')
                    s = s.Substring(1);

                // The trailing separator lets callers concatenate names directly. Path.Combine
                // callers such as GraphicsFolder work either way.
                if(s[s.Length - 1] != '/' && s[s.Length - 1] != '\\')
                    s += @"\";
                return s;
            }
        }

        public static string HM2DesktopFolder
        {
            // Path.Combine does not resolve the .. segments, so the returned string keeps them.
            // For example, C:\A\B\C\ gives C:\A\B\C\..\..\, which the file system treats as C:\A\.
            get { return Path.Combine(Folders.AppicationFolder, "..\\..\\"); }
        }

        public static string OpponentModelingFolder
        {
            get { return Path.Combine(Folders.AppicationFolder, "Opponent Modeling\\"); }
        }

        public static string ProgramFilesX86Folder
        {
            get { return global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.ProgramFilesX86); }
        }

        public static string BradeBexR1ProjectFolder
        {
            get
            {
                // Climbs three more levels above HM2DesktopFolder, five in total from the
                // application folder, and is not created on access.
                var folder = Path.Combine(HM2DesktopFolder, "..\\..\\..\\BradeBexR1\\");
                return folder;
            }
        }

        public static string HandHistoriesFolder
        {
            get
            {
                // Lives under the BelteLin.Infrastructure ATP folder, not under DataFolder,
                // and is created on access.
                var folder = Path.Combine(global::BelteLin.Infrastructure.Folders.BelteLinATPFolder, Path.Combine("BradeBex", "HandHistories"));
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string HandHistoriesTournamentsFolder
        {
            get
            {
                // Reading HandHistoriesFolder already ensures the parent exists. The trailing
                // backslash keeps the returned path ending in a separator.
                var folder = Path.Combine(Folders.HandHistoriesFolder, "Tournaments\\");
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string HandHistoriesRelease2Folder
        {
            get
            {
                var folder = Path.Combine(Folders.HandHistoriesFolder, "Release2\\");
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string TestsBradeBexFolder
        {
            get
            {
                // This is the BradeBex subfolder of the ATP folder, which is also the parent of
                // HandHistoriesFolder.
                var folder = Path.Combine(global::BelteLin.Infrastructure.Folders.BelteLinATPFolder, "BradeBex\\");
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string TestsTempFolder
        {
            get
            {
                var folder = Path.Combine(global::BelteLin.Infrastructure.Folders.BelteLinATPFolder, "Temp\\");
                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string TestsDatabaseFolder
        {
            get
            {
                // Reading TestsTempFolder creates the Temp parent first; this then adds the
                // Database folder beneath it.
                var sFolder = Path.Combine(TestsTempFolder, "Database\\");
                if(!Directory.Exists(sFolder))
                    Directory.CreateDirectory(sFolder);
                return sFolder;
            }
        }
    }
}
