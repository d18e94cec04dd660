// Stand-in for the host program's number entry box (BelteLin.Infrastructure.Controls.NumericEntry): a text box holding a whole
// number kept between MinValue and MaxValue; the up and down keys step it by Increment.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BelteLin.Infrastructure.Controls.NumericEntry
{
    public class NumericEntryControl : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(NumericEntryControl),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((NumericEntryControl)d).ShowValue(), (d, v) => ((NumericEntryControl)d).Clamp((int)v)));
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(int), typeof(NumericEntryControl), new PropertyMetadata(0));
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(int), typeof(NumericEntryControl), new PropertyMetadata(int.MaxValue));
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(int), typeof(NumericEntryControl), new PropertyMetadata(1));

        public NumericEntryControl()
        {
            ShowValue();
            TextChanged += (s, e) =>
            {
                int value;
                if (int.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value) && value != Value)
                    Value = value;
            };
            PreviewKeyDown += (s, e) =>
            {
                if (Key.Up == e.Key)
                    Value += Increment;
                else if (Key.Down == e.Key)
                    Value -= Increment;
            };
        }

        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int MinValue
        {
            get { return (int)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public int MaxValue
        {
            get { return (int)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public int Increment
        {
            get { return (int)GetValue(IncrementProperty); }
            set { SetValue(IncrementProperty, value); }
        }

        private object Clamp(int value)
        {
            return value < MinValue ? MinValue : value > MaxValue ? MaxValue : value;
        }

        private void ShowValue()
        {
            string text = Value.ToString(CultureInfo.CurrentCulture);
            if (Text != text)
                Text = text;
        }
    }
}
