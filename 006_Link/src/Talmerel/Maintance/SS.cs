/*
 * Wraps an instance manager reached through a raw pointer and keeps track of what this module
 * takes from it. The constructor resolves the graph manager, the command and engine modules and
 * the engine barrier. It sets IsInitialized only once the engine and barrier are found, then takes
 * ModuleID from the instance's graph index or from the manual ID sequence. GetIModule records each
 * instance it returns, and CreateCallback holds each delegate it turns into a native pointer in a
 * GCHandle. Release can then free the handles and release the instances this object caused to be
 * created. The lookup, binding and release methods serialize on _locker1.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Launcher;
using TypeLib.EnumTypes.Talmerel;
using TypeLib.GraphEn;
using TypeLib.Helper;
using TypeLib.Talmerel;
using TypeLib.Talmerel.Maintance;
using TypeLib.Talmerel.Items;
using TypeLib.EnumTypes;

namespace Talmerel.Maintance
{
    /// <summary>
    /// Abstract without abstract members; subclasses such as Variables pass the instance-manager
    /// pointer and a graph type to the constructor.
    /// </summary>
    public abstract class SS
    {
        #region Properties

        public IInstanceManager InstanceManager
        {
            get { return _instanceManager; }
        }

        public IGraphEnManager GraphEnManager
        {
            get { return _graphEnManager; }
        }

        public IEngine Engine
        {
            get { return _engine; }
        }

        public Barrier EngineBarrier
        {
            get { return _engineBarrier; }
        }

        public ICommand Command
        {
            get { return _command; }
        }

        public string InstanceName
        {
            get { return _currentInstanceName; }
        }

        public bool IsEngineStartUp
        {
            get { return _isEngineStartUp; }
        }

        /// <summary>
        /// True when the current instance has no graph index, in which case ModuleID came from the
        /// manual ID sequence.
        /// </summary>
        public bool IsManual
        {
            get { return _isManual; }
            protected set { _isManual = value; }
        }

        public UInt32 ModuleID
        {
            get { return _moduleID; }
        }

        public bool IsInitialized
        {
            get { return _initialized; }
            protected set { _initialized = value; }
        }
        #endregion

        #region Constructor and destructor

        /// <summary>
        /// A null wrapper, a missing engine or a missing barrier returns early with IsInitialized
        /// false, so callers check it before using Engine. A missing graph manager does not fail
        /// construction; it only leads to manual mode.
        /// </summary>
        public SS(nint instanceManager, GraphEnTypes type)
        {
            _locker2 = new object();
            _locker1 = new object();

			try
			{
				_initialized = false;
				_modulesCount = 0;

				_instanceManager = null;
				_currentInstanceName = string.Empty;
				_callbacks = new List<CommandCallback>();
				// Must exist before the GetIModule calls below, which add each module they find to
				// it.
				_createdModules = new Dictionary<UInt32, Module>();
				_graphEnType = type;

				_instanceManager = PtrHelper.GetInstanceManagerWrapper(PtrHelper.GetInterfaceFromPtr<IInstanceManager>(instanceManager, TalmerelManager.Log));
				if (_instanceManager == null)
					return;

				_currentInstanceName = _instanceManager.CurrentInstanceName;
				_graphEnManager = PtrHelper.GetInterfaceFromPtr<IGraphEnManager>(_instanceManager.GetInstance("TypeLib.GraphEn.IGraphEnManager", "GraphEn.Settings.Manager", "GraphEnManager"));
                // Command and engine go through GetIModule, so they are recorded and released by
                // Release when this object created them.
                _command = GetICommand();
                _engine = GetIModule<IEngine>("TypeLib.Talmerel.IEngine", "Talmerel.Engine", TalmerelManager.EngineInstanceName);
				if (_engine == null)
					return;
				_engineBarrier = _engine.GetBarrier();
				if (_engineBarrier == null)
					return;

				// Set before the graph lookup, so the manual or indexed choice never affects
				// IsInitialized.
				_initialized = true;

				// Example: index 3 gives ModuleID 3; -1, either not found or no graph manager,
				// switches to manual mode with the next manual ID.
				int graphIndex = GetIGrIndex(_currentInstanceName, _graphEnType);
				if (graphIndex < 0)
				{
					_isManual = true;

					_moduleID = TalmerelManager.GetNextManualID();
				}
				else
					_moduleID = (UInt32)graphIndex;

			}
			catch
			{
				throw;
			}
        }
        #endregion

        #region Getters

        /// <summary>
        /// Each getter below calls GetIModule with a fixed interface and class name and a fixed or
        /// passed instance name, so every non-null result is recorded for Release.
        /// </summary>
        public IPipeline GetIPipeline(String name)
        {
			return GetIModule<IPipeline>("TypeLib.Talmerel.IPipeline", "Talmerel.Pipeline.Pipeline", name);
		}

		public IClusterRender GetIClusterRender()
        {
			return GetIModule<IClusterRender>("TypeLib.Talmerel.IClusterRender", "Talmerel.ClusterRender.ClusterRender", "ClusterRender");
        }

        public IVariable GetIVariable()
        {
			return GetIModule<IVariable>("TypeLib.Talmerel.IVariable", "Talmerel.Variable", "Variable");
		}

        public IInput GetIInput()
        {
			return GetIModule<IInput>("TypeLib.Talmerel.IInput", "Talmerel.Input.Dispatcher", "Input");
		}

        public ICamera GetICamera(String name)
        {
			return GetIModule<ICamera>("TypeLib.Talmerel.ICamera", "Talmerel.Camera", name);
		}

        public ICommand GetICommand()
        {
			return GetIModule<ICommand>("TypeLib.Talmerel.ICommand", "Talmerel.Command", "Command");
		}

        public IIls2D GetIIls2D(String name)
        {
			return GetIModule<IIls2D>("TypeLib.Talmerel.IIls2D", "Talmerel.ILS2D.ILS2D", name);
		}

        public IConsole GetIConsole()
        {
			return GetIModule<IConsole>("TypeLib.Talmerel.IConsole", "Talmerel.Console.Dispatcher", "Console");
		}

		public IEnvironment GetIEnvironment()
		{
			return GetIModule<IEnvironment>("TypeLib.Talmerel.IEnvironment", "Talmerel.Environment", "Environment");
		}

		public ISurface GetISurface(String name)
        {
			return GetIModule<ISurface>("TypeLib.Talmerel.ISurface", "Talmerel.Surface.Dispatcher", name);
		}

		public IFlora GetIFlora(string name)
		{
			return GetIModule<IFlora>("TypeLib.Talmerel.IFlora", "Talmerel.Flora.Dispatcher", name);
		}

		public IBuildings GetIBuildings(string name)
		{
			return GetIModule<IBuildings>("TypeLib.Talmerel.IBuildings", "Talmerel.Buildings.Dispatcher", name);
		}

		public IAqua GetIAqua(string name)
		{
			return GetIModule<IAqua>("TypeLib.Talmerel.IAqua", "Talmerel.Aqua.Dispatcher", name);
		}

		public IStorage GetIStorage()
		{
			return GetIModule<IStorage>("TypeLib.Talmerel.IStorage", "SQLStorage.dll", "SQLStorage");
		}

		public IStorage GetRawIStorage()
		{
			return GetIModule<IStorage>("TypeLib.Talmerel.IStorage", "Talmerel.RawStorage.Dispatcher", "RawStorage");
		}

		public ISpecialEffects GetISpecialEffects()
		{
			return GetIModule<ISpecialEffects>("TypeLib.Talmerel.ISpecialEffects", "Talmerel.SpecialEffects.Dispatcher", "SpecialEffects");
		}

		public IScene GetIIScene(string name)
		{
			return GetIModule<IScene>("TypeLib.Talmerel.IScene", "Talmerel.Scene.Dispatcher", name);
		}

		public ISceneEngine GetISceneEngine(string name)
		{
			return GetIModule<ISceneEngine>("TypeLib.Talmerel.ISceneEngine", "Talmerel.Scene.Dispatcher", name);
		}

		public ILogo GetILogo(string name)
		{
			return GetIModule<ILogo>("TypeLib.Talmerel.ILogo", "Talmerel.Logo.Dispatcher", name);
		}

		public IConverter GetIConverter(string name)
		{
			return GetIModule<IConverter>("TypeLib.Talmerel.IConverter", "Talmerel.Converter.Converter", name);
		}

		public IWindow GetIWindow(string name)
		{
			return GetIModule<IWindow>("TypeLib.Talmerel.IWindow", "Talmerel.Window.Main", name);
		}

		public IChannel GetIChannel(string name)
		{
			return GetIModule<IChannel>("TypeLib.Talmerel.IChannel", "Talmerel.Channel", name);
		}

		public IIsector GetIIsector()
        {
			return GetIModule<IIsector>("TypeLib.Talmerel.IIsector", "Talmerel.Isector.Dispatcher", "Isector");
		}

        public IScene GetIScene(string name)
        {
			return GetIModule<IScene>("TypeLib.Talmerel.IScene", "Talmerel.Scene.Dispatcher", name);
		}

        public ITextProvider GetITextProvider(string name)
        {
			return GetIModule<ITextProvider>("TypeLib.Talmerel.ITextProvider", "Talmerel.TextBlock.Dispatcher", name);
		}

		public ITimer GetITimer(String name)
		{
			return GetIModule<ITimer>("TypeLib.Talmerel.ITimer", "Talmerel.Timer.Timer", name);
		}

		public ITimeProfiler GetITimeProfiler()
        {
			return GetIModule<ITimeProfiler>("TypeLib.Talmerel.ITimeProfiler", "Talmerel.TimeProfiler.Dispatcher", "TimeProfiler");
		}

        public IScripts GetScripts()
        {
			return GetIModule<IScripts>("TypeLib.Talmerel.IScripts", "Talmerel.Scripts.Dispatcher", "Scripts");
		}

        public IFraps GetFraps()
        {
			return GetIModule<IFraps>("TypeLib.Talmerel.IFraps", "Talmerel.Fraps.Dispatcher", "Fraps");
		}

        public ITrajectory GetTrajectory()
        {
			return GetIModule<ITrajectory>("TypeLib.Talmerel.ITrajectory", "Talmerel.TrajectoryManager", "Trajectory");
		}

        public IXor GetXOR()
        {
			return GetIModule<IXor>("TypeLib.Talmerel.IXor", "Talmerel.Xor.Dispatcher", "Xor");
		}
        #endregion

        #region Options

        /// <summary>
        /// Names are matched exactly. Only the first matching entry loses its instance reference;
        /// it stays in the dictionary, and nothing is released in the instance manager. A null or
        /// empty dictionary makes this a no-op.
        /// </summary>
        public virtual void Unload(string interfaceName, string name, string instanceName)
        {
            lock (_locker1)
            {
                if (_createdModules == null)
                    return;

                foreach (KeyValuePair<UInt32, Module> pair in _createdModules)
                {
                    if (pair.Value == null)
                        continue;

                    if (pair.Value.Equals(interfaceName, name, instanceName))
                    {
                        pair.Value.Unload();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Frees each allocated callback handle, then releases the recorded modules marked IsNew
        /// and drops all references, leaving both collections null.
        /// </summary>
        public virtual void Release()
        {
            lock (_locker1)
            {
                if (_callbacks != null)
                {
                    for (int i = 0; i < _callbacks.Count; i++)
                    {
                        if (_callbacks[i].Handle.IsAllocated)
                            _callbacks[i].Handle.Free();
                    }
                    _callbacks = null;
                }

                if (_createdModules != null)
                {
                    foreach (KeyValuePair<UInt32, Module> pair in _createdModules)
                    {
                        if (pair.Value != null)
                        {
                            // Instances that already existed before this object requested them are
                            // left alone.
                            if (pair.Value.IsNew)
                                ReleaseIModule(pair.Value.Interface, pair.Value.Namespace, pair.Value.Name);
                            pair.Value.Unload();
                        }
                    }
                    _createdModules.Clear();
                    _createdModules = null;
                }
            }
        }

        /// <summary>
        /// Example: the first request for an instance that does not yet exist gets IsNew true, so
        /// Release will release it. A second request for the same names gets IsNew false. Each
        /// request adds a new entry under the next counter value, starting at key 1, rather than
        /// replacing an old one.
        /// </summary>
        public T GetIModule<T>(String interfaceName, String name, String instanceName) where T : class
        {
            bool isNew;
            T instance;
            Module module;

            lock (_locker1)
            {
                if (_instanceManager == null)
                    return null;

                // Checked before GetInstance, so it reflects the state before this request; the
                // local holds whether the instance already existed.
                isNew = _instanceManager.IsExistInstance(interfaceName, name, instanceName);

                instance = PtrHelper.GetInterfaceFromPtr<T>(_instanceManager.GetInstance(interfaceName, name, instanceName));
                // Null results are neither counted nor recorded.
                if (instance == null)
                    return null;

                _modulesCount++;

                module = new Module();
                module.Instance = instance;
                module.Interface = interfaceName;
                module.Namespace = name;
                module.Name = instanceName;
                module.IsNew = !isNew;
                _createdModules.Add(_modulesCount, module);

                return instance;
            }
        }

        /// <summary>
        /// Graph items are not recorded, so Release does nothing for them; no graph manager gives
        /// null.
        /// </summary>
        public T GetIGrModule<T>(String name, GraphEnTypes type) where T : class
        {
            lock (_locker1)
            {
                if (_graphEnManager == null)
                    return null;

                T instance = PtrHelper.GetInterfaceFromPtr<T>(_graphEnManager.FindItem(name, type));
                return instance;
            }
        }

        public T GetIGrModule<T>(UInt32 index, int type) where T : class
        {
            IntPtr intPtr;

            lock (_locker1)
            {
                if (_graphEnManager == null)
                    return null;

                _graphEnManager.FindItem2(index, type, out intPtr);

                T instance = PtrHelper.GetInterfaceFromPtr<T>(intPtr);
                return instance;
            }
        }


        /// <summary>
        /// Returns -1 without a graph manager, which the constructor treats as manual mode.
        /// </summary>
        public int GetIGrIndex(String name, GraphEnTypes type)
        {
            lock (_locker1)
            {
                if (_graphEnManager == null)
                    return -1;

                int index = _graphEnManager.GetIndex(name, type);
                return index;
            }
        }

        /// <summary>
        /// No-op when the instance manager is missing or the named instance does not exist.
        /// </summary>
        public void ReleaseIModule(String interfaceName, String name, String instanceName)
        {
            lock (_locker1)
            {
                if (_instanceManager == null)
                    return;

                if (!_instanceManager.IsExistInstance(interfaceName, name, instanceName))
                    return;

                _instanceManager.Release(interfaceName, name, instanceName);
            }
        
        }

        /// <summary>
        /// The function pointer from GetFunctionPointerForDelegate stays valid only while the
        /// delegate is reachable, and the Normal GCHandle keeps it so until Release frees it.
        /// Failures are logged and return IntPtr.Zero.
        /// </summary>
        public IntPtr CreateCallback(Delegate func)
        {
            lock (_locker1)
            {   
                try
                {
                    // Rebuilds the list after Release has set it to null.
                    if (_callbacks == null)
                        _callbacks = new List<CommandCallback>();
                    GCHandle intPtrHandle = GCHandle.Alloc(func, GCHandleType.Normal);
                    IntPtr intPtr = Marshal.GetFunctionPointerForDelegate(func);
                    if (intPtr == IntPtr.Zero)
                    {
                        TalmerelManager.Log.Exception("Can not create function pointer.");
                        return IntPtr.Zero;
                    }

                    _callbacks.Add(new CommandCallback()
                    {
                        Ptr = intPtr,
                        Handle = intPtrHandle
                    });
                    return intPtr;
                }
                catch (Exception e)
                {
                    TalmerelManager.Log.Exception(e);
                    return IntPtr.Zero;
                }
                finally
                {
                    CheckKernelError();
                }
            }
        }

        /// <summary>
        /// Holds _locker1 while CreateCallback takes it again; Monitor locks are reentrant, so the
        /// same thread does not deadlock. Does nothing without an engine.
        /// </summary>
        public void BindEngineCallback(CallBackFunction func, CallbackType type)
        {
            lock (_locker1)
            {
                if (_engine == null)
                    return;

                ICallbackProvider callbackProvider = _engine;
                callbackProvider.AddCallback(CreateCallback(func), type);
            }
        }

        /// <summary>
        /// The three overloads differ only in delegate type, which sets the native signature of the
        /// pointer handed to Binding.
        /// </summary>
        public void BindCommandCallback(String name, bool isVisible, CallBackFunctionStrArg1 func)
        {
            lock (_locker1)
            {
                if (_command == null)
                    return;

                IntPtr callbackPointer = CreateCallback(func);
                _command.Binding(isVisible, name, callbackPointer);
            }
        }

        public void BindCommandCallback(String name, bool isVisible, CallBackFunctionArg1 func)
        {
            lock (_locker1)
            {
                if (_command == null)
                    return;

                IntPtr callbackPointer = CreateCallback(func);
                _command.Binding(isVisible, name, callbackPointer);
            }
        }

		public void BindCommandCallback(String name, bool isVisible, CallBackFunction func)
        {
            lock (_locker1)
            {
                if (_command == null)
                    return;

                IntPtr callbackPointer = CreateCallback(func);
                _command.Binding(isVisible, name, callbackPointer);
            }
        }

		/// <summary>
		/// Does nothing without a graph manager, a callback or a native pointer.
		/// </summary>
		public void BindGraphEnCommand(CallBackFunctionArg1 callback, GraphEnTypes type)
		{
			lock(_locker1)
			{
				if (_graphEnManager == null ||
					callback == null)
					return;

				IntPtr callbackPointer = CreateCallback(callback);
				if (callbackPointer == IntPtr.Zero)
					return;

				_graphEnManager.Binding(callbackPointer, type);
			}
		}

		/// <summary>
		/// One native pointer and one held handle serve every type in the array; the callback is
		/// bound once per type.
		/// </summary>
		public void BindGraphEnCommand(CallBackFunctionArg1 callback, GraphEnTypes[] types)
		{
			lock (_locker1)
			{
				if (_graphEnManager == null ||
					callback == null)
					return;

				IntPtr callbackPointer = CreateCallback(callback);
				if (callbackPointer == IntPtr.Zero)
					return;

				for (int i = 0; i < types.Length; i++)
					_graphEnManager.Binding(callbackPointer, types[i]);
			}
		}

        #endregion

        #region Private part

        private Object _locker2;
        private Object _locker1;
        private IInstanceManager _instanceManager;
        private IGraphEnManager _graphEnManager;
        private IEngine _engine;
        private Barrier _engineBarrier;
        private ICommand _command;
        String _currentInstanceName;
        private bool _isEngineStartUp;
        private bool _isManual;
        private UInt32 _moduleID;
        private GraphEnTypes _graphEnType;

        /// <summary>
        /// Bookkeeping for a fetched instance: the three names identify it for Unload and
        /// ReleaseIModule, and IsNew marks what Release should release.
        /// </summary>
        class Module
        {
            public Object Instance;
            public bool IsNew;
            public String Interface;
            public String Namespace;
            public String Name;

            public void Unload()
            {
                Instance = null;
            }

            /// <summary>
            /// Uses string ==, so matching is exact and case-sensitive, and null matches null.
            /// </summary>
            public bool Equals(String interfaceName, String name, String instanceName)
            {
                return Interface == interfaceName
                && Namespace == name
                && Name == instanceName;
            }
        }

        /// <summary>
        /// _createdModules is keyed by successive _modulesCount values starting at 1.
        /// </summary>
        List<CommandCallback> _callbacks;
        Dictionary<uint, Module> _createdModules;
        UInt32 _modulesCount;
        bool _initialized;
        int _kernelError;
        #endregion

        public void CheckKernelError()
        {
        }

        public void CheckKernelError(string info)
        {
        }
    }
}
