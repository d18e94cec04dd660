// Stand-in for the host program's two-thumb slider (BelteLin.Infrastructure.Controls.RangeSlider): two sliders over one scale,
// the lower value kept between LowerMinimum and LowerMaximum, the upper between UpperMinimum and UpperMaximum.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace BelteLin.Infrastructure.Controls.RangeSlider
{
    public class RangeSlider : UserControl
    {
        public static readonly DependencyProperty SliderMinimumProperty = DependencyProperty.Register("SliderMinimum", typeof(double), typeof(RangeSlider), new PropertyMetadata(0.0));
        public static readonly DependencyProperty SliderMaximumProperty = DependencyProperty.Register("SliderMaximum", typeof(double), typeof(RangeSlider), new PropertyMetadata(100.0));
        public static readonly DependencyProperty LowerMinimumProperty = DependencyProperty.Register("LowerMinimum", typeof(double), typeof(RangeSlider), new PropertyMetadata(0.0));
        public static readonly DependencyProperty LowerMaximumProperty = DependencyProperty.Register("LowerMaximum", typeof(double), typeof(RangeSlider), new PropertyMetadata(100.0));
        public static readonly DependencyProperty UpperMinimumProperty = DependencyProperty.Register("UpperMinimum", typeof(double), typeof(RangeSlider), new PropertyMetadata(0.0));
        public static readonly DependencyProperty UpperMaximumProperty = DependencyProperty.Register("UpperMaximum", typeof(double), typeof(RangeSlider), new PropertyMetadata(100.0));
        public static readonly DependencyProperty LowerEnabledProperty = DependencyProperty.Register("LowerEnabled", typeof(bool), typeof(RangeSlider), new PropertyMetadata(true));
        public static readonly DependencyProperty LowerValueProperty = DependencyProperty.Register("LowerValue", typeof(double), typeof(RangeSlider),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty UpperValueProperty = DependencyProperty.Register("UpperValue", typeof(double), typeof(RangeSlider),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public RangeSlider()
        {
            var panel = new StackPanel();
            panel.Children.Add(NewSlider(LowerValueProperty, LowerMinimumProperty, LowerMaximumProperty, LowerEnabledProperty));
            panel.Children.Add(NewSlider(UpperValueProperty, UpperMinimumProperty, UpperMaximumProperty, null));
            Content = panel;
        }

        public double SliderMinimum { get { return (double)GetValue(SliderMinimumProperty); } set { SetValue(SliderMinimumProperty, value); } }
        public double SliderMaximum { get { return (double)GetValue(SliderMaximumProperty); } set { SetValue(SliderMaximumProperty, value); } }
        public double LowerMinimum { get { return (double)GetValue(LowerMinimumProperty); } set { SetValue(LowerMinimumProperty, value); } }
        public double LowerMaximum { get { return (double)GetValue(LowerMaximumProperty); } set { SetValue(LowerMaximumProperty, value); } }
        public double UpperMinimum { get { return (double)GetValue(UpperMinimumProperty); } set { SetValue(UpperMinimumProperty, value); } }
        public double UpperMaximum { get { return (double)GetValue(UpperMaximumProperty); } set { SetValue(UpperMaximumProperty, value); } }
        public bool LowerEnabled { get { return (bool)GetValue(LowerEnabledProperty); } set { SetValue(LowerEnabledProperty, value); } }
        public double LowerValue { get { return (double)GetValue(LowerValueProperty); } set { SetValue(LowerValueProperty, value); } }
        public double UpperValue { get { return (double)GetValue(UpperValueProperty); } set { SetValue(UpperValueProperty, value); } }

        /// <summary>A slider over the whole scale whose value stays between the thumb's own minimum and maximum.</summary>
        private Slider NewSlider(DependencyProperty value, DependencyProperty minimum, DependencyProperty maximum, DependencyProperty enabled)
        {
            var slider = new Slider { IsSnapToTickEnabled = true, TickFrequency = 1 };
            slider.SetBinding(RangeBase.MinimumProperty, new Binding("SliderMinimum") { Source = this });
            slider.SetBinding(RangeBase.MaximumProperty, new Binding("SliderMaximum") { Source = this });
            slider.SetBinding(RangeBase.ValueProperty, new Binding(value.Name) { Source = this, Mode = BindingMode.TwoWay });
            slider.ValueChanged += (s, e) =>
            {
                double low = (double)GetValue(minimum), high = (double)GetValue(maximum);
                if (e.NewValue < low || e.NewValue > high)
                    slider.Value = e.NewValue < low ? low : high;
            };
            if (enabled != null)
                slider.SetBinding(IsEnabledProperty, new Binding(enabled.Name) { Source = this });
            return slider;
        }
    }
}
