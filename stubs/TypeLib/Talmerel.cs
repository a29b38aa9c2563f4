// Stand-in for the host engine's SDK (TypeLib.Talmerel, TypeLib.GraphEn): the module interfaces,
// with the members the plug-ins call; an interface nobody calls into is empty.
using System;
using System.Threading;
using Launcher.RealTime;
using TypeLib.EnumTypes;
using TypeLib.EnumTypes.Talmerel;
using TypeLib.Talmerel.Effects;
using TypeLib.Talmerel.Models;

namespace TypeLib
{
	/// <summary>
	/// Marks a stand-in module; the namespace TypeLib is imported by the plug-ins.
	/// </summary>
	public interface IModule
	{
	}
}

namespace TypeLib.GraphEn
{
	public interface IGraphEnManager
	{
		IntPtr FindItem(string name, GraphEnTypes type);
		void FindItem2(uint index, int type, out IntPtr item);
		int GetIndex(string name, GraphEnTypes type);
		void Binding(IntPtr callback, GraphEnTypes type);
	}
}

namespace TypeLib.GraphEn.Items.Main
{
	public interface IGEnvironment
	{
	}
}

namespace TypeLib.Talmerel
{
	public interface ICallbackProvider
	{
		void AddCallback(IntPtr callback, CallbackType type);
		void AddCallback(IntPtr callback, CallbackType type, Priority priority);
	}

	public interface IEngine : ICallbackProvider
	{
		Barrier GetBarrier();
		void Start();
		double GetTime();
		IChannel GetChannel(uint id);
		IChannel GetChannelByIndex(int index);
		IWindow GetWindowByIndex(int index);
		IPipeline CreatePipeline(string name);
		void AddScene(IntPtr scene);
		IScene GetScene();
	}

	public interface IViewPort
	{
		void GetViewport(out int x, out int y, out int width, out int height);
	}

	public interface IChannel : ICallbackProvider
	{
		uint GetID();
		IViewPort GetViewPort();
		void SetParent(IntPtr window);
		void SetMask(ChannelMask mask, bool value);
		IntPtr CreateObserver(string name);
		void SetClearBuffers(int buffers);
		void SetViewport(double left, double right, double bottom, double top);
		void SetPerspective(double near, double far, double fieldOfView);
		void SetClearColor(float red, float green, float blue, float alpha);
	}

	public interface IWindow
	{
		void SetParent(IntPtr pipeline);
		void SetShowLogo(bool value);
		IntPtr CreateChannel(string name);
		void SetWindow(IntPtr dc, IntPtr handle);
		void SetWidth(int width);
		void SetHeight(int height);
		void SetTitle(string title);
		void SetIsVirtualFBOEnabled(bool value);
	}

	public interface IPipeline
	{
		IntPtr CreateWindow(string name);
		void SetVSync(bool value);
	}

	public interface ICamera
	{
		void GetPosLLA(ref double latitude, ref double longitude, ref double altitude);
		void SetBitMask(CameraMask mask);
		void SetPosition3(double x, double y, double z, double targetX, double targetY, double targetZ);
	}

	public interface IScene
	{
		void RT_Run(uint time, ICommonMemory commonMemory);
		void SetChannel(IChannel channel);
		IModel LoadModel(string path, string name, bool isAsync);
		ISSModelInstance CreateInstance(uint ramID, bool isVisible, string name);
		void RemoveInstance(uint gpuID);
	}

	public interface IXor
	{
		void SetCommonMemory(ICommonMemory commonMemory);
	}

	public interface ICommand
	{
		void Binding(bool isVisible, string name, IntPtr callback);
	}

	public interface IInput
	{
		void SetInputEnabled(bool value);
	}

	public interface IConverter
	{
		void ECEF2LLA(double x, double y, double z, out double latitude, out double longitude, out double height);
	}

	public interface IEnvironment
	{
		void SetChannel(IChannel channel);
	}

	public interface ISurface
	{
		void SetChannel(IChannel channel);
	}

	public interface ISpecialEffects
	{
		int GetEffectsCount();
		IEffectSystem GetEffectSystem(int index);
		IEffectSystem CreateEffect(string name);
		IEffectSystem LoadEffect(string path);
		void SaveEffect(string name, string path);
	}

	public interface IConsole { }
	public interface IClusterRender { }
	public interface IVariable { }
	public interface IIls2D { }
	public interface IFlora { }
	public interface IBuildings { }
	public interface IAqua { }
	public interface IStorage { }
	public interface ISceneEngine { }
	public interface ILogo { }
	public interface IIsector { }
	public interface ITextProvider { }
	public interface ITimer { }
	public interface ITimeProfiler { }
	public interface IScripts { }
	public interface IFraps { }
	public interface ITrajectory { }
}
