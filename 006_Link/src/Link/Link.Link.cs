/*
 * Shows the camera's position as an overlay on two engine channels. The pointer overload of
 * Initialize wraps the raw pointers, finds the camera and builds a Variables context. The
 * Variables overload then takes two channels and binds a load callback before starting the engine.
 * On load, two figure files are read and one draw callback is attached to each channel. The text
 * callback refreshes the shared latitude, longitude and altitude fields from the camera. The arrow
 * callback rotates from the altitude stored there, and both draw through Draw.
 */
using System;
using System.Collections.Generic;
using Launcher;
using Talmerel.Maintance;
using TypeLib;
using TypeLib.EnumTypes;
using TypeLib.EnumTypes.Talmerel;
using TypeLib.Helper;
using TypeLib.Talmerel;
using TypeLib.Talmerel.Maintance;
using TypeLib.OpenGL;
using OpenGL.Lib;
using System.Xml;

namespace Link
{
	public class Link : IConnected
	{
		private Variables _variables;
		#region Constants
		private const string PipelineName = "SamplePipeline";
		private const string WindowName = "SampleWindow";
		private const string ChannelName = "SampleChannel";
		private const string CameraName = "Talmerel.Camera";
		private const string SurfaceName = "SampleSurface";
		private const string SampleCommand = "SampleCmd";

		public const string CameraInterfaceName = "TypeLib.Talmerel.ICamera";
		public const string CameraInstanceName = "Observer";
		#endregion

		#region Properties
		public IWindow Window1 { get; private set; }

		public IWindow Window2 { get; private set; }

		public IChannel Channel1 { get; private set; }

		public IChannel Channel2 { get; private set; }

		public ICamera Observer { get; private set; }

		/// <summary>
		/// Set only by the pointer overload of Initialize; the Variables overload returns false
		/// while it is null, and the text callback reads the position from it each time it runs.
		/// </summary>
		public ICamera Camera { get; private set; }

		public bool IsInitialized { get; private set; }

        public ILog Log { get; private set; }

		/// <summary>
		/// Points back at this object, so the pointer overload of Initialize continues on the same
		/// instance.
		/// </summary>
		public Link _linkInstance { get; private set; }

		public IInstanceManager _instanceManager { get; private set; }

		/// <summary>
		/// Shared by both draw callbacks: the text callback refills all three from the camera,
		/// while the arrow callback only reads _altitude, so it shows the value from the latest
		/// text callback or, before one runs, from Initialize.
		/// </summary>
		private double _latitude = 0;

		private double _longitude = 0;

		private double _altitude = 0;

		#endregion

		public List<RequestInterface> _requestInterfaces;

		public Link()
		{
			// RequestInterfaces writes these three entries to a pointer as an array, and
			// CountRequestInterfaces reports their number.
			_requestInterfaces = new List<RequestInterface>
			{
				TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Engine),
				TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Console),
				TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Camera)
			};

			_linkInstance = this;
		}

        /// <summary>
        /// Both figures stay null until OnEngineLoad creates them; the draw callbacks are
        /// registered there only afterwards, so they never see a null figure.
        /// </summary>
        public IOpenGLFigure figure { get; private set; }
        public IOpenGLFigure figureArrow { get; private set; }
        private double scale = 1.000;
        /// <summary>
        /// fileName is the key for both LoadFigure and CreateFigure, so the figure is created from
        /// the markup just loaded; CreatePictFromFile does the same for figureArrow.
        /// </summary>
        public void CreateTextFromFile(string path, string fileName)
        {
            string xmlText =
                          ReadXmlFromFile(path);
            OpenGL.OpenGLManager.Instance.LoadFigure(fileName, xmlText);
             figure = OpenGL.OpenGLManager.Instance.CreateFigure(fileName);
        }

        public void CreatePictFromFile(string path, string fileName)
        {
            string xmlText =
                          ReadXmlFromFile(path);
            OpenGL.OpenGLManager.Instance.LoadFigure(fileName, xmlText);
            figureArrow = OpenGL.OpenGLManager.Instance.CreateFigure(fileName);
        }

        private string ReadXmlFromFile(string FileName)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps XmlDocument from fetching external resources, such as a DTD,
            // that the file refers to.
            doc.XmlResolver = null;
            // A missing file or malformed XML throws here, and the exception propagates out
            // through OnEngineLoad.
            doc.Load(FileName);
            return doc.InnerXml;
        }

        /// <summary>
        /// Text callback for channel 1: reads the camera position, writes each value into its text
        /// element by id, then draws the figure.
        /// </summary>
        private void OnEngineOrthoDrawText(uint id)
        {
            Camera.GetPosLLA(ref _latitude, ref _longitude, ref _altitude);

            SetNewValueInText("afebf0fc-52bc-492b-a69e-3d94a1c8589c"/*Широта*/, Parameter.Latitude, _latitude, figure);
            SetNewValueInText("753cf8f9-4918-45ac-8d8a-a3eb260a950e"/*Долгота*/, Parameter.Longitude, _longitude, figure);
            SetNewValueInText("adce7e4c-7961-4bb7-ac69-4c70abb84ee1" /*Высота*/, Parameter.Altitude, _altitude, figure);


            Draw(figure, Channel1);
        }

        /// <summary>
        /// Arrow callback for channel 2: it does not query the camera, so it rotates by whatever
        /// _altitude holds at that moment.
        /// </summary>
        private void OnEngineOrthoDrawPict(uint id)
        {
            RotateValue("e74dbf6e-0a2e-463e-8786-640db71e4093", _altitude, figureArrow);

            Draw(figureArrow, Channel2);
        }


		/// <summary>
		/// Binds the load callback before Start so figures and channel callbacks are in place when
		/// the engine loads; the Camera check comes after the engine has started.
		/// </summary>
		public bool Initialize(Variables variables)
		{
            _variables = variables;

            Channel1 = _variables.Engine.GetChannel(0);
            Channel2 = _variables.Engine.GetChannelByIndex(1);

            Window1 = _variables.Engine.GetWindowByIndex(0);
            Window2 = _variables.Engine.GetWindowByIndex(1);

            _variables.BindEngineCallback(OnEngineLoad, CallbackType.Load);
            _variables.Engine.Start();


			if (Camera == null)
				return false;

			return true;
		}

        /// <summary>
        /// Paths come from the working directory, e.g. C:\App gives C:\App\text.gle, and the bare
        /// file name is the figure key.
        /// </summary>
        private void OnEngineLoad()
        {
            CreateTextFromFile(Environment.CurrentDirectory + "\\text.gle", "text.gle");
            CreatePictFromFile(Environment.CurrentDirectory + "\\arrow.gle", "arrow.gle");

            // CreateCallback keeps the delegate alive through a GCHandle while the channel holds
            // the native pointer; Release frees it.
            IntPtr ptr = _variables.CreateCallback(new CallBackFunctionArgUint(OnEngineOrthoDrawText));
            ((ICallbackProvider)Channel1).AddCallback(ptr, CallbackType.FirstEntryAfterCopyFrameBuffer, Priority.Highest);

            IntPtr ptr2 = _variables.CreateCallback(new CallBackFunctionArgUint(OnEngineOrthoDrawPict));
            ((ICallbackProvider)Channel2).AddCallback(ptr2, CallbackType.FirstEntryAfterCopyFrameBuffer, Priority.Highest);

        }

		/// <summary>
		/// The log is wrapped first because the instance-manager wrapper takes it. Returns early
		/// with _variables still null when no camera is found, or with an uninitialized context
		/// when Variables fails.
		/// </summary>
		public void Initialize(IntPtr instanceManager, IntPtr instanceLog, IntPtr commonMemory)
		{
			Log = PtrHelper.GetLogWrapper(instanceLog);
			_instanceManager = PtrHelper.GetInstanceManagerWrapper(PtrHelper.GetInterfaceFromPtr<IInstanceManager>(instanceManager, Log));

			Camera = PtrHelper.GetInterfaceFromPtr<ICamera>(_instanceManager.GetInstance(CameraInterfaceName, CameraName, CameraInstanceName));
			if (Camera == null)
				return;
			// Seeds the shared position fields so the arrow has an altitude before the first text
			// callback.
			Camera.GetPosLLA(ref _latitude, ref _longitude, ref _altitude);

            _variables = new Variables(instanceManager);
            if (!_variables.IsInitialized)
                return;

            _linkInstance.Initialize(_variables);
        }

		public int CountRequestInterfaces
		{
			get { return _requestInterfaces.Count; }
		}

		private void LogFromWindow(String ppMessage)
		{
            Log.Information(LogLevel.Normal, ppMessage);
		}

		public void RequestInterfaces(IntPtr ptr)
		{
            PtrHelper.SaveStructToPtr(ptr, _requestInterfaces.ToArray());
		}

		public void UnloadedObject(string interfaceName, string name, string instanceName)
		{

		}

		public void Release()
		{
			// Frees the callbacks and the modules this plug-in created; there are none when
			// Initialize returned before the variables were built.
			_variables?.Release();
		}


        /// <summary>
        /// Centres the figure on the channel viewport: 1920 by 1080 gives an origin of 960, 540.
        /// The push/pop pair keeps the translation from affecting later drawing in the same GL
        /// context.
        /// </summary>
        public void Draw(IOpenGLFigure figure, IChannel channel)
        {
            Log.Information("Inside Draw() method!");

                int x;
                int y;
                int width;
                int height;
                channel.GetViewPort().GetViewport(out x, out y, out width, out height);

                double wXOrigin = width / 2.0;
                double wYOrigin = height / 2.0;


                figure.SetScale(scale, scale);
                Gl.glPushMatrix();
                Gl.glTranslated(wXOrigin, wYOrigin, 0);
                figure.Draw();
                Gl.glPopMatrix();
        }

        /// <summary>
        /// Clamps the angle to the range [0, 180]. For example, 400 and 270 become 180, and -30
        /// becomes 0.
        /// </summary>
        public static double normalizeAngle(double angle)
        {
            if (angle > 180) angle = 180;// [0, 180]
            else if (angle < 0) angle = 0;

            return angle; // [0, 180]
        }

        private double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }

        /// <summary>
        /// A missing element makes the rotate a no-op. The current X and Y rotations are passed
        /// back unchanged, so only the first argument changes.
        /// </summary>
        private void RotateValue(string id, object value, IOpenGLFigure figure)
        {
            IOpenGLElement element = PtrHelper.GetInterfaceFromPtr<IOpenGLElement>(figure.GetOpenGLElement(id));

            double currentValue = Convert.ToDouble(value);

            // Maps 0 to 5000 altitude units linearly onto 0 to 180 degrees. For example, 2500
            // gives 90. Values below 0 are held at 0, and values above 5000 at 180.
            double newValue = normalizeAngle((180 * currentValue) / 5000 );
 

            element?.SetRotate(newValue, element.GetRotateX(), element.GetRotateY());
        }

        private enum Parameter
        {
            Latitude,
            Longitude,
            Altitude
        }

        /// <summary>
        /// Writes the value with three decimals after a label chosen by parameter; e.g. altitude
        /// 1234.56789 becomes "Высота = 1234.568", with the current culture's decimal separator.
        /// Returns false only when conversion throws; a missing or non-text element is skipped and
        /// still returns true.
        /// </summary>
        private bool SetNewValueInText(string id, Parameter parameter, object value, IOpenGLFigure figure)
        {
            IOpenGLElement element = PtrHelper.GetInterfaceFromPtr<IOpenGLElement>(figure.GetOpenGLElement(id));


            switch (parameter)
            {
                case Parameter.Altitude:
                    try
                    {
                        double currentValue = Convert.ToDouble(value);

                        String currentValueToString = "Высота = " + currentValue.ToString("F3");
                        (element as IOpenGLText)?.SetContent(currentValueToString);
                    }
                    catch
                    {
                        Log.Information("Ошибка конвертации параметра!");
                        return false;
                    }
                    break;
                case Parameter.Latitude:
                    try
                    {
                        double currentValue = Convert.ToDouble(value);

                        String currentValueToString = "Широта = " + currentValue.ToString("F3");
                        (element as IOpenGLText)?.SetContent(currentValueToString);
                    }
                    catch
                    {
                        Log.Information("Ошибка конвертации параметра!");
                        return false;
                    }
                    break;
                case Parameter.Longitude:
                    try
                    {
                        double currentValue = Convert.ToDouble(value);

                        String currentValueToString = "Долгота = " + currentValue.ToString("F3");
                        (element as IOpenGLText)?.SetContent(currentValueToString);
                    }
                    catch
                    {
                        Log.Information("Ошибка конвертации параметра!");
                        return false;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

    }
}
