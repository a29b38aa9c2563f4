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
            // Every attribute group is saved. Each Push must be matched by a Pop.
            Gl.glPushAttrib(Gl.GL_ALL_ATTRIB_BITS);
        }

        public static void Pop()
        {
            Gl.glPopAttrib();
        }
    }
}
