/*
 * Tests Link.Variables against a fresh InstanceManager that Manager builds for each test,
 * resetting the static log as it does. The tests cover which modules Release frees, that bound
 * callbacks stay reachable until Release, how ModuleID and IsManual follow from the graph manager,
 * and that a missing engine leaves the object uninitialized.
 */
using System;
using Host;
using Launcher;
using TypeLib.EnumTypes;
using TypeLib.Talmerel;
using TypeLib.Talmerel.Maintance;
using Xunit;

/// <summary>
/// SS's rules, through Link's Variables, the SS the Link plug-in builds.
/// </summary>
public class SSTests
{
	/// <summary>
	/// Each key joins the interface, module and instance names with '|', and Exists splits them
	/// apart again.
	/// </summary>
	const string Scene = "TypeLib.Talmerel.IScene|Talmerel.Scene.Dispatcher|Scene";
	const string Xor = "TypeLib.Talmerel.IXor|Talmerel.Xor.Dispatcher|Xor";
	const string Engine = "TypeLib.Talmerel.IEngine|Talmerel.Engine|Engine";

	static InstanceManager Manager(params string[] loaded)
	{
		TalmerelManager.Log = new Log();
		var manager = new InstanceManager("Link");
		foreach (string name in loaded)
			manager.Load(name);
		return manager;
	}

	static bool Exists(IInstanceManager manager, string key)
	{
		string[] names = key.Split('|');
		return manager.IsExistInstance(names[0], names[1], names[2]);
	}

	[Fact]
	public void ReleaseReleasesOnlyTheModulesItCreated()
	{
		var manager = Manager("Talmerel.Engine", "Talmerel.Scene.Dispatcher", "Talmerel.Xor.Dispatcher");
		// Scene is created here before Variables exists, so Release must keep it while freeing the
		// Xor and Engine that Variables created itself.
		manager.GetInstance("TypeLib.Talmerel.IScene", "Talmerel.Scene.Dispatcher", "Scene");
		var variables = new Link.Variables(Loader.Ptr(manager));

		Assert.NotNull(variables.GetIScene("Scene"));
		Assert.NotNull(variables.GetXOR());
		Assert.Null(variables.GetIInput());
		Assert.True(Exists(manager, Xor) && Exists(manager, Engine));

		variables.Release();
		Assert.True(Exists(manager, Scene));
		Assert.False(Exists(manager, Xor));
		Assert.False(Exists(manager, Engine));
	}

	[Fact]
	public void ReleaseFreesTheCallbacks()
	{
		var variables = new Link.Variables(Loader.Ptr(Manager("Talmerel.Engine")));
		// Binding inside a separate method keeps the lambda out of this frame's locals, so only
		// Variables can keep it alive.
		WeakReference callback = Bind(variables);
		GC.Collect();
		GC.WaitForPendingFinalizers();
		Assert.True(callback.IsAlive);

		variables.Release();
		GC.Collect();
		GC.WaitForPendingFinalizers();
		Assert.False(callback.IsAlive);
	}

	static WeakReference Bind(Link.Variables variables)
	{
		int calls = 0;
		CallBackFunction function = () => calls++;
		variables.BindEngineCallback(function, TypeLib.EnumTypes.Talmerel.CallbackType.Load);
		return new WeakReference(function);
	}

	[Fact]
	public void AnInstanceTheGraphDoesNotKnowIsManualWithTheNextManualID()
	{
		var first = new Link.Variables(Loader.Ptr(Manager("Talmerel.Engine")));
		var second = new Link.Variables(Loader.Ptr(Manager("Talmerel.Engine", "GraphEn.Settings.Manager")));
		Assert.True(first.IsManual && second.IsManual);
		// An instance the graph does not know is manual whether or not GraphEn.Settings.Manager is
		// loaded, and each one takes the ID after the previous one.
		Assert.Equal(first.ModuleID + 1, second.ModuleID);

		var manager = Manager("Talmerel.Engine");
		var graph = new GraphEnManager();
		graph.Register("Other", (GraphEnTypes)666);
		// Link is registered second, after Other, and the test expects ModuleID 1 from that.
		graph.Register("Link", (GraphEnTypes)666);
		manager.Place("TypeLib.GraphEn.IGraphEnManager", "GraphEn.Settings.Manager", "GraphEnManager", graph);
		var known = new Link.Variables(Loader.Ptr(manager));
		Assert.False(known.IsManual);
		Assert.Equal(1u, known.ModuleID);
	}

	[Fact]
	public void NoEngineLeavesItUninitialized()
	{
		// Only the console dispatcher is loaded, with no Talmerel.Engine.
		var variables = new Link.Variables(Loader.Ptr(Manager("Talmerel.Console.Dispatcher")));
		Assert.False(variables.IsInitialized);
		Assert.Null(variables.Console);
	}
}
