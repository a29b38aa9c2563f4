/*
 * Defines a sector figure whose state is a flat list of named string properties; its fill colour
 * is exposed through SelectedColor for the colour picker. One constructor wraps properties read
 * from a file. The other creates a new sector with a fresh ID and default geometry, then writes
 * its markup into a caller's StringBuilder so the window can insert it into the editor text.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Text;

namespace PainterGL
{
    public class GLSector : Figure
    {
        /// <summary>
        /// Looks up the "Fill" entry on every access. The getter yields null when there are no
        /// properties or no Fill entry, while the setter requires that entry to exist.
        /// </summary>
        public override string SelectedColor
        {
            get => FigureProperties?.Where(x => x.PropertyName == "Fill").FirstOrDefault()?.Value;
            set => FigureProperties.Where(x => x.PropertyName == "Fill").FirstOrDefault().Value = value;
        }
        private readonly string type = "Sector";

        /// <summary>
        /// Load path: the properties are the element's XML attributes, in file order, used without
        /// change.
        /// </summary>
        public GLSector(ObservableCollection<FigureProperty> properties)
        {
            FigureType = type;
            Image = new Image { Source = new BitmapImage(new Uri(ImagePath + this.type + ".png", UriKind.RelativeOrAbsolute)) };
            FigureProperties = properties;
        }

        /// <summary>
        /// New sector defaults: both radii A and B are 50, the angles run from 0 to 360, and the
        /// fill is black. Colours are stored as six hex digits with no '#', and RGBToHexConverter
        /// adds the prefix for display.
        /// </summary>
        public GLSector(StringBuilder str, string ZIndex) : base()
        {
            FigureType = type;
            Image = new Image { Source = new BitmapImage(new Uri(ImagePath + this.type + ".png", UriKind.RelativeOrAbsolute)) };
            FigureProperties = new ObservableCollection<FigureProperty>()
            {
                new FigureProperty() { PropertyName = "ID", Value = SetId(), RussianPropertyName = "ID" },
                new FigureProperty() { PropertyName = "Name", Value = "Сектор", RussianPropertyName = "Название" },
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
            // Must run after FigureProperties is set, since the markup is built from it; the list
            // order becomes the attribute order in the file.
            CreateFigureStringForXml(str);
        }

    }
}
