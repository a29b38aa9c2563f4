using System.Runtime.InteropServices;
using System.Security;

namespace PainterGL.OpenGL
{
    /// <summary>
    /// Функции и константы opengl32.dll, которые вызывает MainWindow.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static class Gl
    {
        const string Library = "opengl32.dll";

        public const int GL_DEPTH_BUFFER_BIT = 0x00000100;
        public const int GL_COLOR_BUFFER_BIT = 0x00004000;
        public const int GL_POINT_SMOOTH = 0x0B10;
        public const int GL_LINE_SMOOTH = 0x0B20;
        public const int GL_POLYGON_SMOOTH = 0x0B41;
        public const int GL_CULL_FACE = 0x0B44;
        public const int GL_BACK = 0x0405;
        public const int GL_DEPTH_TEST = 0x0B71;
        public const int GL_POINT_SMOOTH_HINT = 0x0C51;
        public const int GL_LINE_SMOOTH_HINT = 0x0C52;
        public const int GL_POLYGON_SMOOTH_HINT = 0x0C53;
        public const int GL_NICEST = 0x1102;
        public const int GL_MODELVIEW = 0x1700;
        public const int GL_PROJECTION = 0x1701;
        public const int GL_SMOOTH = 0x1D01;

        [DllImport(Library)] public static extern void glClear(int mask);
        [DllImport(Library)] public static extern void glClearColor(float red, float green, float blue, float alpha);
        [DllImport(Library)] public static extern void glCullFace(int mode);
        [DllImport(Library)] public static extern void glEnable(int cap);
        [DllImport(Library)] public static extern void glFinish();
        [DllImport(Library)] public static extern void glHint(int target, int mode);
        [DllImport(Library)] public static extern void glLoadIdentity();
        [DllImport(Library)] public static extern void glMatrixMode(int mode);
        [DllImport(Library)] public static extern void glPopMatrix();
        [DllImport(Library)] public static extern void glPushMatrix();
        [DllImport(Library)] public static extern void glScaled(double x, double y, double z);
        [DllImport(Library)] public static extern void glShadeModel(int mode);
        [DllImport(Library)] public static extern void glTranslated(double x, double y, double z);
        [DllImport(Library)] public static extern void glViewport(int x, int y, int width, int height);
    }

    /// <summary>
    /// Функции glu32.dll.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static class Glu
    {
        [DllImport("glu32.dll")]
        public static extern void gluOrtho2D(double left, double right, double bottom, double top);
    }

    /// <summary>
    /// Функции и константы freeglut.dll.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static class Glut
    {
        const string Library = "freeglut.dll";

        public const int GLUT_RGB = 0;
        public const int GLUT_DOUBLE = 2;
        public const int GLUT_DEPTH = 16;

        [DllImport(Library, EntryPoint = "glutInit")]
        static extern void glutInit(ref int argc, string[] argv);

        [DllImport(Library)]
        public static extern void glutInitDisplayMode(int mode);

        /// <summary>
        /// Инициализация GLUT с именем программы в качестве единственного аргумента.
        /// </summary>
        public static void glutInit()
        {
            int argc = 1;
            glutInit(ref argc, new[] { "PainterGL" });
        }
    }
}
