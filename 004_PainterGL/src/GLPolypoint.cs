/*
 * Represents one vertex of a GLPolygon or GLPolyline: a Figure with ID, Name, X and Y properties
 * and a ParentPoly link back to its owner. One constructor takes a prepared property list, as the
 * owners do for their default vertices. The other generates an origin vertex named after its
 * position number, as ChangePolypointsCount does when adding vertices. Both raise a class-wide
 * counter.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace PainterGL
{
    public class GLPolypoint : Figure, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so shared across all vertices and separate from GLPoint's counter; incremented
        /// once per constructor call.
        /// </summary>
        private static int glPointsCount;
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
        public Figure ParentPoly { get; set; }
        string type = "Polypoint";

        public GLPolypoint(Figure parent, ObservableCollection<FigureProperty> properties)
        {
            FigureType = type;
            ParentPoly = parent;
            FigureProperties = properties;
            glPointsCount++;
        }

        /// <summary>
        /// pointNumber only feeds the Name, so 4 gives Точка4; the ID comes from SetId() with no
        /// argument.
        /// </summary>
        public GLPolypoint(Figure parent, int pointNumber)
        {
            FigureType = type;
            ParentPoly = parent;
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
                Value = $"Точка{pointNumber}",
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
            }
            };
            glPointsCount++;
        }
    }
}
