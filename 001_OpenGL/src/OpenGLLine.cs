/*
 * Draws a line segment between two stored endpoints with its own stroke width and colour, under
 * the inherited rotation and scale. A static helper draws grey x and y axes.
 */
using OpenGL.Lib;
using OpenGL.XML;
using TypeLib.OpenGL;

namespace OpenGL {
	class OpenGLLine: OpenGLElement, IDraw, IOpenGLLine {
		double x1;
		double x2;
		double y1;
		double y2;
		float strokeThickness;

		public OpenGLLine(ILine line) {
			this.x1 = line.X1;
			this.x2 = line.X2;
			this.y1 = line.Y1;
			this.y2 = line.Y2;
			this.strokeThickness = line.StrokeThickness;

			this.a = line.Stroke.A;
			this.r = line.Stroke.R;
			this.g = line.Stroke.G;
			this.b = line.Stroke.B;

			this.centerX = line.Rotate.X;
			this.centerY = line.Rotate.Y;
			this.angle = line.Rotate.Angle;
			this.zIndex = line.ZIndex;

			this.Name = line.Name;

			this.scaleX = line.ScaleX;
			this.scaleY = line.ScaleY;

			this.ID = line.ID;
		}

		public double GetX1() {
			return this.x1;
		}

		public double GetX2() {
			return this.x2;
		}

		public double GetY1() {
			return this.y1;
		}

		public double GetY2() {
			return this.y2;
		}

		/// <summary>
		/// Maps each byte to 0..1; for example 255 gives 1.0.
		/// </summary>
		public void SetStroke(byte a, byte r, byte g, byte b) {
			this.a = (float)a / 255;
			this.r = (float)r / 255;
			this.g = (float)g / 255;
			this.b = (float)b / 255;
		}

		public void SetStrokeThickness(float value) {
			this.strokeThickness = value;
		}

		public void SetX1(double value) {
			this.x1 = value;
		}

		public void SetX2(double value) {
			this.x2 = value;
		}

		public void SetY1(double value) {
			this.y1 = value;
		}

		public void SetY2(double value) {
			this.y2 = value;
		}

		public void Draw() {
			Gl.glDisable(Gl.GL_DEPTH_TEST);
			Gl.glDisable(Gl.GL_TEXTURE_2D);

			Gl.glPushMatrix();
			// The first endpoint becomes the local origin and the second is drawn as an offset.
			// For (1,2) to (4,6), the vertices are (0,0) and (3,4).
			Gl.glTranslated(x1, y1, zIndex);

			PushRotate(this);
			Gl.glScaled(scaleX, scaleY, zIndex);

			Gl.glColor4f(r, g, b, a);
			Gl.glLineWidth(strokeThickness);
			Gl.glBegin(Gl.GL_LINES);
			Gl.glVertex3d(0, 0, zIndex);
			Gl.glVertex3d(x2 - x1, y2 - y1, zIndex);
			Gl.glEnd();

			PopRotate();

			Gl.glPopMatrix();

		}


		public static void DrawAxes() {

			// Each axis spans -25 to 25 through the origin at depth -1, and the z scale of -1
			// below also flips depth.
			int z = -1;
			int axisLength = 25;
			Gl.glPushMatrix();

			// The settings and the matrix are restored afterwards, so the scale and line width set
			// here do not carry into later drawing.
			OpenGLSettings.Push();

			Gl.glDisable(Gl.GL_DEPTH_TEST);
			Gl.glDisable(Gl.GL_TEXTURE_2D);

			Gl.glScaled(1, 1, z);

			// The three colour components are equal, so the axes are grey.
			Gl.glColor4f(0.827451f, 0.827451f, 0.827451f, 1);

			//Рисуем ось x
			Gl.glLineWidth(1);
			Gl.glBegin(Gl.GL_LINES);
			Gl.glVertex3d(-axisLength, 0, z);
			Gl.glVertex3d(axisLength, 0, z);
			Gl.glEnd();
			//Рисуем ось y
			Gl.glBegin(Gl.GL_LINES);
			Gl.glVertex3d(0, axisLength, z);
			Gl.glVertex3d(0, -axisLength, z);
			Gl.glEnd();

			OpenGLSettings.Pop();

			Gl.glPopMatrix();
		}
	}
}
