/*
 * Draws a note's strength histogram. AddSparkRange copies the counts per strength, sets the
 * background and the optional average, builds the tooltip and asks for a redraw. OnRender then
 * scales each count against the largest one into a bar, placed left to right by its strength.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// A note's spark: how many of the hands behind it had each strength (0 to 100, left to right),
    /// as thin bars, with the definition's average strength as a line.
    /// </summary>
    public class CaddySpark : FrameworkElement
    {
        private Dictionary<int, int> range = new Dictionary<int, int>();
        private Brush background = Brushes.White;
        /// <summary>
        /// A value of -1 means no average line; OnRender draws the line only for values of 0 or
        /// more.
        /// </summary>
        private double averageStrength = -1;

        /// <param name="isShowAverage">Draws the average strength.</param>
        public void AddSparkRange(Dictionary<int, int> sparkRange, NoteDetails note, SolidColorBrush background, bool isShowAverage, double averageStrength)
        {
            // Copied, so later changes to the caller's dictionary don't reach the drawing until
            // the next call.
            range = new Dictionary<int, int>(sparkRange);
            this.background = background;
            this.averageStrength = isShowAverage ? averageStrength : -1;
            // Counts {40: 3, 70: 5} give a tooltip ending in ": 8 hands".
            ToolTip = note.ToString() + ": " + range.Values.Sum() + " hands";
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            double width = ActualWidth, height = ActualHeight;
            dc.DrawRectangle(background, new Pen(Brushes.LightGray, 1), new Rect(0, 0, width, height));
            // An empty range leaves only the framed background, and Max below is never called on
            // an empty sequence.
            if (range.Count == 0) return;
            double most = range.Values.Max();
            foreach (var strength in range)
            {
                // Strengths are clamped to 0..100 inside a 1 px margin. With a width of 102,
                // strength 50 gives x = 50 * 100 / 100 + 1 = 51.
                double x = Math.Max(0, Math.Min(100, strength.Key)) * (width - 2) / 100 + 1;
                // The largest count fills height - 2. With height 42, most 8 and a count of 4, the
                // bar is 20.
                double bar = strength.Value * (height - 2) / most;
                dc.DrawRectangle(Brushes.SteelBlue, null, new Rect(x - 1, height - 1 - bar, 2, bar));
            }
            if (averageStrength >= 0)
            {
                // Only the upper end is clamped here; negative averages never reach this line
                // because of the check above.
                double x = Math.Min(100, averageStrength) * (width - 2) / 100 + 1;
                dc.DrawLine(new Pen(Brushes.IndianRed, 1), new Point(x, 0), new Point(x, height));
            }
        }
    }
}
