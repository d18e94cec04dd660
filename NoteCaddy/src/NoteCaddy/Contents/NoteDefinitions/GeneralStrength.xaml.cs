/*
 * Exposes minimum and maximum strength bounds backed by two text boxes and one shared checkbox.
 * Setting a value writes its text and ticks the checkbox when positive; reading gives 0 when the
 * checkbox is off or the box is blank, otherwise the parsed text.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// Interaction logic for GeneralStrength.xaml
    /// </summary>
    public partial class GeneralStrength : UserControl
    {
        public event EventHandler<RoutedEventArgs> anyChange;

        //this property is used to set the isChecked and textbox values for all of the properties
        public double MaximumStrength
        {
            get
            {
                return GetMaximumStrength();
            }
            set
            {
                SetMaximumStrength(value);
            }
        }

        //this property is used to set the isChecked and textbox values for all of the properties
        public double MinimumStrength
        {
            get
            {
                return GetMinimumStrength();
            }
            set
            {
                SetMinimumStrength(value);
            }
        }

        public GeneralStrength()
        {
            InitializeComponent();
        }

        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if (anyChange != null)
            {
                anyChange(this, new RoutedEventArgs());
            }
        }

        #region MinimumStrength
        /// <summary>
        /// A value of 0 or below still fills the text box but leaves the checkbox as it was, so
        /// setting minimum 0 and maximum 5 ticks it only through the maximum.
        /// </summary>
        private void SetMinimumStrength(double value)
        {
            txtStrengthMinimum.Text = value.ToString();

            if (value > 0)
            {
                cbUseGeneralStrength.IsChecked = true;
            }
        }
        private double GetMinimumStrength()
        {
            // Only an explicit false returns 0; an indeterminate checkbox falls through to the
            // text.
            if (cbUseGeneralStrength.IsChecked == false)
            {
                return 0;
            }

            if ( txtStrengthMinimum.Text.Trim() == "")
            {
                return 0;
            }

            // Double.Parse throws on text that is not a number, e.g. "abc".
            return Double.Parse(txtStrengthMinimum.Text.Trim());
        }
        #endregion

        #region MaximumStrength
        private void SetMaximumStrength(double value)
        {
            txtStrengthMaximum.Text = value.ToString();

            if (value > 0)
            {
                cbUseGeneralStrength.IsChecked = true;
            }
        }
        /// <summary>
        /// The checkbox is shared with the minimum, so unticking it makes both bounds read 0.
        /// </summary>
        private double GetMaximumStrength()
        {
            if (cbUseGeneralStrength.IsChecked == false)
            {
                return 0;
            }

            if ( txtStrengthMaximum.Text.Trim() == "")
            {
                return 0;
            }

            return Double.Parse(txtStrengthMaximum.Text.Trim());
        }
        #endregion

    }
}
