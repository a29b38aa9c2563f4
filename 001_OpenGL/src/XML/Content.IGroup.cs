/*
 * Describes a "Group" tag. GroupElement derives from Content, so a group holds the same child
 * arrays of points, lines, shapes, text, images and nested groups, plus its own X, Y, scale,
 * rotation and z-order attributes.
 */
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		[Tag("Group")]
		private class GroupElement : Content, IGroup, IScale
		{
			[Attribute("Name", Default = "")]
			public string Name { get; private set; }
			[Attribute("ZIndex", Default = "0")]
			public double ZIndex { get; private set; }
			[Attribute("ID", Default = "")]
			public string ID { get; private set; }
			[Attribute("X", Default = "0")]
			public double X { get; private set; }
			[Attribute("Y", Default = "0")]
			public double Y { get; private set; }
			[Attribute("ScaleX", Default = "1")]
			public float ScaleX { get; private set; }
			[Attribute("ScaleY", Default = "1")]
			public float ScaleY { get; private set; }
			[Attribute("Rotate", Default = "0 0 0")]
			public string RotateStr { set { Rotate = GetRotate(value); } }
			public IRotate Rotate { get; private set; }
			[Attribute("Group", Default = "")]
			public string Group { get; private set; }
		}
	}

	#endregion

}
