/*
 * Turns a stored six-digit hex colour into an opaque "#FF" string for a colour picker. On the way
 * back it strips "#FF", writes the digits into the selected figure's colour in the active main
 * window, and has that window rewrite the figure's XML.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace PainterGL
{
    class RGBToHexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                return "#FF" + value.ToString();
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            MainWindow window = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive) as MainWindow;
            Figure figure = window.treeView.SelectedItem as Figure;
            string colorPicker = value.ToString();
            colorPicker = colorPicker.Replace("#FF", "");
            figure.SelectedColor = colorPicker;
            window.ChangeXMLPropertyFromCB();
            return colorPicker;
        }
    }
}
