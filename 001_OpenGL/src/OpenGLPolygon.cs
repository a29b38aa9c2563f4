/*
 * Draws a filled polygon whose vertex list is copied from the parsed polygon. The list can then be
 * edited by index through the add, set, remove and clear methods. Draw emits the vertices relative
 * to the first one, under the inherited rotation and scale.
 */
using System.Collections.Generic;
using OpenGL.Lib;
using OpenGL.XML;
using TypeLib.OpenGL;

namespace OpenGL {
	class OpenGLPolygon : OpenGLElement, IDraw, IOpenGLPolygon {
		List<Point> points;

		public OpenGLPolygon(IPolygon polygon) {
			this.points = new List<Point>();
			foreach (IPoint2D p in polygon.Points) {
				this.points.Add(
					new Point() {
						X = p.X,
						Y = p.Y
					}
				);
					
			}

			this.a = polygon.Fill.A;
			this.r = polygon.Fill.R;
			this.g = polygon.Fill.G;
			this.b = polygon.Fill.B;

			this.zIndex = polygon.ZIndex;

			this.centerX = polygon.Rotate.X;
			this.centerY = polygon.Rotate.Y;
			this.angle = polygon.Rotate.Angle;

			this.Name = polygon.Name;
			this.ID = polygon.ID;

			this.scaleX = polygon.ScaleX;
			this.scaleY = polygon.ScaleY;
		}

		public void AddPoint(double x, double y) {
			this.points.Add(
				new Point() {
					X = x,
					Y = y
				}
			);
		}

		public void ClearPoints() {
			this.points.Clear();
		}
		/// <summary>
		/// A struct, so SetPoint replaces the whole element; C# does not allow assigning a field of
		/// a struct returned by a list indexer.
		/// </summary>
		private struct Point {
			public double X;
			public double Y;
		}

		public int GetCountPoints() {
			return this.points.Count;
		}

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list, as in
		/// SetPoint and RemovePoint.
		/// </summary>
		public void GetPoint(out double x, out double y, int index) {
			x = this.points[index].X;
			y = this.points[index].Y;
		}

		public void RemovePoint(int index) {
			this.points.RemoveAt(index);
		}

		/// <summary>
		/// Maps each byte to 0..1; for example 255 gives 1.0.
		/// </summary>
		public void SetFill(byte a, byte r, byte g, byte b) {
			this.a = (float)a / 255;
			this.r = (float)r / 255;
			this.g = (float)g / 255;
			this.b = (float)b / 255;
		}

		public void SetPoint(double x, double y, int index) {
			this.points[index] = 
				new Point() {
					X = x,
					Y = y
				};
		}
		/// <summary>
		/// Рисуем полигон
		/// </summary>
		public void Draw() {
			// An empty list, e.g. after ClearPoints, draws nothing, because the transform below
			// reads points[0].
			if (points.Count == 0)
				return;

			Gl.glDisable(Gl.GL_DEPTH_TEST);
			Gl.glDisable(Gl.GL_TEXTURE_2D);
			Gl.glFrontFace(Gl.GL_CCW);

			Gl.glPushMatrix();

			// Rotation and scale act relative to the first vertex.
			Gl.glTranslated(points[0].X, points[0].Y, zIndex);

			PushRotate(this);

			Gl.glScaled(scaleX, scaleY, zIndex);

			Gl.glColor4f(r, g, b, a); 
			Gl.glBegin(Gl.GL_POLYGON);
			// The origin is emitted here and again at i = 0. For points (2,2), (4,2) and (3,5),
			// the vertices are (0,0), (0,0), (2,0) and (1,3), and the repeated point adds no area.
			Gl.glVertex3d(0, 0, zIndex);
			for (int i = 0; i < points.Count; i++)
				Gl.glVertex3d(points[i].X - points[0].X, points[i].Y - points[0].Y, zIndex);
			Gl.glEnd();

			PopRotate();
			Gl.glPopMatrix();
		}
	}

}
