// Example host of the RTManager plug-in: does the host's part, on the engine stand-in.
using System;
using Host;
using Launcher;
using TypeLib.Talmerel.Maintance;

static class Program
{
	static void Main(string[] args)
	{
		TalmerelManager.Log = new Log();
		var manager = new InstanceManager("RTManager");
		manager.Load("Talmerel.Engine");
		manager.Load("GraphEn.Settings.Manager");
		manager.Load("Talmerel.Command");
		var memory = new CommonMemory();

		var plugin = new Talmerel.RTManager.Dispatcher();
		Console.WriteLine("CountRequestInterfaces: " + plugin.CountRequestInterfaces);
		foreach (RequestInterface request in Loader.ReadRequests(plugin))
		{
			Console.WriteLine("  requests " + request.InterfaceName + " / " + request.Name + " / " + request.InstanceName);
			manager.Load(request.Name);
		}

		plugin.Initialize(Loader.Ptr(manager), Loader.Ptr(TalmerelManager.Log), Loader.Ptr(memory));
		Scene Scene() => manager.Find<Scene>("TypeLib.Talmerel.IScene", "Talmerel.Scene.Dispatcher", "Scene");
		string Clock() => Scene() == null ? "no scene yet" : "scene clock " + Scene().Clock + " ms";

		plugin.Run(16);
		Console.WriteLine("Run(16) before InitRT: " + Clock());

		plugin.InitRT(Loader.Ptr(memory));
		var engine = manager.Find<Engine>("TypeLib.Talmerel.IEngine", "Talmerel.Engine", TalmerelManager.EngineInstanceName);
		engine.Start();
		var xor = manager.Find<Xor>("TypeLib.Talmerel.IXor", "Talmerel.Xor.Dispatcher", "Xor");
		Console.WriteLine("After InitRT and Start: " + Clock() + ", Xor holds the common memory: " + (xor != null && xor.CommonMemory == memory));

		foreach (string arg in args)
		{
			plugin.RunRT(uint.Parse(arg));
			Console.WriteLine("RunRT(" + arg + "): " + Clock());
		}
		engine.Frame();
		Console.WriteLine("Frame (PostRender) done");

		Scene scene = Scene();
		plugin.Release();
		plugin.Run(16);
		Console.WriteLine("Run(16) after Release: " + (scene == null ? "no scene" : "scene clock " + scene.Clock + " ms"));
	}
}
