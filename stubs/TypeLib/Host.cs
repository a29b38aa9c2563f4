// Plain stand-in for the host engine (the real engine, its Launcher and renderer can't be had):
// an instance manager, an engine with channels, windows and a frame step, and the modules the
// plug-ins fetch, each doing what the plug-ins' calls ask of it and nothing more. The host
// program (examples/, tests/) sets it up and drives it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Launcher;
using Launcher.RealTime;
using TypeLib.EnumTypes;
using TypeLib.EnumTypes.Talmerel;
using TypeLib.GraphEn;
using TypeLib.Talmerel;
using TypeLib.Talmerel.Maintance;
using TypeLib.Talmerel.Models;

namespace Host
{
	/// <summary>
	/// Writes every entry to standard output.
	/// </summary>
	public class Log : ILog
	{
		public void Information(string message) => Console.WriteLine("[log] " + message);
		public void Information(LogLevel level, string message) => Console.WriteLine("[log " + level + "] " + message);
		public void Exception(string message) => Console.WriteLine("[error] " + message);
		public void Exception(Exception exception) => Console.WriteLine("[error] " + exception.Message);
	}

	/// <summary>
	/// Keeps one object per (interface, class name, instance name). A module whose class the host
	/// has loaded is created on its first GetInstance; any other gives a zero pointer.
	/// </summary>
	public class InstanceManager : IInstanceManager
	{
		static readonly Dictionary<string, Func<object>> factories = new Dictionary<string, Func<object>>
		{
			{ "Talmerel.Engine", () => new Engine() },
			{ "GraphEn.Settings.Manager", () => new GraphEnManager() },
			{ "Talmerel.Command", () => new Command() },
			{ "Talmerel.Console.Dispatcher", () => new ConsoleModule() },
			{ "Talmerel.Camera", () => new Camera() },
			{ "Talmerel.Scene.Dispatcher", () => new Scene() },
			{ "Talmerel.Xor.Dispatcher", () => new Xor() },
		};

		readonly HashSet<string> loaded = new HashSet<string>();
		readonly Dictionary<string, object> instances = new Dictionary<string, object>();

		public InstanceManager(string currentInstanceName)
		{
			CurrentInstanceName = currentInstanceName;
		}

		public string CurrentInstanceName { get; set; }

		static string Key(string interfaceName, string name, string instanceName)
		{
			return interfaceName + "|" + name + "|" + instanceName;
		}

		/// <summary>
		/// Loads the module class, so that its instances can be created.
		/// </summary>
		public void Load(string name)
		{
			loaded.Add(name);
		}

		/// <summary>
		/// Places an object the host made itself, such as a set-up engine.
		/// </summary>
		public void Place(string interfaceName, string name, string instanceName, object instance)
		{
			Load(name);
			instances[Key(interfaceName, name, instanceName)] = instance;
		}

		/// <summary>
		/// The object kept for these names, or null; creates nothing.
		/// </summary>
		public T Find<T>(string interfaceName, string name, string instanceName) where T : class
		{
			instances.TryGetValue(Key(interfaceName, name, instanceName), out object instance);
			return instance as T;
		}

		public nint GetInstance(string interfaceName, string name, string instanceName)
		{
			string key = Key(interfaceName, name, instanceName);
			if (!instances.TryGetValue(key, out object instance))
			{
				if (!loaded.Contains(name) || !factories.TryGetValue(name, out Func<object> create))
					return IntPtr.Zero;
				instance = create();
				instances[key] = instance;
			}
			return Marshal.GetIUnknownForObject(instance);
		}

		public bool IsExistInstance(string interfaceName, string name, string instanceName)
		{
			return instances.ContainsKey(Key(interfaceName, name, instanceName));
		}

		public void Release(string interfaceName, string name, string instanceName)
		{
			instances.Remove(Key(interfaceName, name, instanceName));
		}
	}

	/// <summary>
	/// Keeps callback pointers per type and calls them back through the Launcher delegates.
	/// </summary>
	public class CallbackProvider : ICallbackProvider
	{
		readonly Dictionary<CallbackType, List<IntPtr>> callbacks = new Dictionary<CallbackType, List<IntPtr>>();

		public void AddCallback(IntPtr callback, CallbackType type)
		{
			if (!callbacks.TryGetValue(type, out List<IntPtr> list))
				callbacks[type] = list = new List<IntPtr>();
			list.Add(callback);
		}

		public void AddCallback(IntPtr callback, CallbackType type, Priority priority)
		{
			AddCallback(callback, type);
		}

		public int CountCallbacks(CallbackType type)
		{
			return callbacks.TryGetValue(type, out List<IntPtr> list) ? list.Count : 0;
		}

		protected void Call(CallbackType type)
		{
			if (callbacks.TryGetValue(type, out List<IntPtr> list))
				foreach (IntPtr ptr in list.ToArray())
					if (ptr != IntPtr.Zero)
						Marshal.GetDelegateForFunctionPointer<CallBackFunction>(ptr)();
		}

		protected void Call(CallbackType type, uint id)
		{
			if (callbacks.TryGetValue(type, out List<IntPtr> list))
				foreach (IntPtr ptr in list.ToArray())
					if (ptr != IntPtr.Zero)
						Marshal.GetDelegateForFunctionPointer<CallBackFunctionArgUint>(ptr)(id);
		}
	}

	public class Engine : CallbackProvider, IEngine
	{
		readonly Barrier barrier = new Barrier(1);
		readonly Stopwatch clock = new Stopwatch();
		readonly List<Channel> channels = new List<Channel>();
		readonly List<Window> windows = new List<Window>();
		IScene scene;

		public bool IsStarted { get; private set; }

		public void AddChannel(Channel channel) => channels.Add(channel);

		public void AddWindow(Window window) => windows.Add(window);

		public Barrier GetBarrier() => barrier;

		public double GetTime() => clock.Elapsed.TotalSeconds;

		/// <summary>
		/// Calls the load callbacks: the engine's Load and PostLoad, and each channel's Load.
		/// </summary>
		public void Start()
		{
			IsStarted = true;
			clock.Start();
			Call(CallbackType.Load);
			foreach (Channel channel in channels)
				channel.Load();
			Call(CallbackType.PostLoad);
		}

		/// <summary>
		/// One frame: each channel's callbacks with its id, then the PostRender ones.
		/// </summary>
		public void Frame()
		{
			foreach (Channel channel in channels)
				channel.Frame();
			Call(CallbackType.PostRender);
		}

		public IChannel GetChannel(uint id) => channels.Find(c => c.GetID() == id);

		public IChannel GetChannelByIndex(int index) => index >= 0 && index < channels.Count ? channels[index] : null;

		public IWindow GetWindowByIndex(int index) => index >= 0 && index < windows.Count ? windows[index] : null;

		public IPipeline CreatePipeline(string name) => new Pipeline(this);

		public void AddScene(IntPtr scene) => this.scene = TypeLib.Helper.PtrHelper.GetInterfaceFromPtr<IScene>(scene);

		public IScene GetScene() => scene;
	}

	public class ViewPort : IViewPort
	{
		public int X, Y, Width, Height;

		public void GetViewport(out int x, out int y, out int width, out int height)
		{
			x = X;
			y = Y;
			width = Width;
			height = Height;
		}
	}

	public class Channel : CallbackProvider, IChannel
	{
		readonly uint id;
		readonly ViewPort viewPort;

		public Channel(uint id, int width, int height)
		{
			this.id = id;
			viewPort = new ViewPort { Width = width, Height = height };
		}

		public uint GetID() => id;

		public IViewPort GetViewPort() => viewPort;

		public void Load() => Call(CallbackType.Load, id);

		public void Frame()
		{
			Call(CallbackType.BeforeDraw, id);
			Call(CallbackType.Draw, id);
			Call(CallbackType.FirstEntryAfterCopyFrameBuffer, id);
		}

		public void SetParent(IntPtr window) { }

		public void SetMask(ChannelMask mask, bool value) { }

		public IntPtr CreateObserver(string name) => Marshal.GetIUnknownForObject(new Camera());

		public void SetClearBuffers(int buffers) { }

		/// <summary>
		/// The arguments are fractions of the window; the stand-in keeps its pixel size.
		/// </summary>
		public void SetViewport(double left, double right, double bottom, double top) { }

		public void SetPerspective(double near, double far, double fieldOfView) { }

		public void SetClearColor(float red, float green, float blue, float alpha) { }
	}

	public class Window : IWindow
	{
		readonly Engine engine;
		uint nextChannel = 100;

		public Window(Engine engine)
		{
			this.engine = engine;
		}

		public int Width { get; private set; }
		public int Height { get; private set; }
		public string Title { get; private set; }

		public void SetParent(IntPtr pipeline) { }
		public void SetShowLogo(bool value) { }
		public void SetWindow(IntPtr dc, IntPtr handle) { }
		public void SetWidth(int width) => Width = width;
		public void SetHeight(int height) => Height = height;
		public void SetTitle(string title) => Title = title;
		public void SetIsVirtualFBOEnabled(bool value) { }

		public IntPtr CreateChannel(string name)
		{
			var channel = new Channel(nextChannel++, Width, Height);
			engine?.AddChannel(channel);
			return Marshal.GetIUnknownForObject(channel);
		}
	}

	public class Pipeline : IPipeline
	{
		readonly Engine engine;

		public Pipeline(Engine engine)
		{
			this.engine = engine;
		}

		public IntPtr CreateWindow(string name)
		{
			var window = new Window(engine);
			engine.AddWindow(window);
			return Marshal.GetIUnknownForObject(window);
		}

		public void SetVSync(bool value) { }
	}

	/// <summary>
	/// The host sets the position; GetPosLLA reads it.
	/// </summary>
	public class Camera : ICamera
	{
		public double Latitude, Longitude, Altitude;

		public void SetPosLLA(double latitude, double longitude, double altitude)
		{
			Latitude = latitude;
			Longitude = longitude;
			Altitude = altitude;
		}

		public void GetPosLLA(ref double latitude, ref double longitude, ref double altitude)
		{
			latitude = Latitude;
			longitude = Longitude;
			altitude = Altitude;
		}

		public void SetBitMask(CameraMask mask) { }

		public void SetPosition3(double x, double y, double z, double targetX, double targetY, double targetZ) { }
	}

	/// <summary>
	/// Its clock advances by each real-time tick.
	/// </summary>
	public class Scene : IScene
	{
		public ulong Clock { get; private set; }
		public ICommonMemory CommonMemory { get; private set; }

		public void RT_Run(uint time, ICommonMemory commonMemory)
		{
			Clock += time;
			CommonMemory = commonMemory;
			TalmerelManager.Log?.Information("Scene: tick " + time + " ms, clock " + Clock + " ms");
		}

		public void SetChannel(IChannel channel) { }

		public IModel LoadModel(string path, string name, bool isAsync) => null;

		public ISSModelInstance CreateInstance(uint ramID, bool isVisible, string name) => null;

		public void RemoveInstance(uint gpuID) { }
	}

	public class Xor : IXor
	{
		public ICommonMemory CommonMemory { get; private set; }

		public void SetCommonMemory(ICommonMemory commonMemory) => CommonMemory = commonMemory;
	}

	public class CommonMemory : ICommonMemory
	{
	}

	public class Command : ICommand
	{
		public readonly Dictionary<string, IntPtr> Bindings = new Dictionary<string, IntPtr>();

		public void Binding(bool isVisible, string name, IntPtr callback) => Bindings[name] = callback;
	}

	public class ConsoleModule : IConsole
	{
	}

	/// <summary>
	/// Knows the instances the host registers; any other gets the index -1.
	/// </summary>
	public class GraphEnManager : IGraphEnManager
	{
		readonly List<string> items = new List<string>();

		public int Register(string name, GraphEnTypes type)
		{
			items.Add(type + "|" + name);
			return items.Count - 1;
		}

		public int GetIndex(string name, GraphEnTypes type) => items.IndexOf(type + "|" + name);

		public IntPtr FindItem(string name, GraphEnTypes type) => IntPtr.Zero;

		public void FindItem2(uint index, int type, out IntPtr item) => item = IntPtr.Zero;

		public void Binding(IntPtr callback, GraphEnTypes type) { }
	}
}

namespace Host
{
	/// <summary>
	/// The host's side of the plug-in contract: reads back the modules a plug-in requests.
	/// </summary>
	public static class Loader
	{
		public static RequestInterface[] ReadRequests(IConnected plugin)
		{
			int count = plugin.CountRequestInterfaces;
			int size = Marshal.SizeOf(typeof(RequestInterface));
			IntPtr memory = Marshal.AllocHGlobal(size * Math.Max(count, 1));
			try
			{
				plugin.RequestInterfaces(memory);
				var requests = new RequestInterface[count];
				for (int i = 0; i < count; i++)
					requests[i] = Marshal.PtrToStructure<RequestInterface>(memory + i * size);
				return requests;
			}
			finally
			{
				Marshal.FreeHGlobal(memory);
			}
		}

		public static IntPtr Ptr(object instance) => Marshal.GetIUnknownForObject(instance);
	}
}
