/*
 * Models an open or closed polyline with the same structure as GLPolygon. Named string properties
 * describe the line itself (IsLoop, scale, draw order, stroke thickness and colour, rotation,
 * PointsCount, group), and GLPolypoint vertices sit in PolyPoints. The StringBuilder constructor
 * creates a default three-vertex line and writes it at once through the overridden
 * CreateFigureStringForXml. SelectedFigureString gives the CRLF-terminated layout and delegates
 * vertices to their own SelectedFigureString. SelectedIsLoop translates the stored "true"/"false"
 * text to and from the Да/Нет choices, and ChangePolypointsCount resizes PolyPoints when the count
 * changes.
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

namespace PainterGL
{
    public class GLPolyline : Figure, IDataErrorInfo ,IPoly
    {
        /// <summary>
        /// Set by the constructors only; this int and the string PointsCount entry are kept apart,
        /// and ChangePolypointsCount updates neither.
        /// </summary>
        public int PointsCount { get; set; }
        public string FigurePropertyPointsCount
        {
            set
            {
                // Requires a PointsCount entry; without one FirstOrDefault returns null and the
                // assignment throws.
                FigureProperties.Where(x => x.PropertyName == "PointsCount").FirstOrDefault().Value = value;
            }
            get
            {
                return FigureProperties?.Where(x => x.PropertyName == "PointsCount")?.FirstOrDefault()?.Value;
            }
        }
        /// <summary>
        /// Returns the empty string, so whole-object validation never fails.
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
                if (columnName == "FigurePropertyPointsCount")
                {
                    // Same rule as in GLPolygon: a positive integer with no leading zero, so "1"
                    // passes and "0" or "01" fail. A null entry value makes IsMatch throw.
                    if (!(new Regex(@"^[1-9][0-9]*$")).IsMatch(FigurePropertyPointsCount))
                        result = "Должно быть положительное целое число!";
                }
                return result;
            }
        }

        /// <summary>
        /// Whether the line closes back to its first vertex, stored as text in "IsLoop"; the
        /// default is "false". The combo box shows "Да"/"Нет" for "true"/"false".
        /// </summary>
        public string SelectedIsLoop
        {
            set
            {
                // Any value other than Да or Нет is stored unchanged, so writing "true" directly
                // also works; this comparison is case-sensitive.
                FigureProperties.Where(x => x.PropertyName == "IsLoop").FirstOrDefault().Value = value == "Да" ? "true" : value == "Нет" ? "false" : value;
            }
            get
            {
                string value = FigureProperties?.Where(x => x.PropertyName == "IsLoop")?.FirstOrDefault()?.Value;
                // The stored text is lower-cased before comparing, so "True" or "FALSE" still
                // display as Да and Нет; any other text, or null, is returned as is.
                return value?.ToLower() == "true" ? "Да" : value?.ToLower() == "false" ? "Нет" : value;
            }
        }

        public override string SelectedColor
        {
            set
            {
                // Polyline colour is the Stroke entry, as for GLLine, not Fill as for GLPolygon;
                // the setter needs that entry to exist.
                FigureProperties.Where(x => x.PropertyName == "Stroke").FirstOrDefault().Value = value;
            }
            get
            {
                return FigureProperties?.Where(x => x.PropertyName == "Stroke")?.FirstOrDefault()?.Value;
            }
        }

        /// <summary>
        /// Writes the polyline tag with all properties as attributes, then one self-closing child
        /// tag per vertex one Tab deeper, then the closing tag. Values are escaped.
        /// </summary>
        public override void CreateFigureStringForXml(StringBuilder str, string spaces = "")
        {
            str.AppendLine().Append(Tab).Append(spaces).Append("<" + FigureType);
            for (int i = 0; i < FigureProperties.Count; i++)
            {
                //для полилинии
                str.Append(" " + FigureProperties[i].PropertyName + "=" + "\"" + SecurityElement.Escape(FigureProperties[i].Value) + "\"");
            }

            // Closes only the opening tag; vertex tags follow on their own lines, each indented
            // with two Tabs plus spaces.
            str.Append(">");
            //для полилинии
            for (int i = 0; i < PolyPoints.Count; i++)
            {
                str.AppendLine().Append(Tab).Append(Tab).Append(spaces).Append("<" + PolyPoints[i].FigureType + " ");
                for (int j = 0; j < PolyPoints[i].FigureProperties.Count; j++)
                {
                    // Every attribute, including the last, is followed by a space, so each vertex
                    // ends as Y="0" />. SecurityElement.Escape turns characters such as & or "
                    // into entities.
                    str.Append(PolyPoints[i].FigureProperties[j].PropertyName + "=" + "\"" + SecurityElement.Escape(PolyPoints[i].FigureProperties[j].Value) + "\" ");
                }
                str.Append("/>");
            }
            str.AppendLine().Append(Tab).Append(spaces).Append("</" + FigureType + ">");
        }

        public override void SelectedFigureString(StringBuilder str, string Spaces)
        {
            str.Append(Spaces).Append("<" + FigureType);
            for (int i = 0; i < FigureProperties.Count; i++)
            {
                str.Append(" " + FigureProperties[i].PropertyName + "=" + "\"" + SecurityElement.Escape(FigureProperties[i].Value) + "\"");
            }

            str.Append(">\r\n");
            //ДОБАВИЛИ ВЫВОД ТОЧЕК:   
            for (int i = 0; i < PolyPoints.Count; i++)
            {
                // Child indent is Spaces + Tab, one level deeper than this tag; the vertex's own
                // SelectedFigureString decides its format.
                PolyPoints[i].SelectedFigureString(str, Spaces + Tab);
            }

            str.Append(Spaces).Append("</" + FigureType + ">\r\n");
        }



        /// <summary>
        /// PointsCount is derived from the given vertices; the PointsCount entry in properties is
        /// neither read nor corrected.
        /// </summary>
        public GLPolyline(ObservableCollection<FigureProperty> properties, ObservableCollection<Figure> points)
        {
            FigureType = "Polyline";
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + FigureType + ".png", UriKind.RelativeOrAbsolute)) };
            PointsCount = points.Count;
            PolyPoints = points;
            FigureProperties = properties;
        }

        public GLPolyline(StringBuilder str, string ZIndex)
        {
            FigureType = "Polyline";
            // Must precede the property list, whose PointsCount entry is PointsCount.ToString(),
            // that is "3".
            PointsCount = 3;
            Image = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ImagePath + FigureType + ".png", UriKind.RelativeOrAbsolute)) };
            // The list starts with IsLoop "false", so a new polyline is open; StrokeThickness 1
            // and Stroke 000000 set a thin black line.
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
                Value = "Полилиния",
                RussianPropertyName ="Название"
            },
            new FigureProperty()
            {
                PropertyName = "IsLoop",
                Value = "false",
                RussianPropertyName ="Замкнута"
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
            new FigureProperty() { PropertyName = "PointsCount", Value = PointsCount.ToString(), RussianPropertyName = "Количество точек"},
            new FigureProperty()
            { PropertyName = "Group", Value = "", RussianPropertyName = "Группа"}
            };
            // Default vertices are (0,0), (20,40) and (40,0); their IDs come from
            // SetId("Polypoint").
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
                new FigureProperty(){ PropertyName = "X", Value = "40", RussianPropertyName = "X" },
                new FigureProperty(){ PropertyName = "Y", Value = "0", RussianPropertyName = "Y" }
            };

            PolyPoints = new ObservableCollection<Figure>()
            {
                new GLPolypoint(this, oc1),
                new GLPolypoint(this, oc2),
                new GLPolypoint(this, oc3)
            };
            // Called after PolyPoints is filled, because the override iterates PolyPoints; with an
            // empty indent the tags start at one Tab.
            CreateFigureStringForXml(str, "");
        }

        /// <summary>
        /// Expects oldPointsCount to equal PolyPoints.Count. Growth appends newPointsCount -
        /// oldPointsCount vertices. Otherwise vertices at indices oldPointsCount - 1 down to
        /// newPointsCount are removed, which removes nothing when the counts are equal.
        /// </summary>
        public void ChangePolypointsCount(int newPointsCount, int oldPointsCount)
        {
            if(newPointsCount > oldPointsCount) //добавлена точка
            {
                newPointsCount = newPointsCount - oldPointsCount;
                for (int i = 0; i < newPointsCount; i++)
                {
                    // Numbers continue from the current size: going from 2 to 4, the new vertices
                    // are named Точка3 and Точка4, both at (0,0).
                    PolyPoints.Add(new GLPolypoint(this, PolyPoints.Count + 1));
                }
            }
            else //убрана точка
            {                 
                for(int i = (oldPointsCount - 1); i >= newPointsCount ; i--)
                {
                    // Walking downward keeps the remaining indices stable: going from 4 to 2,
                    // indices 3 then 2 are removed.
                    PolyPoints.RemoveAt(i);
                }
              
            }
        }
        
    }
}
