// Stand-in for the host engine's SDK (namespace Launcher): the plug-in contract, the log, the
// instance manager and the callback delegates, as the plug-ins call them.
using System;
using System.Runtime.InteropServices;

namespace Launcher
{
	public interface IConnected
	{
		int CountRequestInterfaces { get; }
		void Initialize(nint instanceManager, nint instanceLog, nint commonMemory);
		void Release();
		void RequestInterfaces(nint ptr);
		void UnloadedObject(string interfaceName, string name, string instanceName);
	}

	public enum LogLevel
	{
		Normal,
		Information = Normal,
		Warning,
		Error
	}

	public interface ILog
	{
		void Information(string message);
		void Information(LogLevel level, string message);
		void Exception(string message);
		void Exception(Exception exception);
	}

	public interface IInstanceManager
	{
		string CurrentInstanceName { get; }
		nint GetInstance(string interfaceName, string name, string instanceName);
		bool IsExistInstance(string interfaceName, string name, string instanceName);
		void Release(string interfaceName, string name, string instanceName);
	}

	/// <summary>
	/// One module a plug-in asks the host to load: interface, class and instance names.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct RequestInterface
	{
		public string InterfaceName;
		public string Name;
		public string InstanceName;

		public RequestInterface(string interfaceName, string name, string instanceName)
		{
			InterfaceName = interfaceName;
			Name = name;
			InstanceName = instanceName;
		}
	}

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void CallBackFunction();
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void CallBackFunctionArgUint(uint id);
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void CallBackFunctionArg1(nint arg);
	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
	public delegate void CallBackFunctionStrArg1(string arg);
}

namespace Launcher.RealTime
{
	/// <summary>
	/// The real-time memory block the host swaps between two consecutive releases.
	/// </summary>
	public interface ICommonMemory
	{
	}

	public interface IRT
	{
		void Initialize_RT(nint log, nint commonMemory);
		void Run(uint time);
		void Terminate();
	}

	public interface IRTManager
	{
		void InitRT(nint commonMemory);
		void RunRT(uint time);
	}
}
