// Stand-in for the host program's TimeSpan display extension (ToFriendlyDisplay), in the host's root namespace.
using System;
using System.Globalization;

namespace BelteLin
{
    public static class TimeSpanExtensions
    {
        /// <summary>Shows the span in its largest unit, e.g. "1.25 seconds" or "2.5 minutes", with the given number of decimals.</summary>
        public static string ToFriendlyDisplay(this TimeSpan span, int decimals)
        {
            string format = "F" + decimals;
            if (span.TotalMinutes >= 1)
            {
                return span.TotalMinutes.ToString(format, CultureInfo.CurrentCulture) + " minutes";
            }
            if (span.TotalSeconds >= 1)
            {
                return span.TotalSeconds.ToString(format, CultureInfo.CurrentCulture) + " seconds";
            }
            return span.TotalMilliseconds.ToString(format, CultureInfo.CurrentCulture) + " ms";
        }
    }
}
