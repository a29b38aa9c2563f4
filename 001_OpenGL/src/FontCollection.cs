/*
 * Builds and caches OpenGL display lists of font outlines, one set for each combination of face
 * name and style flags. GetFontAddress searches the cache and, on a miss, constructs a FontItem.
 * FontItem creates a GDI font and selects it into the current WGL device context.
 * wglUseFontOutlinesW then builds polygon lists for glyph codes 0 through 1103, and the previous
 * font is restored. Every item writes its glyph metrics into the one shared GLYPH array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenGL.Lib;

namespace OpenGL {
	static class FontCollection {

		/// <summary>
		/// Its length, 1104, also sets how many display lists each font reserves. Each new font
		/// build overwrites the metrics stored here.
		/// </summary>
		static Gdi.GLYPHMETRICSFLOAT[] GLYPH = new Gdi.GLYPHMETRICSFLOAT[1104];
		static List<FontItem> fonts = new List<FontItem>();

		private class FontItem {
			public FontItem(string name, bool isBold, bool isItalic, bool isStrikeout, bool isUnderline) {

				this.Name = name;
				this.IsBold = isBold;
				this.IsItalic = isItalic;
				this.IsStrikeout = isStrikeout;
				this.IsUnderline = isUnderline;

				IntPtr fnt;
				// The GDI+ Font is disposed at once; the GDI handle from ToHfont stays valid until
				// DeleteObject below.
				using (Font font = this.CreateFont())
					fnt = font.ToHfont();
				IntPtr hDC = Wgl.wglGetCurrentDC();
				// Reserves one list name for each glyph of GLYPH that wglUseFontOutlinesW below
				// builds starting at FontAddress.
				this.FontAddress = Gl.glGenLists(FontCollection.GLYPH.Length);
				// The previously selected object is kept in tmp so it can be selected back after
				// the outlines are built.
				IntPtr tmp = Gdi.SelectObject(hDC, fnt);

				// On failure too, the old font is selected again and the GDI font handle deleted.
				if (!Wgl.wglUseFontOutlinesW(
					hDC,
					0,
					FontCollection.GLYPH.Length,
					this.FontAddress,
					0.0f,	//chord tolerance 
					0.2f,	//extrusion
					(int)FontProperties.WGL_FONT_POLYGONS,
					FontCollection.GLYPH)) {
					Gdi.SelectObject(hDC, tmp);
					Gdi.DeleteObject(fnt);
					// FontAddress keeps the reserved list base even here, and GetFontAddress still
					// caches the item, so later calls with the same arguments return that base.
					return;
				}
				Gdi.SelectObject(hDC, tmp);
				Gdi.DeleteObject(fnt);
			}

			private Font CreateFont() {
				FontStyle fontStyle = FontStyle.Regular;
				if (this.IsBold)
					fontStyle |= FontStyle.Bold;
				if (this.IsItalic)
					fontStyle |= FontStyle.Italic;
				if (this.IsStrikeout)
					fontStyle |= FontStyle.Strikeout;
				if (this.IsUnderline)
					fontStyle |= FontStyle.Underline;

				return new System.Drawing.Font(this.Name, 1f, fontStyle);
			}

			public int FontAddress {
				get;
				private set;
			}

			public string Name {
				get;
				private set;
			}

			public bool IsBold {
				get;
				private set;
			}

			public bool IsItalic {
				get;
				private set;
			}

			public bool IsStrikeout {
				get;
				private set;
			}

			public bool IsUnderline {
				get;
				private set;
			}
		}

		/// <summary>
		/// Needs a current OpenGL context, since a cache miss calls wglGetCurrentDC and glGenLists.
		/// All five fields must match, so the same face in bold and in regular gets two separate
		/// sets of lists.
		/// </summary>
		public static int GetFontAddress(string name, bool isBold, bool isItalic, bool isStrikeout, bool isUnderline) {
			//поищем в массиве
			FontItem item = fonts.Find(
				(x) => { 
					return
						(x.Name == name) &&
						(x.IsBold == isBold) &&
						(x.IsItalic == isItalic) &&
						(x.IsStrikeout == isStrikeout) &&
						(x.IsUnderline == isUnderline); 
				}
			);

			if (item != null)
				return item.FontAddress;

			item = new FontItem(name, isBold, isItalic, isStrikeout, isUnderline);
			fonts.Add(item);

			return item.FontAddress;
		}
			
	}
}
