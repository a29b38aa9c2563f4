using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Reflection;

namespace OpenGL.Lib
{
    // 声明一个内部静态类
    internal static class Gl
    {
        // 声明一个 StringBuilder 对象变量用来处理字符串操作
        private static StringBuilder sb = new StringBuilder();

        // 声明一个 object 类型的变量 gl_lock
        private static object gl_lock = new object();

        // 声明一个 SortedList，其中每个项的键为 string 类型，值为 bool 类型
        private static SortedList<string, bool> AvailableExtensions = new SortedList<string, bool>();

        // 声明一个类型为 Type 的变量 glClass
        private static Type glClass;

        // 声明一个类型为 Type 的变量 delegatesClass
        private static Type delegatesClass;

        // 声明一个类型为 Type 的变量 importsClass
        private static Type importsClass;

        // 声明一个 FieldInfo 数组变量 delegates
        private static FieldInfo[] delegates;

        // 声明一个 IGetProcAddress 类型的变量 getProcAddress，用于获取函数地址
        private static IGetProcAddress getProcAddress;

        /// <summary>
        /// These are the OpenGL enum codes written in decimal and must equal the header values. For
        /// example, GL_BGR 32992 is 0x80E0 and GL_TEXTURE_2D 3553 is 0x0DE1.
        /// </summary>
        public const int GL_BGR = 32992;
        public const int GL_BGRA = 32993;
        public const int GL_BLEND = 3042;
        public const int GL_CCW = 2305;
        public const int GL_DEPTH_TEST = 2929;
        public const int GL_LINE_LOOP = 2;
        public const int GL_LINE_SMOOTH = 2848;
        public const int GL_LINE_STRIP = 3;
        public const int GL_LINEAR = 9729;
        public const int GL_LINES = 1;
        /// <summary>
        /// The *_BIT values are single-bit masks for glPushAttrib and can be ORed together.
        /// GL_ENABLE_BIT | GL_LIST_BIT gives 8192 | 131072 = 139264.
        /// </summary>
        public const int GL_LIST_BIT = 131072;
        public const int GL_ONE_MINUS_SRC_ALPHA = 771;
        public const int GL_POINTS = 0;
        public const int GL_POLYGON = 9;
        public const int GL_POLYGON_SMOOTH = 2881;
        public const int GL_QUADS = 7;
        public const int GL_RGB8 = 32849;
        public const int GL_SRC_ALPHA = 770;
        public const int GL_TEXTURE_2D = 3553;
        public const int GL_TEXTURE_MAG_FILTER = 10240;
        public const int GL_TEXTURE_MIN_FILTER = 10241;
        public const int GL_UNSIGNED_BYTE = 5121;
        public const int GL_UNSIGNED_SHORT = 5123;
        public const int GL_FRONT_FACE = 2886;
        public const int GL_ENABLE_BIT = 8192;
        public const int GL_DEPTH_BUFFER_BIT = 256;
        public const int GL_COLOR_BUFFER_BIT = 16384;
        public const int GL_POLYGON_BIT = 8;
        public const int GL_TEXTURE_BIT = 262144;
        /// <summary>
        /// -1 has all 32 bits set, so pushing with it saves every attribute group.
        /// </summary>
        public const int GL_ALL_ATTRIB_BITS = -1;

        /// <summary> 获取过程地址的接口 </summary>
        internal interface IGetProcAddress
        {
            /// <summary>
            /// This returns the entry point for a GL function name. Callers treat IntPtr.Zero, 1
            /// and 2 as not found.
            /// </summary>
            IntPtr GetProcAddress(string function);  // 函数声明如下：获取过程地址方法，参数是一个字符串
        }

        // 声明一个静态构造函数为 Gl 类
        static Gl()
        {
            // 获取 Gl 类的类型
            glClass = typeof(Gl);

            // 获取嵌套的 Delegates 类型
            delegatesClass = glClass.GetNestedType("Delegates", BindingFlags.Static | BindingFlags.NonPublic);
            // 获取嵌套的 Imports 类型
            importsClass = glClass.GetNestedType("Imports", BindingFlags.Static | BindingFlags.NonPublic);

            // 函数映射是导入类中的一个静态成员变量，它存储了所有的函数调用。因为这是一个静态成员，所以无需创建对象来强制调用导入类的静态构造函数，调用该成员会隐式地强制调用此构造函数。
            var map = Gl.Imports.FunctionMap; // Imports is a static nested class - this forces Imports' static constructor to be called (init FunctionMap).

            // 加载函数地址
            ReloadFunctions();
        }

        /// <summary>
        /// 重新加载指针数组中的函数地址
        /// </summary>
        public static void ReloadFunctions()
        {
            // The field list is read once and kept, but every call resolves all entry points
            // again. It can therefore be repeated after a different rendering context becomes
            // current.
            if (delegates == null)
            {
                // Every static non-public field of Delegates is treated as an entry point, so a
                // new field there must follow the gl-prefixed naming.
                delegates = delegatesClass.GetFields(BindingFlags.Static | BindingFlags.NonPublic);
            }
            // 遍历委托类的成员变量，并为其指定对应的函数
            foreach (var delegat in delegates)
            {
                // If a field's name resolves neither at run time nor through Imports, the field is
                // set to null. The wrapper that calls it then throws NullReferenceException.
                delegat.SetValue(null, GetDelegate(delegat.Name, delegat.FieldType));
            }
        }

        /// <summary>
        /// 将一个名称和委托类型作为参数传入，先调用 GetExtensionDelegate() 方法获取扩展的指针，再调用 Delegate 类的静态方法 CreateDelegate() 来创建对应类型的委托
        /// </summary>
        /// <param name="name">委托方法名称</param>
        /// <param name="signature">委托类型</param>
        /// <returns>对应委托方法的委托类型</returns>
        public static Delegate GetDelegate(string name, Type signature)
        {
            // The address found at run time is tried first; the statically linked import is only a
            // fallback.
            var d = GetExtensionDelegate(name, signature);
            if (d == null)
            {
                // Substring(2) drops the "gl" prefix, so the field glBegin maps to the import
                // Begin. A name with no match returns null instead of throwing.
                if(!Imports.FunctionMap.TryGetValue(name.Substring(2), out MethodInfo info)) return null;
                // CreateDelegate throws ArgumentException if the delegate type does not match the
                // import's parameters, so the two declarations must change together.
                d = Delegate.CreateDelegate(signature, info);
            }
            return d;
        }

        /// <summary>
        /// Loads the specified extension.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="signature">The signature.</param>
        /// <returns></returns>
        internal static Delegate GetExtensionDelegate(string name, Type signature)
        {
            var address = GetAddress(name);
            // Besides IntPtr.Zero, the values 1 and 2 are also treated as not found, because some
            // implementations return small non-zero values for a missing function.
            if (address == IntPtr.Zero || address == new IntPtr(1) || address == new IntPtr(2))
                return null;

            // GetDelegateForFunctionPointer needs a non-generic delegate type, which is why
            // Delegates declares one per function.
            return Marshal.GetDelegateForFunctionPointer(address, signature);
        }

        /// <summary>
        /// Gets the address of the specified function.
        /// </summary>
        /// <param name="function">The function.</param>
        /// <returns></returns>
        private static IntPtr GetAddress(string function)
        {
            // The loader is chosen on the first lookup and cached for the life of the process.
            // Because this first runs from the static constructor, an exception thrown here
            // reaches callers as a TypeInitializationException on first use of Gl.
            if (getProcAddress == null)
            {
                // 对于不同操作系统，使用指定的初始化器
                if (Environment.OSVersion.Platform == PlatformID.Win32NT ||
                    Environment.OSVersion.Platform == PlatformID.Win32S ||
                    Environment.OSVersion.Platform == PlatformID.Win32Windows ||
                    Environment.OSVersion.Platform == PlatformID.WinCE)
                    getProcAddress = new GetProcAddressWindows();
                else if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // PlatformID.Unix covers both Linux and macOS here, so the output of uname -s
                    // decides which loader is used.
                    var os = DetectUnixKernel();

                    if (os != null)
                    {
                        // The match is exact and case-sensitive against the trimmed output, for
                        // example "Darwin".
                        switch (os)
                        {
                            case "Unix":
                            case "Linux":
                                getProcAddress = new GetProcAddressX11();
                                break;
                            case "Darwin":
                                getProcAddress = new GetProcAddressOSX();
                                break;
                            default:
                                // Any other kernel name stops extension loading with
                                // PlatformNotSupportedException.
                                throw new PlatformNotSupportedException(DetectUnixKernel() + ": Unknown Unix platform - cannot load extensions. Please report a bug at http://taoframework.com");
                        }
                    }
                    else
                        throw new PlatformNotSupportedException(DetectUnixKernel() + ": Unknown Unix platform - cannot load extensions. Please report a bug at http://taoframework.com");
                }
                else
                    throw new PlatformNotSupportedException("Extension loading is only supported under Mac OS X, Unix/X11 and Windows. We are sorry for the inconvience.");
            }

            return getProcAddress.GetProcAddress(function);
        }

        /// <summary>
        /// Detects the os if possible.
        /// </summary>
        /// <returns>The name of the os, or null if unable to determine.</returns>
        private static string DetectUnixKernel()
        {
            // Output is redirected with UseShellExecute off so the first line can be read from
            // StandardOutput. Standard error is redirected as well, keeping its text off the
            // console.
            var startInfo = new ProcessStartInfo()
            {
                Arguments = "-s",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };

            // The absolute paths are tried before the bare name, which is resolved through a PATH
            // search.
            foreach (var path in new[] { "/usr/bin/uname", "/bin/uname", "uname" })
            {
                try
                {
                    startInfo.FileName = path;
                    // A missing file raises Win32Exception or FileNotFoundException, and either
                    // one moves on to the next path.
                    using (var process = Process.Start(startInfo))
                    {
                        // The first path that starts wins, and only its first output line is used,
                        // for example "Linux"; the process is waited for and then disposed.
                        string kernel = process.StandardOutput.ReadLine().Trim();
                        process.WaitForExit();
                        return kernel;
                    }
                }
                catch (FileNotFoundException)
                {
                    // File not found on standard path, try next one
                }
                catch (Win32Exception)
                {
                }
            }

            // Null is returned only when none of the three paths could be started.
            return null;
        }

        /// <summary>
        /// Begins a sequence of Immediate Mode OpenGL calls.
        /// </summary>
        /// <param name="mode">Mode.</param>
        public static void glBegin(Int32 mode)
        {
            // 调用 glBegin 方法
            Gl.Delegates.glBegin(mode);
        }


        /// <summary>
        /// Binds an OpenGL tecture object to the specified target.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="texture">The texture.</param>
        public static void glBindTexture(Int32 target, Int32 texture)
        {
            // 调用 glBindTexture 方法
            Gl.Delegates.glBindTexture(target, (UInt32)texture);
        }

        /// <summary>
        /// Blends the function.
        /// </summary>
        /// <param name="sfactor">The sfactor.</param>
        /// <param name="dfactor">The dfactor.</param>
        public static void glBlendFunc(Int32 sfactor, Int32 dfactor)
        {
            // 调用 glBlendFunc 方法
            Gl.Delegates.glBlendFunc(sfactor, dfactor);
        }

        /// <summary>
        /// Wrapper for void glCallLists
        /// </summary>
        /// <param name="n">Number of items in lists[].</param>
        /// <param name="type">Type of items in lists array.</param>
        /// <param name="lists">Bytes where each byte specifies what OpenGL routine to draw, thisIntPtr should be pinned.</param>
        public static void glCallLists(Int32 n, Int32 type, [In, Out] Object lists)
        {
            // 这段代码主要涉及到C#中的委托和指针的使用。
            // 其中Delegates.glCallLists, 这是一个委托调用。
            // 参数n, type和lists是这个委托方法需要的输入参数。
            // lists 展示了如何将一个托管的C#对象传递给非托管的代码块。
            // 这里GCHandle.Alloc()函数用于创建一个锁定（pinned）的GC句柄，以确保在调用非托管方法期间，托管对象的内存位置不会改变。
            // 最后的AddrOfPinnedObject()获取到了被锁定对象的地址
            GCHandle pin_me = GCHandle.Alloc(lists, GCHandleType.Pinned);
            // GCHandle.Alloc with Pinned throws ArgumentException unless lists is blittable, such
            // as a byte or int array. The pin is released in finally, so a throwing call cannot
            // leave the object fixed, and the address is valid only inside the try.
            try
            {
                // n and type must describe the pinned data. For example, n = 3 with
                // GL_UNSIGNED_BYTE reads 3 bytes, while GL_UNSIGNED_SHORT reads 6.
                Gl.Delegates.glCallLists(n, type, pin_me.AddrOfPinnedObject());
            }
            finally
            {
                pin_me.Free();
            }
        }

        /// <summary>
        /// Sets the gl color.
        /// </summary>
        /// <param name="red">The red.</param>
        /// <param name="green">The green.</param>
        /// <param name="blue">The blue.</param>
        /// <param name="alpha">The alpha.</param>
        public static void glColor4f(float red, float green, float blue, float alpha)
        {
            // 调用 glColor4f 方法
            Gl.Delegates.glColor4f(red, green, blue, alpha);
        }

        /// <summary>
        /// Deletes the gl lists.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="range">The range.</param>
        public static void glDeleteLists(Int32 list, Int32 range)
        {
            // 调用 glDeleteLists 方法
            Gl.Delegates.glDeleteLists((UInt32)list, range);
        }

        /// <summary>
        /// Disables the specified cap.
        /// </summary>
        /// <param name="cap">The cap.</param>
        public static void glDisable(Int32 cap)
        {
            // 调用 glDisable 方法
            Gl.Delegates.glDisable(cap);
        }

        /// <summary>
        /// Enables the specified cap.
        /// </summary>
        /// <param name="cap">The cap.</param>
        public static void glEnable(Int32 cap)
        {
            // 调用 glEnable 方法
            Gl.Delegates.glEnable(cap);
        }

        /// <summary>
        /// Ends a sequence of Immediate Mode OpenGL calls.
        /// </summary>
        public static void glEnd()
        {
            // 调用 glEnd 方法
            Gl.Delegates.glEnd();
        }

        /// <summary>
        /// Sets the gl front face.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public static void glFrontFace(Int32 mode)
        {
            // 调用 glFrontFace 方法
            Gl.Delegates.glFrontFace(mode);
        }

        /// <summary>
        /// Generates the gl lists.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        public static int glGenLists(Int32 range)
        {
            // 调用 glGenLists 方法
            return Gl.Delegates.glGenLists(range);
        }

        /// <summary>
        /// Generates the gl textures.
        /// </summary>
        /// <param name="n">The n.</param>
        /// <param name="textures">The textures.</param>
        public static unsafe void glGenTextures(Int32 n, out Int32 textures)
        {
            // 固定地址
            fixed (int* texturesPtr = &textures)
            {
                // 调用 OpenGL 的 glGenTextures 方法
                Gl.Delegates.glGenTextures(n, (uint*)texturesPtr);
                // 返回纹理编号
                textures = *texturesPtr;
            }
        }


        /// <summary>
        /// Gets the gl booleanv.
        /// </summary>
        /// <param name="pname">The pname.</param>
        /// <param name="params">The params.</param>
        public static unsafe void glGetBooleanv(Int32 pname, out Int32 @params)
        {
            // The result is written into one int, so pname must name a state that yields a single
            // value.
            fixed (Int32* paramPtr = &@params)
            {
                // 调用函数并传递指针
                Gl.Delegates.glGetBooleanv(pname, paramPtr);
                // 获取返回的值
                @params = *paramPtr;
            }
        }

        /// <summary>
        /// Gets the gl integerv.
        /// </summary>
        /// <param name="pname">The pname.</param>
        /// <param name="params">The params.</param>
        public static unsafe void glGetIntegerv(Int32 pname, out Int32 @params)
        {
            // The same single-value rule applies here. A pname that returns four integers, such as
            // the viewport, would write past this int.
            fixed (Int32* paramPtr = &@params)
            {
                // 调用指定方法
                Gl.Delegates.glGetIntegerv(pname, paramPtr);
                // 获取返回的值
                @params = *paramPtr;
            }
        }

        /// <summary>
        /// Sets the gl line width.
        /// </summary>
        /// <param name="width">The width.</param>
        public static void glLineWidth(float width)
        {
            // 调用 OpenGL 的 glLineWidth 方法
            Gl.Delegates.glLineWidth(width);
        }

        /// <summary>
        /// Lists the base.
        /// </summary>
        /// <param name="base">The base.</param>
        public static void glListBase(Int32 @base)
        {
            // 调用 glListBase 方法
            Gl.Delegates.glListBase((uint)@base);
        }

        /// <summary>
        /// Points the size.
        /// </summary>
        /// <param name="size">The size.</param>
        public static void glPointSize(float size)
        {
            // 调用 glPointSize 方法
            Gl.Delegates.glPointSize(size);
        }

        /// <summary>
        /// Pops the attrib.
        /// </summary>
        public static void glPopAttrib()
        {
            // 调用 glPopAttrib 方法
            Gl.Delegates.glPopAttrib();
        }

        /// <summary>
        /// Pops the matrix.
        /// </summary>
        public static void glPopMatrix()
        {
            // 调用 glPopMatrix 方法
            Gl.Delegates.glPopMatrix();
        }

        /// <summary>
        /// Pushes the attrib.
        /// </summary>
        /// <param name="mask">The mask.</param>
        public static void glPushAttrib(Int32 mask)
        {
            // 调用 glPushAttrib 方法
            Gl.Delegates.glPushAttrib(mask);
        }

        /// <summary>
        /// Pushes the matrix.
        /// </summary>
        public static void glPushMatrix()
        {
            // 调用 glPushMatrix 方法
            Gl.Delegates.glPushMatrix();
        }

        /// <summary>
        /// Rotates around an arbitrary axis.
        /// </summary>
        /// <param name="angle">The angle.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        public static void glRotated(double angle, double x, double y, double z)
        {
            // 调用 glRotated 方法
            Gl.Delegates.glRotated(angle, x, y, z);
        }

        /// <summary>
        /// Scales by the specified x, y and z.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        public static void glScaled(double x, double y, double z)
        {
            // 调用 OpenGL 方法
            Gl.Delegates.glScaled(x, y, z);
        }

        /// <summary>
        /// Textures the coord2f.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="t">The t.</param>
        public static void glTexCoord2f(float s, float t)
        {
            // 调用 OpenGL 的 glTexCoord2f 方法
            Gl.Delegates.glTexCoord2f(s, t);
        }

        /// <summary>
        /// Textures the image2D.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="level">The level.</param>
        /// <param name="internalformat">The internalformat.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="border">The border.</param>
        /// <param name="format">The format.</param>
        /// <param name="type">The type.</param>
        /// <param name="pixels">The pixels.</param>
        public static void glTexImage2D(Int32 target, Int32 level, Int32 internalformat, Int32 width, Int32 height, Int32 border, Int32 format, Int32 type, IntPtr pixels)
        {
            // 调用 glTexImage2D 方法
            Gl.Delegates.glTexImage2D(target, level, internalformat, width, height, border, format, type, pixels);
        }

        /// <summary>
        /// Textures the parameteri.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="pname">The pname.</param>
        /// <param name="param">The param.</param>
        public static void glTexParameteri(Int32 target, Int32 pname, Int32 param)
        {
            // This acts on the texture currently bound to target, so glBindTexture must come
            // first.
            Gl.Delegates.glTexParameteri(target, pname, param);
        }

        /// <summary>
        /// Translates by the specified x, y and z.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        public static void glTranslated(double x, double y, double z)
        {
            // 调用 glTranslated 方法
            Gl.Delegates.glTranslated(x, y, z);
        }

        /// <summary>
        /// Sets the vertex.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        public static void glVertex3d(double x, double y, double z)
        {
            // 调用 glVertex3d 方法
            Gl.Delegates.glVertex3d(x, y, z);
        }

        /// <summary>
        /// There is one delegate type and one static field per function. ReloadFunctions fills
        /// every field by reflection, so a field name must be the Imports method name with a gl
        /// prefix, and the field's type must match that method's signature.
        /// </summary>
        internal static class Delegates
        {
            static Delegates()
            {
            }

            /// <summary>
            /// SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on each native
            /// call, which adds up for per-vertex calls such as Vertex3d.
            /// </summary>
            [SuppressUnmanagedCodeSecurity]
            internal delegate void Begin(int mode);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void BindTexture(int target, uint texture);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void BlendFunc(int sfactor, int dfactor);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void CallLists(int n, int type, IntPtr lists);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void Color4f(float red, float green, float blue, float alpha);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void DeleteLists(uint list, int range);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void Disable(int cap);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void Enable(int cap);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void End();
            [SuppressUnmanagedCodeSecurity]
            internal delegate void FrontFace(int mode);
            [SuppressUnmanagedCodeSecurity]
            internal delegate int GenLists(int range);
            /// <summary>
            /// The pointer parameter makes this delegate unsafe, so wrappers pin the target with
            /// fixed before calling it.
            /// </summary>
            [SuppressUnmanagedCodeSecurity]
            internal unsafe delegate void GenTextures(int n, [Out] uint* textures);

            [SuppressUnmanagedCodeSecurity]
            internal unsafe delegate void GetBooleanv(int pname, [Out] int* @params);

            [SuppressUnmanagedCodeSecurity]
            internal unsafe delegate void GetIntegerv(int pname, [Out] int* @params);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void LineWidth(float width);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void ListBase(uint @base);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void PointSize(float size);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void PopAttrib();
            [SuppressUnmanagedCodeSecurity]
            internal delegate void PopMatrix();
            [SuppressUnmanagedCodeSecurity]
            internal delegate void PushAttrib(int mask);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void PushMatrix();
            [SuppressUnmanagedCodeSecurity]
            internal delegate void Rotated(double angle, double x, double y, double z);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void Scaled(double x, double y, double z);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void TexCoord2f(float s, float t);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void TexImage2D(int target, int level, int internalformat, int width, int height, int border, int format, int type, IntPtr pixels);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void TexParameteri(int target, int pname, int param);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void Translated(double x, double y, double z);
            [SuppressUnmanagedCodeSecurity]
            internal delegate void Vertex3d(double x, double y, double z);

            /// <summary>
            /// These fields start as null. Callers reach them through the Gl wrappers, whose class
            /// constructor has already filled them.
            /// </summary>
            internal static Delegates.Begin glBegin;
            internal static Delegates.BindTexture glBindTexture;
            internal static Delegates.BlendFunc glBlendFunc;
            internal static Delegates.CallLists glCallLists;
            internal static Delegates.Color4f glColor4f;
            internal static Delegates.DeleteLists glDeleteLists;
            internal static Delegates.Disable glDisable;
            internal static Delegates.Enable glEnable;
            internal static Delegates.End glEnd;
            internal static Delegates.FrontFace glFrontFace;
            internal static Delegates.GenLists glGenLists;
            internal static Delegates.GenTextures glGenTextures;
            internal static Delegates.GetBooleanv glGetBooleanv;
            internal static Delegates.LineWidth glLineWidth;
            internal static Delegates.ListBase glListBase;
            internal static Delegates.PointSize glPointSize;
            internal static Delegates.PopAttrib glPopAttrib;
            internal static Delegates.PopMatrix glPopMatrix;
            internal static Delegates.PushAttrib glPushAttrib;
            internal static Delegates.PushMatrix glPushMatrix;
            internal static Delegates.Rotated glRotated;
            internal static Delegates.Scaled glScaled;
            internal static Delegates.TexCoord2f glTexCoord2f;
            internal static Delegates.TexImage2D glTexImage2D;
            internal static Delegates.TexParameteri glTexParameteri;
            internal static Delegates.Translated glTranslated;
            internal static Delegates.Vertex3d glVertex3d;
            internal static Delegates.GetIntegerv glGetIntegerv;
        }

        /// <summary>
        /// These are static bindings to opengl32.dll, used when the run-time lookup finds nothing.
        /// ExactSpelling stops the marshaller from also trying names with an A or W suffix.
        /// </summary>
        internal static class Imports
        {
            [DllImport("opengl32.dll", EntryPoint = "glBegin", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void Begin(int mode);

            [DllImport("opengl32.dll", EntryPoint = "glBindTexture", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void BindTexture(int target, uint texture);

            [DllImport("opengl32.dll", EntryPoint = "glBlendFunc", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void BlendFunc(int sfactor, int dfactor);

            [DllImport("opengl32.dll", EntryPoint = "glCallLists", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void CallLists(int n, int type, IntPtr lists);

            [DllImport("opengl32.dll", EntryPoint = "glColor4f", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void Color4f(float red, float green, float blue, float alpha);

            [DllImport("opengl32.dll", EntryPoint = "glDeleteLists", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void DeleteLists(uint list, int range);

            [DllImport("opengl32.dll", EntryPoint = "glDisable", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void Disable(int cap);

            [DllImport("opengl32.dll", EntryPoint = "glEnable", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void Enable(int cap);

            [DllImport("opengl32.dll", EntryPoint = "glEnd", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void End();

            [DllImport("opengl32.dll", EntryPoint = "glFrontFace", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void FrontFace(int mode);

            [DllImport("opengl32.dll", EntryPoint = "glGenLists", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern int GenLists(int range);

            [DllImport("opengl32.dll", EntryPoint = "glGenTextures", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern unsafe void GenTextures(int n, [Out] uint* textures);

            [DllImport("opengl32.dll", EntryPoint = "glGetBooleanv", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern unsafe void GetBooleanv(int pname, [Out] int* @params);

            [DllImport("opengl32.dll", EntryPoint = "glLineWidth", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void LineWidth(float width);

            [DllImport("opengl32.dll", EntryPoint = "glListBase", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void ListBase(uint @base);

            [DllImport("opengl32.dll", EntryPoint = "glPointSize", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void PointSize(float size);

            [DllImport("opengl32.dll", EntryPoint = "glPopAttrib", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void PopAttrib();

            [DllImport("opengl32.dll", EntryPoint = "glPopMatrix", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void PopMatrix();

            [DllImport("opengl32.dll", EntryPoint = "glPushAttrib", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void PushAttrib(int mask);

            [DllImport("opengl32.dll", EntryPoint = "glPushMatrix", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void PushMatrix();

            [DllImport("opengl32.dll", EntryPoint = "glRotated", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void Rotated(double angle, double x, double y, double z);

            [DllImport("opengl32.dll", EntryPoint = "glScaled", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void Scaled(double x, double y, double z);

            [DllImport("opengl32.dll", EntryPoint = "glTexCoord2f", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void TexCoord2f(float s, float t);

            [DllImport("opengl32.dll", EntryPoint = "glTexImage2D", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void TexImage2D(int target, int level, int internalformat, int width, int height, int border, int format, int type, IntPtr pixels);

            [DllImport("opengl32.dll", EntryPoint = "glTexParameteri", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void TexParameteri(int target, int pname, int param);

            [DllImport("opengl32.dll", EntryPoint = "glTranslated", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void Translated(double x, double y, double z);

            [DllImport("opengl32.dll", EntryPoint = "glVertex3d", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
            internal static extern void Vertex3d(double x, double y, double z);

            [DllImport("opengl32.dll", EntryPoint = "glGetIntegerv", ExactSpelling = true)]
            internal static unsafe extern void GetIntegerv(int pname, [Out] int* @params);

            /// <summary>
            /// Keys are method names without the gl prefix, for example "Begin".
            /// </summary>
            internal static SortedList<string, MethodInfo> FunctionMap;

            /// <summary>
            /// This constructor reads Gl.importsClass, so it must run after the Gl static
            /// constructor has set that field. That constructor reads FunctionMap deliberately to
            /// trigger this one before ReloadFunctions needs the map.
            /// </summary>
            static Imports()
            {
                //一系列函数
                var methods = Gl.importsClass.GetMethods(BindingFlags.Static | BindingFlags.NonPublic);
                // The capacity is set to the method count so filling the list never regrows it.
                FunctionMap = new SortedList<string, MethodInfo>(methods.Length);
                // Add throws ArgumentException on a repeated key, so overloading a method name in
                // Imports would break initialisation.
                foreach(var method in methods) FunctionMap.Add(method.Name, method);
            }
        }

        internal class GetProcAddressWindows : IGetProcAddress
        {
            #region IGetProcAddress 成员

            /// <summary>
            /// 获取过程地址方法
            /// </summary>
            /// <param name="function">所需获取过程地址的方法</param>
            /// <returns>对应参数方法的过程地址(void*)</returns>
            public IntPtr GetProcAddress(string function)
            {
                // wglGetProcAddress needs a current rendering context. It does not return the
                // OpenGL 1.1 functions exported by opengl32.dll, so on Windows those fall back to
                // Imports through GetDelegate.
                return wglGetProcAddress(function);
            }

            #endregion

            /// <summary>
            /// The name is marshalled as an ANSI string, the default CharSet.
            /// </summary>
            [DllImport("opengl32.dll", ExactSpelling = true)]
            static extern IntPtr wglGetProcAddress(string lpszProc);
        }

        internal class GetProcAddressOSX : IGetProcAddress
        {
            #region IGetProcAddress 成员

            public IntPtr GetProcAddress(string function)
            {
                // Mach-O C symbols carry a leading underscore, so glBegin is looked up as
                // _glBegin.
                function = "_" + function;

                // Checking first avoids binding an undefined symbol; a missing one returns
                // IntPtr.Zero.
                if (!NSIsSymbolNameDefined(function))
                    return IntPtr.Zero;

                var s = NSLookupAndBindSymbol(function);

                // A failed lookup is passed through as IntPtr.Zero and is never dereferenced.
                if (s != IntPtr.Zero)
                    s = NSAddressOfSymbol(s);

                return s;
            }

            #endregion

            private const string Library = "libdl.dylib";

            [DllImport(Library)]
            static extern IntPtr NSAddressOfSymbol(IntPtr symbol);

            [DllImport(Library)]
            static extern bool NSIsSymbolNameDefined(string s);

            [DllImport(Library)]
            static extern IntPtr NSLookupAndBindSymbol(string s);
        }

        internal class GetProcAddressX11 : IGetProcAddress
        {
            #region IGetProcAddress 成员

            public IntPtr GetProcAddress(string function)
            {
                return glxGetProcAddress(function);
            }

            #endregion

            [DllImport("opengl32.dll", EntryPoint = "glXGetProcAddress", ExactSpelling = false)]
            private static extern IntPtr glxGetProcAddress([MarshalAs(UnmanagedType.LPTStr)] string procName);
        }
    }
}
