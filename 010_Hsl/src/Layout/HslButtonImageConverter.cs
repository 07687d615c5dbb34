/*
 * Converts a bool into one of two unfold images from the app image manager: the outline variant
 * when the value is true, the plain one otherwise. Converting back is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using Hnc.Controls;
using Hnc.Controls.Manager;

namespace Hsl.Layout
{
    public class HslButtonImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws if the bound value is null or is not a bool.
            bool isOutline = (bool)value;
            string imageName = "thumbnail_unfold.png";
            if (isOutline)
            {
                imageName = "thumbnail_unfold_outline.png";
            }
            return HslApp.ImageManager.GetImage(imageName);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
