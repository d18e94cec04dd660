// Stand-in for the vendor's charts (DevExpress.Xpf.Charts): a ChartControl shows its diagram and, beside it, a legend of
// the series' names; an XYDiagram2D draws each bar series as one bar per point, labelled with the point's argument.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/charts", "DevExpress.Xpf.Charts")]

namespace DevExpress.Xpf.Charts
{
    public class ChartControl : ContentControl
    {
        readonly DockPanel panel = new DockPanel();
        XYDiagram2D diagram;
        Legend legend;

        public ChartControl()
        {
            Content = panel;
        }

        public XYDiagram2D Diagram
        {
            get { return diagram; }
            set { diagram = value; Build(); }
        }

        public Legend Legend
        {
            get { return legend; }
            set { legend = value; Build(); }
        }

        void Build()
        {
            panel.Children.Clear();
            if (legend != null)
            {
                DockPanel.SetDock(legend, Dock.Right);
                panel.Children.Add(legend);
            }
            if (diagram != null)
            {
                diagram.Legend = legend;
                panel.Children.Add(diagram);
            }
        }
    }

    /// <summary>The series' names, one line each.</summary>
    public class Legend : ItemsControl
    {
        public Legend()
        {
            Margin = new Thickness(8);
            DisplayMemberPath = "DisplayName";
        }
    }

    public class XYDiagram2D : FrameworkElement
    {
        internal Legend Legend { get; set; }

        public XYDiagram2D()
        {
            Series.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                    foreach (BarSideBySideSeries2D series in e.NewItems) series.Points.CollectionChanged += (o, a) => InvalidateVisual();
                // The legend's list is set only when Series changes, so a legend attached after
                // the series are added lists none of them until the next change; a DevExpress
                // legend shows the chart's series whatever the order.
                if (Legend != null) Legend.ItemsSource = Series.ToList();
                InvalidateVisual();
            };
        }

        /// <summary>
        /// Only bar series fit here, where the Series of a DevExpress diagram take any series type.
        /// </summary>
        public ObservableCollection<BarSideBySideSeries2D> Series { get; } = new ObservableCollection<BarSideBySideSeries2D>();

        /// <summary>Bars from a zero line, scaled to the largest value; the series' bars of one argument stand side by side.</summary>
        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Brushes.White, null, new Rect(RenderSize));
            var arguments = Series.SelectMany(s => s.Points).Select(p => p.Argument).Distinct().ToList();
            if (arguments.Count == 0) return;
            var values = Series.SelectMany(s => s.Points).Select(p => p.Value).ToList();
            double max = Math.Max(0, values.Max()), min = Math.Min(0, values.Min());
            if (max == min) max = min + 1;
            const double labelHeight = 20, axisWidth = 40;
            double height = Math.Max(0, RenderSize.Height - labelHeight), slot = (RenderSize.Width - axisWidth) / arguments.Count;
            double zero = height * max / (max - min);
            var typeface = new Typeface("Segoe UI");
            var axis = new Pen(Brushes.Gray, 1);
            dc.DrawLine(axis, new Point(axisWidth, 0), new Point(axisWidth, height));
            dc.DrawLine(axis, new Point(axisWidth, zero), new Point(RenderSize.Width, zero));
            // Only the largest and smallest values, each taken with zero, get a mark on the value
            // axis here; a DevExpress value axis labels ticks spread over its range.
            foreach (double mark in new[] { max, min }.Distinct())
            {
                dc.DrawText(Text(mark.ToString("0.##", CultureInfo.CurrentCulture), typeface), new Point(0, height * (max - mark) / (max - min) - (mark == min ? 14 : 0)));
            }
            Brush[] brushes = { Brushes.SteelBlue, Brushes.IndianRed, Brushes.SeaGreen, Brushes.Goldenrod };
            double barWidth = slot * 0.8 / Math.Max(1, Series.Count);
            for (int a = 0; a < arguments.Count; a++)
            {
                double left = axisWidth + a * slot + slot * 0.1;
                for (int s = 0; s < Series.Count; s++)
                {
                    SeriesPoint point = Series[s].Points.FirstOrDefault(p => p.Argument == arguments[a]);
                    if (point == null) continue;
                    double top = height * (max - point.Value) / (max - min);
                    dc.DrawRectangle(brushes[s % brushes.Length], null,
                        new Rect(left + s * barWidth, Math.Min(top, zero), barWidth, Math.Abs(zero - top)));
                }
                FormattedText label = Text(arguments[a], typeface);
                label.MaxTextWidth = Math.Max(1, slot);
                label.MaxLineCount = 1;
                dc.DrawText(label, new Point(axisWidth + a * slot, height + 2));
            }
        }

        FormattedText Text(string text, Typeface typeface)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, 11, Brushes.Black);
        }
    }

    public class BarSideBySideSeries2D
    {
        public BarSideBySideSeries2D()
        {
        }

        public string DisplayName { get; set; }

        public ObservableCollection<SeriesPoint> Points { get; } = new ObservableCollection<SeriesPoint>();
    }

    public class SeriesPoint
    {
        public SeriesPoint(string argument, double value)
        {
            Argument = argument;
            Value = value;
        }

        /// <summary>
        /// Argument and Value are fixed once a point is built here, where a DevExpress SeriesPoint
        /// lets both be set.
        /// </summary>
        public string Argument { get; private set; }

        public double Value { get; private set; }
    }
}
