// Stand-in for the host engine's SDK (TypeLib.Helper): pointers to host objects are COM
// pointers; these helpers turn them back into interfaces and write request lists for the host.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Launcher;
using TypeLib.EnumTypes.Talmerel;
using TypeLib.Talmerel.Maintance;

namespace TypeLib.Helper
{
	public static class PtrHelper
	{
		/// <summary>
		/// Null for a zero pointer or an object that is not a T.
		/// </summary>
		public static T GetInterfaceFromPtr<T>(this IntPtr ptr) where T : class
		{
			if (ptr == IntPtr.Zero)
				return null;
			return Marshal.GetObjectForIUnknown(ptr) as T;
		}

		public static T GetInterfaceFromPtr<T>(IntPtr ptr, ILog log) where T : class
		{
			return GetInterfaceFromPtr<T>(ptr, log, true);
		}

		/// <summary>
		/// Logs, when logNull is set, that the pointer gave no T.
		/// </summary>
		public static T GetInterfaceFromPtr<T>(IntPtr ptr, ILog log, bool logNull) where T : class
		{
			T result = GetInterfaceFromPtr<T>(ptr);
			if (result == null && logNull)
				log?.Exception("No " + typeof(T).Name + " behind the pointer.");
			return result;
		}

		public static ILog GetLogWrapper(IntPtr log)
		{
			return GetInterfaceFromPtr<ILog>(log);
		}

		/// <summary>
		/// The instance manager is a managed object here, so the wrapper is the object itself.
		/// </summary>
		public static IInstanceManager GetInstanceManagerWrapper(IInstanceManager instanceManager)
		{
			return instanceManager;
		}

		/// <summary>
		/// Writes the array one structure after another into the memory the host hands in.
		/// </summary>
		public static void SaveStructToPtr<T>(this IntPtr ptr, T[] array) where T : struct
		{
			int size = Marshal.SizeOf(typeof(T));
			for (int i = 0; i < array.Length; i++)
				Marshal.StructureToPtr(array[i], ptr + i * size, false);
		}
	}

	public static class TalmerelRequestInterfaces
	{
		static readonly Dictionary<TalmerelModuleTypes, string[]> names = new Dictionary<TalmerelModuleTypes, string[]>
		{
			{ TalmerelModuleTypes.Camera, new[] { "Talmerel.Camera", "Observer" } },
			{ TalmerelModuleTypes.Environment, new[] { "Talmerel.Environment", "Environment" } },
			{ TalmerelModuleTypes.Window, new[] { "Talmerel.Window.Main", "Window" } },
		};

		/// <summary>
		/// The names are those SS uses for the module: TypeLib.Talmerel.I{type}, class
		/// Talmerel.{type}.Dispatcher and instance {type}, except where SS names them otherwise.
		/// </summary>
		public static RequestInterface GetInterface(TalmerelModuleTypes type)
		{
			string interfaceName = "TypeLib.Talmerel.I" + type;
			if (type == TalmerelModuleTypes.Engine)
				return new RequestInterface(interfaceName, "Talmerel.Engine", TalmerelManager.EngineInstanceName);
			if (names.TryGetValue(type, out string[] n))
				return new RequestInterface(interfaceName, n[0], n[1]);
			return new RequestInterface(interfaceName, "Talmerel." + type + ".Dispatcher", type.ToString());
		}
	}
}
