/*
 * Describes an arc from an "Arc" tag. Each property carries its attribute name and default text,
 * and the Stroke and Rotate strings become color and rotation objects through Content's shared
 * GetColor and GetRotate helpers. Unlike sectors and segments, it has a stroke color instead of a
 * fill and no ID attribute.
 */
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		[Tag("Arc")]
		private class ArcElement : IArc, IScale
		{
			[Attribute("X", Default = "0")]
			public float X { get; private set; }
			[Attribute("Y", Default = "0")]
			public float Y { get; private set; }
			[Attribute("A", Default = "20")]
			public float A { get; private set; }
			[Attribute("B", Default = "20")]
			public float B { get; private set; }
			[Attribute("Angle1", Default = "0")]
			public float Angle1 { get; private set; }
			/// <summary>
			/// A bare tag gets A = B = 20 and angles from 0 to 360.
			/// </summary>
			[Attribute("Angle2", Default = "360")]
			public float Angle2 { get; private set; }
			[Attribute("StrokeThickness", Default = "1")]
			public float StrokeThickness { get; private set; }
			[Attribute("Name", Default = "")]
			public string Name { get; private set; }
			public IColor Stroke { get; private set; }
			[Attribute("ZIndex", Default = "0")]
			public double ZIndex { get; private set; }
			[Attribute("Stroke", Default = "000000FF")]
			public string StrokeStr { set { Stroke = GetColor(value); } }
			[Attribute("Rotate", Default = "0 0 0")]
			public string RotateStr { set { Rotate = GetRotate(value); } }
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
