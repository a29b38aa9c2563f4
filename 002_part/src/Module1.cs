/*
 * Declares native routines, such as KERNEL32 pointer encoding and C runtime file, memory, locale
 * and exception helpers, and supplies the managed code that ties them to a library of tree and
 * storage-manager types. Many typed allocators turn an element count into a byte size that is
 * forced to ulong.MaxValue when the product would overflow. Requests of 4096 bytes or more go to
 * dsy, smaller non-zero ones go to @new, and zero gives null. Matching delete helpers pass back
 * the same byte size. Factory methods allocate a fixed-size block, run a constructor on it, and
 * free the block only if that constructor throws. Load and unload share static state: LoadCount,
 * Initialized and UnloadStarted gate DomainUnload and LanguageSupport_Cleanup, a GCHandle inside a
 * LanguageSupport holds the text of the failing stage, and a reference-counted lock object is
 * created before the exit-callback blocks are set up.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using h;

internal partial class Module1
{
	/// <summary>
	/// DomainUnload sets this to 1 through Interlocked.Exchange, and only the caller that sees the
	/// old value 0 goes on, so repeated unload events do nothing. ResetUnloadStarted puts it back
	/// to 0. FixedAddressValueType keeps each of these static fields at one address for its
	/// lifetime, so ref and Interlocked access always hits the same storage.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadStarted;

	/// <summary>
	/// glp resets this to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress diu;

	/// <summary>
	/// glr resets this to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress diw;

	/// <summary>
	/// DomainUnload does nothing while this is 0, so unload work is skipped for a module that never
	/// finished starting. ResetInitialized sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int Initialized;

	/// <summary>
	/// gln resets this to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool djd;

	/// <summary>
	/// glo resets this to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress dje;

	/// <summary>
	/// glq resets this to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress djg;

	/// <summary>
	/// _initatexit_app_domain sets this to the same value as __onexitbegin_app_domain. That value
	/// is already in EncodePointer form, so this field must be decoded the same way before use.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Holds either null or the pointer form of a GCHandle. GetLockHandle turns it back into a handle, and
	/// ReplaceLockObject clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* LockHandle;

	/// <summary>
	/// Holds the number of AddLockReference calls not yet matched by RemoveLockReference. Two adds
	/// and one remove leave 1. AddLockReference sets it to 0 whenever it has to create a new lock
	/// object.
	/// </summary>
	[FixedAddressValueType]
	internal static int LockReferenceCount;

	/// <summary>
	/// Capacity of the app-domain exit block, counted in entries. It is set to 32, because 32
	/// pointers of 8 bytes fill the 256 bytes that _initatexit_app_domain allocates.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Holds the start of the 256-byte block from Marshal.AllocHGlobal after it has passed through
	/// EncodePointer, so the field never holds the plain address. Pass it through DecodePointer
	/// before dereferencing it.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Gives back the address that EncodePointer was given, within the same process. The
	/// ReliabilityContract states that the call will not corrupt state, so it can be used inside
	/// constrained execution regions.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Transforms a pointer with a per-process value so the stored form differs from the address.
	/// Nothing is allocated, and DecodePointer turns the result back into the address.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Each DllImport declaration below sets SetLastError, so the runtime saves the thread's last
	/// error after the call. Each also carries SuppressUnmanagedCodeSecurity, which removes the
	/// per-call security demand for unmanaged code.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxQueryExceptionSize();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* gne(ulong p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Takes the block and its byte size. Every delete call in this class passes the size the block
	/// was allocated with, for example 80 in dsn for the 80-byte elements that dsc hands out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, ulong p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnf(sbyte* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gng();

	/// <summary>
	/// Receives the non-zero byte counts below 4096 from the typed allocators, and the fixed object
	/// sizes from the factory and clone methods, such as 64, 528 and 624.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(ulong p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

	/// <summary>
	/// gnh has two forms, with and without a byte size. SIDX_DeleteBuffer uses the one-argument
	/// form on blocks from gne.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnh(void* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnh(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	/// <summary>
	/// With MarshalAs(UnmanagedType.U1), only one byte of the native return is read as the bool,
	/// and any non-zero byte becomes true. gok, goo and gop return their bool the same way.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool gni(std.ios_base* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gnj(std.ios_base* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long gnk(std.ios_base* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long gnk(std.ios_base* p0, long p1);

	/// <summary>
	/// gnl has nine forms that differ only in the second parameter: ulong, uint, double, long,
	/// float, int, ushort, short and bool. Each returns a std.br*, and the C# type of the argument
	/// picks the form, so 5 binds to the int form and 5L to the long form.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, ulong p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, uint p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnm(std.br* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnn(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gno(std.bt* p0);

	/// <summary>
	/// The U1 marshaling turns the bool parameter into a single byte. goc, gpg and the bool form of
	/// gnl pass their flags the same way.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnp(std.br* p0, std.bo* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gnq(std.bo* p0);

	/// <summary>
	/// gnr also has a form with only two sbyte* arguments after the std.bo*. The number of pointers
	/// passed picks the form.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnr(std.bo* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gns(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnt(std.bo* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnu(std.bo* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gnv(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gnw(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gnx(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gny(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bt* gnz(std.bt* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte goa(std.bt* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bo* gob(std.bt* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void goc(std.bt* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* god(std.br* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void goe(std.br* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gnr(std.bo* p0, sbyte* p1, sbyte* p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gof(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bo* gog(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* goh(std.bt* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int goi(std.bo* p0, sbyte p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long goj(std.bo* p0, sbyte* p1, long p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* malloc(ulong p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void free(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* _strdup(sbyte* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool gok();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, double p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, long p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte gol(std.bt* p0, sbyte p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gom(std.br* p0, sbyte p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong gon(std.locale.id* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool goo(std.codecvt_base* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool gop(std.ios_base* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void goq(std.bq* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gor(std.br* p0, long p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gos(std.br* p0, sbyte* p1, long p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bp* got(std.bs* p0, std.bp* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bs* gou(std.bs* p0, long p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bs* gov(std.bs* p0, sbyte* p1, long p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long gow(std.bo* p0, sbyte* p1, long p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long gox(std.bo* p0, sbyte* p1, long p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int goy(std.bl* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int goz(std.bl* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bq* gpa(std.bq* p0, std.bo* p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long gpb(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gpc(std.bo* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long gpd(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gpe(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gpf(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gpg(std.bt* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gph(std.bl* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	/// <summary>
	/// gpi also has a form that takes only the std.bo*.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gpi(std.bo* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gpi(std.bo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale* gpj(std.bo* p0, std.locale* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong gpk(std.locale.facet** p0, std.locale* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int _fseeki64(_iobuf* p0, long p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int _stat64(sbyte* p0, _stat64* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong fread(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fsetpos(_iobuf* p0, long* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ungetc(int p0, _iobuf* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int setvbuf(_iobuf* p0, sbyte* p1, int p2, ulong p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fgetpos(_iobuf* p0, long* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _lock_file(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _unlock_file(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fgetc(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _iobuf* gpl(sbyte* p0, int p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gpm(sbyte* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale._Locimp* gpn();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std._Lockit* gpo(std._Lockit* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gpp(std._Lockit* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fclose(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fflush(_iobuf* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fputc(int p0, _iobuf* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long _time64(long* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double ldexp(double p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, float p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, ushort p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, short p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* gnl(std.br* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bo* gpq(std.bo* p0, sbyte* p1, long p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void terminate();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int _unlink(sbyte* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* gpr(int p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int tmpnam_s(sbyte* p0, ulong p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _cexit();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Sleep(uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __security_init_cookie();

	/// <summary>
	/// This and the other *_Destruct methods for the Tools and SpatialIndex interface types have
	/// empty bodies, so calling one releases nothing and has no effect on self.
	/// </summary>
	internal unsafe static void Exception_Destruct(Tools.Exception* self)
	{
	}

	/// <summary>
	/// Returns self without reading other, so assignment leaves self as it was. Returning the
	/// left-hand pointer lets assignments chain. The other *_Assign methods below follow the same
	/// pattern.
	/// </summary>
	internal unsafe static Tools.Exception* Exception_Assign(Tools.Exception* self, Tools.Exception* other)
	{
		return self;
	}

	/// <summary>
	/// Destruct and Assign here, as for every interface pair down to IBuffer, do nothing and return
	/// self.
	/// </summary>
	internal unsafe static void IInterval_Destruct(Tools.IInterval* self)
	{
	}

	internal unsafe static Tools.IInterval* IInterval_Assign(Tools.IInterval* self, Tools.IInterval* other)
	{
		return self;
	}

	internal unsafe static void IObject_Destruct(Tools.IObject* self)
	{
	}

	internal unsafe static Tools.IObject* IObject_Assign(Tools.IObject* self, Tools.IObject* other)
	{
		return self;
	}

	internal unsafe static void ISerializable_Destruct(Tools.ISerializable* self)
	{
	}

	internal unsafe static Tools.ISerializable* ISerializable_Assign(Tools.ISerializable* self, Tools.ISerializable* other)
	{
		return self;
	}

	internal unsafe static void IComparable_Destruct(Tools.IComparable* self)
	{
	}

	internal unsafe static Tools.IComparable* IComparable_Assign(Tools.IComparable* self, Tools.IComparable* other)
	{
		return self;
	}

	internal unsafe static void IObjectComparator_Destruct(Tools.IObjectComparator* self)
	{
	}

	internal unsafe static Tools.IObjectComparator* IObjectComparator_Assign(Tools.IObjectComparator* self, Tools.IObjectComparator* other)
	{
		return self;
	}

	internal unsafe static void IObjectStream_Destruct(Tools.IObjectStream* self)
	{
	}

	internal unsafe static Tools.IObjectStream* IObjectStream_Assign(Tools.IObjectStream* self, Tools.IObjectStream* other)
	{
		return self;
	}

	/// <summary>
	/// Interval_Destruct has no Assign partner in this class, and its body is empty.
	/// </summary>
	internal unsafe static void Interval_Destruct(Tools.Interval* self)
	{
	}

	/// <summary>
	/// Forwards to fsr with the same second argument, 16384, on every call. A caller that needs
	/// another value has to call fsr directly.
	/// </summary>
	internal unsafe static void dnd(Tools.BufferedFile* self)
	{
		Module1.fsr(self, 16384U);
	}

	internal unsafe static void IShape_Destruct(SpatialIndex.IShape* self)
	{
	}

	/// <summary>
	/// The shape interfaces from IShape onward repeat the pattern: an empty Destruct and an Assign
	/// that returns self and leaves it unchanged.
	/// </summary>
	internal unsafe static SpatialIndex.IShape* IShape_Assign(SpatialIndex.IShape* self, SpatialIndex.IShape* other)
	{
		return self;
	}

	internal unsafe static void ITimeShape_Destruct(SpatialIndex.ITimeShape* self)
	{
	}

	internal unsafe static SpatialIndex.ITimeShape* ITimeShape_Assign(SpatialIndex.ITimeShape* self, SpatialIndex.ITimeShape* other)
	{
		return self;
	}

	internal unsafe static void IEvolvingShape_Destruct(SpatialIndex.IEvolvingShape* self)
	{
	}

	internal unsafe static SpatialIndex.IEvolvingShape* IEvolvingShape_Assign(SpatialIndex.IEvolvingShape* self, SpatialIndex.IEvolvingShape* other)
	{
		return self;
	}

	internal unsafe static void IEntry_Destruct(SpatialIndex.IEntry* self)
	{
	}

	internal unsafe static SpatialIndex.IEntry* IEntry_Assign(SpatialIndex.IEntry* self, SpatialIndex.IEntry* other)
	{
		return self;
	}

	internal unsafe static void INode_Destruct(SpatialIndex.INode* self)
	{
	}

	internal unsafe static SpatialIndex.INode* INode_Assign(SpatialIndex.INode* self, SpatialIndex.INode* other)
	{
		return self;
	}

	internal unsafe static void IData_Destruct(SpatialIndex.IData* self)
	{
	}

	internal unsafe static SpatialIndex.IData* IData_Assign(SpatialIndex.IData* self, SpatialIndex.IData* other)
	{
		return self;
	}

	internal unsafe static void IDataStream_Destruct(SpatialIndex.IDataStream* self)
	{
	}

	internal unsafe static SpatialIndex.IDataStream* IDataStream_Assign(SpatialIndex.IDataStream* self, SpatialIndex.IDataStream* other)
	{
		return self;
	}

	internal unsafe static void ICommand_Destruct(SpatialIndex.ICommand* self)
	{
	}

	internal unsafe static SpatialIndex.ICommand* ICommand_Assign(SpatialIndex.ICommand* self, SpatialIndex.ICommand* other)
	{
		return self;
	}

	internal unsafe static void INearestNeighborComparator_Destruct(SpatialIndex.INearestNeighborComparator* self)
	{
	}

	internal unsafe static SpatialIndex.INearestNeighborComparator* INearestNeighborComparator_Assign(SpatialIndex.INearestNeighborComparator* self, SpatialIndex.INearestNeighborComparator* other)
	{
		return self;
	}

	internal unsafe static void IStorageManager_Destruct(SpatialIndex.IStorageManager* self)
	{
	}

	internal unsafe static SpatialIndex.IStorageManager* IStorageManager_Assign(SpatialIndex.IStorageManager* self, SpatialIndex.IStorageManager* other)
	{
		return self;
	}

	internal unsafe static void IVisitor_Destruct(SpatialIndex.IVisitor* self)
	{
	}

	internal unsafe static SpatialIndex.IVisitor* IVisitor_Assign(SpatialIndex.IVisitor* self, SpatialIndex.IVisitor* other)
	{
		return self;
	}

	internal unsafe static void IQueryStrategy_Destruct(SpatialIndex.IQueryStrategy* self)
	{
	}

	internal unsafe static SpatialIndex.IQueryStrategy* IQueryStrategy_Assign(SpatialIndex.IQueryStrategy* self, SpatialIndex.IQueryStrategy* other)
	{
		return self;
	}

	internal unsafe static void IStatistics_Destruct(SpatialIndex.IStatistics* self)
	{
	}

	internal unsafe static SpatialIndex.IStatistics* IStatistics_Assign(SpatialIndex.IStatistics* self, SpatialIndex.IStatistics* other)
	{
		return self;
	}

	internal unsafe static void ISpatialIndex_Destruct(SpatialIndex.ISpatialIndex* self)
	{
	}

	internal unsafe static SpatialIndex.ISpatialIndex* ISpatialIndex_Assign(SpatialIndex.ISpatialIndex* self, SpatialIndex.ISpatialIndex* other)
	{
		return self;
	}

	internal unsafe static void IBuffer_Destruct(SpatialIndex.StorageManager.IBuffer* self)
	{
	}

	internal unsafe static SpatialIndex.StorageManager.IBuffer* IBuffer_Assign(SpatialIndex.StorageManager.IBuffer* self, SpatialIndex.StorageManager.IBuffer* other)
	{
		return self;
	}

	/// <summary>
	/// dpt through dpz each pass self unchanged to one routine per shape type: eig, ejn, ect, elx,
	/// enh, eek and efr, in that order.
	/// </summary>
	internal unsafe static void dpt(SpatialIndex.Point* self)
	{
		Module1.eig(self);
	}

	internal unsafe static void dpu(SpatialIndex.Region* self)
	{
		Module1.ejn(self);
	}

	internal unsafe static void dpv(SpatialIndex.LineSegment* self)
	{
		Module1.ect(self);
	}

	internal unsafe static void dpw(SpatialIndex.TimePoint* self)
	{
		Module1.elx(self);
	}

	internal unsafe static void dpx(SpatialIndex.TimeRegion* self)
	{
		Module1.enh(self);
	}

	internal unsafe static void dpy(SpatialIndex.MovingPoint* self)
	{
		Module1.eek(self);
	}

	internal unsafe static void dpz(SpatialIndex.MovingRegion* self)
	{
		Module1.efr(self);
	}

	internal unsafe static void dqd(SpatialIndex.MVRTree.Data* self, SpatialIndex.Chunk* chunk)
	{
	}

	internal unsafe static void dqh(SpatialIndex.TPRTree.Data* self, SpatialIndex.Chunk* chunk)
	{
	}

	internal unsafe static void dqo(RTreeWrapper.CustomVisitor* self, SpatialIndex.INode* node)
	{
	}

	internal unsafe static void dqp(RTreeWrapper.CustomVisitor* self, std.en* entries)
	{
	}

	internal unsafe static void dqt(RTreeWrapper.MaxTileVisitor* self, SpatialIndex.INode* node)
	{
	}

	internal unsafe static void dqu(RTreeWrapper.MaxTileVisitor* self, std.en* entries)
	{
	}

	internal unsafe static void dqw(RTreeWrapper.MaxTileVisitor* self)
	{
	}

	/// <summary>
	/// Passes self straight to drg.
	/// </summary>
	internal unsafe static void dqz(std.bk* self)
	{
		Module1.drg(self);
	}

	internal unsafe static void drf(std.bu* self)
	{
	}

	/// <summary>
	/// Reads the first 8 bytes of self as a std.ce* node and releases it through dsn. dsn deletes
	/// 80 bytes, the per-element size that dsc uses, so a node from dsc(…, 1) is freed with the
	/// size it was allocated with.
	/// </summary>
	internal unsafe static void dri(std.ca* self)
	{
		Module1.dsn((std.bz*)self, *(std.ce**)self);
	}

	/// <summary>
	/// Copy-assigns _Right into self and returns self. When both pointers are equal, nothing runs,
	/// so self is not changed.
	/// </summary>
	internal unsafe static std.bb* drk(std.bb* self, std.bb* _Right)
	{
		if (self != _Right)
		{
			// drx runs on self before the copy. Without the self check, drx would also run on the
			// source during self-assignment, before dsk could read it.
			Module1.drx(self);
			// The default-valued tag only selects which dsk overload handles the copy. It carries
			// no data.
			std.bb._Copy_tag _Copy_tag = default(std.bb._Copy_tag);
			Module1.dsk(self, _Right, _Copy_tag);
		}
		return self;
	}

	internal unsafe static void drl(std.bw._Bxty* self)
	{
	}

	/// <summary>
	/// Returns long.MaxValue, 2^63 - 1, for any self, as a ulong.
	/// </summary>
	internal unsafe static ulong drp(std.aw* self)
	{
		return 9223372036854775807uL;
	}

	internal unsafe static void dru(std.bk* self, SpatialIndex.Chunk* _First, SpatialIndex.Chunk* _Last)
	{
	}

	internal unsafe static SpatialIndex.Chunk* drv(std.bx* self, ulong _Count)
	{
		ulong num = _Count * 9uL;
		// 2049638230412172401 is ulong.MaxValue divided by 9, rounded down. A larger count would
		// wrap the product to a small number, so the size is forced to ulong.MaxValue and no
		// undersized block is requested.
		if (2049638230412172401uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		// The 4096-byte split is inclusive: exactly 4096 bytes goes to dsy. Every count-based
		// allocator in this class uses the same split.
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			// A _Count of 0 gives a product of 0, so null is returned and no allocator is called.
			result = null;
		}
		return (SpatialIndex.Chunk*)result;
	}

	internal unsafe static std.ce* dsc(std.bz* self, ulong _Count)
	{
		ulong num = _Count * 80uL;
		if (230584300921369395uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.ce*)result;
	}

	/// <summary>
	/// Only the node pointer is written, into the first 8 bytes of self, and self is returned so
	/// the result can be used directly as the iterator value.
	/// </summary>
	internal unsafe static std.cg* dsf(std.cg* self, std.ce* _Pnode, std.cd* _Plist)
	{
		*(std.ce**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Frees one node with the fixed size 80, matching the element size in dsc. It is only correct
	/// for single-node blocks.
	/// </summary>
	internal unsafe static void dsn(std.bz* _Al, std.ce* _Ptr)
	{
		Module1.delete((void*)_Ptr, 80UL);
	}

	/// <summary>
	/// Passes the range on to dsz, with self cast to std.bx*, the type that drv takes.
	/// </summary>
	internal unsafe static void dsr(std.bk* self, SpatialIndex.Chunk* _First, SpatialIndex.Chunk* _Last, SpatialIndex.Chunk* _Dest)
	{
		Module1.dsz(_First, _Last, _Dest, (std.bx*)self);
	}

	/// <summary>
	/// Frees a single node through dsn, so it follows the same 80-byte rule.
	/// </summary>
	internal unsafe static void dtc(std.ca* self, std.ce* _Pnode)
	{
		Module1.dsn((std.bz*)self, _Pnode);
	}

	internal unsafe static void dti(std._Iterator_base12* self)
	{
	}

	/// <summary>
	/// Returns the first 4 bytes of the Error object as an int.
	/// </summary>
	internal unsafe static int dum(Error* self)
	{
		return *(int*)self;
	}

	/// <summary>
	/// dvd, dvj and dvm each pass self straight on, to dvs, dwa and dwc.
	/// </summary>
	internal unsafe static void dvd(std.ew* self)
	{
		Module1.dvs(self);
	}

	internal unsafe static void dvj(std.et* self)
	{
		Module1.dwa(self);
	}

	internal unsafe static void dvm(std.er* self)
	{
		Module1.dwc(self);
	}

	internal unsafe static void dvo(std.ey* self)
	{
	}

	internal unsafe static void dvp(std.ez* self)
	{
	}

	/// <summary>
	/// Passes self to dwm, which frees the 16-byte block held in its first field and clears that
	/// field.
	/// </summary>
	internal unsafe static void dvv(std.fd* self)
	{
		Module1.dwm(self);
	}

	/// <summary>
	/// Returns the same address retyped as std.fc*. No data is copied or changed.
	/// </summary>
	internal unsafe static std.fc* dwe(std.fa* self)
	{
		return (std.fc*)self;
	}

	internal unsafe static void dwf(std.ew* self, long* _First, long* _Last)
	{
	}

	/// <summary>
	/// Passes the range on to dxj, with self cast to std.fb*, the type that dwj takes.
	/// </summary>
	internal unsafe static void dwh(std.eu* self, LeafQueryResult* _First, LeafQueryResult* _Last)
	{
		Module1.dxj(_First, _Last, (std.fb*)self);
	}

	/// <summary>
	/// Returns 461168601842738790, which is ulong.MaxValue divided by 40. dwj uses the same limit,
	/// so any count up to this value keeps dwj's byte size from overflowing.
	/// </summary>
	internal unsafe static ulong dwi(std.eu* self)
	{
		return 461168601842738790uL;
	}

	internal unsafe static LeafQueryResult* dwj(std.fb* self, ulong _Count)
	{
		ulong num = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (LeafQueryResult*)result;
	}

	/// <summary>
	/// Deletes the block whose address is in the first 8 bytes of self, as 16 bytes, then zeroes
	/// that field so self no longer holds the freed address. The other 16-byte helpers named below
	/// follow the same two steps.
	/// </summary>
	internal unsafe static void dwm(std.fd* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static void dwt(std.et* self, ulong* _First, ulong* _Last)
	{
	}

	/// <summary>
	/// Returns ulong.MaxValue divided by 8, the same limit dwv uses for its 8-byte elements.
	/// </summary>
	internal unsafe static ulong dwu(std.et* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong* dwv(std.fe* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (ulong*)result;
	}

	internal unsafe static void dwy(std.er* self, SpatialIndex.IData** _First, SpatialIndex.IData** _Last)
	{
	}

	/// <summary>
	/// Returns ulong.MaxValue divided by 8, matching the limit in dxa.
	/// </summary>
	internal unsafe static ulong dwz(std.er* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Same 8-byte sizing as dwv: a count above 2305843009213693951 asks for ulong.MaxValue bytes.
	/// </summary>
	internal unsafe static SpatialIndex.IData** dxa(std.ff* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.IData**)result;
	}

	internal unsafe static std._Container_proxy* dxc(std.fi* self, ulong _Count)
	{
		ulong num = _Count * 16uL;
		if (1152921504606846975uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std._Container_proxy*)result;
	}

	/// <summary>
	/// 8-byte elements, with the same limit and 4096-byte split as dwv.
	/// </summary>
	internal unsafe static long* dxp(std.fc* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (long*)result;
	}

	/// <summary>
	/// 8-byte elements for an array of pointers, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static long** dxq(std.fg* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (long**)result;
	}

	internal unsafe static void dyv(CountVisitor* self, SpatialIndex.INode* node)
	{
	}

	internal unsafe static void dyw(CountVisitor* self, std.en* entries)
	{
	}

	/// <summary>
	/// Returns a new storage manager built from the property set, or null if the 64-byte allocation
	/// gives null. In that case CustomStorageManager_Construct is never called.
	/// </summary>
	internal unsafe static SpatialIndex.IStorageManager* CreateCustomStorageManager(Tools.PropertySet* @in)
	{
		// The size 64 here must match the size passed to delete in the finally block.
		SpatialIndex.StorageManager.CustomStorageManager* ptr = (SpatialIndex.StorageManager.CustomStorageManager*)Module1.@new(64UL);
		// The flag becomes true only after CustomStorageManager_Construct returns. If CustomStorageManager_Construct throws, the finally block frees the
		// raw 64-byte block so it does not leak.
		bool flag = false;
		SpatialIndex.StorageManager.CustomStorageManager* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.CustomStorageManager_Construct(ptr, @in);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 64UL);
			}
		}
		// The constructor's result is returned as an IStorageManager* without any further check.
		return (SpatialIndex.IStorageManager*)result;
	}

	internal unsafe static void dzn(IdVisitor* self, SpatialIndex.INode* node)
	{
	}

	internal unsafe static void dzo(IdVisitor* self, std.en* entries)
	{
	}

	/// <summary>
	/// Passes the range on to dzt, with self cast to std.fe*, the type that dwv takes.
	/// </summary>
	internal unsafe static void dzs(std.et* self, ulong* _First, ulong* _Last, ulong* _Dest)
	{
		Module1.dzt(_First, _Last, _Dest, (std.fe*)self);
	}

	/// <summary>
	/// Returns the same address retyped as std.ew*. This only works if that type begins at the
	/// start of the LeafQueryResult.
	/// </summary>
	internal unsafe static std.ew* dzv(LeafQueryResult* self)
	{
		return (std.ew*)self;
	}

	/// <summary>
	/// Passes the range on to eap, with self cast to std.fc*, the type that dxp takes.
	/// </summary>
	internal unsafe static void ean(std.ew* self, long* _First, long* _Last, long* _Dest)
	{
		Module1.eap(_First, _Last, _Dest, (std.fc*)self);
	}

	internal unsafe static void eau(ObjVisitor* self, SpatialIndex.INode* node)
	{
	}

	internal unsafe static void eav(ObjVisitor* self, std.en* entries)
	{
	}

	/// <summary>
	/// Passes the range on to eba, with self cast to std.ff*, the type that dxa takes.
	/// </summary>
	internal unsafe static void eaz(std.er* self, SpatialIndex.IData** _First, SpatialIndex.IData** _Last, SpatialIndex.IData** _Dest)
	{
		Module1.eba(_First, _Last, _Dest, (std.ff*)self);
	}

	/// <summary>
	/// Passes self to eca, which frees its 16-byte block and clears the pointer.
	/// </summary>
	internal unsafe static void ebp(std.hc* self)
	{
		Module1.eca(self);
	}

	internal unsafe static void eby(std.hd* self)
	{
	}

	/// <summary>
	/// Returns a block from gne of the given length. Release it with SIDX_DeleteBuffer, whose gnh
	/// call takes no size, so the caller does not need to keep the length.
	/// </summary>
	internal static unsafe void* SIDX_NewBuffer(ulong length)
	{
		return Module1.gne(length);
	}

	/// <summary>
	/// Hands the buffer to the one-argument gnh. Use it only on blocks from SIDX_NewBuffer.
	/// </summary>
	internal static unsafe void SIDX_DeleteBuffer(void* buffer)
	{
		Module1.gnh(buffer);
	}

	/// <summary>
	/// Same steps as dwm: sized delete of 16 bytes, then the stored pointer is zeroed.
	/// </summary>
	internal unsafe static void eca(std.hc* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static Error* ecd(std.hg* self, ulong _Count)
	{
		ulong num = _Count * 72uL;
		if (256204778801521550uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Error*)result;
	}

	/// <summary>
	/// Maps the bits of _Mode to a new set of flags. Worked values: 0 gives 6, 1 gives 2, 2 gives
	/// 4, 3 gives 0, 9 gives 10, and 4 gives 22.
	/// </summary>
	internal static int ecg(int _Mode)
	{
		int num = 0;
		int num2;
		// Bit 1 of _Mode is inverted: when it is clear, the result starts at 4, and when it is
		// set, it starts at 0.
		if ((_Mode & 1) != 0)
		{
			num2 = num;
		}
		else
		{
			num2 = 4;
		}
		num = num2;
		// Bit 2 is also inverted: when it is clear in _Mode, 2 is added to the result.
		if ((_Mode & 2) == 0)
		{
			num |= 2;
		}
		// Bit 8 is copied to the same position without change.
		if ((_Mode & 8) != 0)
		{
			num |= 8;
		}
		// Bit 4 of _Mode moves up to bit 16 of the result. So _Mode 4 gives 4, then 4|2, then 22.
		if ((_Mode & 4) != 0)
		{
			num |= 16;
		}
		return num;
	}

	/// <summary>
	/// 8-byte elements for Error pointers, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static Error** eck(std.hf* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Error**)result;
	}

	/// <summary>
	/// Builds a new object from self in a 56-byte block. The finally block frees the block if LineSegment_CopyConstruct
	/// throws.
	/// </summary>
	internal unsafe static SpatialIndex.LineSegment* LineSegment_Clone(SpatialIndex.LineSegment* self)
	{
		SpatialIndex.LineSegment* ptr = (SpatialIndex.LineSegment*)Module1.@new(56UL);
		// Both branches of the try set the flag, so it stays false only when
		// LineSegment_CopyConstruct throws.
		bool flag = false;
		SpatialIndex.LineSegment* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.LineSegment_CopyConstruct(ptr, self, 1);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 56UL);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns false for any shape argument.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool edb(SpatialIndex.LineSegment* self, SpatialIndex.IShape* @in)
	{
		return false;
	}

	/// <summary>
	/// Returns 0.0 for any segment.
	/// </summary>
	internal unsafe static double edg(SpatialIndex.LineSegment* self)
	{
		return 0.0;
	}

	/// <summary>
	/// True only when LineSegment_Orientation is strictly positive. A zero result counts as false here and as true in
	/// LineSegment_Collinear.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LineSegment_LeftOf(SpatialIndex.Point* first, SpatialIndex.Point* second, SpatialIndex.Point* third)
	{
		return Module1.LineSegment_Orientation(first, second, third) > 0.0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LineSegment_Collinear(SpatialIndex.Point* first, SpatialIndex.Point* second, SpatialIndex.Point* third)
	{
		return Module1.LineSegment_Orientation(first, second, third) == 0.0;
	}

	/// <summary>
	/// Strict crossing test for segments first-second and third-fourth. Every LineSegment_Orientation result must be
	/// non-zero, and both pairs must have opposite signs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LineSegment_IntersectsProperly(SpatialIndex.Point* first, SpatialIndex.Point* second, SpatialIndex.Point* third, SpatialIndex.Point* fourth)
	{
		// If any endpoint gives a zero LineSegment_Orientation against the other segment, the answer is false.
		// Touching and collinear cases are left to the LineSegment_Between checks in LineSegment_Intersects.
		if (Module1.LineSegment_Orientation(first, second, third) == 0.0 || Module1.LineSegment_Orientation(first, second, fourth) == 0.0 || Module1.LineSegment_Orientation(third, fourth, first) == 0.0 || Module1.LineSegment_Orientation(third, fourth, second) == 0.0)
		{
			return false;
		}
		// Each side of the && compares signs: LineSegment_Orientation(first, second, third) and LineSegment_Orientation(first, second,
		// fourth) must differ in sign, and likewise for the other segment.
		return ((Module1.LineSegment_Orientation(first, second, third) > 0.0) != (Module1.LineSegment_Orientation(first, second, fourth) > 0.0)) && ((Module1.LineSegment_Orientation(third, fourth, first) > 0.0) != (Module1.LineSegment_Orientation(third, fourth, second) > 0.0));
	}

	/// <summary>
	/// Closed-range test that works whichever bound is larger. LineSegment_Between(5, 1, 3) and LineSegment_Between(1, 5, 5) are
	/// true, and LineSegment_Between(1, 5, 6) is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool LineSegment_Between(double first, double second, double value)
	{
		return (first <= value && value <= second) || (first >= value && value >= second);
	}

	/// <summary>
	/// First tries the strict test LineSegment_IntersectsProperly. When that rejects the pair, four LineSegment_Between checks of each
	/// endpoint against the other segment decide, so cases with a zero LineSegment_Orientation can still return true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LineSegment_Intersects(SpatialIndex.Point* first, SpatialIndex.Point* second, SpatialIndex.Point* third, SpatialIndex.Point* fourth)
	{
		// The || chain short-circuits. The LineSegment_Between checks run only when the strict
		// test fails, and they stop at the first one that is true.
		return Module1.LineSegment_IntersectsProperly(first, second, third, fourth) || Module1.LineSegment_Between(first, second, third) || Module1.LineSegment_Between(first, second, fourth) || Module1.LineSegment_Between(third, fourth, first) || Module1.LineSegment_Between(third, fourth, second);
	}

	/// <summary>
	/// Builds a new object from self in an 88-byte block. The finally block deletes the block if
	/// MovingPoint_CopyConstruct throws.
	/// </summary>
	internal unsafe static SpatialIndex.MovingPoint* MovingPoint_Clone(SpatialIndex.MovingPoint* self)
	{
		SpatialIndex.MovingPoint* ptr = (SpatialIndex.MovingPoint*)Module1.@new(88UL);
		// The flag marks whether the 88-byte block is now owned by the result or by nobody. Only
		// the second case reaches the delete.
		bool flag = false;
		SpatialIndex.MovingPoint* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.MovingPoint_CopyConstruct(ptr, self, 1);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 88UL);
			}
		}
		return result;
	}

	/// <summary>
	/// Passes self to ehb, cast to std.ic*.
	/// </summary>
	internal unsafe static void egp(std.ib* self)
	{
		Module1.ehb((std.ic*)self);
	}

	/// <summary>
	/// Builds a new object from self in a 104-byte block. If MovingRegion_CopyConstruct throws, the block is freed with
	/// the same size.
	/// </summary>
	internal unsafe static SpatialIndex.MovingRegion* MovingRegion_Clone(SpatialIndex.MovingRegion* self)
	{
		SpatialIndex.MovingRegion* ptr = (SpatialIndex.MovingRegion*)Module1.@new(104UL);
		bool flag = false;
		SpatialIndex.MovingRegion* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.MovingRegion_CopyConstruct(ptr, self, 1);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 104UL);
			}
		}
		return result;
	}

	/// <summary>
	/// Has an empty body, so the range is left untouched.
	/// </summary>
	internal unsafe static void ehd(std.ic* self, SpatialIndex.MovingRegion.CrossPoint* _First, SpatialIndex.MovingRegion.CrossPoint* _Last)
	{
	}

	/// <summary>
	/// Passes the range on to ehn, with self cast to std.ie*, the type that ehl takes.
	/// </summary>
	internal unsafe static void ehk(std.ic* self, SpatialIndex.MovingRegion.CrossPoint* _First, SpatialIndex.MovingRegion.CrossPoint* _Last, SpatialIndex.MovingRegion.CrossPoint* _Dest)
	{
		Module1.ehn(_First, _Last, _Dest, (std.ie*)self);
	}

	internal unsafe static SpatialIndex.MovingRegion.CrossPoint* ehl(std.ie* self, ulong _Count)
	{
		ulong num = _Count * 24uL;
		if (768614336404564650uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MovingRegion.CrossPoint*)result;
	}

	/// <summary>
	/// Builds a new object from self in a 48-byte block. The raw block is freed only if Point_CopyConstruct throws.
	/// </summary>
	internal unsafe static SpatialIndex.Point* Point_Clone(SpatialIndex.Point* self)
	{
		SpatialIndex.Point* ptr = (SpatialIndex.Point*)Module1.@new(48UL);
		// When @new gives null, the result is null and Point_CopyConstruct never runs. The flag is
		// still set, so nothing is deleted.
		bool flag = false;
		SpatialIndex.Point* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.Point_CopyConstruct(ptr, self, 1);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 48UL);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns false for any shape argument. eit below returns 0.0 for any point.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool eio(SpatialIndex.Point* self, SpatialIndex.IShape* @in)
	{
		return false;
	}

	internal unsafe static double eit(SpatialIndex.Point* self)
	{
		return 0.0;
	}

	internal unsafe static SpatialIndex.Region* Region_Clone(SpatialIndex.Region* self)
	{
		SpatialIndex.Region* ptr = (SpatialIndex.Region*)Module1.@new(56UL);
		bool flag = false;
		SpatialIndex.Region* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.Region_CopyConstruct(ptr, self, 1);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 56UL);
			}
		}
		return result;
	}

	/// <summary>
	/// Builds a new object from self in a 72-byte block. If TimePoint_CopyConstruct throws, the block is deleted with
	/// 72 bytes.
	/// </summary>
	internal unsafe static SpatialIndex.TimePoint* TimePoint_Clone(SpatialIndex.TimePoint* self)
	{
		SpatialIndex.TimePoint* ptr = (SpatialIndex.TimePoint*)Module1.@new(72UL);
		// The flag is set only after TimePoint_CopyConstruct returns, so a throw from it reaches
		// the finally block with the flag still false.
		bool flag = false;
		SpatialIndex.TimePoint* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.TimePoint_CopyConstruct(ptr, self, 1);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 72UL);
			}
		}
		return result;
	}

	/// <summary>
	/// Both emf forms return false, with or without an interval argument.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool emf(SpatialIndex.TimePoint* self, SpatialIndex.ITimeShape* @in)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool emf(SpatialIndex.TimePoint* self, Tools.IInterval* ivI, SpatialIndex.ITimeShape* @in)
	{
		return false;
	}

	/// <summary>
	/// Both emh forms, and both emi forms below, return 0.0 for any input.
	/// </summary>
	internal unsafe static double emh(SpatialIndex.TimePoint* self)
	{
		return 0.0;
	}

	internal unsafe static double emh(SpatialIndex.TimePoint* self, Tools.IInterval* ivI)
	{
		return 0.0;
	}

	internal unsafe static double emi(SpatialIndex.TimePoint* self, SpatialIndex.ITimeShape* shape)
	{
		return 0.0;
	}

	internal unsafe static double emi(SpatialIndex.TimePoint* self, Tools.IInterval* ivI, SpatialIndex.ITimeShape* shape)
	{
		return 0.0;
	}

	/// <summary>
	/// Returns IT_RIGHTOPEN for every TimePoint, whatever its fields hold.
	/// </summary>
	internal unsafe static Tools.IntervalType TimePoint_GetIntervalType(SpatialIndex.TimePoint* self)
	{
		return Tools.IntervalType.IT_RIGHTOPEN;
	}

	/// <summary>
	/// Builds a new object from self in an 80-byte block, freed only if TimeRegion_CopyConstruct throws.
	/// </summary>
	internal unsafe static SpatialIndex.TimeRegion* TimeRegion_Clone(SpatialIndex.TimeRegion* self)
	{
		SpatialIndex.TimeRegion* ptr = (SpatialIndex.TimeRegion*)Module1.@new(80UL);
		// If @new gives null, the method returns null without calling the constructor, and nothing
		// is freed.
		bool flag = false;
		SpatialIndex.TimeRegion* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.TimeRegion_CopyConstruct(ptr, self, 1);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 80UL);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns IT_RIGHTOPEN for every TimeRegion, the same value TimePoint_GetIntervalType returns.
	/// </summary>
	internal unsafe static Tools.IntervalType TimeRegion_GetIntervalType(SpatialIndex.TimeRegion* self)
	{
		return Tools.IntervalType.IT_RIGHTOPEN;
	}

	internal unsafe static void eov(std._Ref_count_base* self)
	{
	}

	/// <summary>
	/// Returns null for any type_info.
	/// </summary>
	internal unsafe static void* eox(std._Ref_count_base* self, type_info* typeInfo)
	{
		return null;
	}

	/// <summary>
	/// Creates a 624-byte MVRTree over the given storage manager. The caller owns the result, and
	/// if MVRTree_Construct throws the raw block is freed.
	/// </summary>
	internal unsafe static SpatialIndex.ISpatialIndex* CreateMVRTree(SpatialIndex.IStorageManager* ind, Tools.PropertySet* @in)
	{
		SpatialIndex.MVRTree.MVRTree* ptr = (SpatialIndex.MVRTree.MVRTree*)Module1.@new(624UL);
		// If @new gives null, this returns null with the flag set, so MVRTree_Construct is not
		// called and nothing is deleted.
		bool flag = false;
		SpatialIndex.MVRTree.MVRTree* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.MVRTree_Construct(ptr, ind, @in);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 624UL);
			}
		}
		return (SpatialIndex.ISpatialIndex*)result;
	}

	internal unsafe static void epz(SpatialIndex.MVRTree.MVRTree.NNComparator* self)
	{
	}

	/// <summary>
	/// Passes self to eqo.
	/// </summary>
	internal unsafe static void eqk(SpatialIndex.MVRTree.MVRTree* self)
	{
		Module1.eqo(self);
	}

	/// <summary>
	/// erd, erh, ero, erp, ers, erz and esg each pass self straight on, to ese, esf, esl, esm, ess,
	/// etb and ets.
	/// </summary>
	internal unsafe static void erd(std.kh* self)
	{
		Module1.ese(self);
	}

	internal unsafe static void erh(std.kb* self)
	{
		Module1.esf(self);
	}

	internal unsafe static void ero(Tools.ja* self)
	{
		Module1.esl(self);
	}

	internal unsafe static void erp(Tools.km* self)
	{
		Module1.esm(self);
	}

	internal unsafe static void ers(std.kq* self)
	{
		Module1.ess(self);
	}

	/// <summary>
	/// Reads the first field of self as a std.kr* node and frees it through ewa, which deletes 40
	/// bytes, the per-node size evl uses.
	/// </summary>
	internal unsafe static void erx(std.kt* self)
	{
		Module1.ewa((std.lq*)self, *(std.kr**)self);
	}

	internal unsafe static void erz(std.kv* self)
	{
		Module1.etb(self);
	}

	internal unsafe static void esg(std.je* self)
	{
		Module1.ets(self);
	}

	internal unsafe static void eso(std.la* self)
	{
	}

	internal unsafe static void esp(std.lb* self)
	{
	}

	internal unsafe static void esq(std.jh* self)
	{
	}

	/// <summary>
	/// Deletes the 16-byte block in the first field, then clears the field.
	/// </summary>
	internal unsafe static void ess(std.kq* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static Tools.ja* esw(std.lf* self, ulong _Count)
	{
		ulong num = _Count * 32uL;
		if (576460752303423487uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Tools.ja*)result;
	}

	/// <summary>
	/// Writes only the node pointer into self and returns self.
	/// </summary>
	internal unsafe static std.lg* esx(std.lg* self, std.kr* _Pnode, std.ks* _Plist)
	{
		*(std.kr**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Same 16-byte delete-and-clear steps as ess.
	/// </summary>
	internal unsafe static void etb(std.kv* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static SpatialIndex.MVRTree.MVRTree.ValidateEntry* ete(std.li* self, ulong _Count)
	{
		ulong num = _Count * 128uL;
		if (144115188075855871uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MVRTree.MVRTree.ValidateEntry*)result;
	}

	/// <summary>
	/// Passes the range on to ewc, with self cast to std.kw*, the type that ewk takes.
	/// </summary>
	internal unsafe static void etf(std.kh* self, std.ki* _First, std.ki* _Last)
	{
		Module1.ewc(_First, _Last, (std.kw*)self);
	}

	/// <summary>
	/// eth and etl pass self to eun and euq, which free 16 bytes and clear the pointer.
	/// </summary>
	internal unsafe static void eth(std.lj* self)
	{
		Module1.eun(self);
	}

	internal unsafe static void etl(std.lk* self)
	{
		Module1.euq(self);
	}

	internal unsafe static void etp(std.kb* self, SpatialIndex.MVRTree.MVRTree.RootEntry* _First, SpatialIndex.MVRTree.MVRTree.RootEntry* _Last)
	{
	}

	/// <summary>
	/// Same 16-byte delete-and-clear steps as ess.
	/// </summary>
	internal unsafe static void ets(std.je* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	/// <summary>
	/// 8-byte pointer elements, with the same limit and 4096-byte split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.MVRTree.Node** etv(std.jp* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MVRTree.Node**)result;
	}

	internal unsafe static void etz(std.ll* self)
	{
	}

	internal unsafe static void eua(std.lm* self)
	{
	}

	/// <summary>
	/// 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static Tools.ja** eue(std.le* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Tools.ja**)result;
	}

	/// <summary>
	/// 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.MVRTree.MVRTree.ValidateEntry** euj(std.lh* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MVRTree.MVRTree.ValidateEntry**)result;
	}

	/// <summary>
	/// eun and euq below both free a 16-byte block and zero the field that held it.
	/// </summary>
	internal unsafe static void eun(std.lj* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static void euq(std.lk* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	/// <summary>
	/// 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.MVRTree.Node*** eut(std.jo* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MVRTree.Node***)result;
	}

	internal unsafe static std.kr* evl(std.lq* self, ulong _Count)
	{
		ulong num = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.kr*)result;
	}

	/// <summary>
	/// evo and evp both size 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.TimeRegion** evo(std.lt* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.TimeRegion**)result;
	}

	internal unsafe static SpatialIndex.TimeRegion*** evp(std.ls* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.TimeRegion***)result;
	}

	/// <summary>
	/// Frees one 40-byte node from evl.
	/// </summary>
	internal unsafe static void ewa(std.lq* _Al, std.kr* _Ptr)
	{
		Module1.delete((void*)_Ptr, 40UL);
	}

	internal unsafe static std.ki* ewk(std.kw* self, ulong _Count)
	{
		ulong num = _Count * 16uL;
		if (1152921504606846975uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.ki*)result;
	}

	/// <summary>
	/// Passes the range on to exd, with self cast to std.kk*, the type that ewq takes.
	/// </summary>
	internal unsafe static void ewp(std.kb* self, SpatialIndex.MVRTree.MVRTree.RootEntry* _First, SpatialIndex.MVRTree.MVRTree.RootEntry* _Last, SpatialIndex.MVRTree.MVRTree.RootEntry* _Dest)
	{
		Module1.exd(_First, _Last, _Dest, (std.kk*)self);
	}

	internal unsafe static SpatialIndex.MVRTree.MVRTree.RootEntry* ewq(std.kk* self, ulong _Count)
	{
		ulong num = _Count * 24uL;
		if (768614336404564650uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MVRTree.MVRTree.RootEntry*)result;
	}

	internal unsafe static void ewu(std.kn* self, uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// Passes the range on to exe, with self cast to std.kz*, the type that ewx takes.
	/// </summary>
	internal unsafe static void ewv(std.kn* self, uint* _First, uint* _Last, uint* _Dest)
	{
		Module1.exe(_First, _Last, _Dest, (std.kz*)self);
	}

	/// <summary>
	/// Returns 4611686018427387903, which is 2^62 - 1 or ulong.MaxValue divided by 4, the same
	/// limit ewx uses.
	/// </summary>
	internal unsafe static ulong eww(std.kn* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static uint* ewx(std.kz* self, ulong _Count)
	{
		ulong num = _Count * 4uL;
		if (4611686018427387903uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (uint*)result;
	}

	internal unsafe static void exh(std.kf* self, std._Not_a_node_tag tag)
	{
	}

	internal unsafe static void exj(std.lx* self)
	{
	}

	/// <summary>
	/// Frees one node through ewa, with 40 bytes.
	/// </summary>
	internal unsafe static void exv(std.kt* self, std.kr* _Pnode)
	{
		Module1.ewa((std.lq*)self, _Pnode);
	}

	/// <summary>
	/// eyk through ezf each pass self on to a single routine, some after a cast, such as std.ml*
	/// for ezg and std.mz* for ezp.
	/// </summary>
	internal unsafe static void eyk(std.mi* self)
	{
		Module1.ezg((std.ml*)self);
	}

	internal unsafe static void eyr(std.mh* self)
	{
		Module1.ezj(self);
	}

	internal unsafe static void eyu(std.mo* self)
	{
		Module1.ezm(self);
	}

	internal unsafe static void eyz(std.mk* self)
	{
		Module1.ezn(self);
	}

	internal unsafe static void eze(Tools.jc* self)
	{
		Module1.ezs(self);
	}

	internal unsafe static void ezf(std.mt* self)
	{
		Module1.ezp((std.mz*)self);
	}

	internal unsafe static void ezo(std.mk* self, SpatialIndex.RTree.ExternalSorter.Record** _First, SpatialIndex.RTree.ExternalSorter.Record** _Last)
	{
	}

	/// <summary>
	/// Deletes the block in the first field as 32 bytes. Unlike the 16-byte helpers, it does not
	/// clear the field, so the pointer is still there after the call.
	/// </summary>
	internal unsafe static void ezp(std.mz* self)
	{
		Module1.delete(*(void**)self, 32UL);
	}

	internal unsafe static void ezt(std.nb* self)
	{
	}

	internal unsafe static void ezu(std.nc* self)
	{
	}

	internal unsafe static void ezv(std.ml* self, SpatialIndex.RTree.ExternalSorter.PQEntry* _First, SpatialIndex.RTree.ExternalSorter.PQEntry* _Last)
	{
	}

	/// <summary>
	/// Passes the range on to fbd, with self cast to std.mn*, the type that fbo takes.
	/// </summary>
	internal unsafe static void ezx(std.mh* self, std.mm* _First, std.mm* _Last)
	{
		Module1.fbd(_First, _Last, (std.mn*)self);
	}

	/// <summary>
	/// Passes the range on to fbf, with self cast to std.mv*, the type that fbw takes.
	/// </summary>
	internal unsafe static void fab(std.mo* self, std.mp* _First, std.mp* _Last)
	{
		Module1.fbf(_First, _Last, (std.mv*)self);
	}

	/// <summary>
	/// Stores only the record pointer in self and returns self.
	/// </summary>
	internal unsafe static std.nf* fac(std.nf* self, SpatialIndex.RTree.ExternalSorter.Record** _Parg, std._Container_base0* _Pvector)
	{
		*(SpatialIndex.RTree.ExternalSorter.Record***)self = _Parg;
		return self;
	}

	/// <summary>
	/// fad, faj and fal each size 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.RTree.ExternalSorter.Record** fad(std.mw* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.RTree.ExternalSorter.Record**)result;
	}

	internal unsafe static SpatialIndex.RTree.Node** faj(std.jr* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.RTree.Node**)result;
	}

	internal unsafe static SpatialIndex.RTree.ExternalSorter.Record*** fal(std.nh* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.RTree.ExternalSorter.Record***)result;
	}

	/// <summary>
	/// Stores only the node pointer in self and returns self.
	/// </summary>
	internal unsafe static std.mf* fan(std.mf* self, std.mx* _Pnode, std.my* _Plist)
	{
		*(std.mx**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.RTree.Node*** fao(std.jq* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.RTree.Node***)result;
	}

	internal unsafe static std.mx* far(std.ni* self, ulong _Count)
	{
		ulong num = _Count * 32uL;
		if (576460752303423487uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.mx*)result;
	}

	internal unsafe static SpatialIndex.RTree.ExternalSorter.PQEntry* fbk(std.ne* self, ulong _Count)
	{
		ulong num = _Count * 16uL;
		if (1152921504606846975uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.RTree.ExternalSorter.PQEntry*)result;
	}

	internal unsafe static std.mm* fbo(std.mn* self, ulong _Count)
	{
		ulong num = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.mm*)result;
	}

	/// <summary>
	/// Passes the range on to fcm, with self cast to std.mw*, the type that fad takes.
	/// </summary>
	internal unsafe static void fbv(std.mk* self, SpatialIndex.RTree.ExternalSorter.Record** _First, SpatialIndex.RTree.ExternalSorter.Record** _Last, SpatialIndex.RTree.ExternalSorter.Record** _Dest)
	{
		Module1.fcm(_First, _Last, _Dest, (std.mw*)self);
	}

	/// <summary>
	/// 16-byte elements, with the same limit and split as fbk.
	/// </summary>
	internal unsafe static std.mp* fbw(std.mv* self, ulong _Count)
	{
		ulong num = _Count * 16uL;
		if (1152921504606846975uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.mp*)result;
	}

	/// <summary>
	/// Passes self to fbz, which deletes 16 bytes and clears the pointer.
	/// </summary>
	internal unsafe static void fbx(std.nd* self)
	{
		Module1.fbz(self);
	}

	internal unsafe static void fbz(std.nd* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	/// <summary>
	/// The two default-valued tags carry no data. They only choose the fdc overload for plain
	/// pointer ranges, and fdc's result is passed back.
	/// </summary>
	internal unsafe static SpatialIndex.RTree.ExternalSorter.PQEntry* fcj(SpatialIndex.RTree.ExternalSorter.PQEntry* _First, SpatialIndex.RTree.ExternalSorter.PQEntry* _Last, SpatialIndex.RTree.ExternalSorter.PQEntry* _Dest, std.ne* _Al)
	{
		std._Unused_parameter @_Unused_parameter = default(std._Unused_parameter);
		std._General_ptr_iterator_tag _General_ptr_iterator_tag = default(std._General_ptr_iterator_tag);
		return Module1.fdc(_First, _Last, _Dest, _Al, _General_ptr_iterator_tag, @_Unused_parameter);
	}

	internal unsafe static void fcu(std.nj* self)
	{
	}

	internal unsafe static void fcw(std.nk* self)
	{
	}

	internal unsafe static void fdg(std.np* self)
	{
	}

	/// <summary>
	/// Orders the three slots so that, under exz used as less-than, *_First ≤ *_Mid ≤ *_Last. Equal
	/// values are never swapped. Trace for 3, 1, 2: the first swap gives 1, 3, 2, the second gives
	/// 1, 2, 3, and the third check sees 2 and 1 and leaves them.
	/// </summary>
	internal unsafe static void fdo(SpatialIndex.RTree.ExternalSorter.Record** _First, SpatialIndex.RTree.ExternalSorter.Record** _Mid, SpatialIndex.RTree.ExternalSorter.Record** _Last, SpatialIndex.RTree.ExternalSorter.Record.SortAscending _Pred)
	{
		// First puts the smaller of *_First and *_Mid into *_First.
		if (Module1.exz(*_Mid, *_First))
		{
			SpatialIndex.RTree.ExternalSorter.Record* midValue = *_Mid;
			*_Mid = *_First;
			*_First = midValue;
		}
		// If *_Last is smaller than the new middle, the two are swapped, and the value that was
		// last may now also be smaller than *_First.
		if (Module1.exz(*_Last, *_Mid))
		{
			SpatialIndex.RTree.ExternalSorter.Record* lastValue = *_Last;
			*_Last = *_Mid;
			*_Mid = lastValue;
			// lastValue now sits in *_Mid, so this compares the new middle against *_First. Trace
			// for 2, 3, 1: after the second swap the slots hold 2, 1, 3, and this swap makes them
			// 1, 2, 3.
			if (Module1.exz(lastValue, *_First))
			{
				SpatialIndex.RTree.ExternalSorter.Record* newMidValue = *_Mid;
				*_Mid = *_First;
				*_First = newMidValue;
			}
		}
	}

	/// <summary>
	/// Creates a 528-byte RTree over the given storage manager. The caller owns it, and if RTree_Construct
	/// throws the block is freed.
	/// </summary>
	internal unsafe static SpatialIndex.ISpatialIndex* CreateRTree(SpatialIndex.IStorageManager* ind, Tools.PropertySet* @in)
	{
		SpatialIndex.RTree.RTree* ptr = (SpatialIndex.RTree.RTree*)Module1.@new(528UL);
		// If @new gives null, the result is null, RTree_Construct is not called and nothing is
		// freed. The block is deleted only when the constructor throws.
		bool flag = false;
		SpatialIndex.RTree.RTree* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.RTree_Construct(ptr, ind, @in);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 528UL);
			}
		}
		return (SpatialIndex.ISpatialIndex*)result;
	}

	/// <summary>
	/// Passes self to fgq, cast to std.oj*.
	/// </summary>
	internal unsafe static void fey(std.od* self)
	{
		Module1.fgq((std.oj*)self);
	}

	internal unsafe static void fez(SpatialIndex.RTree.RTree.NNComparator* self)
	{
	}

	/// <summary>
	/// ffl, fgf, fgh, fgl, fgs and fgt each pass self on to one routine, to ffo, fhb, fhc, fhj, fhq
	/// and fhw.
	/// </summary>
	internal unsafe static void ffl(SpatialIndex.RTree.RTree* self)
	{
		Module1.ffo(self);
	}

	internal unsafe static void fgf(Tools.ol* self)
	{
		Module1.fhb(self);
	}

	internal unsafe static void fgh(std.en* self)
	{
		Module1.fhc(self);
	}

	/// <summary>
	/// Reads the first field as a std.ot* node and frees it through fju, which deletes 40 bytes,
	/// the per-node size fjj uses.
	/// </summary>
	internal unsafe static void fgj(std.ov* self)
	{
		Module1.fju((std.pn*)self, *(std.ot**)self);
	}

	internal unsafe static void fgl(std.ox* self)
	{
		Module1.fhj(self);
	}

	internal unsafe static void fgs(std.oy* self)
	{
		Module1.fhq(self);
	}

	internal unsafe static void fgt(std.jf* self)
	{
		Module1.fhw(self);
	}

	internal unsafe static void fhd(std.pa* self)
	{
	}

	internal unsafe static void fhe(std.ji* self)
	{
	}

	internal unsafe static void fhf(std.pb* self)
	{
	}

	/// <summary>
	/// fhj, fhq, fhw and fit each free a 16-byte block held in self and then zero the field.
	/// </summary>
	internal unsafe static void fhj(std.ox* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static SpatialIndex.RTree.RTree.ValidateEntry* fhm(std.pf* self, ulong _Count)
	{
		ulong num = _Count * 88uL;
		if (209622091746699450uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.RTree.RTree.ValidateEntry*)result;
	}

	internal unsafe static void fhn(std.oj* self, SpatialIndex.RTree.RTree.NNEntry** _First, SpatialIndex.RTree.RTree.NNEntry** _Last)
	{
	}

	internal unsafe static void fhq(std.oy* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static void fhr(std.pj* self)
	{
		Module1.fit(self);
	}

	internal unsafe static void fhw(std.jf* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	/// <summary>
	/// 32-byte elements. For example, 128 gives 4096 bytes through dsy.
	/// </summary>
	internal unsafe static Tools.jc* fib(std.pi* self, ulong _Count)
	{
		ulong num = _Count * 32uL;
		if (576460752303423487uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Tools.jc*)result;
	}

	internal unsafe static void fic(std.en* self, SpatialIndex.IData** _First, SpatialIndex.IData** _Last)
	{
	}

	internal unsafe static void fig(std.pk* self)
	{
	}

	/// <summary>
	/// Stores only the node pointer in self and returns self.
	/// </summary>
	internal unsafe static std.pm* fij(std.pm* self, std.ot* _Pnode, std.ou* _Plist)
	{
		*(std.ot**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// fim and fiq both size 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.RTree.RTree.ValidateEntry** fim(std.pe* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.RTree.RTree.ValidateEntry**)result;
	}

	internal unsafe static Tools.jc** fiq(std.ph* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Tools.jc**)result;
	}

	internal unsafe static void fit(std.pj* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates 40-byte nodes that fju later frees with the same size. For example, 103 nodes give
	/// 4120 bytes through dsy.
	/// </summary>
	internal unsafe static std.ot* fjj(std.pn* self, ulong _Count)
	{
		ulong num = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.ot*)result;
	}

	/// <summary>
	/// fjm and fjn both size 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.Region** fjm(std.pr* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.Region**)result;
	}

	internal unsafe static SpatialIndex.Region*** fjn(std.pq* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.Region***)result;
	}

	/// <summary>
	/// Frees a single 40-byte node from fjj.
	/// </summary>
	internal unsafe static void fju(std.pn* _Al, std.ot* _Ptr)
	{
		Module1.delete((void*)_Ptr, 40UL);
	}

	/// <summary>
	/// Passes the range on to fko, with self cast to std.pg*, the type that fkd takes.
	/// </summary>
	internal unsafe static void fkc(std.oj* self, SpatialIndex.RTree.RTree.NNEntry** _First, SpatialIndex.RTree.RTree.NNEntry** _Last, SpatialIndex.RTree.RTree.NNEntry** _Dest)
	{
		Module1.fko(_First, _Last, _Dest, (std.pg*)self);
	}

	/// <summary>
	/// 8-byte NNEntry pointers, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.RTree.RTree.NNEntry** fkd(std.pg* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.RTree.RTree.NNEntry**)result;
	}

	/// <summary>
	/// Passes the range on to fkp, with self cast to std.op*, the type that fkj takes.
	/// </summary>
	internal unsafe static void fki(std.en* self, SpatialIndex.IData** _First, SpatialIndex.IData** _Last, SpatialIndex.IData** _Dest)
	{
		Module1.fkp(_First, _Last, _Dest, (std.op*)self);
	}

	internal unsafe static SpatialIndex.IData** fkj(std.op* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.IData**)result;
	}

	/// <summary>
	/// fkv and fkx both free one node through fju, with 40 bytes.
	/// </summary>
	internal unsafe static void fkv(std.ov* self, std.ot* _Pnode)
	{
		Module1.fju((std.pn*)self, _Pnode);
	}

	internal unsafe static void fkx(std.og* self, std.ot* _Newnode)
	{
		Module1.fju((std.pn*)self, _Newnode);
	}

	/// <summary>
	/// Reads the first field as a std.qd* node and frees it through fme, which deletes 48 bytes,
	/// the size fmc uses.
	/// </summary>
	internal unsafe static void fls(std.qf* self)
	{
		Module1.fme((std.qh*)self, *(std.qd**)self);
	}

	/// <summary>
	/// Stores only the node pointer in self and returns self.
	/// </summary>
	internal unsafe static std.qg* flx(std.qg* self, std.qd* _Pnode, std.qe* _Plist)
	{
		*(std.qd**)self = _Pnode;
		return self;
	}

	internal unsafe static std.qd* fmc(std.qh* self, ulong _Count)
	{
		ulong num = _Count * 48uL;
		if (384307168202282325uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.qd*)result;
	}

	internal unsafe static void fme(std.qh* _Al, std.qd* _Ptr)
	{
		Module1.delete((void*)_Ptr, 48UL);
	}

	/// <summary>
	/// Creates a 624-byte DiskStorageManager from the property set. If DiskStorageManager_Construct throws, the block is
	/// freed with the same size.
	/// </summary>
	internal unsafe static SpatialIndex.IStorageManager* CreateDiskStorageManager(Tools.PropertySet* @in)
	{
		SpatialIndex.StorageManager.DiskStorageManager* ptr = (SpatialIndex.StorageManager.DiskStorageManager*)Module1.@new(624UL);
		// If @new gives null, the result is null and DiskStorageManager_Construct is not called.
		bool flag = false;
		SpatialIndex.StorageManager.DiskStorageManager* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.DiskStorageManager_Construct(ptr, @in);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 624UL);
			}
		}
		return (SpatialIndex.IStorageManager*)result;
	}

	/// <summary>
	/// Reads the first field as a std.qr* node and frees it through foq, with 48 bytes, matching
	/// fol.
	/// </summary>
	internal unsafe static void fnq(std.qu* self)
	{
		Module1.foq((std.qv*)self, *(std.qr**)self);
	}

	/// <summary>
	/// Stores only the node pointer in self and returns self.
	/// </summary>
	internal unsafe static std.qn* fob(std.qn* self, std.qr* _Pnode, std.qt* _Plist)
	{
		*(std.qr**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Same 48-byte sizing as fmc: 86 nodes give 4128 bytes through dsy.
	/// </summary>
	internal unsafe static std.qr* fol(std.qv* self, ulong _Count)
	{
		ulong num = _Count * 48uL;
		if (384307168202282325uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.qr*)result;
	}

	internal unsafe static void foq(std.qv* _Al, std.qr* _Ptr)
	{
		Module1.delete((void*)_Ptr, 48UL);
	}

	/// <summary>
	/// fov and fox both free one 48-byte node through foq.
	/// </summary>
	internal unsafe static void fov(std.qu* self, std.qr* _Pnode)
	{
		Module1.foq((std.qv*)self, _Pnode);
	}

	internal unsafe static void fox(std.qq* self, std.qr* _Newnode)
	{
		Module1.foq((std.qv*)self, _Newnode);
	}

	internal unsafe static SpatialIndex.IStorageManager* CreateMemoryStorageManager(Tools.PropertySet* @in)
	{
		SpatialIndex.StorageManager.MemoryStorageManager* ptr = (SpatialIndex.StorageManager.MemoryStorageManager*)Module1.@new(72UL);
		bool flag = false;
		SpatialIndex.StorageManager.MemoryStorageManager* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.MemoryStorageManager_Construct(ptr, @in);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 72UL);
			}
		}
		return (SpatialIndex.IStorageManager*)result;
	}

	internal unsafe static void fph(SpatialIndex.StorageManager.MemoryStorageManager* self)
	{
	}

	internal unsafe static void fpm(std.qz* self)
	{
		Module1.fpp(self);
	}

	internal unsafe static void fpr(std.qz* self, SpatialIndex.StorageManager.MemoryStorageManager.Entry** _First, SpatialIndex.StorageManager.MemoryStorageManager.Entry** _Last)
	{
	}

	/// <summary>
	/// Passes the range on to fpz, with self cast to std.ra*, the type that fpy takes.
	/// </summary>
	internal unsafe static void fpx(std.qz* self, SpatialIndex.StorageManager.MemoryStorageManager.Entry** _First, SpatialIndex.StorageManager.MemoryStorageManager.Entry** _Last, SpatialIndex.StorageManager.MemoryStorageManager.Entry** _Dest)
	{
		Module1.fpz(_First, _Last, _Dest, (std.ra*)self);
	}

	/// <summary>
	/// 8-byte Entry pointers, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.StorageManager.MemoryStorageManager.Entry** fpy(std.ra* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.StorageManager.MemoryStorageManager.Entry**)result;
	}

	/// <summary>
	/// fqj and fql both free one 48-byte node through fme.
	/// </summary>
	internal unsafe static void fqj(std.qf* self, std.qd* _Pnode)
	{
		Module1.fme((std.qh*)self, _Pnode);
	}

	internal unsafe static void fql(std.qc* self, std.qd* _Newnode)
	{
		Module1.fme((std.qh*)self, _Newnode);
	}

	internal unsafe static void fqp(std.error_category* self)
	{
	}

	internal unsafe static void fqz(std._Generic_error_category* self)
	{
	}

	internal unsafe static void frd(std._Iostream_error_category* self)
	{
	}

	/// <summary>
	/// Writes only the first 4-byte field of the Variant. Every other byte is left as it was.
	/// </summary>
	internal unsafe static Tools.Variant* fro(Tools.Variant* self)
	{
		*(int*)self = 13;
		return self;
	}

	/// <summary>
	/// Converts fsl's result to long and returns it.
	/// </summary>
	internal unsafe static long fsk(Tools.Random* self)
	{
		return (long)Module1.fsl(self);
	}

	/// <summary>
	/// Creates a 592-byte TPRTree over the given storage manager. The raw block is freed if TPRTree_Construct
	/// throws.
	/// </summary>
	internal unsafe static SpatialIndex.ISpatialIndex* CreateTPRTree(SpatialIndex.IStorageManager* ind, Tools.PropertySet* @in)
	{
		SpatialIndex.TPRTree.TPRTree* ptr = (SpatialIndex.TPRTree.TPRTree*)Module1.@new(592UL);
		// If @new gives null, the method returns null, and TPRTree_Construct never sees a null
		// block.
		bool flag = false;
		SpatialIndex.TPRTree.TPRTree* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.TPRTree_Construct(ptr, ind, @in);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 592UL);
			}
		}
		return (SpatialIndex.ISpatialIndex*)result;
	}

	internal unsafe static void fvq(SpatialIndex.TPRTree.TPRTree.NNComparator* self)
	{
	}

	/// <summary>
	/// fwb through fxa each pass self on to one routine, to fwe, fxj, fxk, fxp, fxr and fya.
	/// </summary>
	internal unsafe static void fwb(SpatialIndex.TPRTree.TPRTree* self)
	{
		Module1.fwe(self);
	}

	internal unsafe static void fwr(Tools.iy* self)
	{
		Module1.fxj(self);
	}

	internal unsafe static void fws(Tools.ro* self)
	{
		Module1.fxk(self);
	}

	internal unsafe static void fwu(std.rr* self)
	{
		Module1.fxp(self);
	}

	internal unsafe static void fwv(std.rs* self)
	{
		Module1.fxr(self);
	}

	internal unsafe static void fxa(std.jd* self)
	{
		Module1.fya(self);
	}

	internal unsafe static void fxl(std.ru* self)
	{
	}

	internal unsafe static void fxm(std.jg* self)
	{
	}

	internal unsafe static void fxn(std.rw* self)
	{
	}

	/// <summary>
	/// fxp and fxr, like fya and fyv below, free a 16-byte block held in self and then clear the
	/// field.
	/// </summary>
	internal unsafe static void fxp(std.rr* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static void fxr(std.rs* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static SpatialIndex.TPRTree.TPRTree.ValidateEntry* fxu(std.sc* self, ulong _Count)
	{
		ulong num = _Count * 136uL;
		if (135637824071393761uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.TPRTree.TPRTree.ValidateEntry*)result;
	}

	/// <summary>
	/// Passes self to fyv.
	/// </summary>
	internal unsafe static void fxv(std.sd* self)
	{
		Module1.fyv(self);
	}

	internal unsafe static void fya(std.jd* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	/// <summary>
	/// 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.TPRTree.Node** fyd(std.jn* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.TPRTree.Node**)result;
	}

	internal unsafe static Tools.iy* fyh(std.sa* self, ulong _Count)
	{
		ulong num = _Count * 32uL;
		if (576460752303423487uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Tools.iy*)result;
	}

	internal unsafe static void fyk(std.se* self)
	{
	}

	/// <summary>
	/// fyo, fyr, fyy, fzi and fzj all size 8-byte pointer elements, with the same limit and split
	/// as dwv.
	/// </summary>
	internal unsafe static Tools.iy** fyo(std.rz* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (Tools.iy**)result;
	}

	internal unsafe static SpatialIndex.TPRTree.TPRTree.ValidateEntry** fyr(std.sb* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.TPRTree.TPRTree.ValidateEntry**)result;
	}

	internal unsafe static void fyv(std.sd* self)
	{
		Module1.delete(*(void**)self, 16UL);
		*(long*)self = 0L;
	}

	internal unsafe static SpatialIndex.TPRTree.Node*** fyy(std.jm* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.TPRTree.Node***)result;
	}

	internal unsafe static SpatialIndex.MovingRegion** fzi(std.sj* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MovingRegion**)result;
	}

	internal unsafe static SpatialIndex.MovingRegion*** fzj(std.si* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MovingRegion***)result;
	}

	/// <summary>
	/// gay passes self to gba, and gcs passes self to gcw.
	/// </summary>
	internal unsafe static void gay(std.kn* self)
	{
		Module1.gba(self);
	}

	internal unsafe static void gcs(std.so* self)
	{
		Module1.gcw(self);
	}

	/// <summary>
	/// Reads the first field as a std.st* node and frees it through gdn, with 40 bytes, matching
	/// gdj.
	/// </summary>
	internal unsafe static void gcu(std.sv* self)
	{
		Module1.gdn((std.sx*)self, *(std.st**)self);
	}

	/// <summary>
	/// Stores only the node pointer in self and returns self.
	/// </summary>
	internal unsafe static std.ss* gcy(std.ss* self, std.st* _Pnode, std.su* _Plist)
	{
		*(std.st**)self = _Pnode;
		return self;
	}

	internal unsafe static void gdb(std.so* self, SpatialIndex.MVRTree.Node.DeleteDataEntry* _First, SpatialIndex.MVRTree.Node.DeleteDataEntry* _Last)
	{
	}

	internal unsafe static std.st* gdj(std.sx* self, ulong _Count)
	{
		ulong num = _Count * 40uL;
		if (461168601842738790uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.st*)result;
	}

	/// <summary>
	/// Frees a single 40-byte node from gdj.
	/// </summary>
	internal unsafe static void gdn(std.sx* _Al, std.st* _Ptr)
	{
		Module1.delete((void*)_Ptr, 40UL);
	}

	/// <summary>
	/// 16-byte DeleteDataEntry elements. For example, 256 gives 4096 bytes through dsy.
	/// </summary>
	internal unsafe static SpatialIndex.MVRTree.Node.DeleteDataEntry* gdr(std.sr* self, ulong _Count)
	{
		ulong num = _Count * 16uL;
		if (1152921504606846975uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.MVRTree.Node.DeleteDataEntry*)result;
	}

	/// <summary>
	/// As in fcj, the default-valued tags only pick the geb overload for plain pointer ranges.
	/// </summary>
	internal unsafe static SpatialIndex.MVRTree.Node.DeleteDataEntry* gdu(SpatialIndex.MVRTree.Node.DeleteDataEntry* _First, SpatialIndex.MVRTree.Node.DeleteDataEntry* _Last, SpatialIndex.MVRTree.Node.DeleteDataEntry* _Dest, std.sr* _Al)
	{
		std._Unused_parameter @_Unused_parameter = default(std._Unused_parameter);
		std._General_ptr_iterator_tag _General_ptr_iterator_tag = default(std._General_ptr_iterator_tag);
		return Module1.geb(_First, _Last, _Dest, _Al, _General_ptr_iterator_tag, @_Unused_parameter);
	}

	internal unsafe static void gdv(std.sq* self, std._Not_a_node_tag tag)
	{
	}

	internal unsafe static void gec(std.ta* self)
	{
	}

	/// <summary>
	/// Frees one node through gdn, with 40 bytes.
	/// </summary>
	internal unsafe static void gei(std.sv* self, std.st* _Pnode)
	{
		Module1.gdn((std.sx*)self, _Pnode);
	}

	/// <summary>
	/// Passes self to ghi.
	/// </summary>
	internal unsafe static void ghh(Tools.tc* self)
	{
		Module1.ghi(self);
	}

	/// <summary>
	/// ghm and ghn both size 8-byte pointer elements, with the same limit and split as dwv.
	/// </summary>
	internal unsafe static SpatialIndex.Point** ghm(std.lv* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.Point**)result;
	}

	internal unsafe static SpatialIndex.Point*** ghn(std.lu* self, ulong _Count)
	{
		ulong num = _Count * 8uL;
		if (2305843009213693951uL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096uL)
		{
			result = Module1.dsy(num);
		}
		else if (num != 0uL)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (SpatialIndex.Point***)result;
	}

	/// <summary>
	/// Always throws. The exception keeps both the first load failure and the later one, so neither
	/// is hidden.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Always throws a ModuleLoadException with the given text.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	/// <summary>
	/// Always throws a ModuleLoadException that keeps innerException as its cause.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to ModuleUninitializer's list. LanguageSupport_RegisterForUnloadEvents uses
	/// this method to hook up DomainUnload.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns true only when __scrt_native_dllmain_reason is above 1. Values 0 and 1 give false,
	/// and 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		int result;
		if (Module1.__scrt_native_dllmain_reason > 1U)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Returns 0 for any cookie. GC.KeepAlive only receives a boxed int.MaxValue.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int DoNothing(void* cookie)
	{
		GC.KeepAlive(2147483647);
		return 0;
	}

	/// <summary>
	/// Returns true in two cases: glg() is true and diz is false, or glh() is true, djf is false
	/// and the native startup state is still not_initialized. Otherwise it returns false.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool gli()
	{
		int result;
		if ((Module1.glg() && !Module1.diz) || (Module1.glh() && !Module1.djf && Module1.__scrt_current_native_startup_state == __scrt_native_startup_state.not_initialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool glj()
	{
		return Module1.dix;
	}

	/// <summary>
	/// ResetInitialized, ResetUnloadStarted and gln through glr put each load and unload field back to its starting value, either zero,
	/// false or NotStarted.
	/// </summary>
	internal static void ResetInitialized()
	{
		// After this reset, DomainUnload ignores unload events until Initialized is set again.
		Module1.Initialized = 0;
	}

	internal static void ResetUnloadStarted()
	{
		// After this reset, the next DomainUnload that passes the Initialized check can run the
		// unload work again.
		Module1.UnloadStarted = 0;
	}

	internal static void gln()
	{
		Module1.djd = false;
	}

	internal static void glo()
	{
		Module1.dje = Progress.NotStarted;
	}

	internal static void glp()
	{
		Module1.diu = Progress.NotStarted;
	}

	internal static void glq()
	{
		Module1.djg = Progress.NotStarted;
	}

	internal static void glr()
	{
		Module1.diw = Progress.NotStarted;
	}

	[SecuritySafeCritical]
	internal unsafe static void LanguageSupport_InitializeDefaultAppDomain(LanguageSupport* self)
	{
		// The message is set before InitializeDefaultAppDomain runs, so a failure inside it is reported with this text.
		Module1.SetMessageText((te*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.InitializeDefaultAppDomain();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void LanguageSupport_RegisterForUnloadEvents(LanguageSupport* self)
	{
		// The message is updated before DomainUnload is registered, so a failure during registration names
		// that stage.
		Module1.SetMessageText((te*)self, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterModuleUninitializer(new EventHandler(Module1.DomainUnload));
	}

	/// <summary>
	/// Both DomainUnload and LanguageSupport_Cleanup call this after the LoadCount decrement and
	/// before any gmb call.
	/// </summary>
	[SecurityCritical]
	internal static void RunAppDomainExitCallbacks()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Returns 0 for any cookie. _exit_callback runs before any flag is cleared, and djf is cleared
	/// on every call.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		Module1._exit_callback();
		Module1.diz = false;
		// _cexit runs and the native startup state goes back to not_initialized only when djc is
		// set. djc is then cleared, so a second call skips this block.
		if (Module1.djc)
		{
			Module1._cexit();
			Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.not_initialized;
			Module1.djc = false;
		}
		Module1.djf = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void DomainUnload(object sender, EventArgs e)
	{
		// Interlocked.Exchange lets only the first caller through, even if several unload events
		// fire or threads race. Nothing happens while Initialized is 0.
		if (Module1.Initialized != 0 && Interlocked.Exchange(ref Module1.UnloadStarted, 1) == 0)
		{
			// Only the caller that brings LoadCount to zero runs gmb. RunAppDomainExitCallbacks runs for every caller that
			// passed the guard.
			bool flag = Interlocked.Decrement(ref Module1.LoadCount) == 0;
			Module1.RunAppDomainExitCallbacks();
			if (flag)
			{
				Module1.gmb();
			}
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void LanguageSupport_Cleanup(LanguageSupport* self, Exception innerException)
	{
		// Failure-path counterpart of DomainUnload. Any exception here is wrapped by ThrowNestedModuleLoadException together with the
		// original innerException, so neither error is lost.
		try
		{
			bool flag = Interlocked.Decrement(ref Module1.LoadCount) == 0;
			Module1.RunAppDomainExitCallbacks();
			if (flag)
			{
				Module1.gmb();
			}
		}
		catch (Exception ex)
		{
			// ex is the failure during cleanup, and innerException is the load failure that
			// started the cleanup.
			Module1.ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			// This catch takes thrown objects that do not derive from Exception. No object is
			// available, so null is passed as the nested exception.
			Module1.ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the message handle that SetMessageText and GetMessageText need.
	/// LanguageSupport_Destruct frees it.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* LanguageSupport_Construct(LanguageSupport* self)
	{
		Module1.AllocMessageHandle((te*)self);
		return self;
	}

	/// <summary>
	/// Frees the handle from LanguageSupport_Construct. After this call the LanguageSupport must
	/// not be used for messages again.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void LanguageSupport_Destruct(LanguageSupport* self)
	{
		Module1.FreeMessageHandle((te*)self);
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void LanguageSupport_Initialize(LanguageSupport* self)
	{
		// The flag shows whether LoadCount was raised, so the catch blocks undo the count only in
		// that case.
		bool flag = false;
		// PrepareConstrainedRegions marks the try that follows as a constrained execution region,
		// so the runtime prepares its catch and finally code before the try body runs.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// This general text is the message if no later stage calls SetMessageText before
			// something fails.
			Module1.SetMessageText((te*)self, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment sits in the finally of an empty try, so it cannot be interrupted.
				// The flag then records exactly whether LanguageSupport_Cleanup must undo it.
				Interlocked.Increment(ref Module1.LoadCount);
				flag = true;
			}
			// gly runs only after LoadCount has been raised, so any exception it throws leads to
			// LanguageSupport_Cleanup.
			Module1.gly(self);
		}
		catch (Exception ex)
		{
			// The count is undone only if the increment happened. ThrowModuleLoadException then throws
			// ModuleLoadException with whatever message the failing stage left.
			if (flag)
			{
				Module1.LanguageSupport_Cleanup(self, ex);
			}
			// GetMessageText returns the text that the last SetMessageText call left. For example,
			// a failure after LanguageSupport_InitializeDefaultAppDomain has set its text gets
			// that text.
			Module1.ThrowModuleLoadException(Module1.GetMessageText((te*)self), ex);
		}
		catch
		{
			if (flag)
			{
				Module1.LanguageSupport_Cleanup(self, null);
			}
			// Same path as above for thrown objects that do not derive from Exception, with null
			// as the inner exception.
			Module1.ThrowModuleLoadException(Module1.GetMessageText((te*)self), null);
		}
	}

	/// <summary>
	/// te stores a GCHandle as the first 8 bytes of its memory. AllocMessageHandle must have run first, and FreeMessageHandle
	/// must not have run yet.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetMessageText(te* self)
	{
		// The first 8 bytes of self hold the IntPtr form of the handle, which AllocMessageHandle
		// stored.
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)intPtr;
		// A null target comes back as null. A target that is not a string would make this cast
		// throw.
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static te* SetMessageText(te* self, string t)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)intPtr;
		// Setting the target replaces the stored string. The old string is no longer kept alive by
		// this handle.
		handle.Target = t;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeMessageHandle(te* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)intPtr;
		// After Free, the field is zeroed. A later GetMessageText then fails when it turns the
		// zero back into a GCHandle, because GCHandle.FromIntPtr rejects IntPtr.Zero, so a freed
		// handle is never read.
		handle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static te* AllocMessageHandle(te* self)
	{
		// The handle starts with a null target, and SetMessageText fills it in later.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)value.ToPointer();
		// Returns self, so LanguageSupport_Construct can return the result directly.
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockHandle()
	{
		// A null LockHandle means no handle exists yet, and the result is then null rather than a default
		// handle.
		if (Module1.LockHandle != null)
		{
			IntPtr intPtr = new IntPtr(Module1.LockHandle);
			// The handle is boxed as a ValueType, which lets the method use null to mean that no
			// handle is stored.
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ReplaceLockObject(object value)
	{
		// LockHandle is cleared before StoreLockObject runs, so GetLockHandle never returns a handle that is being replaced.
		Module1.LockHandle = null;
		Module1.StoreLockObject(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool LockObjectExists()
	{
		int result;
		// Returns false when GetLockObject returns null, and true otherwise.
		if (Module1.GetLockObject() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockReference()
	{
		// The first user creates the lock object and resets LockReferenceCount. Every call, including the first,
		// then adds one reference.
		if (!Module1.LockObjectExists())
		{
			Module1.ReplaceLockObject(new object());
			Module1.LockReferenceCount = 0;
		}
		Module1.LockReferenceCount += 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		// The last release, when LockReferenceCount reaches 0, calls FreeLockObject. Each AddLockReference must be paired with exactly
		// one RemoveLockReference.
		Module1.LockReferenceCount -= 1;
		if (Module1.LockReferenceCount == 0)
		{
			Module1.FreeLockObject();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		// Monitor.Enter throws ArgumentNullException when GetLockObject returns null. Use
		// TryEnterLock when the object may not exist yet.
		Monitor.Enter(Module1.GetLockObject());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		// Call it on the thread that holds the lock. Monitor.Exit throws
		// SynchronizationLockException otherwise.
		Monitor.Exit(Module1.GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		// Locks only if the lock object exists. The return value tells the caller whether TryExitLock must
		// later unlock.
		bool result = false;
		if (Module1.LockObjectExists())
		{
			Module1.EnterLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		// Unlocks only if the lock object exists. Call it only after TryEnterLock returned true.
		bool result = false;
		if (Module1.LockObjectExists())
		{
			Module1.ExitLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		// Adds one reference, creating the lock object if needed, then returns whether the object
		// now exists. Each call needs a later UninitializeLock.
		Module1.AddLockReference();
		return Module1.LockObjectExists();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void UninitializeLock()
	{
		// Removes one reference. The call that brings LockReferenceCount to 0 frees the lock
		// object through FreeLockObject.
		Module1.RemoveLockReference();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		// flag is always true, so the comparison below only checks whether InitializeLock returned
		// true.
		bool flag = true;
		int result = 0;
		if (Module1.InitializeLock() == flag)
		{
			// 256 bytes hold 32 entries of 8-byte function pointers, which is why __exit_list_size_m is set to
			// 32.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			// Only the encoded form of the AllocHGlobal block is stored. AllocHGlobal throws on
			// failure instead of returning zero, so the encoded value never stands for a missing
			// block.
			Module1.__onexitbegin_m = (delegate*<void>*)Module1.EncodePointer(intPtr.ToPointer());
			// The end pointer is copied from the already-encoded begin pointer, so both are in the
			// same encoded form.
			Module1.__onexitend_m = Module1.__onexitbegin_m;
			Module1.__exit_list_size_m = 32UL;
			// Returns 1 only when InitializeLock succeeded, and 0 otherwise.
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		// Same 256-byte, 32-entry layout as _initatexit_m. This version returns 1 even when InitializeLock
		// fails.
		if (Module1.InitializeLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			// As in _initatexit_m, both pointers hold the EncodePointer form of the same new
			// block.
			Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(intPtr.ToPointer());
			Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
			Module1.__exit_list_size_app_domain = 32UL;
		}
		return 1;
	}

	/// <summary>
	/// Registers gna through _atexit_m, using a managed function pointer to the static method.
	/// </summary>
	internal unsafe static void gmz()
	{
		Module1._atexit_m(&Module1.gna);
	}

	/// <summary>
	/// Returns the handle of the module that defines ThisModule, the module that ResolveMethodToken
	/// resolves tokens against.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the value of methodToken as a 32-bit metadata token, not as a callable address, and
	/// returns the function pointer the runtime gives for that method.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodToken(delegate*<void*> methodToken)
	{
		// The cast through nint to int keeps the low 32 bits. ResolveMethodHandle then looks the
		// token up in this module, and GetFunctionPointer returns the entry address.
		IntPtr functionPointer = Module1.GetThisModuleHandle().ResolveMethodHandle((int)(nint)(void*)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
