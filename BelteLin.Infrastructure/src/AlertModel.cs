/*
 * Holds one alert and converts it to and from a single pipe-separated text line, so alerts can be
 * saved one per line and rebuilt later. ToString writes seven fields in a fixed order: timestamp,
 * severity, type, title, description, link and the acknowledged flag. The string constructor reads
 * the same fields back by position. Description is escaped on write so its newlines and pipes
 * cannot break the line or the field split. A static lookup also maps site IDs to offsets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BelteLin.Infrastructure
{
    public class AlertModel
    {
        /// <summary>
        /// Keys are site IDs and values are their offsets. Not every ID is a key (11 and 13 are
        /// absent), and 3 and 4 map to each other's number.
        /// </summary>
        private static readonly Dictionary<int, int> AlertOffsetDictionary = new Dictionary<int, int>
        {
            { 0, 2 },
            { 1, 1 },
            { 2, 0 },
            { 4, 3 },
            { 3, 4 },
            { 5, 5 },
            { 6, 6 },
            { 7, 7 },
            { 8, 8 },
            { 9, 9 },
            { 10, 10 },
            { 12, 11 },
            { 14, 12 },
            { 15, 13 },
            { 16, 14 },
            { 17, 15 },
            { 18, 16 },
            { 19, 17 },
            { 20, 18 },
            { 21, 19 },
            { 22, 20 },
            { 23, 21 },
            { 24, 22 },
        };

        public DateTime TimeStamp { get; set; }
        public AlertSeverity Severity { get; set; }
        public AlertType Type { get; set; }
        public String Title { get; set; }
        public String Description { get; set; }
        public String FaqLink { get; set; }

        /// <summary>
        /// Returns the mapped offset, or -1 when the ID is not a key. For example, SiteOffset(4)
        /// gives 3 and SiteOffset(11) gives -1.
        /// </summary>
        public static int SiteOffset(int siteID)
        {
            int offset = -1;
            if (AlertOffsetDictionary.ContainsKey(siteID))
            {
                offset = AlertOffsetDictionary[siteID];
            }
            return offset;
        }
        
        private bool _acknowledged;
        public bool Acknowledged
        {
            get
            {
                return _acknowledged;
            }
            set
            {
                if (_acknowledged == value)
                {
                    return;
                }

                _acknowledged = value;
            }
        }

        /// <summary>
        /// Info and Warning have their own images. Any other severity, Error included, falls to the
        /// error image.
        /// </summary>
        public string Icon
        {
            get
            {
                switch (Severity)
                {
                    case AlertSeverity.Info:
                        return @"/BelteLin.Infrastructure;Component/Resources/Images/AlertInfoIcon.png";
                    case AlertSeverity.Warning:
                        return @"/BelteLin.Infrastructure;Component/Resources/Images/AlertWarningIcon.png";
                    default:
                        return @"/BelteLin.Infrastructure;Component/Resources/Images/AlertErrorIcon.png";
                }
            }
        }

        public AlertModel(DateTime timeStamp, AlertType type, AlertSeverity severity, String title, String desc, String url, int repeatAfterHours)
        {
            TimeStamp = timeStamp;
            Type = type;
            Severity = severity;
            Title = title;
            Description = desc;
            FaqLink = url;
            Acknowledged = false;
        }

        /// <summary>
        /// Fields are read by position, and each is set only if the line has that many parts. A
        /// short line therefore leaves the later properties at their defaults, with Acknowledged
        /// false. Severity and type are stored as numbers, and Enum.Parse accepts numeric text, so
        /// "2" parses back to the member whose value is 2. A malformed date or bool throws
        /// FormatException to the caller, and bad enum text throws ArgumentException.
        /// </summary>
        public AlertModel(string alertString)
        {
            String[] alert = alertString.Split('|');

            if (alert.Length > 0)
            {
                // The fixed en-US culture matches the one ToString uses, so the timestamp
                // round-trips whatever the machine's own culture is.
                TimeStamp = DateTime.Parse(alert[0], new CultureInfo("en-US"));
            }

            if (alert.Length > 1)
            {
                Severity = (AlertSeverity)Enum.Parse(typeof(AlertSeverity), alert[1]);
            }

            if (alert.Length > 2)
            {
                Type = (AlertType)Enum.Parse(typeof(AlertType), alert[2]);
            }

            if (alert.Length > 3)
            {
                Title = alert[3];
            }

            if (alert.Length > 4)
            {
                // Unescaping after the split reverses ToString's escaping of Description.
                Description = alert[4].Replace("&#x0D;&#x0A;", Environment.NewLine).Replace("&x7C;", "|");
            }

            if (alert.Length > 5)
            {
                FaqLink = alert[5];
            }

            if (alert.Length > 6)
            {
                Acknowledged = bool.Parse(alert[6]);
            }
        }

        /// <summary>
        /// Newlines become "&amp;#x0D;&amp;#x0A;" and pipes become "&amp;x7C;", so the description
        /// stays on one line and in one field. The string constructor reverses both replacements.
        /// </summary>
        public override string ToString()
        {
            string desc = Description.Replace(Environment.NewLine, "&#x0D;&#x0A;");
            desc = desc.Replace("|", "&x7C;");
            // Enums are cast to int, so the line holds their numeric values rather than their
            // names.
            return TimeStamp.ToString(new CultureInfo("en-US")) + "|" + (int)Severity + "|" + (int)Type +
                   "|" + Title + "|" + desc + "|" + FaqLink + "|" + Acknowledged.ToString();
        }
    }
}
