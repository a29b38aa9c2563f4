#region Using Directives

using TypeLib.OpenGL;
using OpenGL.XML;
using OpenGL.Lib;

#endregion

namespace OpenGL
{
    /// <summary>
    /// Saves and restores the whole OpenGL attribute state around drawing.
    /// </summary>
    internal static class OpenGLSettings
    {
        public static void Push()
        {
            // -1 sets every mask bit, so all attribute groups are saved. Each Push must be matched
            // by a Pop.
            Gl.glPushAttrib(-1);
        }

        public static void Pop()
        {
            Gl.glPopAttrib();
        }
    }
}
