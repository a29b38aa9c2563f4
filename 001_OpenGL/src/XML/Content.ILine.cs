/*
 * Describes a straight line from a "Line" tag by its two end points. Its stroke color and rotation
 * are parsed from attribute text by GetColor and GetRotate.
 */
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		[Tag("Line")]
		private class LineElement : ILine, IScale
		{
			/// <summary>
			/// All four coordinates default to 0, so a tag without them puts both ends at the
			/// origin.
			/// </summary>
			[Attribute("X1", Default = "0")]
			public double X1 { get; private set; }
			[Attribute("X2", Default = "0")]
			public double X2 { get; private set; }
			[Attribute("Y1", Default = "0")]
			public double Y1 { get; private set; }
			[Attribute("Y2", Default = "0")]
			public double Y2 { get; private set; }
			[Attribute("StrokeThickness", Default = "1")]
			public float StrokeThickness { get; private set; }
			/// <summary>
			/// The default "000000FF" parses to opaque black. The result lands in Stroke, which
			/// stays null until this setter runs.
			/// </summary>
			[Attribute("Stroke", Default = "000000FF")]
			public string StrokeStr { set { Stroke = GetColor(value); } }
			[Attribute("Name", Default = "")]
			public string Name { get; private set; }
			[Attribute("ID", Default = "")]
			public string ID { get; private set; }
			[Attribute("Rotate", Default = "0 0 0")]
			public string RotateStr { set { Rotate = GetRotate(value); } }
			[Attribute("ZIndex", Default = "0")]
			public double ZIndex { get; private set; }

			public IColor Stroke { get; private set; }
			public IRotate Rotate { get; private set; }

			[Attribute("ScaleX", Default = "1")]
			public float ScaleX { get; private set; }
			[Attribute("ScaleY", Default = "1")]
			public float ScaleY { get; private set; }
			[Attribute("Group", Default = "")]
			public string Group { get; private set; }
		}
	}

	#endregion

}
