/*
 * Loads figure XML into the shared OpenGLManager.Instance under a name, builds figures with
 * CreateFigure, and reaches elements by ID as pointers turned back into interfaces. Since all
 * tests share that one manager, each test loads under a name of its own. Some tests swap a single
 * Gl entry point for a recorder to see what reaches OpenGL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using OpenGL;
using OpenGL.Lib;
using TypeLib.Helper;
using TypeLib.OpenGL;
using Xunit;

public class OpenGLTests
{
	/// <summary>
	/// Holds one element of each kind, with many attributes left out so their defaults are read.
	/// The group holds an element with no ID, a nested group and a polyline with no points.
	/// </summary>
	const string Figure = @"<Control>
  <Point ID='p' X='1' Y='2' Size='3' Color='FF000080'/>
  <Line ID='l' X1='1' Y1='2' X2='10' Y2='5' Stroke='00FF00FF'/>
  <Polyline ID='pl' IsLoop='True'><Polypoint X='0' Y='0'/><Polypoint X='5' Y='6'/></Polyline>
  <Polygon ID='pg' Fill='0000FFFF'><Polypoint X='0' Y='0'/><Polypoint X='4' Y='0'/><Polypoint X='0' Y='4'/></Polygon>
  <Sector ID='s' A='7' Angle1='10' Angle2='20'/>
  <Segment ID='sg' B='8'/>
  <Text ID='t' Content='Hello' Font='Courier' FontStyle='Bold Italic' Color='11223344' Rotate='30 1 2'/>
  <Image ID='i' Width='16' Source='missing.png'/>
  <Group ID='g' X='3'>
    <Arc X='1' A='5' B='6' Angle2='90'/>
    <Group ID='gg'><Polyline ID='empty'/></Group>
  </Group>
</Control>";

	/// <summary>
	/// Each call is a fresh lookup by ID. An unknown ID gives IntPtr.Zero, as ErrorPaths checks.
	/// </summary>
	static T Element<T>(IOpenGLFigure figure, string id) where T : class
	{
		return PtrHelper.GetInterfaceFromPtr<T>(figure.GetOpenGLElement(id));
	}

	[Fact]
	public void FigureFromXmlTextHoldsEveryElementKind()
	{
		OpenGLManager.Instance.LoadFigure("all", Figure);
		IOpenGLFigure figure = OpenGLManager.Instance.CreateFigure("all");

		Assert.Equal(3, Element<IOpenGLPoint>(figure, "p").GetSize());
		Assert.Equal(2, Element<IOpenGLPoint>(figure, "p").GetLocationY());
		Assert.Equal(new[] { 1d, 2, 10, 5 }, new[] { Element<IOpenGLLine>(figure, "l").GetX1(), Element<IOpenGLLine>(figure, "l").GetY1(), Element<IOpenGLLine>(figure, "l").GetX2(), Element<IOpenGLLine>(figure, "l").GetY2() });
		var polyline = Element<IOpenGLPolyline>(figure, "pl");
		polyline.GetPoint(out double x, out double y, 1);
		Assert.Equal((2, 5d, 6d), (polyline.GetCountPoints(), x, y));
		Assert.Equal(3, Element<IOpenGLPolygon>(figure, "pg").GetCountPoints());
		var sector = Element<IOpenGLSector>(figure, "s");
		// The sector sets only A, so B takes the default 20. The segment sets only B, so it gets A
		// = 20 and angles 0 and 360.
		Assert.Equal((7f, 20f, 10f, 20f), (sector.GetA(), sector.GetB(), sector.GetAngle1(), sector.GetAngle2()));
		var segment = Element<IOpenGLSegment>(figure, "sg");
		Assert.Equal((20f, 8f, 0f, 360f), (segment.GetA(), segment.GetB(), segment.GetAngle1(), segment.GetAngle2()));
		var text = Element<IOpenGLText>(figure, "t");
		Assert.Equal(("Hello", "Courier", true, true, false), (text.GetContent(), text.GetFont(), text.GetIsBold(), text.GetIsItalic(), text.GetIsUnderline()));
		Assert.Equal((30d, 1d, 2d), (text.GetRotateAngle(), text.GetRotateX(), text.GetRotateY()));
		var image = Element<IOpenGLImage>(figure, "i");
		// Only Width is set, so Height and the image count take 100 and 1. A source file that
		// doesn't exist doesn't stop the figure from loading.
		Assert.Equal((16f, 100f, 1f, "missing.png"), (image.GetWidth(), image.GetHeight(), image.GetImageCountX(), image.GetSource()));

		var group = Element<OpenGLGroup>(figure, "g");
		Assert.Equal(3, group.GetLocationX());
		var arc = group.elements.OfType<IOpenGLArc>().Single();
		Assert.Equal((5f, 6f, 90f), (arc.GetA(), arc.GetB(), arc.GetAngle2()));
		var nested = group.elements.OfType<OpenGLGroup>().Single();
		Assert.Equal("gg", nested.ID);
		Assert.Equal(0, ((IOpenGLPolyline)nested.elements.Single()).GetCountPoints());
	}

	[Fact]
	public void AttributesAreReadWithTheirDefaultsAndColours()
	{
		var content = new FigureInfo("colours", "<Control><Text/><Point Color='FF000080'/></Control>").Content;
		var text = content.Text.Single();
		Assert.Equal(("Text", 12d, 12d, 12f, "Arial"), (text.Text, text.X, text.Y, text.FontSize, text.FontName));
		Assert.Equal(System.Drawing.FontStyle.Regular, text.FontStyle);
		Assert.Equal((0f, 0f, 0f, 1f), (text.Color.R, text.Color.G, text.Color.B, text.Color.A));
		var color = content.Point.Single().Color;
		// Colour text is hex red, green, blue, alpha: FF000080 gives red 1, green and blue 0 and
		// alpha 128/255.
		Assert.Equal((1f, 0f, 0f, 128 / 255f), (color.R, color.G, color.B, color.A));
	}

	[Fact]
	public void FigureFromFileIsNamedByTheFileName()
	{
		// The unique temp name keeps runs apart, and the finally removes the file even when an
		// assertion fails.
		string path = Path.Combine(Path.GetTempPath(), "figure-" + Guid.NewGuid().ToString("N") + ".gle");
		File.WriteAllText(path, Figure);
		try
		{
			OpenGLManager.Instance.LoadFigure(path);
			IOpenGLFigure figure = OpenGLManager.Instance.CreateFigure(Path.GetFileNameWithoutExtension(path));
			Assert.Equal("Hello", Element<IOpenGLText>(figure, "t").GetContent());
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Fact]
	public void ChangedElementShowsOnTheNextLookupAndFigureDraws()
	{
		OpenGLManager.Instance.LoadFigure("change", Figure);
		IOpenGLFigure figure = OpenGLManager.Instance.CreateFigure("change");
		Element<IOpenGLText>(figure, "t").SetContent("Bye");
		Element<IOpenGLElement>(figure, "t").SetRotate(45, 0, 0);

		// A new lookup must show both changes made through the earlier pointers.
		var text = Element<IOpenGLText>(figure, "t");
		Assert.Equal(("Bye", 45d), (text.GetContent(), text.GetRotateAngle()));
		// No assertion follows; drawing with an emptied polygon, and drawing the axes, must only
		// not throw.
		Element<IOpenGLPolygon>(figure, "pg").ClearPoints();
		figure.Draw();
		OpenGLManager.Instance.DrawAxes();
	}

	// Runs the action with one of Gl's entry points swapped for a recording one, then puts it back.
	static void Recording<T>(ref T entry, T recorder, Action action)
	{
		// Gl's static initialisation is forced to finish before the entry is read and swapped. It
		// therefore cannot start inside the action after the swap.
		RuntimeHelpers.RunClassConstructor(typeof(Gl).TypeHandle);
		// The entry is a static field passed by ref, so every Gl caller uses the recorder until
		// the finally restores it, even if the action throws.
		T old = entry;
		entry = recorder;
		try { action(); }
		finally { entry = old; }
	}

	[Fact]
	public void GroupScaleIsAppliedOnceForAllItsChildren()
	{
		OpenGLManager.Instance.LoadFigure("scaled", "<Control><Group ID='g' ScaleX='2'><Point/><Point/><Point/></Group></Control>");
		IOpenGLFigure figure = OpenGLManager.Instance.CreateFigure("scaled");
		var scales = new List<double>();
		// Passes when exactly one glScaled call has x = 2, not one per point. Calls with other x
		// values are allowed.
		Recording(ref Gl.Delegates.glScaled, (x, y, z) => scales.Add(x), figure.Draw);
		Assert.Single(scales, 2d);
	}

	[Fact]
	public void TextColourReachesGlAsFractionsOfOne()
	{
		OpenGLManager.Instance.LoadFigure("coloured", "<Control><Text ID='t'/></Control>");
		IOpenGLFigure figure = OpenGLManager.Instance.CreateFigure("coloured");
		// SetColor takes alpha first, so (255, 128, 0, 64) must reach glColor4f once as 128/255,
		// 0, 64/255, 1.
		Element<IOpenGLText>(figure, "t").SetColor(255, 128, 0, 64);
		var colours = new List<(float, float, float, float)>();
		Recording(ref Gl.Delegates.glColor4f, (r, g, b, a) => colours.Add((r, g, b, a)), figure.Draw);
		Assert.Equal(new[] { (128 / 255f, 0f, 64 / 255f, 1f) }, colours);
	}

	[Fact]
	public void NewFontReservesAListForEachOutlinedGlyph()
	{
		OpenGLManager.Instance.LoadFigure("font", "<Control><Text ID='t'/></Control>");
		var text = Element<IOpenGLText>(OpenGLManager.Instance.CreateFigure("font"), "t");
		var ranges = new List<int>();
		// A GUID makes the font name new. The recorder returns list 0 and notes each range, and
		// exactly one request for 1104 is expected.
		Recording(ref Gl.Delegates.glGenLists, range => { ranges.Add(range); return 0; }, () => text.SetFont("Font " + Guid.NewGuid()));
		Assert.Equal(new[] { 1104 }, ranges);
	}

	[Fact]
	public void ErrorPaths()
	{
		Assert.ThrowsAny<Exception>(() => OpenGLManager.Instance.CreateFigure("never loaded"));

		// XML cut off mid-tag throws neither on load nor on CreateFigure. The figure has no
		// findable elements and still draws.
		OpenGLManager.Instance.LoadFigure("malformed", "<Control><Text ID='t'");
		IOpenGLFigure malformed = OpenGLManager.Instance.CreateFigure("malformed");
		Assert.Equal(IntPtr.Zero, malformed.GetOpenGLElement("t"));
		malformed.Draw();

		OpenGLManager.Instance.LoadFigure("known", Figure);
		Assert.Equal(IntPtr.Zero, OpenGLManager.Instance.CreateFigure("known").GetOpenGLElement("unknown"));
		// Unloading an unknown name leaves other figures alone, so "known" can still be created.
		OpenGLManager.Instance.UnloadFigure("unknown");
		Assert.NotNull(OpenGLManager.Instance.CreateFigure("known"));
	}
}
