/*
 * Animates a GridLength between the From and To dependency properties so that WPF's animation
 * system can tween the size of a Grid row or column. The animation clock's progress drives a
 * linear blend, and the result always takes its unit from To.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace BelteLin.Modules.UI.BradeBex.Controls.Animations
{
    class GridLengthAnimation : AnimationTimeline
    {
        /// <summary>
        /// From and To are registered here, before any instance exists, because the static readonly
        /// fields below are assigned only in this constructor.
        /// </summary>
        static GridLengthAnimation()
        {
            FromProperty = DependencyProperty.Register("From", typeof(GridLength), typeof(GridLengthAnimation));
            ToProperty= DependencyProperty.Register("To", typeof(GridLength), typeof(GridLengthAnimation));
        }
        protected override Freezable CreateInstanceCore()
        {
            return new GridLengthAnimation();
        }
        public override Type TargetPropertyType
        {
            get
            {
                return typeof(GridLength);
            }
        }
        public static readonly DependencyProperty FromProperty;
        public GridLength From
        {
            get
            {
                return (GridLength)GetValue(FromProperty);
            }
            set
            {
                SetValue(FromProperty, value);
            }
        }
        public static readonly DependencyProperty ToProperty;
        public GridLength To
        {
            get
            {
                return (GridLength)GetValue(ToProperty);
            }
            set
            {
                SetValue(ToProperty, value);
            }
        }
        /// <summary>
        /// Both branches compute From + progress × (To − From). From 100 to 300 at progress 0.25
        /// gives 150, and from 300 to 100 gives 250. A To of Auto comes out as Pixel, and the
        /// default origin and destination values are ignored.
        /// </summary>
        public override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
        {
            double fromVal= ((GridLength)GetValue(FromProperty)).Value;
            double toVal= ((GridLength)GetValue(ToProperty)).Value;

            if (fromVal > toVal)
                return new GridLength((1 - animationClock.CurrentProgress.Value) * (fromVal - toVal) + toVal, (To.IsStar ? GridUnitType.Star : GridUnitType.Pixel));
            else
                return new GridLength((animationClock.CurrentProgress.Value) * (toVal - fromVal) + fromVal, (To.IsStar ? GridUnitType.Star : GridUnitType.Pixel));
        }
    }
}
