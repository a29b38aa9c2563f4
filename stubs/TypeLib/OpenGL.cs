// Stand-in for the host engine's SDK (TypeLib.OpenGL): the interfaces 001_OpenGL's elements
// implement and its callers use.
using System;

namespace TypeLib.OpenGL
{
	public interface IOpenGLElement
	{
		double GetLocationX();
		double GetLocationY();
		double GetRotateAngle();
		double GetRotateX();
		double GetRotateY();
		double GetScaleX();
		double GetScaleY();
		double GetZIndex();
		bool GetIsVisible();
		void SetLocation(double x, double y);
		void SetRotate(double angle, double x, double y);
		void SetScale(double scaleX, double scaleY);
		void SetZIndex(double zIndex);
		void SetIsVisible(bool value);
	}

	public interface IOpenGLFigure : IOpenGLElement
	{
		void Draw();
		IntPtr GetOpenGLElement(string id);
		void ReleaseOpenGLElement(IntPtr ptr);
	}

	public interface IOpenGLText : IOpenGLElement
	{
		string GetContent();
		string GetFont();
		float GetFontSize();
		bool GetIsBold();
		bool GetIsItalic();
		bool GetIsStrikeout();
		bool GetIsUnderline();
		void SetColor(byte a, byte r, byte g, byte b);
		void SetContent(string value);
		void SetFont(string fontName);
		void SetFontSize(float value);
		void SetIsBold(bool value);
		void SetIsItalic(bool value);
		void SetIsStrikeout(bool value);
		void SetIsUnderline(bool value);
	}

	public interface IOpenGLArc : IOpenGLElement
	{
		float GetA();
		float GetB();
		float GetAngle1();
		float GetAngle2();
		void SetA(float value);
		void SetB(float value);
		void SetAngle1(float value);
		void SetAngle2(float value);
		void SetStroke(byte a, byte r, byte g, byte b);
		void SetStrokeThickness(float value);
	}

	public interface IOpenGLLine : IOpenGLElement
	{
		double GetX1();
		double GetX2();
		double GetY1();
		double GetY2();
		void SetX1(double value);
		void SetX2(double value);
		void SetY1(double value);
		void SetY2(double value);
		void SetStroke(byte a, byte r, byte g, byte b);
		void SetStrokeThickness(float value);
	}

	public interface IOpenGLPoint : IOpenGLElement
	{
		float GetSize();
		void SetSize(float size);
		void SetColor(byte a, byte r, byte g, byte b);
	}

	public interface IOpenGLPolygon : IOpenGLElement
	{
		void AddPoint(double x, double y);
		void ClearPoints();
		int GetCountPoints();
		void GetPoint(out double x, out double y, int index);
		void RemovePoint(int index);
		void SetPoint(double x, double y, int index);
		void SetFill(byte a, byte r, byte g, byte b);
	}

	public interface IOpenGLPolyline : IOpenGLElement
	{
		void AddPoint(double x, double y);
		void ClearPoints();
		int GetCountPoints();
		void GetPoint(out double x, out double y, int index);
		void RemovePoint(int index);
		void SetPoint(double x, double y, int index);
		void SetIsLoop(bool value);
		void SetStroke(byte a, byte r, byte g, byte b);
		void SetStrokeThickness(float value);
	}

	public interface IOpenGLSector : IOpenGLElement
	{
		float GetA();
		float GetB();
		float GetAngle1();
		float GetAngle2();
		void SetA(float value);
		void SetB(float value);
		void SetAngle1(float value);
		void SetAngle2(float value);
		void SetFill(byte a, byte r, byte g, byte b);
	}

	public interface IOpenGLSegment : IOpenGLElement
	{
		float GetA();
		float GetB();
		float GetAngle1();
		float GetAngle2();
		void SetA(float value);
		void SetB(float value);
		void SetAngle1(float value);
		void SetAngle2(float value);
		void SetFill(byte a, byte r, byte g, byte b);
	}

	public interface IOpenGLImage : IOpenGLElement
	{
		float GetWidth();
		float GetHeight();
		float GetImageCountX();
		float GetImageCountY();
		string GetSource();
		void SetWidth(float value);
		void SetHeight(float value);
		void SetImageCountX(float value);
		void SetImageCountY(float value);
		void SetSource(string filename);
	}
}
