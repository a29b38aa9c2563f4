/*
 * Draws a single point at its location with a set size and colour. The parsed Z coordinate becomes
 * zIndex, so it also decides the draw order after sorting. Scale keeps its defaults and is not
 * applied in Draw.
 */
using OpenGL.Lib;
using OpenGL.XML;
using TypeLib.OpenGL;

namespace OpenGL {
	class OpenGLPoint : OpenGLElement, IDraw, IOpenGLPoint {

		public OpenGLPoint(IPoint3D point) {
			this.x = point.X;
			this.y = point.Y;

			this.zIndex = point.Z;
			this.size = point.Size;

			this.a = point.Color.A;
			this.r = point.Color.R;
			this.g = point.Color.G;
			this.b = point.Color.B;

			this.centerX = point.Rotate.X;
			this.centerY = point.Rotate.Y;
			this.angle = point.Rotate.Angle;

			this.Name = point.Name;
			this.ID = point.ID;
		}

		float size;
		public void Draw() {
			Gl.glDisable(Gl.GL_DEPTH_TEST);
			Gl.glDisable(Gl.GL_TEXTURE_2D);

			Gl.glPushMatrix();
			Gl.glTranslated(x, y, zIndex);

			PushRotate(this);

			Gl.glColor4f(r, g, b, a);
			Gl.glPointSize(size);
			Gl.glBegin(Gl.GL_POINTS);
			Gl.glVertex3d(0, 0, zIndex);
			Gl.glEnd();

			PopRotate();

			Gl.glPopMatrix();
		}

		public float GetSize() {
			return this.size;
		}

		/// <summary>
		/// Maps each byte to 0..1; for example 51 gives 0.2.
		/// </summary>
		public void SetColor(byte a, byte r, byte g, byte b) {
			this.a = (float)a / 255;
			this.r = (float)r / 255;
			this.g = (float)g / 255;
			this.b = (float)b / 255;
		}

		public void SetSize(float size) {
			this.size = size;
		}
	}
}
