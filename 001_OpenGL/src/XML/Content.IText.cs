/*
 * Describes a text item from a "Text" tag: its string, position, font name, size, style, color and
 * rotation. Style, color and rotation arrive as text, and write-only setters convert them with
 * GetFontStyle, GetColor and GetRotate into the getter-only properties.
 */
using System.Drawing;
using XMLTool;

namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		[Tag("Text")]
		private class TextElement : IText, IScale
		{
			/// <summary>
			/// The displayed string comes from the attribute named Content, and the font comes from
			/// the attribute named Font.
			/// </summary>
			[Attribute("Content", Default = "Text")]
			public string Text { get; private set; }
			[Attribute("X", Default = "12")]
			public double X { get; private set; }
			[Attribute("Y", Default = "12")]
			public double Y { get; private set; }
			[Attribute("FontSize", Default = "12")]
			public float FontSize { get; private set; }
			[Attribute("Name", Default = "")]
			public string Name { get; private set; }
			[Attribute("ID", Default = "")]
			public string ID { get; private set; }
			[Attribute("Font", Default = "Arial")]
			public string FontName { get; private set; }

			[Attribute("ScaleX", Default = "1")]
			public float ScaleX { get; private set; }
			[Attribute("ScaleY", Default = "1")]
			public float ScaleY { get; private set; }
			/// <summary>
			/// The empty default yields Regular.
			/// </summary>
			[Attribute("FontStyle", Default = "")]
			public string FontStyleStr { set { FontStyle = GetFontStyle(value); } }
			public FontStyle FontStyle { get; private set; }
			public IColor Color { get; private set; }
			[Attribute("ZIndex", Default = "0")]
			public double ZIndex { get; private set; }
			[Attribute("Color", Default = "000000FF")]
			public string ColorStr { set { Color = GetColor(value); } }
			[Attribute("Rotate", Default = "0 0 0")]
			public string RotateStr { set { Rotate = GetRotate(value); } }
			[Attribute("Group", Default = "")]
			public string Group { get; private set; }
			public IRotate Rotate { get; private set; }

			/// <summary>
			/// Splits the style text on spaces and ORs in each recognised name, ignoring unknown or
			/// differently cased words. "Bold Italic" gives Bold | Italic, and "Bold Bold" gives
			/// just Bold.
			/// </summary>
			static private FontStyle GetFontStyle(string styleString)
			{
				// Only one pass of double-space removal runs, so a run of three spaces still
				// leaves an empty piece, which matches no case and is skipped.
				var styleArray = styleString.Replace('\t', ' ').Replace("  ", " ").Split(' ');
				var style = FontStyle.Regular;

				foreach (var s in styleArray)
				{
					switch (s)
					{
						case "Bold":
							// Regular is zero, so assigning Bold here gives the same result as
							// OR-ing it in.
							if (style == FontStyle.Regular)
							{
								style = FontStyle.Bold;
							}
							else
							{
								if (!style.HasFlag(FontStyle.Bold))
								{
									style |= FontStyle.Bold;
								}
							}
							break;
						case "Italic":
							if (style == FontStyle.Regular)
							{
								style = FontStyle.Italic;
							}
							else
							{
								if (!style.HasFlag(FontStyle.Italic))
								{
									style |= FontStyle.Italic;
								}
							}
							break;
						case "Strikeout":
							if (style == FontStyle.Regular)
							{
								style = FontStyle.Strikeout;
							}
							else
							{
								if (!style.HasFlag(FontStyle.Strikeout))
								{
									style |= FontStyle.Strikeout;
								}
							}
							break;
						case "Underline":
							if (style == FontStyle.Regular)
							{
								style = FontStyle.Underline;
							}
							else
							{
								if (!style.HasFlag(FontStyle.Underline))
								{
									style |= FontStyle.Underline;
								}
							}
							break;
					}
				}
				return style;
			}
		}
	}

	#endregion

}
