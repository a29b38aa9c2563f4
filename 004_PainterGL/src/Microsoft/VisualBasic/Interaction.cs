/*
 * Empty internal class in the Microsoft.VisualBasic namespace, with no members.
 */
using System.Windows.Forms.VisualStyles;

namespace Microsoft.VisualBasic
{
	internal class Interaction
	{
	}
}
