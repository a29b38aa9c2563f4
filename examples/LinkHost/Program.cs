// Example host of the Link plug-in: does the host's part, on the engine stand-in. Start it in the
// folder that holds text.gle and arrow.gle, with latitude, longitude and one or more altitudes.
using System;
using System.Globalization;
using System.Linq;
using Host;
using Launcher;
using TypeLib.Helper;
using TypeLib.OpenGL;
using TypeLib.Talmerel.Maintance;

static class Program
{
	static readonly string[] TextIDs = { "afebf0fc-52bc-492b-a69e-3d94a1c8589c", "753cf8f9-4918-45ac-8d8a-a3eb260a950e", "adce7e4c-7961-4bb7-ac69-4c70abb84ee1" };
	const string ArrowID = "e74dbf6e-0a2e-463e-8786-640db71e4093";

	static void Main(string[] args)
	{
		double[] values = args.Select(a => double.Parse(a, CultureInfo.InvariantCulture)).ToArray();
		TalmerelManager.Log = new Log();

		Console.WriteLine("-- host without the camera module");
		var bare = new Link.Link();
		bare.Initialize(Loader.Ptr(new InstanceManager("Link")), Loader.Ptr(TalmerelManager.Log), IntPtr.Zero);
		Console.WriteLine("Initialize returned; figures: " + (bare.figure == null ? "none" : "loaded"));

		Console.WriteLine("-- host with engine, console and camera");
		var manager = new InstanceManager("Link");
		var engine = new Engine();
		for (uint i = 0; i < 2; i++)
		{
			engine.AddChannel(new Channel(i, 1920, 1080));
			engine.AddWindow(new Window(engine));
		}
		manager.Place("TypeLib.Talmerel.IEngine", "Talmerel.Engine", TalmerelManager.EngineInstanceName, engine);
		var camera = new Camera();
		camera.SetPosLLA(values[0], values[1], values[2]);
		manager.Place("TypeLib.Talmerel.ICamera", "Talmerel.Camera", "Observer", camera);

		var link = new Link.Link();
		foreach (RequestInterface request in Loader.ReadRequests(link))
		{
			Console.WriteLine("  requests " + request.InterfaceName + " / " + request.Name + " / " + request.InstanceName);
			manager.Load(request.Name);
		}
		link.Initialize(Loader.Ptr(manager), Loader.Ptr(TalmerelManager.Log), IntPtr.Zero);

		for (int i = 2; i < values.Length; i++)
		{
			camera.SetPosLLA(values[0], values[1], values[i]);
			engine.Frame();
			Console.WriteLine("Frame at altitude " + values[i] + ":");
			foreach (string id in TextIDs)
				Console.WriteLine("  channel 1: " + link.figure.GetOpenGLElement(id).GetInterfaceFromPtr<IOpenGLText>().GetContent());
			Console.WriteLine("  channel 2: arrow at " + link.figureArrow.GetOpenGLElement(ArrowID).GetInterfaceFromPtr<IOpenGLElement>().GetRotateAngle() + "°");
		}
		link.Release();
	}
}
