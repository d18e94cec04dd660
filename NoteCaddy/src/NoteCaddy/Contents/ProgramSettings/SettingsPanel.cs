using System.Windows;
using DevExpress.Xpf.Docking;

namespace NoteCaddy.Contents.ProgramSettings
{
    /// <summary>
    /// A settings tab that marks unsaved changes with a "*" in its caption.
    /// </summary>
    public class SettingsPanel : DocumentPanel
    {
        private bool isChanged;

        /// <summary>Clearing it drops the "*" from the caption.</summary>
        public bool IsChanged
        {
            get { return isChanged; }
            set
            {
                isChanged = value;
                if (!value) Caption = Caption.Replace("*", "");
            }
        }

        protected void AnyChange(object sender, RoutedEventArgs e)
        {
            isChanged = true;
            if (!Caption.Contains("*")) Caption += "*";
        }
    }
}
