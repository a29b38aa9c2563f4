/*
 * Checks that the RTManager plug-in passes ticks to the scene only between InitRT and Release. It
 * reads the plug-in's module requests, loads them into an InstanceManager, initializes the
 * plug-in, and then follows the scene's clock.
 */
using System.Linq;
using Host;
using TypeLib.Talmerel.Maintance;
using Xunit;

// The plug-ins and the stand-in keep static state (logs, singletons, current directory).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RTManagerTests
{
	[Fact]
	public void TicksReachTheSceneOnlyAfterInitRTAndLoadAndNotAfterRelease()
	{
		TalmerelManager.Log = new Log();
		var manager = new InstanceManager("RTManager");
		manager.Load("Talmerel.Engine");
		var memory = new CommonMemory();
		var plugin = new Talmerel.RTManager.Dispatcher();
		var requests = Loader.ReadRequests(plugin);
		Assert.Equal(new[] { "Scene", "Xor", "MultiComputing", "VDependency", "XVEngine" }, requests.Select(r => r.InstanceName));
		Assert.Equal("Talmerel.Scene.Dispatcher", requests[0].Name);
		foreach (var request in requests)
			manager.Load(request.Name);

		plugin.Initialize(Loader.Ptr(manager), Loader.Ptr(TalmerelManager.Log), Loader.Ptr(memory));
		var engine = manager.Find<Engine>("TypeLib.Talmerel.IEngine", "Talmerel.Engine", "Engine");
		plugin.Run(7);
		engine.Start();
		// Run(7) before InitRT leaves the scene uncreated even after engine.Start, so those seven
		// ticks never reach it.
		Assert.Null(manager.Find<Scene>("TypeLib.Talmerel.IScene", "Talmerel.Scene.Dispatcher", "Scene"));

		plugin.InitRT(Loader.Ptr(memory));
		engine.Start();
		var scene = manager.Find<Scene>("TypeLib.Talmerel.IScene", "Talmerel.Scene.Dispatcher", "Scene");
		plugin.RunRT(16);
		plugin.Run(4);
		// RunRT(16) and Run(4) after InitRT add up to 16 + 4 = 20.
		Assert.Equal(20UL, scene.Clock);
		Assert.Same(memory, scene.CommonMemory);
		Assert.Same(memory, manager.Find<Xor>("TypeLib.Talmerel.IXor", "Talmerel.Xor.Dispatcher", "Xor").CommonMemory);

		plugin.Release();
		plugin.Run(16);
		// After Release, Run(16) no longer advances the clock, which stays at 20.
		Assert.Equal(20UL, scene.Clock);
	}
}
