/*
 * Describes a straight line segment as a Figure whose state lives entirely in a list of named
 * string properties: endpoints X1, Y1, X2 and Y2, scale, draw order, stroke thickness and colour,
 * rotation and group. Three constructors fill that list in different ways. One adopts a list built
 * elsewhere. One builds a default line and immediately writes it into a caller's StringBuilder
 * through CreateFigureStringForXml. One builds a grey, ID-less variant that carries an IsAxes
 * entry in place of Rotate and Group. SelectedColor reads and writes the Stroke entry by name, so
 * it works with any of these lists that include Stroke.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace PainterGL
{
    public class GLLine : Figure
    {
        /// <summary>
        /// Passed as FigureType and used as the icon file stem, so the icon is looked up as
        /// ImagePath + "Line.png".
        /// </summary>
        string type = "Line";

        /// <summary>
        /// Takes the caller's list as this line's properties; no entries are added or checked here,
        /// so SelectedColor depends on the list containing a Stroke entry.
        /// </summary>
        public GLLine(ObservableCollection<FigureProperty> properties)
        {
            FigureType = type;
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + type + ".png", UriKind.RelativeOrAbsolute)) };
            FigureProperties = properties;
        }

        public override string SelectedColor 
        {
            set
            {
                // Writes to the first entry named Stroke; FirstOrDefault yields null when there is
                // none, and the assignment then throws NullReferenceException rather than adding
                // the entry.
                FigureProperties.Where(x => x.PropertyName == "Stroke").FirstOrDefault().Value = value;
            }
            get
            {
                // The null-conditional chain makes the getter return null instead of throwing when
                // FigureProperties is null or has no Stroke entry.
                return FigureProperties?.Where(x => x.PropertyName == "Stroke")?.FirstOrDefault()?.Value;
            }
        }
        
        /// <summary>
        /// Builds a fresh default line for the caller's document: ZIndex comes from the caller and
        /// the ID from SetId(). The segment runs from (0,0) to (100,0) at scale 1, thickness 1 and
        /// colour 000000.
        /// </summary>
        public GLLine(StringBuilder str, string ZIndex)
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
                Value = "Линия",
                RussianPropertyName ="Название"
            },
            new FigureProperty()
            {
                PropertyName = "X1",
                Value = "0",
                RussianPropertyName ="X1"
            },
            new FigureProperty()
            {
                PropertyName = "Y1",
                Value = "0",
                RussianPropertyName ="Y1"
            },
            new FigureProperty()
            {
                PropertyName = "X2",
                Value = "100",
                RussianPropertyName ="X2"
            },
            new FigureProperty()
            {
                PropertyName = "Y2",
                Value = "0",
                RussianPropertyName ="Y2"
            },
            new FigureProperty()
            {
                PropertyName = "ScaleX",
                Value = "1",
                RussianPropertyName ="Масштаб по оси X"
            },
            new FigureProperty()
            {
                PropertyName = "ScaleY",
                Value = "1",
                RussianPropertyName ="Масштаб по оси Y"
            },
            new FigureProperty()
            {
                PropertyName = "ZIndex",
                Value = ZIndex,
                RussianPropertyName ="Порядок отрисовки (>=0)"
            },
            new FigureProperty()
            {
                PropertyName = "StrokeThickness",
                Value = "1",
                RussianPropertyName ="Толщина линии (0-9)"
            },
            new FigureProperty()
            {
                PropertyName = "Stroke",
                Value = "000000",
                RussianPropertyName ="Цвет"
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
            // Runs only after FigureProperties is assigned, so the writer sees the full default
            // set; an empty indent string is passed.
            CreateFigureStringForXml(str, "");
        }
        /// <summary>
        /// Differs from the other defaults: the ID is empty because SetId is not called, and the
        /// segment has zero length at (0,0). ZIndex is "100" and the stroke is D3D3D3. It has an
        /// IsAxes entry instead of Rotate and Group, and nothing is written to any StringBuilder.
        /// </summary>
        public GLLine()
        {
            FigureType = type;
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + type + ".png", UriKind.RelativeOrAbsolute)) };
            FigureProperties = new ObservableCollection<FigureProperty>()
            {
              new FigureProperty()
            {
                PropertyName = "ID",
                Value = "",
                RussianPropertyName = "ID"
            },
            new FigureProperty()
            {
                PropertyName = "Name",
                Value = "Линия",
                RussianPropertyName ="Название"
            },
            new FigureProperty()
            {
                PropertyName = "X1",
                Value = "0",
                RussianPropertyName ="X1"
            },
            new FigureProperty()
            {
                PropertyName = "Y1",
                Value = "0",
                RussianPropertyName ="Y1"
            },
            new FigureProperty()
            {
                PropertyName = "X2",
                Value = "0",
                RussianPropertyName ="X2"
            },
            new FigureProperty()
            {
                PropertyName = "Y2",
                Value = "0",
                RussianPropertyName ="Y2"
            },
            new FigureProperty()
            {
                PropertyName = "ScaleX",
                Value = "1",
                RussianPropertyName ="Масштаб по оси X"
            },
            new FigureProperty()
            {
                PropertyName = "ScaleY",
                Value = "1",
                RussianPropertyName ="Масштаб по оси Y"
            },
            new FigureProperty()
            {
                PropertyName = "ZIndex",
                Value = "100",
                RussianPropertyName ="Порядок отрисовки (>=0)"
            },
            new FigureProperty()
            {
                PropertyName = "StrokeThickness",
                Value = "1",
                RussianPropertyName ="Толщина линии (0-9)"
            },
            new FigureProperty()
            {
                PropertyName = "Stroke",
                Value = "D3D3D3",
                RussianPropertyName ="Цвет"
            },
            new FigureProperty()
            { PropertyName = "IsAxes", Value = "", RussianPropertyName = "Координатная ось"}
            };
        }
    }
}
