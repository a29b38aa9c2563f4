/*
 * Main window of a special effects editor that hosts an engine render panel, lists effect systems
 * and loaded model instances, and edits them through routed commands. Show stores the engine
 * facade, shows the window (whose Loaded handler hands the panel's handle and device context to
 * the engine), registers engine and channel callbacks and starts the engine. Engine callbacks fill
 * the effects list at load, and each frame they draw a grid and axes and carry out any model load
 * requested from the UI through the _loadObj and _modelPath pair. Command handlers share
 * _selectedItem, _selectedEffectSystem and _isPSActive, which decide what each command targets and
 * whether it is enabled.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using WPFTools.PropertyGrid;
using Talmerel.Win32;
using TypeLib.Talmerel.Effects;
using TypeLib.Talmerel.Maintance;
using Talmerel.OpenglLibrary;
using TypeLib.EnumTypes;
using TypeLib.EnumTypes.Talmerel;
using WPFTools.PropertyChanger;
using Image=System.Windows.Controls.Image;
using System.Windows.Forms.Integration;
using SEFEditor.Controls;
using TypeLib.Talmerel.Models;
using Point = System.Windows.Point;

namespace SEFEditor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : INotifyPropertyChanged
    {
        private const string ExtSEName = ".se";
        private IntPtr _drawptr;
        /// <summary>
        /// Engine facade passed to Show; Show assigns it before calling Show(), so Window_Loaded,
        /// which fires during that call, can use it without a null check.
        /// </summary>
        private GlobalVariables _variables;
        private Cursor _defaultCursor;
        private CameraController _cameraController;
        /// <summary>
        /// Frame timing written by both OnPreDraw and OnDraw, always under _locker.
        /// </summary>
        private double _currTime;
        private double _prevTime;
        private double _deltaTime;
        /// <summary>
        /// 0/1 flag read and written through Interlocked; ClipCursor sets it to 1 once clipping
        /// succeeds and then returns early on every later call.
        /// </summary>
        private long _canInput;
        private object _locker;

        /// <summary>
        /// Pending-load request: the UI thread sets it with _modelPath, and OnPreDraw consumes it
        /// inside the render callback.
        /// </summary>
        private bool _loadObj;
        private string _modelPath;
        /// <summary>
        /// The single model instance kept in the scene; each new load disposes it first.
        /// </summary>
        private ISSModelInstance _curInstance;
        /// <summary>
        /// Suffix that gives each loaded model a distinct name such as "SE_Object_0",
        /// "SE_Object_1"; it advances only after a successful load.
        /// </summary>
        private int objects_counter;
        /// <summary>
        /// Native handle of the render panel and its device context; both stay IntPtr.Zero until
        /// Window_Loaded.
        /// </summary>
        public IntPtr Handle { get; private set; }
        public IntPtr Dc { get; private set; }


        private ObservableCollection<ISSModelInstance> _models;
        private ObservableCollection<IEffectSystem> _effects;
        /// <summary>
        /// True between Play and Stop or Pause; while set, the editing commands are disabled and
        /// Stop and Pause are enabled.
        /// </summary>
        private bool _isPSActive;
        /// <summary>
        /// Whatever was last picked in the tree or the models list: an effect system, technique,
        /// element or model instance.
        /// </summary>
        private object _selectedItem;
        /// <summary>
        /// Last effect system picked in the tree; it stays set when a child node is picked, so Play
        /// and Stop still target that system.
        /// </summary>
        private IEffectSystem _selectedEffectSystem;
        /// <summary>
        /// Ground grid, initialized on channel load, drawn in OnPreDraw and released on channel
        /// unload.
        /// </summary>
        private PlaneGrid _planeGrid;

        public ObservableCollection<ISSModelInstance> Models
        {
            get { return _models; }
            private set
            {
                _models = value;
            }
        }

        public ObservableCollection<IEffectSystem> Effects
        {
            get { return _effects; }
            private set { _effects = value; }
        }

        /// <summary>
        /// Raises PropertyChanged so views bound to the selection update.
        /// </summary>
        public object SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Reads false when there is no grid; a set is ignored in that case.
        /// </summary>
        public bool DrawPlaneGrid
        {
            get { return _planeGrid != null && _planeGrid.CanDraw; }
            set
            {
                if (_planeGrid != null)
                {
                    _planeGrid.CanDraw = value;
                }
            }
        }

        /// <summary>
        /// Only sets up managed state; the engine handles stay zero until Window_Loaded supplies
        /// the render panel.
        /// </summary>
        public MainWindow()
        {
            _planeGrid = new PlaneGrid();
            _models = new ObservableCollection<ISSModelInstance>();
            _effects = new ObservableCollection<IEffectSystem>();
            _canInput = 0;
            _locker = new object();
            _defaultCursor = Mouse.OverrideCursor;
            _cameraController = new CameraController();
            InitializeComponent();
            Handle = IntPtr.Zero;
            Dc = IntPtr.Zero;
            _isPSActive = false;
            _loadObj = false;
            _modelPath = "";
            objects_counter = 0;
            _helpAboutWindow = new AboutWindow();
        }

        /// <summary>
        /// Centers the window on the primary screen: a 1920-wide screen and an 800-wide window give
        /// Left = 960 − 400 = 560. It then passes the render panel to the engine and sets up the
        /// channel and camera.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var width = SystemParameters.PrimaryScreenWidth;
            var height = SystemParameters.PrimaryScreenHeight;
            var w = Width;
            var h = Height;
            Left = width / 2 - w / 2;
            Top = height / 2 - h / 2;
            Handle = RenderPanel.Handle;
            Dc = User32.GetDC(Handle);
            _variables.Pipeline.SetVSync(false);
            _variables.Window.SetWindow(Dc, Handle);
            _variables.Window.SetWidth(RenderPanel.Width);
            _variables.Window.SetHeight(RenderPanel.Height);
            _variables.Window.SetTitle("Special effects editor");
            _variables.Window.SetShowLogo(false);
            _variables.Window.SetIsVirtualFBOEnabled(false);
            _variables.Channel.SetClearBuffers(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            // The viewport covers the whole panel (fractions 0 to 1 on each axis).
            _variables.Channel.SetViewport(0, 1, 0, 1);
            _variables.Channel.SetPerspective(0.1, 5000000.0, 60.0);
            _variables.Channel.SetClearColor(0.2f, 0.2f, 0.2f, 1.0f);
            _variables.Camera.SetBitMask(TypeLib.EnumTypes.CameraMask.CameraMask_1);
            // The same camera preset that Button_XYZView_Click restores.
            _variables.Camera.SetPosition3(30, 30, 30, 0, 0, 0);
        }

        /// <summary>
        /// Order matters: the window must be shown (so Loaded has configured the engine window)
        /// before callbacks are bound and the engine is started. If there is no channel, it returns
        /// before registering draw callbacks and the engine is not started.
        /// </summary>
        public void Show(GlobalVariables variables)
        {
            _variables = variables;
            Show();
            _variables.BindEngineCallback(OnEngineLoad, CallbackType.CallbackType_OnLoad);
            _variables.BindEngineCallback(OnEngineLoaded, CallbackType.CallbackType_OnEnginePostLoad);

            if (_variables.Channel == null)
            {
                return;
            }

            // Four channel callbacks (load, before draw, draw, unload) are registered, all at
            // post-rendering priority.
            var callback = _variables.CreateCallback(new Launcher.CallBackFunctionArgUint(OnChannelLoad));
            _variables.Channel.AddCallback(callback, CallbackType.CallbackType_OnLoad,
                Priority.Priority_PostRendering);

            callback = _variables.CreateCallback(new Launcher.CallBackFunctionArgUint(OnPreDraw));
            _variables.Channel.AddCallback(callback, CallbackType.CallbackType_BeforeDraw,
                Priority.Priority_PostRendering);

            callback = _variables.CreateCallback(new Launcher.CallBackFunctionArgUint(OnDraw));
            _variables.Channel.AddCallback(callback, CallbackType.CallbackType_OnDraw,
                Priority.Priority_PostRendering);

            callback = _variables.CreateCallback(new Launcher.CallBackFunctionArgUint(OnTerminate));
            _variables.Channel.AddCallback(callback, CallbackType.CallbackType_OnUnload,
                Priority.Priority_PostRendering);

            // Input starts disabled; the input toggle or a double-click on the panel turns it on.
            _variables.Input.SetInputEnabled(false);
            _variables.Engine.Start();
        }

        /// <summary>
        /// Runs on engine load and copies the engine's effect systems into Effects in reverse index
        /// order: with 3 effects, indices 2, 1 and 0 are added in that order.
        /// </summary>
        private void OnEngineLoad()
        {
            _variables.OnEngineLoad();

            if (_variables.SpecialEffects != null)
            {
                var eCount = _variables.SpecialEffects.GetEffectsCount() - 1;
                // The bound ObservableCollection is changed through Dispatcher.Invoke so the
                // change happens on the UI thread.
                Dispatcher.Invoke(() =>
                {
                    while (eCount >= 0)
                    {
                        _effects.Add(_variables.SpecialEffects.GetEffectSystem(eCount));
                        eCount--;
                    }
                });
            }
        }

        private void OnEngineLoaded()
        {
        }

        /// <summary>
        /// Raises DrawPlaneGrid after Initialize so bound controls read the grid's current CanDraw
        /// value.
        /// </summary>
        private void OnChannelLoad(uint id)
        {
            _planeGrid.Initialize(200, 1f);
            OnPropertyChanged("DrawPlaneGrid");
        }

        /// <summary>
        /// Per-frame hook before drawing: it updates timing, draws the grid and the axes, then
        /// performs any pending model load.
        /// </summary>
        private void OnPreDraw(uint id)
        {
            lock (_locker)
            {
                _currTime = _variables.Engine.GetTime();
                _deltaTime = _currTime - _prevTime;
                _prevTime = _currTime;
            }

            _planeGrid.Draw();

            // Saves the enable and current-color state so that disabling lighting and culling and
            // setting colors does not leak into engine rendering; line width is not part of these
            // bits, which is why it is reset by hand before the pop.
            Gl.glPushAttrib(Gl.GL_ENABLE_BIT | Gl.GL_CURRENT_BIT);
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glDisable(Gl.GL_CULL_FACE);
            Gl.glLineWidth(2.0f);

            Gl.glBegin(Gl.GL_LINES);
            Gl.glColor3f(0.0f, 1.0f, 0.0f);
            Gl.glVertex3d(0, 0, 0);
            Gl.glVertex3d(0, 500, 0);
            Gl.glColor3f(0.0f, 0.0f, 1.0f);
            Gl.glVertex3d(0, 0, 0);
            Gl.glVertex3d(0, 0, 500);
            Gl.glColor3f(1.0f, 0.0f, 0.0f);
            Gl.glVertex3d(0, 0, 0);
            Gl.glVertex3d(500, 0, 0);
            Gl.glEnd();

            Gl.glLineWidth(1.0f);
            Gl.glPopAttrib();

            if (_loadObj)
            {
                // The flag is cleared before any check, so a failed load is not retried every
                // frame.
                _loadObj = false;
                if (_variables == null || _variables.Scene == null)
                {
                    System.Windows.MessageBox.Show("Can not load object. Check Message.log.");
                    return;
                }

                // The previous instance is disposed before loading, so a failed load leaves
                // _curInstance null.
                _curInstance?.Dispose();
                _curInstance = null;

                var name = "SE_Object_" + objects_counter;
                var model = _variables.Scene.LoadModel(_modelPath, name, false);
                if (model == null)
                {
                    return;
                }

                var instance = _variables.Scene.CreateInstance(model.GetRamID(), true, name);
                if (instance == null)
                {
                    return;
                }
                // Places the instance at the LLA position obtained by converting the ECEF point
                // (1e-7, 1e-7, 1e-7).
                _variables.Converter.ECEF2LLA(1e-7, 1e-7, 1e-7, out var latLine, out var latColumn ,out var height);
                instance.SetPosition(latLine, latColumn ,height);
                instance.SetOrientation(0, 0, 135);
                instance.SetScale(1, 1, 1);

                _curInstance = instance;
                // Models shows the one kept instance.
                Dispatcher.Invoke(() => { _models.Clear(); _models.Add(instance); });
                objects_counter++;
            }
        }

        /// <summary>
        /// Because both this callback and OnPreDraw write _prevTime, _deltaTime after each one
        /// holds the time since the other last ran, not a whole frame.
        /// </summary>
        private void OnDraw(uint id)
        {
            lock (_locker)
            {
                _currTime = _variables.Engine.GetTime();
                _deltaTime = _currTime - _prevTime;
                _prevTime = _currTime;
            }
        }

        private void OnTerminate(uint id)
        {
            _planeGrid?.Release();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// A non-system node updates only SelectedItem and leaves _selectedEffectSystem on the last
        /// system picked.
        /// </summary>
        private void TreeView_EffectSystem_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is IEffectSystem nEffectData)
            {
                SelectedItem = nEffectData;
                _selectedEffectSystem = nEffectData;
            }
            else
            {
                SelectedItem = e.NewValue;
            }
        }
        private void ListBox_Models_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only a newly added item changes the selection; a pure deselection keeps the previous
            // SelectedItem.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                SelectedItem = e.AddedItems[0];
            }  
        }

        private void Button_RemoveSelectedElement(object sender, RoutedEventArgs e)
        {
            // Runs the Delete routed command against this window, so removal goes through the same
            // enablement check and handler as any other Delete.
            ApplicationCommands.Delete.Execute(null, this);
        }

        private void RenderPanel_Click(object sender, EventArgs e)
        {
        }

        private void RenderPanel_LostFocus(object sender, EventArgs e)
        {
        }

        private void Viewport_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Does not load anything itself: it stores the chosen path and raises _loadObj, and
        /// OnPreDraw performs the load on the next frame. Clearing the flag first means a cancelled
        /// dialog leaves no pending load.
        /// </summary>
        private void Button_LoadModel_Click(object sender, RoutedEventArgs e)
        {
            _loadObj = false;
            if (_variables == null || _variables.Scene == null)
            {
                System.Windows.MessageBox.Show("Can not load object. Check Message.log.");
                return;
            }
            _modelPath = OpenFile();
            if (string.IsNullOrEmpty(_modelPath))
            {
                return;
            }
            _loadObj = true;
        }

        /// <summary>
        /// Each camera preset keeps the origin as the look-at point and changes only the eye
        /// position.
        /// </summary>
        private void Button_XYZView_Click(object sender, RoutedEventArgs e)
        {
            if (_variables == null || _variables.Camera == null)
            {
                return;
            }
            _variables.Camera.SetPosition3(30, 30, 30, 0, 0, 0);
        }

        private void Button_ZView_Click(object sender, RoutedEventArgs e)
        {
            if (_variables == null || _variables.Camera == null)
            {
                return;
            }
            _variables.Camera.SetPosition3(0, 0, 30, 0, 0, 0);
        }

        private void Button_YView_Click(object sender, RoutedEventArgs e)
        {
            if (_variables == null || _variables.Camera == null)
            {
                return;
            }
            _variables.Camera.SetPosition3(0, 30, 0, 0, 0, 0);
        }

        private void Button_XView_Click(object sender, RoutedEventArgs e)
        {
            if (_variables == null || _variables.Camera == null)
            {
                return;
            }
            _variables.Camera.SetPosition3(30, 0, 0, 0, 0, 0);
        }

        private void ToggleButton_Input_Click(object sender, RoutedEventArgs e)
        {
            if (_variables == null || _variables.Input == null)
            {
                return;
            }
            // Reads IsChecked.Value; this assumes the toggle is two-state, so IsChecked is never
            // null.
            _variables.Input.SetInputEnabled(ToggleButton_Input.IsChecked.Value);
        }

        /// <summary>
        /// Flips the toggle and applies the new state directly; unlike the click handler, it does
        /// not check _variables.
        /// </summary>
        private void RenderPanel_DoubleClick(object sender, EventArgs e)
        {
            ToggleButton_Input.IsChecked = !ToggleButton_Input.IsChecked.Value;
            _variables.Input.SetInputEnabled(ToggleButton_Input.IsChecked.Value);
        }

        /// <summary>
        /// Pushes the new panel size to the engine and resets the viewport to the full panel.
        /// </summary>
        private void Window_Main_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (_variables == null || _variables.Window == null)
            {
                return;
            }
            _variables.Window.SetWidth(RenderPanel.Width);
            _variables.Window.SetHeight(RenderPanel.Height);

            if (_variables.Channel != null)
            {
                _variables.Channel.SetViewport(0, 1, 0, 1);
            }
        }

        /// <summary>
        /// Hides the cursor and confines it to the render grid while the window is active and the
        /// grid origin lies inside the window bounds; once clipping succeeds, later calls do
        /// nothing.
        /// </summary>
        private void ClipCursor()
        {
            if (Interlocked.Read(ref _canInput) == 1)
            {
                return;
            }
            var gridLocation = RenderGrid.TransformToAncestor(this).Transform(new Point(0, 0));

            if (gridLocation.X >= 0 && gridLocation.Y >= 0 && gridLocation.X <= Width && gridLocation.Y <= Height &&
                IsActive)
            {
                if (Mouse.OverrideCursor != Cursors.None)
                {
                    Mouse.OverrideCursor = Cursors.None;
                }
                var screenLocation = PointToScreen(new Point(0, 0));
                // The Width and Height slots are filled with the right and bottom screen
                // coordinates: a window origin of (100,50) and an 800×600 grid give (100, 50, 900,
                // 650).
                var rectClip = new System.Windows.Int32Rect((int)screenLocation.X, (int)screenLocation.Y,
                    (int)(screenLocation.X + RenderGrid.ActualWidth), (int)(screenLocation.Y + RenderGrid.ActualHeight));
                if (User32.ClipCursor(ref rectClip))
                {
                    Interlocked.Exchange(ref _canInput, 1);
                }
            }
        }

        /// <summary>
        /// A null result from the engine adds nothing to Effects.
        /// </summary>
        private void LoadEffect(string path)
        {
            if (_variables.SpecialEffects == null)
            {
                return;
            }
            var nEffect = _variables.SpecialEffects.LoadEffect(path);
            if (nEffect == null)
            {
                return;
            }
            _effects.Add(nEffect);
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled or closed.
        /// </summary>
        private string OpenFile()
        {
            var openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "All files (*.*)|*.*|Special effect (*.se)|*.se|Dae objects (*.dae)|*.dae|Flt objects (*.flt)|*.flt|Fbx objects (*.fbx)|*.fbx";
            var res = openFileDialog.ShowDialog();

            if (res == true)
            {
                return openFileDialog.FileName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns null for a cancelled dialog or a null result, otherwise the chosen path.
        /// </summary>
        private string SaveDialog()
        {
            var saveDialog = new Microsoft.Win32.SaveFileDialog();
            saveDialog.Filter = "Special effect (*.se)|*.se";
            var result = saveDialog.ShowDialog();
            if (result == null)
            {
                return null;
            }
            if (result == true)
            {
                return saveDialog.FileName;
            }
            return null;
        }

        /// <summary>
        /// Saves the effect system identified by its name to the path chosen by the user; a
        /// cancelled dialog saves nothing.
        /// </summary>
        private void SaveEffect(string effectName)
        {
            if (_variables.SpecialEffects == null)
            {
                return;
            }
            var path = SaveDialog();
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            _variables.SpecialEffects.SaveEffect(effectName, path);
        }

        private void CommandExit_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CommandExit_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private void CommandOpen_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CommandOpen_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var path = OpenFile();
            LoadEffect(path);
        }

        /// <summary>
        /// Returning before assignment leaves CanExecute at its default false. Save needs an idle
        /// state, a loaded effects module and an effect system as the current selection.
        /// </summary>
        private void CommandSave_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null)
            {
                return;
            }
            e.CanExecute = !_isPSActive && _variables.SpecialEffects != null && _selectedItem is IEffectSystem;
        }

        private void CommandSave_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (_selectedItem is IEffectSystem nEffect)
            {
                SaveEffect(nEffect.Name);
            }
        }

        /// <summary>
        /// Also colors the Play button on each requery: blue when Play is unavailable, light gray
        /// (#E2E6EA) when it is available.
        /// </summary>
        private void CommandPlay_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null || TreeView_EffectSystem == null)
            {
                return;
            }
            e.CanExecute = !_isPSActive && _variables.SpecialEffects != null && _selectedEffectSystem != null;
            if (!e.CanExecute)
            {
                buttonPlay.Background = Brushes.Blue;
            }
            else
            {
                var bc = new BrushConverter();
                buttonPlay.Background =(Brush)bc.ConvertFrom("#E2E6EA");
            }
        }
        private void CommandStop_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null)
            {
                return;
            }
            e.CanExecute = _isPSActive && _variables.SpecialEffects != null && _selectedEffectSystem != null;
        }
        /// <summary>
        /// Setting _isPSActive disables the editing commands and enables Stop and Pause until one
        /// of them clears it.
        /// </summary>
        private void CommandPlay_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            _selectedEffectSystem.Play();
            _isPSActive = true;
        }
        private void CommandStop_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            _selectedEffectSystem.Stop();
            _isPSActive = false;
        }
        private void CommandPause_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null)
            {
                return;
            }
            e.CanExecute = _isPSActive && _variables.SpecialEffects != null;
        }

        /// <summary>
        /// Only clears the flag; the effect system gets no call here, so Play becomes available
        /// again.
        /// </summary>
        private void CommandPause_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            _isPSActive = false;
        }
        private void CommandCreate_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null)
            {
                return;
            }
            e.CanExecute = !_isPSActive && _variables.SpecialEffects != null;
        }
        /// <summary>
        /// Adds the dialog's effect system only if the dialog was not cancelled and no existing
        /// effect has the same name.
        /// </summary>
        private void CommandCreate_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var controller = new NewSEControl();
            if (controller.ShowDialog(_variables, this) == false)
            {
                return;
            }

            for (var i = 0; i < _effects.Count; i++)
            {
                if (_effects[i].Name == controller.SEName)
                {
                    MessageBox.Show("Effect " + controller.SEName + " already exists!");
                    return;
                }
            }
            _effects.Add(controller.EffectSystem);
            
        }
        private void CommandCreateTechnique_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null)
            {
                return;
            }
            e.CanExecute = !_isPSActive && _variables.SpecialEffects != null && _selectedItem is IEffectSystem;
        }
        /// <summary>
        /// The technique is created inside the selected system, and the tree is refreshed so the
        /// new child appears.
        /// </summary>
        private void CommandCreateTechnique_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (_selectedItem is IEffectSystem nSelectedEffect)
            {
                nSelectedEffect.CreateTechnique();
                TreeView_EffectSystem.Items.Refresh();
            }
        }
        private void CommandCreateEmitter_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null)
            {
                return;
            }
            e.CanExecute = !_isPSActive && _variables.SpecialEffects != null && _selectedItem is IEffectTechnique;
        }
        /// <summary>
        /// The dialog's result is ignored; the tree is refreshed in either case.
        /// </summary>
        private void CommandCreateEmitter_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var controller = new NewEmitter_Control();
            controller.ShowDialog(_selectedItem as IEffectTechnique, this);
            TreeView_EffectSystem.Items.Refresh();
        }
        private void CommandCreateAffector_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null)
            {
                return;
            }
            e.CanExecute = !_isPSActive && _variables.SpecialEffects != null && _selectedItem is IEffectTechnique;
        }
        private void CommandCreateAffector_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var controller = new NewAffector_Control();
            controller.ShowDialog(_selectedItem as IEffectTechnique, this);
            TreeView_EffectSystem.Items.Refresh();
        }
        /// <summary>
        /// A single About window, created in the constructor and reused for every display.
        /// </summary>
        private readonly AboutWindow _helpAboutWindow;
        /// <summary>
        /// The About command is available only while no effect is playing.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !_isPSActive;
        }
        /// <summary>
        /// Opens the About window at the mouse position: the screen cursor is converted to window
        /// coordinates and added back to the window's Left and Top. With the window at (100,100)
        /// and the mouse at (400,300), the point is (300,200), so the dialog opens at (400,300).
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (_helpAboutWindow == null)
            {
                return;
            }
            var mouseX = System.Windows.Forms.Cursor.Position.X;
            var mouseY = System.Windows.Forms.Cursor.Position.Y;
            var point = Window_Main.PointFromScreen(new Point(mouseX, mouseY));
            _helpAboutWindow.Left = Window_Main.Left + point.X;
            _helpAboutWindow.Top = Window_Main.Top + point.Y;
            _helpAboutWindow.ShowDialog();
        }

        /// <summary>
        /// Enabled only while idle, with a loaded effects module and a non-null selection.
        /// </summary>
        private void CommandRemoveElement_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_variables == null)
            {
                return;
            }
            e.CanExecute = !_isPSActive && _variables.SpecialEffects != null && _selectedItem != null;
        }

        private void CommandRemoveElement_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (_variables == null || _selectedItem == null)
            {
                return;
            }
            // An effect system has to be removed from the bound collection as well. A technique,
            // emitter or affector is removed from inside its parent, which the collection cannot
            // report, so the tree is refreshed by hand.
            if (_selectedItem is IEffectSystem nEffect)
            {
                // Both selection fields are cleared, so Play, Stop and Save no longer target the
                // removed system.
                nEffect.RemoveItself();
                SelectedItem = null;
                _selectedEffectSystem = null;
                Effects.Remove(nEffect);
            }
            else if (_selectedItem is IEffectTechnique nTechnique)
            {
                nTechnique.RemoveItself();
                TreeView_EffectSystem.Items.Refresh();
            }
            else if(_selectedItem is IEffectElement nElement)
            {
                nElement.RemoveItself();
                TreeView_EffectSystem.Items.Refresh();
            }
            else if(_selectedItem is ISSModelInstance nInstance)
            {
                if(_variables.Scene == null)
                {
                    return;
                }
                // A model instance is removed from the scene by its GPU_ID and then from the bound
                // Models list; the selection is left as is.
                _variables.Scene.RemoveInstance(nInstance.GPU_ID);
                _models.Remove(nInstance);
            }
        }
    }
}
