using System;
using System.Security;
using System.Runtime.InteropServices;

namespace OpenGL.Lib
{
    /// <summary>
    /// Static GDI utility.
    /// </summary>
    internal static class Gdi
    {
        /// <summary>
        /// Selects the specified object into the device context.
        /// </summary>
        /// <param name="deviceContext">The device context.</param>
        /// <param name="objectHandle">The object handle.</param>
        /// <returns>The handle from the previous call or IntPtr.Zero.</returns>
        [DllImport("gdi32.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr SelectObject(IntPtr deviceContext, IntPtr objectHandle);

        /// <summary>
        /// Deletes the specified object handle.
        /// </summary>
        /// <param name="objectHandle">The object handle.</param>
        /// <returns></returns>
        [DllImport("gdi32.dll", SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool DeleteObject(IntPtr objectHandle);


        /// <summary>
        /// Sequential layout keeps the declared order for native interop. The struct is six floats,
        /// 24 bytes, with the origin at offsets 8 and 12.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential)]
        public struct GLYPHMETRICSFLOAT
        {
            public float gmfBlackBoxX;
            public float gmfBlackBoxY;
            public POINTFLOAT gmfptGlyphOrigin;
            public float gmfCellIncX;
            public float gmfCellIncY;
        }


        /// <summary>
        /// This struct is two floats, 8 bytes. It must stay sequential because it is embedded by
        /// value in GLYPHMETRICSFLOAT.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential)]
        public struct POINTFLOAT
        {
            public float X;
            public float Y;
        }
    }
}
