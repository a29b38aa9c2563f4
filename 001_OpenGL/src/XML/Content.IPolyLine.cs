/*
 * Describes a polyline from a "Polyline" tag, with vertices gathered into Points from nested
 * "Polypoint" tags. It also has an IsLoop flag, plus a stroke color and rotation that GetColor and
 * GetRotate parse from attribute text.
 */
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		[Tag("Polyline")]
		private class PolyLineElement : IPolyLine, IScale
		{
			[Content]
			public IPoint2D[] Points { get; private set; }
			[Attribute("IsLoop", Default = "False")]
			public bool IsLoop { get; private set; }
			[Attribute("StrokeThickness", Default = "1")]
			public float StrokeThickness { get; private set; }
			[Attribute("Stroke", Default = "000000FF")]
			public string StrokeStr { set { Stroke = GetColor(value); } }
			[Attribute("Name", Default = "")]
			public string Name { get; private set; }
			[Attribute("ID", Default = "")]
			public string ID { get; private set; }
			[Attribute("ZIndex", Default = "0")]
			public double ZIndex { get; private set; }

			/// <summary>
			/// Null until StrokeStr is assigned.
			/// </summary>
			public IColor Stroke { get; private set; }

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
			/// This nested PointElement is a separate two-coordinate class. Inside PolyLineElement
			/// its name hides Content's three-dimensional PointElement, which is tagged "Point".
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
