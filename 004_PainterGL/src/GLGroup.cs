/*
 * Represents a group figure that holds child figures and writes itself and all of its descendants
 * as nested XML into the editor text. One constructor wraps properties read from a file. The other
 * builds a default property set and at once appends the new group's opening and closing tags to a
 * caller's StringBuilder. Serialization recurses, and each child gets one more Tab of indent than
 * its parent, so depth in the tree becomes indent in the text. FindGroupName walks nested groups
 * to find duplicate names, and the static helpers look a group up by ID or pick the next ZIndex
 * after the highest child.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;

namespace PainterGL
{
    public class GLGroup : Figure, INotifyPropertyChanged
    {
        /// <summary>
        /// Also forms the icon file name: ImagePath followed by "Group.png".
        /// </summary>
        private readonly string type = "Group";
        /// <summary>
        /// Last accepted name; the grid handler in MainWindow puts it back into the Name cell when
        /// a duplicate name is rejected.
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// Kept in step with the group's tree node by MainWindow's Expanded and Collapsed handlers.
        /// </summary>
        public bool IsExpanded { get; set; }
        /// <summary>
        /// Load path: properties come from XML attributes and Figures starts empty. ViewModel also
        /// calls this with null for the entry it puts first in Groups.
        /// </summary>
        public GLGroup(ObservableCollection<FigureProperty> properties)
        {
            FigureType = type;
            FigureProperties = properties;
            Figures = new ObservableCollection<Figure>();
            Image = new Image { Source = new BitmapImage(new Uri(ImagePath + this.type + ".png", UriKind.RelativeOrAbsolute)) };
        }

        public override void CreateFigureStringForXml(StringBuilder str, string spaces = "")
        {
            // Every property is written as an attribute, in collection order, escaped, so a quote
            // in a value keeps the markup whole.
            str.AppendLine().Append(Tab).Append(spaces).Append("<" + FigureType + " ");
            for (int i = 0; i < FigureProperties.Count; i++)
                str.Append(FigureProperties[i].PropertyName + "=\"" + SecurityElement.Escape(FigureProperties[i].Value) + "\" ");
            str.Append(">");
            if (Figures != null)
                foreach (Figure fig in Figures)
                {
                    string Spaces = Tab + spaces;
                    fig.CreateFigureStringForXml(str, Spaces);
                }
            // Each group ends with its own closing line, which MainWindow counts against "<Group"
            // lines to find where a group's markup stops.
            str.AppendLine().Append(Tab).Append(spaces).Append("</Group>");
        }

        /// <summary>
        /// Builds the same markup but takes the caller's indent as is, with no leading line break,
        /// and ends each tag with CRLF. The result can therefore replace or be inserted as whole
        /// editor lines.
        /// </summary>
        public override void SelectedFigureString(StringBuilder str, string Spaces)
        {
            str.Append(Spaces).Append("<" + FigureType + " ");
            for (int i = 0; i < FigureProperties.Count; i++)
                str.Append(FigureProperties[i].PropertyName + "=\"" + SecurityElement.Escape(FigureProperties[i].Value) + "\" ");
            str.Append(">\r\n");
            foreach (Figure fig in Figures)
            {
                string spaces = Spaces + Tab;
                fig.SelectedFigureString(str, spaces);
            }
            str.Append(Spaces).Append("</" + FigureType + ">\r\n");
        }

        /// <summary>
        /// Returns true if this group or any nested group has this Name under a different ID, so a
        /// group being renamed never matches itself. Non-group children are skipped.
        /// </summary>
        public bool FindGroupName(string name, string id)
        {
            if (Name == name && ID != id)
                return true;
            else
            {
                foreach (Figure fig in this.Figures)
                {
                    if (fig is GLGroup)
                    {
                        if ((fig as GLGroup).FindGroupName(name, id))
                            return true;
                    } 
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the largest child ZIndex plus 0.1, parsed with cultureInfo. For example,
        /// children at "0.2" and "0.5" give about 0.6; an empty collection gives 0.
        /// </summary>
        public static float SetNewZIndexInGroup(ObservableCollection<Figure> figures, CultureInfo cultureInfo)
        {
            if (figures.Count > 0)
                return Convert.ToSingle(figures.OrderByDescending(x => Convert.ToSingle(x.ZIndex, cultureInfo)).FirstOrDefault()?.ZIndex, cultureInfo) + 0.1f;
            return 0f;
        }
        public ObservableCollection<Figure> Figures { get; set; }
        /// <summary>
        /// Builds a new group with a fresh ID, origin position, unit scale and no rotation, then
        /// writes its markup into str for the caller to insert.
        /// </summary>
        public GLGroup(string groupName, StringBuilder str, string ZIndex) : base()
        {
            FigureType = type;
            FigureProperties = new ObservableCollection<FigureProperty>()
            {
                new FigureProperty() { PropertyName = "ID", Value = SetId(), RussianPropertyName = "ID" },
                new FigureProperty() { PropertyName = "Name", Value = groupName, RussianPropertyName = "Название" },
                new FigureProperty() { PropertyName = "X", Value = "0", RussianPropertyName = "X" },
                new FigureProperty() { PropertyName = "Y", Value = "0", RussianPropertyName = "Y" },
                new FigureProperty() { PropertyName = "ScaleX", Value = "1", RussianPropertyName = "Масштаб по оси X" },
                new FigureProperty() { PropertyName = "ScaleY", Value = "1", RussianPropertyName = "Масштаб по оси Y" },
                new FigureProperty() { PropertyName = "ZIndex", Value = ZIndex, RussianPropertyName = "Порядок отрисовки (>=0)" },
                new FigureProperty() { PropertyName = "Rotate", Value = "0 0 0", RussianPropertyName = "Угол поворота" },
                new FigureProperty() { PropertyName = "Group", Value = "", RussianPropertyName = "Группа" }
            };
            // Called before Figures is assigned, so the null check in CreateFigureStringForXml
            // writes the new group as just an opening and a closing tag.
            CreateFigureStringForXml(str);
            Figures = new ObservableCollection<Figure>();
            Image = new Image { Source = new BitmapImage(new Uri(ImagePath + this.type + ".png", UriKind.RelativeOrAbsolute)) };
        }
        /// <summary>
        /// Returns the first group with this ID, or null; used to resolve a figure's group while a
        /// file is loaded.
        /// </summary>
        public static GLGroup FindGroupByID(string id, ObservableCollection<GLGroup> groups)
        {
            return groups.Where(x => x.ID == id).FirstOrDefault();
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        public void OnPropertyChanged(string propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
