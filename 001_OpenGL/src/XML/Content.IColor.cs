/*
 * Converts RRGGBBAA hex text into a color whose components are scaled to the range 0..1.
 */
namespace OpenGL.XML
{
	#region Content

	internal partial class Content
	{
		private class ColorElement : IColor
		{
			public float R { get; set; }
			public float G { get; set; }
			public float B { get; set; }
			public float A { get; set; }
		}

		private static IColor GetColor(string value)
		{
			var color = new ColorElement()
			{
				R = 0.0F,
				G = 0.0F,
				B = 0.0F,
				A = 1.0F
			};

			// Text longer than eight characters keeps the opaque black defaults.
			if (value.Length > 8)
			{
				return color;
			}

			// A short or non-hex string stops at the failing pair. Components parsed before it
			// keep their values, and the rest keep the black, opaque defaults.
			try
			{
				// Example "FF8000FF": R 1, G 128/255 ≈ 0.502, B 0, A 1.
				color.R = (byte)System.Int16.Parse(value.Substring(0, 2), System.Globalization.NumberStyles.HexNumber) / 255.0F;
				color.G = (byte)System.Int16.Parse(value.Substring(2, 2), System.Globalization.NumberStyles.HexNumber) / 255.0F;
				color.B = (byte)System.Int16.Parse(value.Substring(4, 2), System.Globalization.NumberStyles.HexNumber) / 255.0F;
				color.A = (byte)System.Int16.Parse(value.Substring(6, 2), System.Globalization.NumberStyles.HexNumber) / 255.0F;
			}
			catch
			{
			}

			return color;
		}
	}

	#endregion

}
