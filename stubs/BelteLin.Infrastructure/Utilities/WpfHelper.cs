// Stand-in for the host program's UI helpers (BelteLin.Infrastructure.Utilities.WpfHelper): opens a web page with the system's browser.
using System.Diagnostics;

namespace BelteLin.Infrastructure.Utilities
{
    public static class WpfHelper
    {
        public static void StartURL(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
