/*
 * Runs a licensing window: it pre-fills first name, last name, email and activation code from the
 * SW2LicenseManager singleton, copies edits into a MyLicenseViewModel held as DataContext, and on
 * the activate button either starts a trial or registers the entered details through LicensingUI
 * before asking the view model to refresh. WPF calls Connect during InitializeComponent to fill
 * the control fields and hook handlers, so the constructor must call InitializeComponent before it
 * touches any control.
 */
namespace BelteLin.Modules.UI.BradeBex.Licensing {
    /// <summary>
    /// The control fields below are null until Connect assigns them while the XAML loads.
    /// </summary>
    public class MyLicense : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        internal System.Windows.Controls.TextBlock textBlock4;
        internal System.Windows.Controls.TextBox firstNameTextBox;
        internal System.Windows.Controls.TextBlock textBlock8;
        internal System.Windows.Controls.TextBox lastNameTextBox;
        internal System.Windows.Controls.TextBlock textBlock6;
        internal System.Windows.Controls.TextBox emailTextBox;
        internal System.Windows.Controls.TextBlock textBlock7;
        internal System.Windows.Controls.TextBox activationCodeTextBox;
        internal System.Windows.Controls.TextBlock textBlock2;
        internal System.Windows.Controls.TextBlock textBlock5;
        internal System.Windows.Controls.TextBlock textBlock1;
        internal System.Windows.Controls.TextBlock licenseIDTextBlock;
        internal System.Windows.Controls.TextBlock textBlock3;
        internal System.Windows.Controls.TextBlock statusTextBlock;
        internal System.Windows.Controls.Button activateButton;
        internal System.Windows.Controls.Button button3;
        /// <summary>
        /// Set by InitializeComponent so a second call does not load the XAML again; Connect also
        /// sets it when given an id it does not list.
        /// </summary>
        private bool _contentLoaded;

        public MyLicense() {
            InitializeComponent();
            // The view model is assigned before the text boxes are filled, because setting their
            // text can raise TextChanged and the handlers cast DataContext to MyLicenseViewModel;
            // with no view model yet that cast gives null and the handler throws.
            DataContext = new MyLicenseViewModel();
            firstNameTextBox.Text = global::BradeBex.Utilities.SW2LicenseManager.Instance.FirstName;
            lastNameTextBox.Text = global::BradeBex.Utilities.SW2LicenseManager.Instance.LastName;
            emailTextBox.Text = global::BradeBex.Utilities.SW2LicenseManager.Instance.Email;
            activationCodeTextBox.Text = global::BradeBex.Utilities.SW2LicenseManager.Instance.ActivationCode;
            firstNameTextBox.Focus();
        }

        /// <summary>
        /// Chooses by the activation code alone: null or empty text starts a trial, and any other
        /// text, even spaces, registers with all four fields; either way UpdateState runs
        /// afterwards so the view model reflects the new license state.
        /// </summary>
        private void activateButton_Click(object sender,System.Windows.RoutedEventArgs e) {
            if ( string.IsNullOrEmpty(activationCodeTextBox.Text) ) {
                LicensingUI.StartTrial();
            }
            else {
                LicensingUI.Register(
                    firstNameTextBox.Text,
                    lastNameTextBox.Text,
                    emailTextBox.Text,
                    activationCodeTextBox.Text);
            }
            (DataContext as MyLicenseViewModel).UpdateState();
        }

        /// <summary>
        /// Each of the name and email handlers copies the box's whole text into the matching view
        /// model property on every change, including when the constructor fills the box.
        /// </summary>
        private void firstNameTextBox_TextChanged(object sender,System.Windows.Controls.TextChangedEventArgs e) {
            (DataContext as MyLicenseViewModel).FirstName = (sender as System.Windows.Controls.TextBox).Text;
        }

        private void lastNameTextBox_TextChanged(object sender,System.Windows.Controls.TextChangedEventArgs e) {
            (DataContext as MyLicenseViewModel).LastName = (sender as System.Windows.Controls.TextBox).Text;
        }

        private void emailTextBox_TextChanged(object sender,System.Windows.Controls.TextChangedEventArgs e) {
            (DataContext as MyLicenseViewModel).EmailAddress = (sender as System.Windows.Controls.TextBox).Text;
        }

        private void activationCodeTextBox_TextChanged(object sender,System.Windows.Controls.TextChangedEventArgs e) {
            (DataContext as MyLicenseViewModel).ActivationCode = (sender as System.Windows.Controls.TextBox).Text;
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if ( _contentLoaded ) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/BelteLin.Modules.UI.BradeBex;component/licensing/mylicense.xaml",System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this,resourceLocater);
        }

        /// <summary>
        /// Called by the WPF loader once per named or event-bearing element, with the id given to
        /// it in the compiled XAML; each case casts the target to its control type and stores it,
        /// and the cases for the name and email boxes and the activate button also attach handlers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId,object target) {
            switch ( connectionId ) {
                case 1:
                    textBlock4 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 2:
                    firstNameTextBox = ((System.Windows.Controls.TextBox)(target));
                    firstNameTextBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(firstNameTextBox_TextChanged);
                    return;
                case 3:
                    textBlock8 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 4:
                    lastNameTextBox = ((System.Windows.Controls.TextBox)(target));
                    lastNameTextBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(lastNameTextBox_TextChanged);
                    return;
                case 5:
                    textBlock6 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 6:
                    emailTextBox = ((System.Windows.Controls.TextBox)(target));
                    emailTextBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(emailTextBox_TextChanged);
                    return;
                case 7:
                    textBlock7 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 8:
                    activationCodeTextBox = ((System.Windows.Controls.TextBox)(target));
                    return;
                case 9:
                    textBlock2 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 10:
                    textBlock5 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 11:
                    textBlock1 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 12:
                    licenseIDTextBlock = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 13:
                    textBlock3 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 14:
                    statusTextBlock = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 15:
                    activateButton = ((System.Windows.Controls.Button)(target));
                    activateButton.Click += new System.Windows.RoutedEventHandler(activateButton_Click);
                    return;
                case 16:
                    button3 = ((System.Windows.Controls.Button)(target));
                    return;
            }
            // Reached only when the id matches no case, since every listed case returns early.
            this._contentLoaded = true;
        }
    }
}
