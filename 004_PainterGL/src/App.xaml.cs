/*
 * Converts font style names for WPF data binding: Convert turns "Bold" and "Italic" into the
 * Russian words for bold and italic, and anything else into the Russian word for standard, while
 * ConvertBack maps those labels back. Comparison uses the value's ToString text, exact and
 * case-sensitive, so "bold" shows as standard.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PainterGL
{
    public partial class App : Application
    {
    }

    internal class ComboBoxToFontStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.ToString() == "Bold")
            {
                return "Жирный";
            }
            else if (value.ToString() == "Italic")
            {
                return "Курсив";
            }
            else
            {
                return "Стандартный";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.ToString() == "Жирный")
            {
                return "Bold";
            }
            else if (value.ToString() == "Курсив")
            {
                return "Italic";
            }
            else
            {
                // Any label other than bold or italic converts back to "Regular".
                return "Regular";
            }
        }
    }
}
