/*
 * Describes a point figure whose state is a list of named string properties: position X and Y,
 * draw order, size, colour, rotation and group. One constructor adopts a prepared list. The other
 * builds defaults, then writes the point into the caller's StringBuilder through
 * CreateFigureStringForXml: size 10 and colour 000000 at the origin, an ID from SetId() and ZIndex
 * from the caller. Both bump a class-wide counter.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PainterGL
{
    public class GLPoint : Figure
    {
        /// <summary>
        /// Static, so one count is shared by every GLPoint; each constructor adds one and nothing
        /// here decreases it. GLPolypoint keeps its own separate field of the same name.
        /// </summary>
        private static int glPointsCount;

        string type = "Point";

        public GLPoint(ObservableCollection<FigureProperty> properties)
        {
            FigureType = type;
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + type + ".png", UriKind.RelativeOrAbsolute)) };
            // Takes the caller's list as this point's properties without adding any defaults.
            FigureProperties = properties;
            glPointsCount++;
        }

        public GLPoint(StringBuilder str, string ZIndex)
        {
            FigureType = type;
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + type + ".png", UriKind.RelativeOrAbsolute)) };
            FigureProperties = new ObservableCollection<FigureProperty>()
            {
            new FigureProperty()
            {
                PropertyName = "ID",
                Value = SetId(),
                RussianPropertyName = "ID"
            },
            new FigureProperty()
            {
                PropertyName = "Name",
                Value = "Точка",
                RussianPropertyName ="Название"
            },
            new FigureProperty()
            {
                PropertyName = "X",
                Value = "0",
                RussianPropertyName ="X"
            },
            new FigureProperty()
            {
                PropertyName = "Y",
                Value = "0",
                RussianPropertyName ="Y"
            },
            new FigureProperty()
            {
                PropertyName = "ZIndex",
                Value = ZIndex,
                RussianPropertyName ="Порядок отрисовки (>=0)"
            },
            new FigureProperty()
            {
                PropertyName = "Size",
                Value = "10",
                RussianPropertyName = "Размер"
            },
            new FigureProperty()
            {
                PropertyName = "Color",
                Value = "000000",
                RussianPropertyName = "Цвет"
            },
            new FigureProperty()
            {
                PropertyName = "Rotate",
                Value = "0 0 0",
                RussianPropertyName ="Угол поворота"
            },
            new FigureProperty()
            { PropertyName = "Group", Value = "", RussianPropertyName = "Группа"}
            };
            // Called last, after the property list exists, with an empty indent; the counter is
            // bumped only once this write has returned.
            CreateFigureStringForXml(str, "");
            glPointsCount++;

        }


    }
}
