/*
 * Defines a text figure whose content, size, colour, font and style are kept as named string
 * properties. SelectedFont and SelectedFontStyle expose the "Font" and "FontStyle" entries to the
 * font combo boxes, whose handlers in MainWindow then rewrite the figure's XML. A loaded text
 * wraps the file's attributes; a new one gets defaults and writes its markup into the caller's
 * StringBuilder.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Text;

namespace PainterGL
{
    public class GLText : Figure
    {
        /// <summary>
        /// Finds the "Font" entry each time. The getter returns null if it is absent, and the
        /// setter needs it to exist.
        /// </summary>
        public string SelectedFont
        {
            get => FigureProperties?.Where(x => x.PropertyName == "Font").FirstOrDefault()?.Value;
            set => FigureProperties.Where(x => x.PropertyName == "Font").FirstOrDefault().Value = value;
        }
        /// <summary>
        /// Same pattern for "FontStyle"; a missing entry reads as null, and writing requires the
        /// entry.
        /// </summary>
        public string SelectedFontStyle
        {
            get => FigureProperties?.Where(x => x.PropertyName == "FontStyle")?.FirstOrDefault()?.Value;
            set => FigureProperties.Where(x => x.PropertyName == "FontStyle").FirstOrDefault().Value = value;
        }
        private readonly string type = "Text";

        /// <summary>
        /// Load path: the properties are the XML attributes in file order.
        /// </summary>
        public GLText(ObservableCollection<FigureProperty> properties)
        {
            FigureType = type;
            Image = new Image { Source = new BitmapImage(new Uri(ImagePath + this.type + ".png", UriKind.RelativeOrAbsolute)) };
            FigureProperties = properties;
        }

        /// <summary>
        /// New text defaults: "Enter text" at size 12 in Arial, Regular style, black. Its colour is
        /// stored under "Color" rather than "Fill", as the sector and segment use.
        /// </summary>
        public GLText(StringBuilder str, string ZIndex) : base()
        {
            FigureType = type;
            Image = new Image { Source = new BitmapImage(new Uri(ImagePath + this.type + ".png", UriKind.RelativeOrAbsolute)) };
            FigureProperties = new ObservableCollection<FigureProperty>()
            {
                new FigureProperty() { PropertyName = "ID", Value = SetId(), RussianPropertyName = "ID" },
                new FigureProperty() { PropertyName = "Name", Value = "Текст", RussianPropertyName = "Название" },
                new FigureProperty() { PropertyName = "X", Value = "0", RussianPropertyName = "X" },
                new FigureProperty() { PropertyName = "Y", Value = "0", RussianPropertyName = "Y" },
                new FigureProperty() { PropertyName = "Content", Value = "Enter text" , RussianPropertyName = "Текст" },
                new FigureProperty() { PropertyName = "FontSize", Value = "12", RussianPropertyName = "Размер шрифта" },
                new FigureProperty() { PropertyName = "ScaleX", Value = "1", RussianPropertyName = "Масштаб по оси X" },
                new FigureProperty() { PropertyName = "ScaleY", Value = "1", RussianPropertyName = "Масштаб по оси Y" },
                new FigureProperty() { PropertyName = "ZIndex", Value = ZIndex, RussianPropertyName = "Порядок отрисовки (>=0)" },
                new FigureProperty() { PropertyName = "Color", Value = "000000", RussianPropertyName = "Цвет" },
                new FigureProperty() { PropertyName = "Rotate", Value = "0 0 0", RussianPropertyName = "Угол поворота" },
                new FigureProperty() { PropertyName = "FontStyle", Value = "Regular", RussianPropertyName = "Стиль шрифта" },
                new FigureProperty() { PropertyName = "Font", Value = "Arial", RussianPropertyName = "Шрифт" },
                new FigureProperty() { PropertyName = "Group", Value = "", RussianPropertyName = "Группа" }
            };
            // Writes the markup for the properties just created; DrawElement then inserts it into
            // the editor.
            CreateFigureStringForXml(str); 
        }
    }
}
