/*
 * Base type for drawable figures whose state lives in an ordered list of name/value FigureProperty
 * entries; typed properties such as X, ZIndex or GroupID find an entry by name and read or write
 * its string. IDs come from a static counter on MainWindow, and the list order becomes the
 * attribute order of the XML element written for the figure. RemoveFigureFromVM picks the
 * container holding a figure: a polygon's point list, a group's figure list, or the view model's
 * top-level list. Moving into a group first removes the figure from that container, then rewrites
 * its group and draw order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows;

namespace PainterGL
{
    public class Figure : INotifyPropertyChanged
    {
        public GLGroup SelectedGroup { get; set; }
        /// <summary>
        /// Indent put before every element written by CreateFigureStringForXml.
        /// </summary>
        public const string Tab = "     ";

        public ObservableCollection<FigureProperty> FigureProperties { get; set; }

        public string FigureType { get; set; }

        public Image Image { get; set; }

        private ObservableCollection<Figure> polyPoints;
        public ObservableCollection<Figure> PolyPoints
        {
            get { return polyPoints; }
            set
            {
                polyPoints = value;
                OnPropertyChanged("PolyPoints");
            }
        }
		
		/// <summary>
		/// Post-increments the shared counter, so with figureCount at 3 an arc gets "Arc_3" and the
		/// next figure gets number 4; FigureType must already be set or the prefix is empty.
		/// </summary>
		protected string SetId()
		{
			return $"{FigureType}_{MainWindow.figureCount++}";
		}

        protected string SetId(string type)
        {
            return $"{type}_{MainWindow.figureCount++}";
        }

		/// <summary>
		/// Virtual because subclasses keep color under another name; GLArc reads "Stroke". The
		/// getter yields null when the list or the "Color" entry is missing, but the setter needs
		/// the entry to exist.
		/// </summary>
		public virtual string SelectedColor
		{
			get
			{
				return FigureProperties?.Where(x => x.PropertyName == "Color")?.FirstOrDefault()?.Value;
			}
			set
			{
				FigureProperties.Where(x => x.PropertyName == "Color").FirstOrDefault().Value = value;
			}
		}

		public string ZIndex
		{
			get
			{
				// Only the list is null-checked here; a list without a "ZIndex" entry throws
				// rather than returning null.
				return FigureProperties?.Where(x => x.PropertyName == "ZIndex").FirstOrDefault().Value;
			}
			set
			{
				FigureProperties.Where(x => x.PropertyName == "ZIndex").FirstOrDefault().Value = value;
			}
		}

		public string ID
		{
			get
			{
				return FigureProperties?.Where(x => x.PropertyName == "ID").FirstOrDefault().Value;
			}
			set
			{
				FigureProperties.Where(x => x.PropertyName == "ID").FirstOrDefault().Value = value;
			}
		}

        public string GroupID
        {
            get
            {
                return FigureProperties?.Where(x => x.PropertyName == "Group")?.FirstOrDefault()?.Value;
            }
            set
            {
                FigureProperties.Where(x => x.PropertyName == "Group").FirstOrDefault().Value = value;
            }
        }

        public string X
        {
            get
            {
                // Unlike most other getters, X and Y also require FigureProperties to be non-null.
                return FigureProperties.Where(x => x.PropertyName == "X").FirstOrDefault().Value;

            }
            set
            {
				FigureProperties.Where(x => x.PropertyName == "X").FirstOrDefault().Value = value;
            }
        }

        public string Y
        {
            get
            {
				return FigureProperties.Where(x => x.PropertyName == "Y").FirstOrDefault().Value;

			}
            set
            {
				FigureProperties.Where(x => x.PropertyName == "Y").FirstOrDefault().Value = value;
            }
        }

        public string Name
        {
            get
            {
				return FigureProperties?.Where(x => x.PropertyName == "Name")?.FirstOrDefault().Value;

			}
            set
            {
				FigureProperties.Where(x => x.PropertyName == "Name").FirstOrDefault().Value = value;
            }
        }

		public string ImagePath
        {
            get
            {
                // Depends on the process working directory, so icons are found only when the
                // program runs from the folder that holds Image.
                return Environment.CurrentDirectory + "\\Image\\";
            }
        }

        // Вызывается при изменении значения свойства.
        public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Only the PolyPoints setter and GLImage.Source raise this; the accessors that write
		/// FigureProperties send no notification.
		/// </summary>
		public void OnPropertyChanged(string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		/// <summary>
		/// Writes one self-closing element on a new indented line, with each property as an
		/// attribute in list order. Values are escaped, so a quote in a value keeps the markup
		/// whole.
		/// </summary>
		public virtual void CreateFigureStringForXml(StringBuilder str, string spaces = "")
        {
			// Example: an Arc with ID "Arc_0" and spaces "" gives a line break, five spaces, then
			// <Arc ID="Arc_0" ... /> with a space before the closing />.
			str.AppendLine().Append(Tab).Append(spaces).Append("<" + FigureType + " ");
            for (int i = 0; i < FigureProperties.Count; i++)
            {
                str.Append(FigureProperties[i].PropertyName + "=\"" + SecurityElement.Escape(FigureProperties[i].Value) + "\" ");
            }
            str.Append("/>");
        }

        public virtual void SelectedFigureString(StringBuilder str, string Spaces)
        {
            // Same attribute layout as CreateFigureStringForXml but with no leading line break or
            // Tab, only the given indent, and the element ends with CRLF.
            str.Append(Spaces).Append("<" + FigureType + " ");
            for (int i = 0; i < FigureProperties.Count; i++)
            {
                str.Append(FigureProperties[i].PropertyName + "=\"" + SecurityElement.Escape(FigureProperties[i].Value) + "\" ");
            }
            str.Append("/>\r\n");
        }
        public Figure FindRootGroup()
        {
            // Climbs the chain of SelectedGroup links through each group's own FindRootGroup; a
            // figure with no group is its own root.
            if (SelectedGroup == null)
            {
                return this;
            }
            else
            {
                return SelectedGroup.FindRootGroup();
            }
        }

        public void AddFigureToGroup(GLGroup selectedGroup, ViewModel vm)
        {
            FigureProperty groupFigureProperty = FigureProperties.Where(x => x.PropertyName.Equals("Group")).FirstOrDefault();
            // Must run before the group value changes, since RemoveFigureFromVM uses the current
            // GroupID to find the container to remove from.
            RemoveFigureFromVM(vm);
            groupFigureProperty.Value = selectedGroup.ID;
            GroupID = selectedGroup.ID;
            // The new draw order is computed from the group's figures before this one is added,
            // and formatted with MainWindow.cultureInfo.
            ZIndex = GLGroup.SetNewZIndexInGroup(selectedGroup.Figures, MainWindow.cultureInfo).ToString(MainWindow.cultureInfo);
            selectedGroup.Figures.Add(this);
        }

        public void RemoveFigureFromVM(ViewModel vm)
        {
            // A polygon point is checked first, so it leaves its parent's PolyPoints even if it
            // also has a GroupID.
            if (this is GLPolypoint)
            {
                Figure parentPolyFigure = (this as GLPolypoint).ParentPoly;
                parentPolyFigure.PolyPoints.Remove(this);
                // Keeps the stored "PointsCount" text and the IPoly count in step with the list,
                // e.g. removing one of 4 points sets both to 3.
                parentPolyFigure.FigureProperties.Where(x => x.PropertyName == "PointsCount").FirstOrDefault().Value = parentPolyFigure.PolyPoints.Count.ToString();
                (parentPolyFigure as IPoly).PointsCount = parentPolyFigure.PolyPoints.Count;
            }
            else if (!string.IsNullOrEmpty(GroupID))
            {
                // Searches vm.Groups by ID for the group currently holding the figure.
                GLGroup.FindGroupByID(GroupID, vm.Groups).Figures.Remove(this);
            }
            else
            {
                vm.Figures.Remove(this);
            }
        }

    }
}
