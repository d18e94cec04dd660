/*
 * Holds a time offset for each of a fixed set of site IDs, read from and written back to a
 * comma-separated string. The constructor pairs each value with a site ID by position, and
 * SerializeSites writes the offsets without IDs in dictionary enumeration order, so a round trip
 * relies on that order matching the constructor's ID list.
 */
namespace IxreTro
{
    using System.Collections.Generic;

    // ============================================================
    // SiteTimeAdjustment — per-site time offset
    // ============================================================

    public class SiteTimeAdjustment
    {
        private int siteID;
        private double adjustment;

        public int SiteID
        {
            get { return this.siteID; }
            set { this.siteID = value; }
        }

        public double Adjustment
        {
            get { return this.adjustment; }
            set { this.adjustment = value; }
        }

        public SiteTimeAdjustment(int SiteID, double Adjustment)
        {
            this.siteID = SiteID;
            this.adjustment = Adjustment;
        }
    }

    // ============================================================
    // SiteTimeAdjustments — dictionary of per-site time offsets
    // ============================================================

    public class SiteTimeAdjustments
    {
        private Dictionary<int, SiteTimeAdjustment> sites = new Dictionary<int, SiteTimeAdjustment>();
        public Dictionary<int, SiteTimeAdjustment> Sites
        {
            get { return this.sites; }
            set { this.sites = value; }
        }

        public SiteTimeAdjustments(string ConfigString)
        {
            // Position i in the config string belongs to siteIds[i]; IDs 11 and 13 are absent, so
            // the 12th value goes to site 12.
            int[] siteIds = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 14, 15, 16, 17, 18, 19, 20, 21, 22 };
            string[] rawvalues = ConfigString.Split(new char[] { ',' });
            for (int i = 0; i < siteIds.Length; ++i)
            {
                // Values beyond the 21st are ignored and missing ones become 0.0, so "1.5,-2" sets
                // sites 0 and 1 and leaves the rest at 0.0; an empty or non-numeric entry,
                // including an empty ConfigString, makes double.Parse throw.
                if (rawvalues.Length > i)
                    this.Sites.Add(siteIds[i], new SiteTimeAdjustment(siteIds[i], double.Parse(rawvalues[i], System.Globalization.CultureInfo.InvariantCulture)));
                else
                    this.Sites.Add(siteIds[i], new SiteTimeAdjustment(siteIds[i], 0.0));
            }
        }

        /// <summary>
        /// Values use the invariant culture's number format, as does the parse.
        /// </summary>
        public string SerializeSites()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Every offset gets a trailing comma that the Remove step trims; if Sites is empty,
            // Remove gets a start of -1 and throws.
            foreach (KeyValuePair<int, SiteTimeAdjustment> entry in this.Sites)
            {
                sb.Append(entry.Value.Adjustment.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",");
            }
            // Remove trailing comma
            sb = sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }
    }
}
