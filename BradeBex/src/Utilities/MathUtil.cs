/*
 * Numeric helpers: two-point and table-based linear interpolation, summary statistics over arrays,
 * clamping and pulling values toward a midpoint, bias and gain shaping curves, hand-range percent
 * conversion, and lenient parsing of numbers and month names. The table interpolation calls the
 * two-point version, and StandardDeviation calls Mean; the rest stand alone. Empty arrays give 0
 * from every statistic instead of throwing.
 */
namespace BradeBex.Utilities
{
    using System;
    using System.Globalization;
    using System.Text;

    public class MathUtil
    {
        /// <summary>
        /// Maps delta from low..high onto lowValue..highValue without clamping; e.g. the range
        /// 10..20 mapped onto 0..1 gives 0.5 for delta 15 and extrapolates to 2 for delta 30.
        /// </summary>
        public static double ComputeLinearInterpolation(double delta, double low, double high, double lowValue, double highValue)
        {
            // Avoids dividing by zero when the range is a single point.
            if (high == low)
            {
                return lowValue;
            }
            else
            {
                double alpha = (delta - low) / (high - low);
                return alpha * (highValue - lowValue) + lowValue;
            }
        }

        // x = [x0, x1, x2, ..., xN-1]
        // y = [y0, y1, y2, ..., yN-1]
        // pairs = [x0, y0, x1, y1, x2, y2, ..., xN-1, yN-1]
        // we do not dynamically adjust for errors ( xMax != xN-1 or xMin != x0) 
        public static double ComputeLinearInterpolation(double x, double[,] values)
        {
            // Rows are (x, y) pairs with x ascending, so Length / 2 is the row count; an empty
            // array throws IndexOutOfRangeException at the next check.
            int entryCount = values.Length/2;

            // Outside the table, the y of the nearest end row is returned, so this overload never
            // extrapolates.
            if (x < values[0, 0])
            {
                return values[0, 1];
            }
            else if (x > values[entryCount - 1, 0])
            {
                return values[entryCount - 1, 1];
            }

            // This result is kept when the loop finds no segment, as with a one-row table.
            double value = values[entryCount - 1, 1];
            for (int i = 0; i < entryCount - 1; ++i)
            {
                double low = values[i, 0];
                double high = values[i + 1, 0];
                // The first row whose x is at or above the input closes the segment; e.g. rows
                // (0,0), (10,100), (20,150) with x 15 interpolate over 10..20 and give 125.
                if (x <= high)
                {
                    double lowValue = values[i, 1];
                    double highValue = values[i + 1, 1];
                    value = ComputeLinearInterpolation(x, low, high, lowValue, highValue);
                    break;
                }
            }

            return value;
        }

        public static double Minimum(double[] values)
        {
            if (values.Length == 0)
            {
                return 0;
            }

            double min = double.MaxValue;
            foreach (var value in values)
            {
                min = min < value ? min : value;
            }

            return min;
        }

        public static double Maximum(double[] values)
        {
            if (values.Length == 0)
            {
                return 0;
            }

            double max = double.MinValue;
            foreach (var value in values)
            {
                max = max > value ? max : value;
            }

            return max;
        }

        public static double Mean(double[] values)
        {
            if (values.Length == 0)
            {
                return 0;
            }

            double mean =  0;
            foreach (var value in values)
            {
                mean += value;
            }

            mean /= values.Length;

            return mean;
        }

        public static double StandardDeviation(double[] values)
        {
            if (values.Length == 0)
            {
                return 0;
            }

            double mean = Mean(values);

            double stdDev = 0;
            foreach (var value in values)
            {
                stdDev += Math.Pow((value - mean), 2);
            }

            // Divides by N, which is the population form; e.g. {2,4,4,4,5,5,7,9} has mean 5 and
            // squared deviations summing to 32, so sqrt(32 / 8) = 2.
            stdDev = Math.Sqrt(stdDev/values.Length);

            return stdDev;
        }

        public static double Clamp(double value, double min, double max)
        {
            if (min > value)
            {
                return min;
            }

            if (max < value)
            {
                return max;
            }

            return value;
        }

        /// <summary>
        /// After clamping, moves value toward midPoint by factor times its distance from midPoint
        /// as a share of that side's span; e.g. with min 0, max 1, midPoint 0.5 and factor 0.1, 0.2
        /// gives dir 0.6 and returns 0.26, and 0.9 gives dir -0.8 and returns 0.82.
        /// </summary>
        public static double Dampen(double value, double factor, double min, double max, double midPoint)
        {
            if (min > value)
            {
                return min;
            }

            if (max < value)
            {
                return max;
            }

            double dir = 0.0;
            if (value < midPoint)
            {
                dir = (midPoint - value) / (midPoint - min);
            }
            else
            {
                dir = -(value - midPoint) / (max - midPoint);
            }

            return value + factor*dir;
        }

        public static double Dampen(double value, double factor, double min, double max)
        {
            return Dampen(value, factor, min, max, 0.5 * (max - min));  
        }

        public static double Dampen(double value, double factor)
        {
            return Dampen(value, factor, 0, 0.1, 0.5);  
        }

        public static double Dampen(double value)
        {
            return Dampen(value, 0.1, 0, 0.1, 0.5);  
        }

        /// <summary>
        /// Computes t^(ln b / ln 0.5); for b in (0, 1) this keeps 0 and 1 fixed and sends 0.5 to b;
        /// e.g. b 0.25 and t 0.5 give 0.5^2 = 0.25.
        /// </summary>
        public static double Bias(double b, double t)
        {
            return Math.Pow(t, Math.Log(b) / Math.Log(0.5));
        }

        /// <summary>
        /// Applies Bias with 1 - g to each half of t, mirrored above 0.5, so for g in (0, 1) the
        /// points 0, 0.5 and 1 stay fixed; e.g. g 0.75 and t 0.25 give Bias(0.25, 0.5) / 2 = 0.125.
        /// </summary>
        public static double Gain(double g, double t)
        {
            if (t < 0.5)
            {
                return Bias(1.0 - g, 2 * t) / 2;
            }

            return 1.0 - Bias(1 - g, 2 - 2 * t) / 2;
        }

        public static double RoundToNearestStep(double value, double step)
        {
            return value;
        }

        public static int HandRangeToPercent(double range)
        {
            // Adding 0.5 before truncation rounds non-negative ranges to the nearest percent; e.g.
            // 0.236 gives 24.1, then 24.
            return (int)((100.0 * range) + 0.5);
        }

        public static double PercentToHandRange(int percent)
        {
            return 0.01*percent;
        }

        public static bool ValuesAreEqual(double value1, double value2)
        {
            return Math.Abs(value1 - value2) < 0.00001;
        }

        /// <summary>
        /// Parses a string to a number using commas or periods as thousands separator on US-English locale
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <returns>Number</returns>
        public static int ParseInt(string s)
        {
            // set up localization
            CultureInfo ci = CultureInfo.CreateSpecificCulture("en-US");
            string[] tokens = s.Split(new char[] { ',', '.', '\'', ' ', '\u00A0' });
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < tokens.Length; i++)
            {
                // Keeps the first group and any later group of exactly three characters, so
                // decimal parts of another length drop out; e.g. "1,234.56" and "1.234,5" both
                // give 1234.
                if (i == 0 || 3 == tokens[i].Length)
                {
                    sb.Append(tokens[i]);
                }
            }
            double tmp = 0;
            // A failed parse leaves tmp at 0, so empty or non-numeric text returns 0; the cast
            // truncates toward zero.
            double.TryParse(sb.ToString(), NumberStyles.Any, ci, out tmp);
            return (int)tmp;
        }

        public static int MonthStringToInt(string month)
        {
            int intMonth = 0;
            // Numbers outside 1..12, such as 0 or 13, fall through to the name checks.
            if (Int32.TryParse(month, out intMonth) && 0 < intMonth && intMonth <= 12)
            {
                return intMonth;
            }

            // perform case insensitive sub string comparisions
            if (String.Compare("jan", 0, month, 0, 3, true) == 0) return 1;
            if (String.Compare("feb", 0, month, 0, 3, true) == 0) return 2;
            if (String.Compare("mar", 0, month, 0, 3, true) == 0) return 3;
            if (String.Compare("apr", 0, month, 0, 3, true) == 0) return 4;
            if (String.Compare("may", 0, month, 0, 3, true) == 0) return 5;
            if (String.Compare("jun", 0, month, 0, 3, true) == 0) return 6;
            if (String.Compare("jul", 0, month, 0, 3, true) == 0) return 7;
            if (String.Compare("aug", 0, month, 0, 3, true) == 0) return 8;
            if (String.Compare("sep", 0, month, 0, 3, true) == 0) return 9;
            if (String.Compare("oct", 0, month, 0, 3, true) == 0) return 10;
            if (String.Compare("nov", 0, month, 0, 3, true) == 0) return 11;

            return 12;
        }
    }
}
