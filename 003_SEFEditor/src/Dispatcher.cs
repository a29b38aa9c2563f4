/*
 * Acts as the module entry point the host talks to. The constructor lists the seventeen module
 * request interfaces this editor needs, and RequestInterfaces hands them to the host. Initialize
 * builds the shared GlobalVariables and opens the editor window. Release and UnloadedObject
 * forward to those globals, so they expect Initialize to have run first. If the globals fail to
 * initialize, no log or window is set up, but later calls still reach the globals object.
 */
using Launcher;
using System;
using System.Collections.Generic;
using Talmerel.Maintance;
using TypeLib.EnumTypes.Talmerel;
using TypeLib.Helper;

namespace SEFEditor
{
    class Dispatcher : IConnected
    {
        GlobalVariables _variables;
        List<RequestInterface> _requestInterfaces;
        public ILog Log { get; private set; }
        MainWindow _editorWindow;
        public Dispatcher()
        {
            _requestInterfaces = new List<RequestInterface>();
            // The list order is the order in which RequestInterfaces writes the entries out, and
            // the list length is what CountRequestInterfaces reports.
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Environment));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Texture));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Transformation));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Mesh));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.ProjectVolume));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Camera));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.ShaderAction));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.MeshUniform));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.FloatVariable));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.EffectDescription));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.ShaderEffect));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.SpecialEffects));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Window));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.SpecialDrawing));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Shader));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.ShaderPath));
            _requestInterfaces.Add(TalmerelRequestInterfaces.GetInterface(TalmerelModuleTypes.Surface));
        }

        public int CountRequestInterfaces => _requestInterfaces.Count;

        public void Initialize(IntPtr instanceManager, IntPtr instanceLog, IntPtr commonMemory)
        {
            _variables = new GlobalVariables(instanceManager);
            // On failure Log stays null and no window exists, which is why Release closes the
            // window through a null check.
            if (!_variables.IsInitialized)
            {
                return;
            }
            Log = PtrHelper.GetLogWrapper(instanceLog);
            // The log is attached to the globals before they are handed to the window, so the
            // window sees it from the start.
            _variables.Log = Log;
            _editorWindow = new MainWindow();
            _editorWindow.Show(_variables);
        }

        /// <summary>
        /// Needs a prior Initialize; the window exists only when the globals initialized.
        /// </summary>
        public void Release()
        {
            _variables.Release();
            _editorWindow?.Close();
        }

        public void RequestInterfaces(IntPtr ptr)
        {
            // Copies the list into an array and writes it to the host-supplied pointer, so the
            // memory there must hold every entry.
            ptr.SaveStructToPtr(_requestInterfaces.ToArray());
        }

        public void UnloadedObject(string interfaceName, string name, string instanceName)
        {
            _variables.Unload(interfaceName, name, instanceName);
        }
    }
}
