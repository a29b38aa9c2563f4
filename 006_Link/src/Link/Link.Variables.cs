/*
 * Builds the module context from the instance-manager pointer through the base constructor, then
 * fetches the console only when initialization succeeded.
 */
using System;
using Talmerel.Maintance;
using TypeLib.Talmerel;
using TypeLib.EnumTypes;

namespace Link
{
	public class Variables : SS
	{
        public IConsole Console { get; private set; }

        public IChannel Channel { get; private set; }

        public Variables(IntPtr instanceManager) : base(instanceManager, (GraphEnTypes)666)
		{
			if (!IsInitialized)
				return;

            Console = GetIConsole();
		}

	}
}
