using System;
using System.Security;
using System.Runtime.InteropServices;

namespace OpenGL.Lib
{
    /// <summary>
    /// Формат списков, которые строит wglUseFontOutlinesW.
    /// </summary>
    internal enum FontProperties
    {
        WGL_FONT_LINES = 0,
        WGL_FONT_POLYGONS = 1
    }

    /// <summary>
    /// WGL functions of opengl32.dll that FontCollection calls.
    /// </summary>
    internal static class Wgl
    {
        [DllImport("opengl32.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr wglGetCurrentDC();

        /// <summary>
        /// Builds count display lists from listBase, one per glyph of the font selected into hdc.
        /// </summary>
        [DllImport("opengl32.dll", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool wglUseFontOutlinesW(IntPtr hdc, int first, int count, int listBase, float deviation, float extrusion, int format, [Out] Gdi.GLYPHMETRICSFLOAT[] glyphs);
    }
}
