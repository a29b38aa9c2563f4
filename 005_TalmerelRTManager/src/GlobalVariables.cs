/*
 * Subclasses SS only to hand the manager handle and XSceneRTManager type to its base constructor.
 */
using Talmerel.Maintance;
using TypeLib.EnumTypes;

namespace Talmerel.RTManager
{
	internal class GlobalVariables : SS
	{
		public GlobalVariables(nint instanceManager)
		: base(instanceManager, GraphEnTypes.XSceneRTManager)
		{
		
		}
	}
}
