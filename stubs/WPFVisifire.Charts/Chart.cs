// Stand-in for the Visifire chart (Visifire.Charts): plots each series' points (X against Y, scaled to the control) and the Y axis title.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Visifire.Charts
{
    public enum RenderAs
    {
        Point
    }

    public class Axis
    {
        public string Title { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double YValue { get; set; }
        public string ToolTipText { get; set; }
    }

    public class DataSeries
    {
        public DataSeries()
        {
            DataPoints = new ObservableCollection<DataPoint>();
        }

        public RenderAs RenderAs { get; set; }
        public Brush Color { get; set; }
        public double LineThickness { get; set; }
        public bool MarkerEnabled { get; set; }
        public double Opacity { get; set; } = 1.0;
        public bool ShowInLegend { get; set; }
        public ObservableCollection<DataPoint> DataPoints { get; private set; }
    }

    public class Chart : FrameworkElement
    {
        public Chart()
        {
            Series.CollectionChanged += (s, e) =>
            {
                foreach (DataSeries series in e.NewItems ?? new DataSeries[0])
                {
                    series.DataPoints.CollectionChanged += (s2, e2) => InvalidateVisual();
                }
                InvalidateVisual();
            };
        }

        public ObservableCollection<DataSeries> Series { get; } = new ObservableCollection<DataSeries>();
        public List<Axis> AxesY { get; } = new List<Axis>();

        protected override void OnRender(DrawingContext drawingContext)
        {
            var points = Series.SelectMany(s => s.DataPoints).ToList();
            if (0 < AxesY.Count && !string.IsNullOrEmpty(AxesY[0].Title))
            {
                drawingContext.DrawText(new FormattedText(AxesY[0].Title, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                    new Typeface("Segoe UI"), 12, Brushes.Black), new Point(2, 2));
            }
            if (0 == points.Count)
            {
                return;
            }
            double minX = points.Min(p => p.XValue), maxX = points.Max(p => p.XValue);
            double minY = points.Min(p => p.YValue), maxY = points.Max(p => p.YValue);
            // Every series is drawn as filled 3-pixel dots in its Color, or black when it has
            // none. This stub ignores RenderAs, LineThickness, MarkerEnabled, Opacity,
            // ShowInLegend and ToolTipText, and draws no legend or axes beyond the first Y title.
            // Visifire, by contrast, renders each series by its RenderAs and honours these
            // settings.
            foreach (DataSeries series in Series)
            {
                Brush brush = series.Color ?? Brushes.Black;
                foreach (DataPoint point in series.DataPoints)
                {
                    double x = maxX > minX ? (point.XValue - minX) / (maxX - minX) * ActualWidth : ActualWidth / 2;
                    double y = maxY > minY ? (maxY - point.YValue) / (maxY - minY) * ActualHeight : ActualHeight / 2;
                    drawingContext.DrawEllipse(brush, null, new Point(x, y), 3, 3);
                }
            }
        }
    }
}
