/*
 * Describes a filled polygon from a "Polygon" tag, with vertices from nested "Polypoint" tags. Its
 * fill color and rotation are parsed from attribute text by GetColor and GetRotate.
 */
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		[Tag("Polygon")]
		private class PolygonElement : IPolygon, IScale
		{
			[Content]
			public IPoint2D[] Points { get; private set; }
			/// <summary>
			/// The default "000000FF" gives opaque black, and Fill stays null until this setter
			/// runs.
			/// </summary>
			[Attribute("Fill", Default = "000000FF")]
			public string FillStr { set { Fill = GetColor(value); } }
			[Attribute("ZIndex", Default = "0")]
			public double ZIndex { get; private set; }
			public IColor Fill { get; private set; }
			[Attribute("Name", Default = "")]
			public string Name { get; private set; }
			[Attribute("ID", Default = "")]
			public string ID { get; private set; }
			[Attribute("Rotate", Default = "0 0 0")]
			public string RotateStr { set { Rotate = GetRotate(value); } }
			public IRotate Rotate { get; private set; }

			[Attribute("ScaleX", Default = "1")]
			public float ScaleX { get; private set; }
			[Attribute("ScaleY", Default = "1")]
			public float ScaleY { get; private set; }
			[Attribute("Group", Default = "")]
			public string Group { get; private set; }

			/// <summary>
			/// This class matches the Polyline's nested point class but is a separate type. Within
			/// PolygonElement its name hides Content's PointElement.
			/// </summary>
			[Tag("Polypoint")]
			private class PointElement : IPoint2D
			{
				[Attribute("X", Default = "0")]
				public double X { get; private set; }
				[Attribute("Y", Default = "0")]
				public double Y { get; private set; }
			}
		}
	}

	#endregion

}
