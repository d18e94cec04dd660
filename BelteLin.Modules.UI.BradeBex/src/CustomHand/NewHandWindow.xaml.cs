/*
 * Dialog that collects starting chip stacks for a new hand, one per input, up to 10 inputs. The
 * caller sets MinimumPlayerCount and MaximumPlayerCount. The maximum hides the inputs past that
 * seat, and the minimum is checked when OK is pressed. Stacks reads the inputs in order and stops
 * at the first value that is zero or below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
    /// <summary>
    /// Interaction logic for NewHandWindow.xaml
    /// </summary>
    public partial class NewHandWindow : Window
    {
        #region Private Fields

        private Int32 minimumPlayerCount;

        private Int32 maximumPlayerCount;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public NewHandWindow()
        {
            // InitializeComponent has to come before the property sets below, because they trigger
            // UpdateStackVisibilities, which looks up the named controls.
            InitializeComponent();
            // The backing fields start at 0, so both of these sets count as changes and run the
            // visibility update.
            this.MinimumPlayerCount = 2;
            this.MaximumPlayerCount = 10;
        }

        #endregion

        #region Public Fields

        public int MinimumPlayerCount
        {
            get
            {
                return this.minimumPlayerCount;
            }
            set
            {
                if (this.minimumPlayerCount != value)
                {
                    this.minimumPlayerCount = value;
                    // Visibility depends only on the maximum, but the minimum setter refreshes it
                    // as well.
                    this.UpdateStackVisibilities();
                }
            }
        }

        public int MaximumPlayerCount
        {
            get
            {
                return this.maximumPlayerCount;
            }
            set
            {
                if (this.maximumPlayerCount != value)
                {
                    this.maximumPlayerCount = value;
                    this.UpdateStackVisibilities();
                }
            }
        }

        public Int32[] Stacks
        {
            get
            {
                List<Int32> stacks = new List<int>();
                // Inputs are found by name, numericEntryControl1 to numericEntryControl10. Hidden
                // inputs are read too, and any gap ends the list: values 1500, 2000, 0, 3000 give
                // [1500, 2000].
                for (int i = 1; i <= 10; i++)
                {
                    Infrastructure.Controls.NumericEntry.NumericEntryControl numericEntry = this.FindName("numericEntryControl" + i.ToString()) as Infrastructure.Controls.NumericEntry.NumericEntryControl;
                    if (0 >= numericEntry.Value)
                    {
                        break;
                    }

                    stacks.Add(numericEntry.Value);
                }

                return stacks.ToArray();
            }
        }


        #endregion

        private void UpdateStackVisibilities()
        {
            // Inputs 1 and 2 are always shown. Inputs 3 to 10 are shown only up to
            // MaximumPlayerCount; Hidden keeps their layout space.
            for (Int32 i = 3; i <= 10; i++)
            {
                TextBlock stackTextBlock = this.FindName("textBlock" + i.ToString()) as TextBlock;
                stackTextBlock.Visibility = (i <= this.MaximumPlayerCount) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

                Infrastructure.Controls.NumericEntry.NumericEntryControl numericEntry = this.FindName("numericEntryControl" + i.ToString()) as Infrastructure.Controls.NumericEntry.NumericEntryControl;
                numericEntry.Visibility = (i <= this.MaximumPlayerCount) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            }
        }

        #region Event Handlers

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Make sure enough stacks entered
            if (this.MinimumPlayerCount > this.Stacks.Length)
            {
                // The dialog stays open so that more stacks can be entered.
                MessageBox.Show("You must enter at least " + this.MinimumPlayerCount.ToString() + " stacks.", "Stack Warning", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }

            this.DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.textBlock1.Focus();
        }

        #endregion

    }
}
