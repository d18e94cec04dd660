// Stand-in for Xceed's numeric text box (Xceed.Wpf.Controls.NumericTextBox): a text box whose Value is its text read as ValueDataType.
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Xceed.Wpf.Controls
{
    public class NumericTextBox : TextBox
    {
        public Type ValueDataType { get; set; } = typeof(double);

        /// <summary>The text as a number of ValueDataType, or null when it does not read as one.</summary>
        public object Value
        {
            get
            {
                try
                {
                    return Convert.ChangeType(decimal.Parse(Text, CultureInfo.CurrentCulture), ValueDataType, CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set { Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
    }
}
