/*
 * Builds the engine objects the editor renders with as a chain in which each object is created by
 * the one before: a pipeline, its window, the window's channel and the channel's camera. A null at
 * any link sets IsInitialized to false and stops construction, so callers check IsInitialized
 * before use. After the chain it gathers input, converter, special effects, scene, environment and
 * surface. It binds scene, environment and surface to the same channel and exposes everything
 * through read-only properties.
 */
using Talmerel.Maintance;
using System;
using System.Runtime.InteropServices;
using TypeLib.GraphEn.Items.Main;
using TypeLib.Helper;
using TypeLib.Talmerel;
namespace SEFEditor
{
    public class GlobalVariables : SS
    {
        ISpecialEffects _iSpecialEffects;
        IEnvironment _environment;
        ISurface _surface;
        IPipeline _pipeline;
        IWindow _window;
        IChannel _channel;
        ICamera _camera;
        IInput _iInput;
        IScene _scene;
        IConverter _converter;

        /// <summary>
        /// Assigned by the caller after construction, so it is still null while the constructor
        /// runs.
        /// </summary>
        public Launcher.ILog Log { get; set; }
        public GlobalVariables(IntPtr instanceManager) : base(instanceManager, TypeLib.EnumTypes.GraphEnTypes.SEFEditor)
        {
            // The inherited setup can already report failure. In that case nothing is created and
            // every engine property returns null.
            if (!IsInitialized)
            {
                return;
            }

            _pipeline = Engine.CreatePipeline("SEFPipeline");
            if(_pipeline == null)
            {
                IsInitialized = false;
                return;
            }
            // The pipeline's COM IUnknown pointer becomes the window's parent, just as the window
            // pointer becomes the channel's parent in the next step.
            IntPtr pipeline = Marshal.GetIUnknownForObject(_pipeline);
            IntPtr window = _pipeline.CreateWindow("SEFWindow");
            _window = window.GetInterfaceFromPtr<IWindow>();
            if(_window == null)
            {
                IsInitialized = false;
                return;
            }
            _window.SetParent(pipeline);
            _window.SetShowLogo(false);
            IntPtr channel = _window.CreateChannel("SEFChannel");
            _channel = channel.GetInterfaceFromPtr<IChannel>();
            if(_channel == null)
            {
                IsInitialized = false;
                return;
            }
            _channel.SetParent(window);
            // Of the listed masks, only textures, special effects, volume project and
            // transformations are turned on; the rest are turned off.
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.InputCapture, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Scene, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Environment, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Camera, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Surface, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Graphene, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Lights, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Projections, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Textures, true);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.SpecialEffects, true);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.VolumeProject, true);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.EffectDescription, false);
            _channel.SetMask(TypeLib.EnumTypes.Talmerel.ChannelMask.Transformations, true);


            IntPtr camera = _channel.CreateObserver("SEFCamera");
            _camera = camera.GetInterfaceFromPtr<ICamera>();
            if (_camera == null)
            {
                IsInitialized = false;
                return;
            }

            _iInput = GetIInput();
            _converter = GetIConverter("SEFEditorConverter");
            _iSpecialEffects = GetISpecialEffects();
            // The scene is created through the instance manager, added to the engine and read back
            // from it. The Scene and Channel properties used next already return the fields just
            // set.
            IntPtr scene = InstanceManager.GetInstance("TypeLib.Talmerel.IScene", "Talmerel.Scene.Dispatcher", "Scene");
            Engine.AddScene(scene);
            _scene = Engine.GetScene();
            Scene.SetChannel(Channel);
            GetIGrModule<IGEnvironment>("Environment", TypeLib.EnumTypes.GraphEnTypes.Environment);
            _environment = GetIModule<IEnvironment>("TypeLib.Talmerel.IEnvironment", "Talmerel.Environment", "Environment");
            // A missing environment ends construction without clearing IsInitialized, so the
            // object counts as ready while Surface stays null.
            if(_environment == null)
            {
                return;
            }
            _environment.SetChannel(_channel);
            // Surface is fetched directly from the instance manager and, when there is one, bound
            // to the same channel as the environment.
            IntPtr surface = InstanceManager.GetInstance("TypeLib.Talmerel.ISurface", "Talmerel.Surface.Dispatcher", "Surface");
            _surface = surface.GetInterfaceFromPtr<ISurface>();
            _surface?.SetChannel(_channel);
        }

        public ISpecialEffects SpecialEffects => _iSpecialEffects;

        public ISurface Surface => _surface;

        public IEnvironment Environment => _environment;

        public IPipeline Pipeline => _pipeline;

        public IWindow Window => _window;

        public IChannel Channel => _channel;

        public ICamera Camera => _camera;

        public IInput Input => _iInput;

        public IScene Scene => _scene;

        public IConverter Converter => _converter;


        public void OnEngineLoad()
        {

        }

        void OnEngineLoaded()
        {


        }
    }
}
