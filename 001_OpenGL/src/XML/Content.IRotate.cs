/*
 * Parses "angle x y" text into a rotation, reading numbers with en-us rules so that "1.5" parses
 * under any machine culture.
 */
namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		private class RotateElement : IRotate
		{
			public double Angle { get; set; }
			public double X { get; set; }
			public double Y { get; set; }
		}

		private static System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-us");

		private static IRotate GetRotate(string value)
		{
			var rotate = new RotateElement();

			try
			{
				if (value != null)
				{
					string val = value.Replace('\t', ' ');
					// Repeats the double-space collapse until the length stops changing.
					for (int i = -1; val.Length != i; i = val.Length, val = val.Replace("  ", " ")) { }
					var splits = val.Split(' ');

					// More than three pieces leaves all values at zero. Fewer than three stops at
					// the missing index, and values parsed before it are kept.
					if (splits.Length <= 3)
					{
						rotate.Angle = System.Double.Parse(splits[0], culture);
						rotate.X = System.Double.Parse(splits[1], culture);
						rotate.Y = System.Double.Parse(splits[2], culture);
					}
				}
			}
			catch
			{
			}

			return rotate;
		}
	}

	#endregion
}
