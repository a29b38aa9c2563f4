/*
 * Arc figure. One constructor wraps an existing property list as given; the other builds the
 * default property set, numbering the ID from FigureType, and at once appends the arc's XML
 * element to the supplied builder. Both load the Arc.png icon from ImagePath.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace PainterGL
{
    public class GLArc : Figure
    {
        private string type = "Arc";

        /// <summary>
        /// The list is kept by reference, so edits through this arc change the caller's collection.
        /// </summary>
        public GLArc(ObservableCollection<FigureProperty> properties)
        {
            this.FigureType = type;
            Image = new Image
            {
                Source = new BitmapImage(new Uri(ImagePath + type + ".png",
                                           UriKind.RelativeOrAbsolute))
            };
            this.FigureProperties = properties;
        }

        /// <summary>
        /// Arc color is held in "Stroke", so the base "Color" lookup is replaced.
        /// </summary>
        public override string SelectedColor
        {
            get
            {
                return FigureProperties?.Where(x => x.PropertyName == "Stroke")?.FirstOrDefault()?.Value;
            }
            set
            {
                FigureProperties.Where(x => x.PropertyName == "Stroke").FirstOrDefault().Value = value;
            }
        }

        public GLArc(StringBuilder str, string ZIndex)
        {
			// FigureType is set before the list is built because SetId() takes its prefix from it.
			this.FigureType = type;
			Image = new Image()
			{
				Source = new BitmapImage(new Uri(ImagePath + type + ".png", UriKind.RelativeOrAbsolute))
			};

			// Entry order here is the attribute order of the written XML element. Defaults place
			// the arc at 0,0 with both radii 50 and angles 0 to 360; an empty Group marks it as
			// top-level, which RemoveFigureFromVM relies on.
			this.FigureProperties = new ObservableCollection<FigureProperty>
            {
                new FigureProperty() {PropertyName = "ID", Value = SetId(), RussianPropertyName = "ID"},
                new FigureProperty() {PropertyName = "Name", Value = "Дуга", RussianPropertyName = "Название"},
                new FigureProperty() {PropertyName = "X", Value = "0", RussianPropertyName = "X"},
                new FigureProperty() {PropertyName = "Y", Value = "0", RussianPropertyName = "Y"},
                new FigureProperty() {PropertyName = "A", Value = "50", RussianPropertyName = "R1"},
                new FigureProperty() {PropertyName = "B", Value = "50", RussianPropertyName = "R2" },
                new FigureProperty() {PropertyName = "Angle1", Value = "0", RussianPropertyName = "Угол1"},
                new FigureProperty() {PropertyName = "Angle2", Value = "360", RussianPropertyName = "Угол2"},
				new FigureProperty() {PropertyName = "ScaleX", Value = "1", RussianPropertyName = "Масштаб по оси X"},
				new FigureProperty() {PropertyName = "ScaleY", Value = "1", RussianPropertyName = "Масштаб по оси Y"},
				new FigureProperty() {PropertyName = "ZIndex", Value = ZIndex, RussianPropertyName = "Порядок отрисовки (>=0)"},
				new FigureProperty() {PropertyName = "StrokeThickness", Value="1", RussianPropertyName = "Толщина линии (0-9)"},
				new FigureProperty() {PropertyName = "Stroke", Value = "000000", RussianPropertyName = "Цвет"},
                new FigureProperty() {PropertyName = "Rotate", Value = "0 0 0", RussianPropertyName = "Угол поворота"},
                new FigureProperty() {PropertyName = "Group", Value = "", RussianPropertyName = "Группа"},
            };

            // Written with only the Tab indent, after the list is complete, so every default
            // attribute appears.
            this.CreateFigureStringForXml(str);
        }
    }
}
