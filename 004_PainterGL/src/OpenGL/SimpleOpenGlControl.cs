using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PainterGL.OpenGL
{
    /// <summary>
    /// WinForms control with a WGL context on its window: InitializeContexts creates an RGBA,
    /// double-buffered, depth-buffered context and makes it current; painting shows the drawn
    /// buffer.
    /// </summary>
    public class SimpleOpenGlControl : UserControl
    {
        [StructLayout(LayoutKind.Sequential)]
        struct PIXELFORMATDESCRIPTOR
        {
            public short nSize, nVersion;
            public int dwFlags;
            public byte iPixelType, cColorBits, cRedBits, cRedShift, cGreenBits, cGreenShift, cBlueBits, cBlueShift,
                cAlphaBits, cAlphaShift, cAccumBits, cAccumRedBits, cAccumGreenBits, cAccumBlueBits, cAccumAlphaBits,
                cDepthBits, cStencilBits, cAuxBuffers, iLayerType, bReserved;
            public int dwLayerMask, dwVisibleMask, dwDamageMask;
        }

        const int PFD_DOUBLEBUFFER = 0x01;
        const int PFD_DRAW_TO_WINDOW = 0x04;
        const int PFD_SUPPORT_OPENGL = 0x20;
        const byte PFD_TYPE_RGBA = 0;
        const byte PFD_MAIN_PLANE = 0;

        [DllImport("user32.dll")] static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")] static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("gdi32.dll")] static extern int ChoosePixelFormat(IntPtr hDC, ref PIXELFORMATDESCRIPTOR pfd);
        [DllImport("gdi32.dll")] static extern bool SetPixelFormat(IntPtr hDC, int format, ref PIXELFORMATDESCRIPTOR pfd);
        [DllImport("gdi32.dll")] static extern bool SwapBuffers(IntPtr hDC);
        [DllImport("opengl32.dll")] static extern IntPtr wglCreateContext(IntPtr hDC);
        [DllImport("opengl32.dll")] static extern bool wglMakeCurrent(IntPtr hDC, IntPtr hRC);
        [DllImport("opengl32.dll")] static extern bool wglDeleteContext(IntPtr hRC);

        IntPtr _deviceContext;
        IntPtr _renderingContext;

        public SimpleOpenGlControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Opaque, true);
        }

        public void InitializeContexts()
        {
            if (_renderingContext != IntPtr.Zero)
            {
                return;
            }
            _deviceContext = GetDC(Handle);
            var pfd = new PIXELFORMATDESCRIPTOR
            {
                nSize = (short)Marshal.SizeOf(typeof(PIXELFORMATDESCRIPTOR)),
                nVersion = 1,
                dwFlags = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL | PFD_DOUBLEBUFFER,
                iPixelType = PFD_TYPE_RGBA,
                cColorBits = 32,
                cDepthBits = 24,
                iLayerType = PFD_MAIN_PLANE
            };
            int format = ChoosePixelFormat(_deviceContext, ref pfd);
            if (format == 0 || !SetPixelFormat(_deviceContext, format, ref pfd))
            {
                throw new InvalidOperationException("No pixel format for the OpenGL context.");
            }
            _renderingContext = wglCreateContext(_deviceContext);
            if (_renderingContext == IntPtr.Zero || !wglMakeCurrent(_deviceContext, _renderingContext))
            {
                throw new InvalidOperationException("Can not create the OpenGL context.");
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_deviceContext != IntPtr.Zero)
            {
                SwapBuffers(_deviceContext);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (_renderingContext != IntPtr.Zero)
            {
                wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);
                wglDeleteContext(_renderingContext);
                _renderingContext = IntPtr.Zero;
            }
            if (_deviceContext != IntPtr.Zero)
            {
                ReleaseDC(Handle, _deviceContext);
                _deviceContext = IntPtr.Zero;
            }
            base.Dispose(disposing);
        }
    }
}
