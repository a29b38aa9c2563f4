/*
 * Plugin entry object for a host launcher that hands over raw pointers. Initialize turns them into
 * a log wrapper and an instance-manager wrapper through PtrHelper and opens the main window.
 * RequestInterfaces copies the current contents of _requestInterfaces into host memory as an
 * array, and Release closes the window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Launcher;
using TypeLib.Helper;

namespace PainterGL
{
    [Serializable]
    public class Dispatcher : IConnected
    {
        public List<RequestInterface> _requestInterfaces = new List<RequestInterface>();

        public MainWindow _readerWindow { get; private set; }
        public ILog Log { get; private set; }

        public IInstanceManager  _instanceManager { get; private set; }


        public Dispatcher()
        {
        }

        public int CountRequestInterfaces => _requestInterfaces.Count;

        public void Initialize(IntPtr instanceManager, IntPtr instanceLog, IntPtr commonMemory)
        {
            Log = PtrHelper.GetLogWrapper(instanceLog);
            Log.Information("1234567890");

            _readerWindow = new MainWindow();
            _readerWindow.Show();

            // Log is assigned first because this conversion receives it as an argument; reordering
            // would pass a null log.
            IInstanceManager instanceManagerWrapper =
                PtrHelper.GetInterfaceFromPtr<IInstanceManager>(instanceManager, Log, true);
            _instanceManager = PtrHelper.GetInstanceManagerWrapper(instanceManagerWrapper);
        }

        private void LogFromWindow(string ppMessage)
        {
            Log.Information(LogLevel.Information, ppMessage);
        }

        public void RequestInterfaces(IntPtr ptr)
        {
            // Whatever the list holds at call time is written; an empty list produces an empty
            // array.
            PtrHelper.SaveStructToPtr(ptr, _requestInterfaces.ToArray());
        }

        public void UnloadedObject(string interfaceName, string name, string instanceName)
        {
        }

        public void Release()
        {
            // The null check lets Release run even if Initialize never created the window.
            _readerWindow?.Close();
        }
    }
}
