/*
 * Defines a segment figure described by named string properties, with its fill colour reachable
 * through SelectedColor for the colour picker. Properties either come from a loaded file or are
 * created with defaults, and in the second case the new segment's markup is at once written into
 * the caller's StringBuilder for insertion into the editor.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Text;

namespace PainterGL
{
    public class GLSegment : Figure
    {
        /// <summary>
        /// Reads and writes the "Fill" property. A missing property list or Fill entry gives null
        /// on read, while writing needs the entry to be present.
        /// </summary>
        public override string SelectedColor
        {
            get => FigureProperties?.Where(x => x.PropertyName == "Fill").FirstOrDefault()?.Value;
            set => FigureProperties.Where(x => x.PropertyName == "Fill").FirstOrDefault().Value = value;
        }
        private readonly string type = "Segment";

        /// <summary>
        /// Used by the XML reader: each attribute of the element becomes one property, in the order
        /// found.
        /// </summary>
        public GLSegment(ObservableCollection<FigureProperty> properties)
        {
            FigureType = type;
            Image = new Image { Source = new BitmapImage(new Uri(ImagePath + this.type + ".png", UriKind.RelativeOrAbsolute))};
            FigureProperties = properties;
        }

        /// <summary>
        /// Builds a segment with a fresh ID, radii of 50, angles 0 and 360, unit scale, black fill
        /// and no group. The ZIndex string comes from the caller, already with a '.' decimal
        /// separator.
        /// </summary>
        public GLSegment(StringBuilder str, string ZIndex) : base()
        {
            FigureType = type;
            Image = new Image { Source = new BitmapImage(new Uri(ImagePath + this.type + ".png", UriKind.RelativeOrAbsolute)) };
            FigureProperties = new ObservableCollection<FigureProperty>()
            {
                new FigureProperty() { PropertyName = "ID", Value = SetId(), RussianPropertyName = "ID" },
                new FigureProperty() { PropertyName = "Name", Value = "Сегмент", RussianPropertyName = "Название" },
                new FigureProperty() { PropertyName = "X", Value = "0", RussianPropertyName = "X" },
                new FigureProperty() { PropertyName = "Y", Value = "0", RussianPropertyName = "Y" },
                new FigureProperty() { PropertyName = "A", Value = "50", RussianPropertyName = "R1" },
                new FigureProperty() { PropertyName = "B", Value = "50", RussianPropertyName = "R2" },
                new FigureProperty() { PropertyName = "Angle1", Value = "0", RussianPropertyName = "Угол1" },
                new FigureProperty() { PropertyName = "Angle2", Value = "360", RussianPropertyName = "Угол2" },
                new FigureProperty() { PropertyName = "ScaleX", Value = "1", RussianPropertyName = "Масштаб по оси X" },
                new FigureProperty() { PropertyName = "ScaleY", Value = "1", RussianPropertyName = "Масштаб по оси Y" },
                new FigureProperty() { PropertyName = "ZIndex", Value = ZIndex, RussianPropertyName = "Порядок отрисовки (>=0)" },
                new FigureProperty() { PropertyName = "Fill", Value = "000000", RussianPropertyName = "Цвет" },
                new FigureProperty() { PropertyName = "Rotate", Value = "0 0 0", RussianPropertyName = "Угол поворота" },
                new FigureProperty() { PropertyName = "Group", Value = "", RussianPropertyName = "Группа" }
            };
            // Serialises the properties set just above, so the attribute order in the editor
            // follows the list order here.
            CreateFigureStringForXml(str);
        }
    }
}
