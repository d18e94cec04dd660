// Stand-in for the client of the licence server, which is not here: it reaches no server, so every command is refused and the licence stays unknown (unlicensed).
using System.ComponentModel;
using BradeBex.Interfaces.Utilities;

namespace BradeBex.Utilities
{
    public class SW2LicenseManager : ISW2LicenseManager
    {
        private static readonly SW2LicenseManager instance = new SW2LicenseManager();

        private SW2LicenseManager()
        {
        }

        public static SW2LicenseManager Instance
        {
            get { return instance; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Version
        {
            get { return typeof(SW2LicenseManager).Assembly.GetName().Version.ToString(); }
        }

        public int LicenseID
        {
            get { return 0; }
        }

        public SW2LicenseState State
        {
            get { return SW2LicenseState.Unknown; }
        }

        public int ActiveDaysRemaining
        {
            get { return 0; }
        }

        public string FirstName
        {
            get { return string.Empty; }
        }

        public string LastName
        {
            get { return string.Empty; }
        }

        public string Email
        {
            get { return string.Empty; }
        }

        public string ActivationCode
        {
            get { return string.Empty; }
        }

        public int TrialCount
        {
            get { return 0; }
        }

        public SW2LicenseCommandResult StartTrial()
        {
            return SW2LicenseCommandResult.ServerConnectionError;
        }

        public SW2LicenseCommandResult GetTrialExtensionFromServer()
        {
            return SW2LicenseCommandResult.ServerConnectionError;
        }

        public SW2LicenseCommandResult Register(string firstName, string lastName, string email, string activationCode)
        {
            return SW2LicenseCommandResult.ServerConnectionError;
        }

        public string GetWarningMessage()
        {
            return "The licence server cannot be reached.";
        }

        public bool MaximumActiveLicensesUsed(string activationCode)
        {
            return false;
        }

        public int GetRegisteredLicenseCount(string activationCode, int excludeLicenseID)
        {
            return 0;
        }

        public bool IsActivated(string activationCode)
        {
            return false;
        }

        public bool DeactivateLicense()
        {
            return false;
        }

        public string GetLatestRelease()
        {
            return string.Empty;
        }
    }
}
