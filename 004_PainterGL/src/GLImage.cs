/*
 * Image figure, built either from an existing property list or from defaults that are also written
 * as an XML element into the given builder. Its "Source" entry holds the picture path, and its
 * icon is Image.png under ImagePath.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace PainterGL
{
    public class GLImage : Figure
    {
        /// <summary>
        /// The only accessor here that raises PropertyChanged, so bindings on Source update when it
        /// is set; the "Source" entry must exist for the setter.
        /// </summary>
        public string Source
        {
            get
            {
                return FigureProperties?.Where(x => x.PropertyName == "Source")?.FirstOrDefault()?.Value;
            }
            set
            {
                FigureProperties.Where(x => x.PropertyName == "Source").FirstOrDefault().Value = value;
                this.OnPropertyChanged("Source");
            }
        }

        private string type = "Image";

        /// <summary>
        /// Keeps the given list itself; later edits go to the caller's collection.
        /// </summary>
        public GLImage(ObservableCollection<FigureProperty> properties)
        {
            this.FigureType = type;
            Image = new Image
            {
                Source = new BitmapImage(new Uri(ImagePath + type + ".png",
                                           UriKind.RelativeOrAbsolute))
            };
            this.FigureProperties = properties;
        }

        public GLImage(StringBuilder str, string ZIndex)
        {
            // Set before SetId() runs so the ID reads "Image_" followed by the counter value.
            this.FigureType = type;
            Image = new Image()
            {
                Source = new BitmapImage(new Uri(ImagePath + type + ".png", UriKind.RelativeOrAbsolute))
            };

            // No "Color" entry exists and SelectedColor is not overridden, so the base getter
            // returns null for images. Width, Height, CountX and CountY validate as unsigned
            // integers, ScaleX and ScaleY as signed numbers, and the Rotate default passes the
            // three-number rule.
            this.FigureProperties = new ObservableCollection<FigureProperty>
            {
                new FigureProperty() { PropertyName = "ID", Value = SetId(), RussianPropertyName = "ID" },
                new FigureProperty() { PropertyName = "Name", Value = "Картинка", RussianPropertyName = "Название" },
                new FigureProperty() { PropertyName = "Source", Value = "", RussianPropertyName = "Путь" },
                new FigureProperty() {PropertyName = "X", Value = "0", RussianPropertyName = "X"},
                new FigureProperty() {PropertyName = "Y", Value = "0", RussianPropertyName = "Y"},
                new FigureProperty() { PropertyName = "Width", Value = "100", RussianPropertyName = "Ширина" },
                new FigureProperty() { PropertyName = "Height", Value = "100", RussianPropertyName = "Высота" },
                new FigureProperty() { PropertyName = "CountX", Value = "1", RussianPropertyName = "Количество копий текстуры по оси X" },
                new FigureProperty() { PropertyName = "CountY", Value = "1", RussianPropertyName = "Количество копий текстуры по оси Y" },
                new FigureProperty() { PropertyName = "ScaleX", Value = "1", RussianPropertyName = "Маштаб по оси X" },
                new FigureProperty() { PropertyName = "ScaleY", Value = "1", RussianPropertyName = "Маштаб по оси Y" },
                new FigureProperty() { PropertyName = "ZIndex", Value = ZIndex, RussianPropertyName = "Порядок отрисовки (>=0)" },
                new FigureProperty() { PropertyName = "Rotate", Value = "0 0 0", RussianPropertyName = "Угол поворота" },
                new FigureProperty() { PropertyName = "Group", Value = "", RussianPropertyName = "Группа" },
            };
            // Appends with no extra indent, after the list is complete, so every default attribute
            // is written.
            this.CreateFigureStringForXml(str);
        }
    }
}
