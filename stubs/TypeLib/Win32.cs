// Stand-in for the host SDK's native bindings that 003_SEFEditor imports (Talmerel.Win32,
// Talmerel.OpenglLibrary): plain P/Invoke declarations of user32.dll and opengl32.dll.
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;

namespace Talmerel.Win32
{
	public static class User32
	{
		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd);

		/// <summary>
		/// The rectangle is passed as RECT: left, top, right, bottom.
		/// </summary>
		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool ClipCursor(ref Int32Rect rect);
	}
}

namespace Talmerel.OpenglLibrary
{
	[SuppressUnmanagedCodeSecurity]
	public static class Gl
	{
		const string Library = "opengl32.dll";

		public const int GL_LINES = 0x0001;
		public const int GL_CURRENT_BIT = 0x00000001;
		public const int GL_ENABLE_BIT = 0x00002000;
		public const int GL_DEPTH_BUFFER_BIT = 0x00000100;
		public const int GL_COLOR_BUFFER_BIT = 0x00004000;
		public const int GL_LIGHTING = 0x0B50;
		public const int GL_CULL_FACE = 0x0B44;
		public const int GL_TEXTURE_2D = 0x0DE1;
		public const int GL_COMPILE = 0x1300;

		[DllImport(Library)] public static extern void glBegin(int mode);
		[DllImport(Library)] public static extern void glEnd();
		[DllImport(Library)] public static extern void glColor3f(float red, float green, float blue);
		[DllImport(Library)] public static extern void glVertex3d(double x, double y, double z);
		[DllImport(Library)] public static extern void glLineWidth(float width);
		[DllImport(Library)] public static extern void glDisable(int cap);
		[DllImport(Library)] public static extern void glPushAttrib(int mask);
		[DllImport(Library)] public static extern void glPopAttrib();
		[DllImport(Library)] public static extern uint glGenLists(int range);
		[DllImport(Library)] public static extern void glNewList(uint list, int mode);
		[DllImport(Library)] public static extern void glEndList();
		[DllImport(Library)] public static extern void glCallList(uint list);
		[DllImport(Library)] public static extern void glDeleteLists(uint list, int range);
	}
}
