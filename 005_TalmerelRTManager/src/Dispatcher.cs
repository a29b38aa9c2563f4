using Launcher;
using Launcher.RealTime;
using Talmerel.Maintance;
using System;
using System.Collections.Generic;
using TypeLib;
using TypeLib.EnumTypes.Talmerel;
using TypeLib.Helper;
using TypeLib.Talmerel;

namespace Talmerel.RTManager
{
	public class Dispatcher : IConnected, IRT, IRTManager
	{
		/// <summary>
		/// All state is static, so every Dispatcher instance shares one set of variables, memory
		/// and interfaces.
		/// </summary>
		private static List<RequestInterface>	_requestInterfaces;
		private static GlobalVariables			_variables;

		private static ICommonMemory?			RTCommonMemory;
		private static Boolean					_RT_initialized;

		private static IScene?					Scene { get; set; }
		private static IXor?					Xor { get; set; }

		public Dispatcher()
		{
			// Each construction rebuilds the shared list of five required engine modules; their
			// order is the order written out by RequestInterfaces.
			_requestInterfaces = new List<RequestInterface>() {
				TalmerelRequestInterfaces.GetInterface( TalmerelModuleTypes.Scene ),
				TalmerelRequestInterfaces.GetInterface( TalmerelModuleTypes.Xor ),
				TalmerelRequestInterfaces.GetInterface( TalmerelModuleTypes.MultiComputing ),
				TalmerelRequestInterfaces.GetInterface( TalmerelModuleTypes.VDependency ),
				TalmerelRequestInterfaces.GetInterface( TalmerelModuleTypes.XVEngine ) };
		}

		public Int32 CountRequestInterfaces
		{ get { return _requestInterfaces.Count; } }

		/**	<summary>	Initialize interface	</summary>
			<param name=instanceManager>	Ptr to the current Launcher Manager	</param>	
			<param name=instanceLog>		Ptr to the current Log				</param>	
			<param name=commonMemory>		Ptr to the Real-Time Memory swap by two consecutive releases	</param>	*/
		public void Initialize(nint instanceManager, nint instanceLog, nint commonMemory)
		{
			_variables = new GlobalVariables( instanceManager );
			_variables.BindEngineCallback( OnEngineLoad, CallbackType.PostLoad );
			_variables.BindEngineCallback( OnEnginePostRender, CallbackType.PostRender );
		}

		/**	<summary>	Release interface	</summary>	*/
		public void Release()
		{
			// Release needs a prior Initialize, since _variables is only created there.
			_variables.Release();
			// Clear real time manager
			RTCommonMemory	= null;
			// Clearing the flag makes later Run calls return immediately until real-time memory is
			// bound again.
			_RT_initialized = false;
			Scene			= null;
			Xor				= null;
		}

		/**	<summary>	Get request interfaces	</summary>
			<param name=ptr>	Ptr to the rquested interfaces	</param>	*/
		public void RequestInterfaces(nint ptr)
		{
			PtrHelper.SaveStructToPtr( ptr, _requestInterfaces.ToArray() );
		}

		/**	<summary>	Notification of obtaining the maintaining object for each user's request	</summary>
			<param name=interfaceName>	Name of the maintainging object	</param>
			<param name=name>			Required name by the user		</param>
			<param name=instanceName>	Instance name					</param>	*/
		public void UnloadedObject(String interfaceName, String name, String instanceName)
		{
		}

		/**	<summary>	Initialize real time	</summary>
			<param name=log>			Ptr to the current Log		</param>	
			<param name=commonMemory>	Ptr to the Real-Time Memory	</param> */
		public void Initialize_RT(nint log, nint commonMemory)
		{
			// set the real time manager
			RTCommonMemory	= PtrHelper.GetInterfaceFromPtr< ICommonMemory >( commonMemory );
			// The flag is true only when the pointer resolved to an interface; a second call
			// overwrites both the memory and the flag.
			_RT_initialized = RTCommonMemory is not null;
		}

		/**	<summary>	Run	</summary>	
			<param name=time>	Time interval from the last call	</param>	*/
		public void Run(UInt32 time)
		{
			// Run is a no-op until real-time memory is bound, and also while Scene is null, so
			// ticks arriving before engine load are dropped.
			if ( !_RT_initialized ) return;
			if ( Scene is not null )
				Scene.RT_Run( time, RTCommonMemory );
		}

		/**	<summary>	Terminate	</summary>	*/
		public void Terminate()
		{
		}

		/**	<summary>	MANDATORY: set all operating interface correctly at the end of the loading	</summary>	*/
		private void OnEngineLoad()
		{
			// Interfaces are only fetched once real-time memory is bound, so if the post-load
			// event fires before InitRT or Initialize_RT, Scene and Xor stay null and Run does
			// nothing.
			if ( !_RT_initialized ) return;
			// SCENE
			Scene = _variables.GetIScene( "Scene" );
			// XOR
			Xor = _variables.GetXOR();
			// Xor shares the same common memory block that Scene receives on each tick.
			if ( Xor is not null )
				Xor.SetCommonMemory( RTCommonMemory );
		}

		/**	<summary>	MANDATORY: set if necessary all operating interface correctly at the end of the rendering	</summary>	*/
		private void OnEnginePostRender()
		{
		}

		/**	<summary>	Initialize real time			</summary>	
			<param name=commonMemory>	Ptr to the Real-Time Memory	</param> */
		public void InitRT(nint commonMemory)
		{
			// set the real time manager
			RTCommonMemory	= PtrHelper.GetInterfaceFromPtr<ICommonMemory>( commonMemory );
			_RT_initialized = ( RTCommonMemory is not null );
		}

		/**	<summary>	RunRT	</summary>	
			<param name=time>	Time interval from the last call	</param>	*/
		public void RunRT(UInt32 time)
		{
			// Alias kept for the real-time contract; it follows the same guards as Run.
			Run( time );
		}
	}
}
