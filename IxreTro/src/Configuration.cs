/*
 * Holds application settings as static fields with built-in defaults and exposes them through
 * static properties. ReadConfigurationFile, reached through InitializeConfiguration, overwrites
 * these fields from the named setting elements of the BelteLin.Config XML file. Until it runs,
 * properties return the defaults; after it runs, they return the file values. Some properties
 * derive their value on every read: the connection string is put together from two fields, each
 * ObservedHand_ property picks one field of a comma list, and the auto-import list is split into
 * lines. The few setters change memory only, and nothing in this class writes the file back.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace IxreTro
{
    public static class Configuration
    {
       //Overhaul Phase 0
        //Insert into assorted hand history table - to build data to make new HH formats    

        static Boolean disableFTPRushTableListDownload = false;

        /// <summary>
        /// Comma-separated text that is handed back exactly as stored; only the file or the setter
        /// replaces it, and nothing here parses it.
        /// </summary>
        static String autoRateSelectSettings = "1,0,0";

        static Boolean allowNegativeRake = false;
        /// <summary>
        /// Default of 15, which ReadConfigurationFile also falls back to when the stored
        /// ArchiveHandTime text parses neither as an integer nor as a decimal.
        /// </summary>
        static Int32 archiveHandTime = 15;
        static Boolean williamHillAlternateDateFormat = false;
        static Boolean ftpDealtRake = false;
        static Boolean dailyCompiledStats = true; //False if monthly compiled stats

        /// <summary>
        /// Stays empty until the file supplies it; ConnectionString combines it with
        /// currentDatabase on every read.
        /// </summary>
        static string connectionString = "";

        static string currentDatabase = "";

        static Boolean disableHeroStatsInHUD = false;

        public static Boolean DisableFTPRushTableListDownload
        {
            get
            {
                return disableFTPRushTableListDownload;
            }
        }

        public static String AutoRateSelectSettings
        {
            get
            {
                return autoRateSelectSettings;
            }
            set
            {
                autoRateSelectSettings = value;
            }
        }

        public static Boolean AllowNegativeRake
        {
            get
            {
                return allowNegativeRake;
            }
        }

        public static Int32 ArchiveHandTime
        {
            get
            {
                return archiveHandTime;
            }
        }

        public static Boolean WilliamHillAlternateDateFormat
        {
            get
            {
                return williamHillAlternateDateFormat;
            }
            set
            {
                williamHillAlternateDateFormat = value;
            }
        }

        public static Boolean FTPDealtRake
        {
            get
            {
                return ftpDealtRake;
            }
        }

        public static Boolean DailyCompiledStats
        {
            get
            {
                return dailyCompiledStats;
            }
        }

        public static string ConnectionString
        {
            get
            {
                //overhaul
                return "DATABASE=" + currentDatabase + ";" + connectionString.Replace("localhost","127.0.0.1");
            }
        }

        public static String CurrentDatabase
        {
            get
            {
                return currentDatabase;
            }
        }

        public static Boolean DisableHeroStatsInHUD
        {
            get
            {
                //Overhaul Phase 3 - issue # 6
                return false;
            }
        }

        //Overhhaul
        static String observedHandHistorySettings = "ALL,3,False,True,6,False,True,3,600,False,True,6,600,False,True";

        /*
         * Cash BBs,
         * Manual Drag Saw Flops,
         * Automatic Saw Flops
         * Manual Drag Saw Showdown
         * Automatic Saw Showdown
         * 
         * Tourney BBs,
         * Manual Drag Saw Flops,
         * Automatic Saw Flops
         * Manual Drag Saw Showdown
         * Automatic Saw Showdown
         * */
        public static string ObservedHandHistorySettings
        {
            // Returned whole, as stored; the ObservedHand_ properties below each take one field of
            // it by position.
            get
            {
                return observedHandHistorySettings;
            }
        }

        //Overhaul - back compatibility needed
        public static string ObservedHand_Save
        {
            get
            {
                // Each ObservedHand_ property splits the whole string again on every read and
                // indexes a fixed position, from 0 through 14. The text therefore needs at least
                // 15 comma fields; a shorter stored value throws IndexOutOfRangeException for the
                // positions it lacks. With the default, position 0 is "ALL".
                return observedHandHistorySettings.Split(',')[0];
            }
        }
       
        public static string ObservedHand_LimitCashBBs
        {
            get
            {
                // Position 1, which is "3" with the default. Values stay strings, so the caller
                // parses "3" or "False" itself.
                return observedHandHistorySettings.Split(',')[1];
            }
        }
       
        public static string ObservedHand_LimitCashSawFlop
        {
            get
            {
                return  observedHandHistorySettings.Split(',')[2];
            }
        }

        public static string ObservedHand_LimitCashSawShowdown
        {
            get
            {
                return  observedHandHistorySettings.Split(',')[3];
            }
        }

        public static string ObservedHand_NoLimitCashBBs
        {
            get
            {
                return  observedHandHistorySettings.Split(',')[4];
            }
        }

        public static string ObservedHand_NoLimitCashSawFlop
        {
            get
            {
                return  observedHandHistorySettings.Split(',')[5];
            }
        }

        public static string ObservedHand_NoLimitCashSawShowdown
        {
            get
            {
                return  observedHandHistorySettings.Split(',')[6];
            }
        }
        
        public static string ObservedHand_LimitTourneyBBs
        {
            get
            {
                return observedHandHistorySettings.Split(',')[7];
            }
        }

        public static string ObservedHand_LimitTourneyChips
        {
            get
            {
                // Position 8, which is "600" with the default; position 12 holds the same default
                // value.
                return observedHandHistorySettings.Split(',')[8];
            }
        }
   
        public static string ObservedHand_LimitTourneySawFlop
        {
            get
            {
                return observedHandHistorySettings.Split(',')[9];
            }
        }

        public static string ObservedHand_LimitTourneySawShowdown
        {
            get
            {
                return observedHandHistorySettings.Split(',')[10];
            }
        }

        public static string ObservedHand_NoLimitTourneyBBs
        {
            get
            {
                return observedHandHistorySettings.Split(',')[11];
            }
        }

        public static string ObservedHand_NoLimitTourneyChips
        {
            get
            {
                return observedHandHistorySettings.Split(',')[12];
            }
        }
        public static string ObservedHand_NoLimitTourneySawFlop
        {
            get
            {
                return observedHandHistorySettings.Split(',')[13];
            }
        }
         public static string ObservedHand_NoLimitTourneySawShowdown
        {
            get
            {
                // Position 14 is the last field of the default, "True"; a stored list with extra
                // fields beyond it is accepted and the extras are ignored.
                return observedHandHistorySettings.Split(',')[14];
            }
        }

        /// <summary>
        /// Raw HeroPlayerIDs text from the file, returned without parsing; empty when the file has
        /// no such setting.
        /// </summary>
        static String heroPlayerIDs = "";

        public static String HeroPlayerIDs
        {
            get
            {
                return heroPlayerIDs;
            }
        }

        //^^Phase 0 is the new stuff used for the hand obscurification
        static string autoImportFolderList = "";

        /// <summary>
        /// Raw multi-line text after validation; ReadConfigurationFile resets it to empty when any
        /// line has fewer than four comma fields.
        /// </summary>
        public static String AutoImportFolderList
        {
            get 
            {
                return autoImportFolderList;
            }
        }

        // Overhaul Phase 0 -- Insert into assorted hand history table        
        // Disabled
        static Boolean insertStandardizedHandHistory = false;

        // Overhaul Phase 0 -- Insert into assorted hand history table
        // Disabled
        public static Boolean InsertStandardizedHandHistory
        {
            get
            {
                return insertStandardizedHandHistory;
            }
        }

        /// <summary>
        /// Default buy-in of 11, replaced through Decimal.Parse under the en-US culture that
        /// ReadConfigurationFile sets, so a stored "5.50" reads as 5.50.
        /// </summary>
        static decimal defaultTourneyTotalBuyin = 11;

        public static decimal DefaultTourneyTotalBuyin
        {
            get
            {
                return defaultTourneyTotalBuyin;
            }
        }

        static decimal defaultTourneyRake = 1;

        public static decimal DefaultTourneyRake
        {
            get
            {
                return defaultTourneyRake;
            }
        }


        /// <summary>
        /// Default of 30; the setter changes only the in-memory value, which the next file read can
        /// overwrite.
        /// </summary>
        static int ongameDBDelay = 30;

        public static int OngameDBDelay
        {
            get
            {
                return ongameDBDelay;
            }
            set
            {
                ongameDBDelay = value;
            }
        }

        static Boolean groupImportArchiveByDay = true;
        //Based on marker which says whether the user wants the archived hands folder to be foldered by sticker
        public static Boolean GroupImportArchiveByDay
        {
            get 
            {
                return groupImportArchiveByDay; 
            }
        }

        static Boolean logDatabaseCommands = false;
        
        public static Boolean LogDatabaseCommands
        {
            get 
            {
                return logDatabaseCommands; 
            }
        }

        static bool hudIncludeOtherLimits = true;
        /// <summary>
        /// The setter changes this value in memory only, and a later ReadConfigurationFile that
        /// finds HUDIncludeOtherLimits in the file replaces it.
        /// </summary>
        public static bool HUDIncludeOtherLimits
        {
            get
            {
                return hudIncludeOtherLimits;
            }
            set
            {
                hudIncludeOtherLimits = value;
            }
        }

        /// <summary>
        /// Default of 12; ReadConfigurationFile also turns a stored 365 into 12.
        /// </summary>
        static int hudDateFilter = 12;
        public static int HUDDateFilter
        {
            get
            {
                return hudDateFilter;
            }
            set
            {
                hudDateFilter = value;
            }
        }

        static bool hudMixRushHands = false;
        public static bool HUDMixRushHands
        {
            get
            {
                return hudMixRushHands;
            }
            set
            {
                hudMixRushHands = value;
            }
        }

        static bool disableHUDWhenNoHero = false;
        public static bool DisableHUDWhenNoHero
        {
            get
            {
                return disableHUDWhenNoHero;
            }
        }

        /// <summary>
        /// Never below 5 after a file read, because smaller stored values are raised to 5; 5 is
        /// also the default.
        /// </summary>
        static int autoImportTimerDuration = 5;
        public static int AutoImportTimerDuration
        {
            get { return autoImportTimerDuration; }
        }

        /// <summary>
        /// Nine lines separated by "\n", each of the form key:value,value, for keys 2 through 10,
        /// all set to 2,10.
        /// </summary>
        static string playerNumberFilter = "2:2,10\n3:2,10\n4:2,10\n5:2,10\n6:2,10\n7:2,10\n8:2,10\n9:2,10\n10:2,10";
        public static string PlayerNumberFilter
        {
            get { return playerNumberFilter; }
        }

        /// <summary>
        /// Twenty lines keyed 1 through 20, each set to 1,20; IsTourneyStackFilterSet compares the
        /// stored value against this exact text.
        /// </summary>
        static string playerTourneyStackFilter = "1:1,20\n2:1,20\n3:1,20\n4:1,20\n5:1,20\n6:1,20\n7:1,20\n8:1,20\n9:1,20\n10:1,20\n11:1,20\n12:1,20\n13:1,20\n14:1,20\n15:1,20\n16:1,20\n17:1,20\n18:1,20\n19:1,20\n20:1,20";
        public static string PlayerTourneyStackFilter
        {
            get { return playerTourneyStackFilter; }
        }

        public static bool IsTourneyStackFilterSet
        {
            // True only when the stored text differs from the built-in default character for
            // character. A file value with the same numbers but "\r\n" separators or a trailing
            // newline therefore also counts as set.
            get { return Configuration.playerTourneyStackFilter != "1:1,20\n2:1,20\n3:1,20\n4:1,20\n5:1,20\n6:1,20\n7:1,20\n8:1,20\n9:1,20\n10:1,20\n11:1,20\n12:1,20\n13:1,20\n14:1,20\n15:1,20\n16:1,20\n17:1,20\n18:1,20\n19:1,20\n20:1,20"; }
        }

        public static List<string> AutoImportFolderAsList
        {
            get
            {
                List<string> autoImportList = new List<string>();
                // Splits only on "\r\n" and drops empty entries: "a,b,c,d\r\n\r\ne,f,g,h" gives
                // two items, while lines joined by a bare "\n" stay one item. A new list is built
                // on every read, so changes made to the returned list don't reach the stored text.
                var listStrings = autoImportFolderList.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in listStrings)
                {
                    autoImportList.Add(s);
                }
                return autoImportList;
            }
        }

        /// <summary>
        /// Reads the file whether or not it exists. When it is absent, the load fails inside
        /// ReadConfigurationFile, the exception is caught there, and every field keeps its current
        /// value.
        /// </summary>
        public static void InitializeConfiguration()
        {
            //Show Configuration
            if (System.IO.File.Exists(CommonFunctions.ApplicationPath() + "\\Config\\BelteLin.Config"))
            {
                ReadConfigurationFile();
            }
            //We no longer need to check for the existence of the file, because we write it
            //we are going to:
            //if for any reason we need to attempt to update the file (such as file deleted or data corrupt)
            //we will need to call a function to call the configuration database to get the default
            //data
            else
            {
                ReadConfigurationFile();
            }
        }

        private static String XMLify(String text)
        {
            // "&" must be replaced first; otherwise the ampersands of the entities added
            // afterwards would be escaped again, giving "&amp;lt;". For example, a<'b' & c becomes
            // a&lt;&apos;b&apos; &amp; c.
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace("'", "&apos;").Replace("\"", "&quot;");
        }

        public static void ReadConfigurationFile()
        {
            // Sets the culture of the calling thread, which also stays in place after this method
            // returns. This makes Decimal.Parse treat "." as the decimal separator, so "12.5"
            // reads as twelve and a half.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            // Any exception from loading, a missing name attribute or a failed Parse ends the read
            // at that node. Settings applied before it keep their file values, while later ones
            // keep their defaults or earlier values. Fields are never reset first, so a second
            // call layers over the results of the first.
            try
            {
                System.Xml.XmlDocument myXML = new System.Xml.XmlDocument();
                // With the resolver cleared, DTDs and external entities referenced by the file are
                // not fetched while loading.
                myXML.XmlResolver = null;
                myXML.Load(CommonFunctions.ApplicationPath() + "\\Config\\BelteLin.Config");

                // get the first set of items to grab the data from the server
                System.Xml.XmlNodeList nodeList = myXML.SelectNodes("//setting");

                // execute the correct method to handle the node
                String attribute;
                // Settings are applied in document order; a name that appears twice ends with its
                // last value, and unrecognised names are skipped.
                foreach (System.Xml.XmlNode node in nodeList)
                {
                    // A setting element without a name attribute makes this line throw, which
                    // stops processing of the remaining settings.
                    attribute = node.Attributes["name"].Value.ToString();
                    if (attribute == "ConnectionString")
                        connectionString = node.InnerText.ToString();
                    else if (attribute == "CurrentDatabase")
                        currentDatabase = node.InnerText.ToString();
                    else if (attribute == "PlayerNumberFilter")
                        playerNumberFilter = node.InnerText;
                    else if (attribute == "PlayerTourneyStackFilter")
                        playerTourneyStackFilter = node.InnerText;
                    else if (attribute == "HUDDateFilter")
                    {
                        hudDateFilter = Int32.Parse(node.InnerText);
                        // A stored 365 is read as 12, the same value as the default.
                        if (hudDateFilter == 365)
                            hudDateFilter = 12;
                    }
                    else if (attribute == "GroupImportArchiveByDay")
                        groupImportArchiveByDay = Boolean.Parse(node.InnerText);
                    else if (attribute == "FTPDealtRake")
                        ftpDealtRake = Boolean.Parse(node.InnerText);
                    else if (attribute == "DisableHUDStatsWhenNoHero")
                        disableHUDWhenNoHero = Boolean.Parse(node.InnerText);
                    else if (attribute == "HUDIncludeOtherLimits")
                        hudIncludeOtherLimits = Boolean.Parse(node.InnerText);
                    else if (attribute == "HeroPlayerIDs")
                        heroPlayerIDs = node.InnerText;
                    else if (attribute == "LogDatabaseCommands")
                        logDatabaseCommands = Boolean.Parse(node.InnerText);
                    else if (attribute == "DailyCompiledStats")
                        dailyCompiledStats = Boolean.Parse(node.InnerText);
                    else if (attribute == "OngameDBDelay")
                        ongameDBDelay = Int32.Parse(node.InnerText);
                    else if (attribute == "DisableHeroStatsInHUD")
                        disableHeroStatsInHUD = Boolean.Parse(node.InnerText);
                    else if (attribute == "AllowNegativeRake")
                        allowNegativeRake = Boolean.Parse(node.InnerText);
                    else if (attribute == "AutoImportFolderList")
                    {
                        autoImportFolderList = node.InnerText;
                        //Overhaul-if the list is invalid dump it
                        if (AutoImportListInvalid())
                        {
                            autoImportFolderList = "";
                        }
                    }
                    else if (attribute == "ArchiveHandTime")
                    {
                        try
                        {
                            // Tried as an integer first. If that fails, the text is parsed as a
                            // decimal and rounded to the nearest integer, with halves going to the
                            // even neighbour, so "14.5" gives 14 and "15.5" gives 16. Text that
                            // fails both parses gives 15.
                            archiveHandTime = Int32.Parse(node.InnerText);
                        }
                        catch
                        {
                            try
                            {
                                archiveHandTime = Convert.ToInt32(Decimal.Parse(node.InnerText));
                            }
                            catch
                            {
                                archiveHandTime = 15;
                            }
                        }
                    }
                    //Overhaul
                    //Assorted setting for use by Observed Hand History and/or Assorted Hand History
                    else if (attribute == "ObservedHandHistorySettings")
                       observedHandHistorySettings = node.InnerText;
                    // Overhaul Phase 0 - Disabled
                    else if (attribute == "InsertStandardizedHandHistory")
                        insertStandardizedHandHistory = Boolean.Parse(node.InnerText);
                    else if (attribute == "WilliamHillAlternateDateFormat")
                        williamHillAlternateDateFormat = Boolean.Parse(node.InnerText);
                    else if (attribute == "DefaultTourneyTotalBuyin")
                        defaultTourneyTotalBuyin = Decimal.Parse(node.InnerText);
                    else if (attribute == "AutoRateSelectSettings")
                        autoRateSelectSettings = node.InnerText;
                    else if (attribute == "DefaultTourneyRake")
                        defaultTourneyRake = Decimal.Parse(node.InnerText);
                    else if (attribute == "AutoImportTimerDuration")
                    {
                        autoImportTimerDuration = Int32.Parse(node.InnerText);
                        // Values below 5, including zero and negatives, are raised to 5.
                        if (autoImportTimerDuration < 5)
                            autoImportTimerDuration = 5;
                    }
                    else if (attribute == "DisableFTPRushTableListDownload")
                        disableFTPRushTableListDownload = Boolean.Parse(node.InnerText);
                }
            }
            catch (Exception)
            {
    

            }
        }

        //Overhaul-to ensure that every autoimport.config is valid at end of process
        //ie new structure is followed
        private static Boolean AutoImportListInvalid()
        {
            // An empty list counts as valid, so it is kept rather than cleared.
            if (autoImportFolderList == "")
                return false;
            else
            {
                List<String> list = Configuration.AutoImportFolderAsList;
                string[] data;   

                foreach (string s in list)
                {
                    data = s.Split(',');
                    // A line with fewer than four comma fields marks the whole list invalid. For
                    // example, "C:\HH,1,2" has three fields, so the caller empties the entire
                    // list, not just that line.
                    if (data.Length < 4)
                    {
                        return true;
                    }
                }
                return false;
            }

        }
    }
}
