/*
 * Renders a string as GL display lists. The element is built from an IText, which supplies its
 * content, font name, size, style flags, colour, placement, rotation and scale. Whenever the font
 * name or a style flag changes, it asks FontCollection for the base display-list address that
 * matches that combination and stores it in baseAddressFontList. Draw moves, rotates and scales
 * the model matrix, scales again by the font size, sets the list base, and then calls one display
 * list per character of the content. Size and content changes need no new lookup, because Draw
 * reads them directly on each call.
 */
using OpenGL.XML;
using TypeLib.OpenGL;
using System.Drawing;
using OpenGL.Lib;

namespace OpenGL
{
    internal class OpenGLText : OpenGLElement, IDraw, IOpenGLText
    {
        // Буфер для хранения информации о 1104 сиволах
        private static Gdi.GLYPHMETRICSFLOAT[] GLYPH = new Gdi.GLYPHMETRICSFLOAT[1104];
        private string content;
        private float fontSize;
        private string fontName;
        private bool isBold;
        private bool isItalic;
        private bool isStrikeout;
        private bool isUnderline;
        /// <summary>
        /// Holds -1 until UpdateFontAddress stores the base address returned by
        /// FontCollection.GetFontAddress.
        /// </summary>
        private int baseAddressFontList = -1;

        #region Конструкторы

        public OpenGLText(IText text)
        {
            content = text.Text;
            x = text.X;
            y = text.Y;
            fontSize = text.FontSize;
            fontName = text.FontName;

            // HasFlag tests each bit of the combined FontStyle, so Bold|Italic sets both isBold
            // and isItalic.
            isBold = text.FontStyle.HasFlag(FontStyle.Bold);
            isItalic = text.FontStyle.HasFlag(FontStyle.Italic);
            isStrikeout = text.FontStyle.HasFlag(FontStyle.Strikeout);
            isUnderline = text.FontStyle.HasFlag(FontStyle.Underline);

            // The colour channels are copied here as they come, while SetColor divides each byte
            // by 255.
            a = text.Color.A;
            r = text.Color.R;
            g = text.Color.G;
            b = text.Color.B;

            zIndex = text.ZIndex;
            centerX = text.Rotate.X;
            centerY = text.Rotate.Y;
            angle = text.Rotate.Angle;

            Name = text.Name;
            ID = text.ID;
            scaleX = text.ScaleX;
            scaleY = text.ScaleY;

            // Runs after the font name and all four style flags are set, because the lookup uses
            // all of them.
            UpdateFontAddress();
        }

        #endregion

        #region Обновить адрес шрифта

        private void UpdateFontAddress()
        {
            // The lookup uses the font name and the four style flags but not the size. Size is
            // applied by scaling in Draw instead.
            baseAddressFontList = FontCollection.GetFontAddress(fontName, isBold, isItalic, isStrikeout, isUnderline);
        }

        #endregion

        #region Интерфейсные методы

        /// <summary>
        /// Получить текст
        /// </summary>
        /// <returns>Возвращает текст</returns>
        public string GetContent()
        {
            return content;
        }

        /// <summary>
        /// Получить шрифт
        /// </summary>
        public string GetFont()
        {
            return fontName;
        }

        /// <summary>
        /// Жирность шрифта
        /// </summary>
        public bool GetIsBold()
        {
            return isBold;
        }

        /// <summary>
        /// Наклонный шрифт
        /// </summary>
        public bool GetIsItalic()
        {
            return isItalic;
        }

        /// <summary>
        /// Получить зачеркануть
        /// </summary>
        public bool GetIsStrikeout()
        {
            return isStrikeout;
        }

        /// <summary>
        /// Получить подчеркнут
        /// </summary>
        public bool GetIsUnderline()
        {
            return isUnderline;
        }

        /// <summary>
        /// Получить размер шрифта
        /// </summary>
        public float GetFontSize()
        {
            return fontSize;
        }

        /// <summary>
        /// Задать цвет
        /// </summary>
        public void SetColor(byte a, byte r, byte g, byte b)
        {
            // Maps each byte from 0..255 to 0..1 for glColor4f, e.g. 255 becomes 1.0 and 0 stays
            // 0.
            this.a = (float)a / 255;
            this.r = (float)r / 255;
            this.g = (float)g / 255;
            this.b = (float)b / 255;
        }

        /// <summary>
        /// Задать текст
        /// </summary>
        public void SetContent(string value)
        {
            // No font lookup is needed here, since Draw reads content on each call.
            content = value;
        }

        /// <summary>
        /// Задать шрифт
        /// </summary>
        public void SetFont(string fontName)
        {
            this.fontName = fontName;
            // Each font or style setter re-runs the lookup so that baseAddressFontList matches the
            // current name and flags.
            UpdateFontAddress();
        }

        /// <summary>
        /// Задать размер символов текста
        /// </summary>

        public void SetFontSize(float value)
        {
            // No lookup is needed, because the size only sets the glScaled factor in Draw.
            fontSize = value;
        }

        /// <summary>
        /// Жыный шрифт
        /// </summary>
        public void SetIsBold(bool value)
        {
            isBold = value;
            UpdateFontAddress();
        }

        /// <summary>
        /// Зклонный шрифт
        /// </summary>
        public void SetIsItalic(bool value)
        {
            isItalic = value;
            UpdateFontAddress();
        }

        /// <summary>
        /// Зачеркануть
        /// </summary>
        public void SetIsStrikeout(bool value)
        {
            isStrikeout = value;
            UpdateFontAddress();
        }

        /// <summary>
        /// Подчеркнуть
        /// </summary>
        public void SetIsUnderline(bool value)
        {
            isUnderline = value;
            UpdateFontAddress();
        }

        #endregion

        #region Рисовка

        /// <summary>
        /// Вывести текст
        /// </summary>
        public void Draw()
        {
            Gl.glDisable(Gl.GL_DEPTH_TEST);
            Gl.glDisable(Gl.GL_TEXTURE_2D);
            Gl.glPushMatrix();

            Gl.glTranslated(x, y, zIndex);
            PushRotate(this);
            Gl.glScaled(scaleX, scaleY, zIndex);
            // Glyphs are scaled by fontSize on x and y on top of the element's own scale, while z
            // keeps a factor of 1.
            Gl.glScaled(fontSize, fontSize, 1);

            Gl.glColor4f(r, g, b, a);

            // Saves the list base, so the glListBase change below does not carry over into later
            // drawing.
            Gl.glPushAttrib(Gl.GL_LIST_BIT);
            Gl.glListBase(baseAddressFontList);
            // Each UTF-16 char of content is passed as a 16-bit index, and GL calls display list
            // baseAddressFontList plus that code. For example, 'A' (65) calls base + 65. An empty
            // string calls no lists.
            Gl.glCallLists(content.Length, Gl.GL_UNSIGNED_SHORT, content);
            Gl.glPopAttrib();
            // Undoes the rotation first and then restores the matrix, in reverse order of the
            // pushes above.
            PopRotate();
            Gl.glPopMatrix();
        }

        #endregion
    }
}
