// Stand-in for the host program's folder settings (BelteLin.Infrastructure.Folders).
using System;
using System.IO;

namespace BelteLin.Infrastructure
{
    public static class Folders
    {
        /// <summary>
        /// The host's working folder for its acceptance-test data; a host sets it, the default is
        /// a BelteLin\ATP folder under the user's local application data.
        /// </summary>
        public static string BelteLinATPFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelteLin", "ATP");

        /// <summary>The program's own folder.</summary>
        public static string ApplicationFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// The analysis module's data folder (saved custom hands and the like); a host sets it, the default is a BelteLin\BradeBex
        /// folder under the user's local application data.
        /// </summary>
        public static string BradeBexFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelteLin", "BradeBex");
    }
}
