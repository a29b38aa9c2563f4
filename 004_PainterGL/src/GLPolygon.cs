/*
 * Models a filled polygon. Its own settings (scale, draw order, Fill colour, rotation,
 * PointsCount, group) are a list of named string properties, and its vertices are GLPolypoint
 * figures held in PolyPoints. The constructor taking a StringBuilder builds a default triangle and
 * immediately writes it out with the overridden CreateFigureStringForXml, which nests each vertex
 * as a child tag. SelectedFigureString produces a second layout and hands each vertex to that
 * vertex's own SelectedFigureString. The PointsCount entry is a string checked through
 * IDataErrorInfo, and ChangePolypointsCount grows or trims PolyPoints to a new count.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace PainterGL
{
    public class GLPolygon : Figure, IDataErrorInfo, IPoly
    {
        public string FigurePropertyPointsCount
        {
            set
            {
                FigureProperties.Where(x => x.PropertyName == "PointsCount").FirstOrDefault().Value = value;
            }
            get
            {
                return FigureProperties?.Where(x => x.PropertyName == "PointsCount")?.FirstOrDefault()?.Value;
            }
        }
        /// <summary>
        /// Always empty, so no object-level error is reported; only the per-column indexer produces
        /// messages.
        /// </summary>
        public string Error
        {
            get
            {
                return string.Empty;
            }
        }
        public string this[string columnName]
        {
           
            get
            {
                string result = string.Empty;
                // Only this one column is checked; any other name returns the empty string, which
                // IDataErrorInfo treats as no error.
                if (columnName == "FigurePropertyPointsCount")
                {
                    // Accepts only digits with a non-zero first digit: "3" and "12" pass, while
                    // "0", "03", "-2", "" and "3.5" fail and yield the message. Regex.IsMatch
                    // throws on a null input, so the PointsCount entry must exist.
                    if (!(new Regex(@"^[1-9][0-9]*$")).IsMatch(FigurePropertyPointsCount))
                        result = "Должно быть положительное целое число!";
                }
                return result;
            }
        }
        /// <summary>
        /// An int kept separately from the PointsCount entry; the constructors set it, but
        /// ChangePolypointsCount updates neither it nor the entry.
        /// </summary>
        public int PointsCount { get; set; }


        /// <summary>
        /// Rebuilds a polygon from an existing property list and vertex collection; PointsCount is
        /// taken from the vertex count, not from the PointsCount entry.
        /// </summary>
        public GLPolygon(ObservableCollection<FigureProperty> properties, ObservableCollection<Figure> points)
        {
            FigureType = "Polygon";
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + FigureType + ".png", UriKind.RelativeOrAbsolute)) };
            PointsCount = points.Count;
            PolyPoints = points;
            FigureProperties = properties;
        }

        /// <summary>
        /// Does not assign PolyPoints or PointsCount; only the type, icon and properties are set
        /// here.
        /// </summary>
        public GLPolygon(ObservableCollection<FigureProperty> properties)
        {
            FigureType = "Polygon";
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + FigureType + ".png", UriKind.RelativeOrAbsolute)) };

            FigureProperties = properties;
        }
        /// <summary>
        /// Writes an opening tag carrying every property as an attribute, one self-closing child
        /// tag per vertex indented one Tab deeper, then the closing tag. Values are escaped, so
        /// a quote in a value stays inside the attribute text.
        /// </summary>
        public override void CreateFigureStringForXml(StringBuilder str, string spaces = "")
        {
            str.AppendLine().Append(Tab).Append(spaces).Append("<" + FigureType);
            for (int i = 0; i < FigureProperties.Count; i++)
            {
                str.Append(" " + FigureProperties[i].PropertyName + "=" + "\"" + SecurityElement.Escape(FigureProperties[i].Value) + "\"");
            }

            str.Append(">");
            // Each vertex tag is named by the vertex's own FigureType, and every attribute is
            // followed by a space, so a vertex comes out as <Polypoint ID="…" Name="Точка1" X="0"
            // Y="0" />.
            for (int i = 0; i < PolyPoints.Count; i++)
            {
                str.AppendLine().Append(Tab).Append(Tab).Append(spaces).Append("<" + PolyPoints[i].FigureType + " ");
                for (int j = 0; j < PolyPoints[i].FigureProperties.Count; j++)
                {
                    str.Append(PolyPoints[i].FigureProperties[j].PropertyName + "=" + "\"" + SecurityElement.Escape(PolyPoints[i].FigureProperties[j].Value) + "\" ");
                }
                str.Append("/>");
            }
            str.AppendLine().Append(Tab).Append(spaces).Append("</" + FigureType + ">");
        }

        /// <summary>
        /// Unlike CreateFigureStringForXml, lines start with Spaces without an extra Tab and end in
        /// \r\n. Each vertex formats itself through its own SelectedFigureString with Spaces + Tab
        /// as indent, so nesting deepens by one Tab per level.
        /// </summary>
        public override void SelectedFigureString(StringBuilder str, string Spaces)
        {
            str.Append(Spaces).Append("<" + FigureType);
            for (int i = 0; i < FigureProperties.Count; i++)
            {
                str.Append(" " + FigureProperties[i].PropertyName + "=" + "\"" + SecurityElement.Escape(FigureProperties[i].Value) + "\"");
            }

            str.Append(">\r\n");
            for (int i = 0; i < PolyPoints.Count; i++)
            {
                PolyPoints[i].SelectedFigureString(str, Spaces + Tab);
            }
            str.Append(Spaces).Append("</" + FigureType + ">\r\n");
        }
        public override string SelectedColor
        {
            set
            {
                // Polygon colour lives in Fill rather than Stroke; the setter needs a Fill entry
                // to exist.
                FigureProperties.Where(x => x.PropertyName == "Fill").FirstOrDefault().Value = value;
            }
            get
            {
                return FigureProperties?.Where(x => x.PropertyName == "Fill")?.FirstOrDefault()?.Value;
            }
        }
        public GLPolygon(StringBuilder str, string ZIndex)
        {
            FigureType = "Polygon";
            // Set before the property list is built because the PointsCount entry is filled from
            // PointsCount.ToString(), giving "3" to match the three vertices created below.
            PointsCount = 3;
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + FigureType + ".png", UriKind.RelativeOrAbsolute)) };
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
                Value = "Полигон",
                RussianPropertyName ="Название"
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
                PropertyName = "Fill",
                Value = "000000",
                RussianPropertyName = "Цвет"
            },
            new FigureProperty()
            {
                PropertyName = "Rotate",
                Value = "0 0 0",
                RussianPropertyName ="Угол поворота"
            },
            new FigureProperty() { PropertyName = "PointsCount", Value = PointsCount.ToString(), RussianPropertyName = "Количество точек"},
            new FigureProperty()
            { PropertyName = "Group", Value = "", RussianPropertyName = "Группа"}
            };
            // Default vertices are (0,0), (20,40) and (0,40); each gets its ID from
            // SetId("Polypoint") and a numbered name.
            ObservableCollection<FigureProperty> oc1 = new ObservableCollection<FigureProperty>()
            {
                new FigureProperty(){ PropertyName = "ID", Value = SetId("Polypoint"), RussianPropertyName = "ID" },
                new FigureProperty(){ PropertyName = "Name", Value = "Точка1", RussianPropertyName = "Название" },
                new FigureProperty(){ PropertyName = "X", Value = "0",  RussianPropertyName = "X" },
                new FigureProperty(){ PropertyName = "Y", Value = "0", RussianPropertyName = "Y" }
            };

            ObservableCollection<FigureProperty> oc2 = new ObservableCollection<FigureProperty>()
            {
                new FigureProperty(){ PropertyName = "ID", Value = SetId("Polypoint"), RussianPropertyName = "ID" },
                new FigureProperty(){ PropertyName = "Name", Value = "Точка2" , RussianPropertyName = "Название" },
                new FigureProperty(){ PropertyName = "X", Value = "20", RussianPropertyName = "X"},
                new FigureProperty(){ PropertyName = "Y", Value = "40", RussianPropertyName = "Y" }
            };

            ObservableCollection<FigureProperty> oc3 = new ObservableCollection<FigureProperty>()
            {
                new FigureProperty(){ PropertyName = "ID", Value = SetId("Polypoint"), RussianPropertyName = "ID" },
                new FigureProperty(){ PropertyName = "Name", Value = "Точка3" , RussianPropertyName = "Название" },
                new FigureProperty(){ PropertyName = "X", Value = "0", RussianPropertyName = "X" },
                new FigureProperty(){ PropertyName = "Y", Value = "40", RussianPropertyName = "Y" }
            };

            PolyPoints = new ObservableCollection<Figure>()
            {
                new GLPolypoint(this, oc1),
                new GLPolypoint(this, oc2),
                new GLPolypoint(this, oc3)
            };
            // Must follow the PolyPoints assignment because the override loops over PolyPoints to
            // write the vertex tags.
            CreateFigureStringForXml(str, "");
        }

        /// <summary>
        /// Assumes oldPointsCount equals PolyPoints.Count, since removal indexes from
        /// oldPointsCount - 1 and growth only adds the difference. Equal counts fall into the else
        /// branch, where the loop starts below newPointsCount and removes nothing.
        /// </summary>
        public void ChangePolypointsCount(int newPointsCount, int oldPointsCount)
        {
            if (newPointsCount > oldPointsCount) //добавлена точка
            {
                newPointsCount = newPointsCount - oldPointsCount;
                for (int i = 0; i < newPointsCount; i++)
                {
                    // The name number is read from PolyPoints.Count before each Add: going from 3
                    // to 5 adds Точка4 then Точка5, each at (0,0) with an ID from SetId().
                    PolyPoints.Add(new GLPolypoint(this, PolyPoints.Count + 1));
                }
            }
            else //убрана точка
            {
                // Removes from the end backwards so earlier indices stay valid: going from 5 to 3
                // removes index 4, then index 3.
                for (int i = (oldPointsCount - 1); i >= newPointsCount; i--)
                {
                    PolyPoints.RemoveAt(i);
                }

            }
        }
    }
}
