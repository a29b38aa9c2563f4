// Stand-in for the host engine's SDK (TypeLib.Talmerel.Maintance): the host's shared state.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Launcher;

namespace TypeLib.Talmerel.Maintance
{
	public static class TalmerelManager
	{
		static int manualID;

		/// <summary>
		/// The host's log; the host sets it when it starts.
		/// </summary>
		public static ILog Log { get; set; }

		public static string EngineInstanceName { get; set; } = "Engine";

		public static uint GetNextManualID()
		{
			return (uint)Interlocked.Increment(ref manualID);
		}
	}

	/// <summary>
	/// A delegate handed to native code: its function pointer and the handle that keeps it alive.
	/// </summary>
	public class CommandCallback
	{
		public IntPtr Ptr;
		public GCHandle Handle;
	}
}
