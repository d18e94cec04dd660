using System.ComponentModel;
using BradeBex.Utilities;

namespace BelteLin.Modules.UI.BradeBex.Licensing
{
    /// <summary>
    /// The licence window's model: what the user types (name, email, activation code) and the licence as the licence
    /// manager holds it (version, licence id and status), read again by UpdateState after a command.
    /// </summary>
    public class MyLicenseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string ActivationCode { get; set; }

        public string Version
        {
            get { return SW2LicenseManager.Instance.Version; }
        }

        public int LicenseID
        {
            get { return SW2LicenseManager.Instance.LicenseID; }
        }

        public string Status
        {
            get { return SW2LicenseManager.Instance.State + ": " + SW2LicenseManager.Instance.GetWarningMessage(); }
        }

        public void UpdateState()
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("LicenseID"));
                PropertyChanged(this, new PropertyChangedEventArgs("Status"));
            }
        }
    }
}
