/*
 * Describes a single point from a "Point" tag with its size, color and rotation. Color and
 * rotation come from attribute text through GetColor and GetRotate.
 */
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		[Tag("Point")]
		private class PointElement : IPoint3D
		{
			[Attribute("X", Default = "0")]
			public double X { get; private set; }
			[Attribute("Y", Default = "0")]
			public double Y { get; private set; }
			/// <summary>
			/// Size defaults to 2.
			/// </summary>
			[Attribute("Size", Default = "2")]
			public float Size { get; private set; }
			/// <summary>
			/// Z is filled from the attribute named ZIndex, and this class has no attribute named
			/// Z.
			/// </summary>
			[Attribute("ZIndex", Default = "0")]
			public double Z { get; private set; }
			[Attribute("Name", Default = "")]
			public string Name { get; private set; }
			[Attribute("ID", Default = "")]
			public string ID { get; private set; }
			[Attribute("Color", Default = "000000FF")]
			public string ColorStr { set { Color = GetColor(value); } }
			public IColor Color { get; private set; }
			[Attribute("Rotate", Default = "0 0 0")]
			public string RotateStr { set { Rotate = GetRotate(value); } }
			public IRotate Rotate { get; private set; }
			[Attribute("Group", Default = "")]
			public string Group { get; private set; }
		}
	}

	#endregion

}
