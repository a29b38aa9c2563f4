/*
 * Runs the Link plug-in against an in-process host: the helper builds a manager holding a
 * two-channel engine and a loaded console dispatcher, and each test passes that manager and the
 * shared log to Initialize as pointers. One test places a camera and steps frames at several
 * altitudes, checking the figure texts and the arrow angle. The other leaves the camera out.
 */
using System;
using System.Linq;
using Host;
using TypeLib.Helper;
using TypeLib.OpenGL;
using TypeLib.Talmerel.Maintance;
using Xunit;

public class LinkTests
{
	static InstanceManager HostWithChannels(out Engine engine)
	{
		TalmerelManager.Log = new Log();
		// Relative paths opened during the test then resolve against the test assembly's folder,
		// not the folder the runner started in.
		Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
		var manager = new InstanceManager("Link");
		engine = new Engine();
		for (uint i = 0; i < 2; i++)
		{
			engine.AddChannel(new Channel(i, 1920, 1080));
			engine.AddWindow(new Window(engine));
		}
		manager.Place("TypeLib.Talmerel.IEngine", "Talmerel.Engine", "Engine", engine);
		manager.Load("Talmerel.Console.Dispatcher");
		return manager;
	}

	[Fact]
	public void FrameShowsTheCameraPositionAsTextAndTheAltitudeAsArrowAngle()
	{
		var manager = HostWithChannels(out Engine engine);
		var camera = new Camera();
		manager.Place("TypeLib.Talmerel.ICamera", "Talmerel.Camera", "Observer", camera);
		var link = new Link.Link();
		// The plug-in must ask for the engine, then the console, then the observer camera, in that
		// order.
		Assert.Equal(new[] { "Engine", "Console", "Observer" }, Loader.ReadRequests(link).Select(r => r.InstanceName));
		link.Initialize(Loader.Ptr(manager), Loader.Ptr(TalmerelManager.Log), IntPtr.Zero);

		// Altitude to arrow angle: -400 and 0 both give 0, 2500 gives 90, and 6000 and 12500 both
		// give 180.
		foreach (var (altitude, angle) in new[] { (-400d, 0d), (0d, 0d), (2500d, 90d), (6000d, 180d), (12500d, 180d) })
		{
			camera.SetPosLLA(55.7558, 37.6173, altitude);
			engine.Frame();
			string Text(string id) => link.figure.GetOpenGLElement(id).GetInterfaceFromPtr<IOpenGLText>().GetContent();
			// The expected strings use the same three-decimal format under the current culture.
			Assert.Equal("Широта = " + 55.7558.ToString("F3"), Text("afebf0fc-52bc-492b-a69e-3d94a1c8589c"));
			Assert.Equal("Долгота = " + 37.6173.ToString("F3"), Text("753cf8f9-4918-45ac-8d8a-a3eb260a950e"));
			Assert.Equal("Высота = " + altitude.ToString("F3"), Text("adce7e4c-7961-4bb7-ac69-4c70abb84ee1"));
			Assert.Equal(angle, link.figureArrow.GetOpenGLElement("e74dbf6e-0a2e-463e-8786-640db71e4093").GetInterfaceFromPtr<IOpenGLElement>().GetRotateAngle(), 6);
		}

		link.Release();
		// Release must also remove the console instance the plug-in requested.
		Assert.False(manager.IsExistInstance("TypeLib.Talmerel.IConsole", "Talmerel.Console.Dispatcher", "Console"));
	}

	[Fact]
	public void WithoutTheCameraModuleInitializeReturnsEarly()
	{
		var manager = HostWithChannels(out Engine engine);
		var link = new Link.Link();
		link.Initialize(Loader.Ptr(manager), Loader.Ptr(TalmerelManager.Log), IntPtr.Zero);
		// Without an ICamera in the manager, the engine is never started and no figure is built.
		Assert.False(engine.IsStarted);
		Assert.Null(link.figure);
		link.Release();
	}
}
