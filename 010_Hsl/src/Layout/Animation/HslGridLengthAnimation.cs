/*
 * Animates a GridLength, such as a grid row or column size, linearly from From to To. The origin
 * and destination values WPF passes in are ignored, so both properties should be set. Only the
 * number is interpolated. The result's unit type comes from From when shrinking and from To
 * otherwise.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Hsl.Layout.Animation
{
    class HslGridLengthAnimation : AnimationTimeline
    {
        public static readonly DependencyProperty FromProperty;
        public static readonly DependencyProperty ToProperty;

        static HslGridLengthAnimation()
        {
            FromProperty = DependencyProperty.Register("From", typeof(GridLength), typeof(HslGridLengthAnimation));
            ToProperty = DependencyProperty.Register("To", typeof(GridLength), typeof(HslGridLengthAnimation));
        }

        public override Type TargetPropertyType
        {
            get
            {
                return typeof(GridLength);
            }
        }

        /// <summary>
        /// Freezable calls this to make new instances when copying the animation, so it must return
        /// this type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new HslGridLengthAnimation();
        }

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
        public override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
        {
            double fromValue, toValue;

            fromValue = ((GridLength)this.GetValue(FromProperty)).Value;
            toValue = ((GridLength)this.GetValue(ToProperty)).Value;

            // With From 300 and To 100 at progress 0.25, the first branch gives 0.75 * 200 + 100 =
            // 250. With From 100 and To 300, the second gives 0.25 * 200 + 100 = 150. Both are
            // plain linear interpolation; the branches differ only in which unit type they keep.
            if (fromValue > toValue)
                return new GridLength((1 - animationClock.CurrentProgress.Value) * (fromValue - toValue) + toValue, ((GridLength)this.GetValue(FromProperty)).GridUnitType);
            else
                return new GridLength(animationClock.CurrentProgress.Value * (toValue - fromValue) + fromValue, ((GridLength)this.GetValue(ToProperty)).GridUnitType);

        }
    }
}
