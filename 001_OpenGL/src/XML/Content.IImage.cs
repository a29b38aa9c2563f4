/*
 * Describes an image from an "Image" tag: its position, size, source text and repeat counts, with
 * rotation parsed from text by GetRotate.
 */
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		[Tag("Image")]
		private class ImageElement : IImage, IScale
		{
			[Attribute("X", Default = "0")]
			public float X { get; private set; }
			[Attribute("Y", Default = "0")]
			public float Y { get; private set; }
			/// <summary>
			/// A bare tag yields a 100 by 100 image at 0, 0.
			/// </summary>
			[Attribute("Width", Default = "100")]
			public float Width { get; private set; }
			[Attribute("Height", Default = "100")]
			public float Height { get; private set; }
			[Attribute("Source", Default = "")]
			public string Source { get; private set; }
			[Attribute("ZIndex", Default = "0")]
			public double ZIndex { get; private set; }
			[Attribute("Name", Default = "")]
			public string Name { get; private set; }
			[Attribute("ID", Default = "")]
			public string ID { get; private set; }
			/// <summary>
			/// Both counts default to 1 and are stored as floats.
			/// </summary>
			[Attribute("CountX", Default = "1")]
			public float CountX { get; private set; }
			[Attribute("CountY", Default = "1")]
			public float CountY { get; private set; }

			[Attribute("ScaleX", Default = "1")]
			public float ScaleX { get; private set; }
			[Attribute("ScaleY", Default = "1")]
			public float ScaleY { get; private set; }
			/// <summary>
			/// This write-only setter is the only way Rotate gets a value, and Rotate is null until
			/// it runs.
			/// </summary>
			[Attribute("Rotate", Default = "0 0 0")]
			public string RotateStr { set { Rotate = GetRotate(value); } }
			[Attribute("Group", Default = "")]
			public string Group { get; private set; }
			public IRotate Rotate { get; private set; }
		}
	}

	#endregion

}
