/*
 * Draws an elliptical arc as a line strip. It holds the radii, the start and end angles in
 * degrees, the stroke width and the colour. These are first read from the parsed arc and can then
 * be changed through the setters. Draw applies the inherited translation, pivot rotation and scale
 * before emitting vertices.
 */
using System;
using TypeLib;
using XMLTool;
using OpenGL.XML;
using OpenGL.Lib;
using TypeLib.OpenGL;
using OpenGL;

namespace OpenGL {
	class OpenGLArc : OpenGLElement, IDraw, IOpenGLArc {
		#region Данные окружности 
		float strokeThickness;
		float angle1;
		float angle2;
		float radiusA;
		float radiusB;
		#endregion
		#region Данные объекта OpenGL
		/// <summary>
		/// Multiplier from degrees to radians, pi divided by 180.
		/// </summary>
		static double toRad = (0.0174532925199432955);

		#endregion

		public OpenGLArc(OpenGL.XML.IArc arc) {
			this.x = arc.X;
			this.y = arc.Y;

			this.radiusA = arc.A;
			this.radiusB = arc.B;

			this.angle1 = arc.Angle1;
			this.angle2 = arc.Angle2;

			this.strokeThickness = arc.StrokeThickness;

			this.a = arc.Stroke.A;
			this.r = arc.Stroke.R;
			this.g = arc.Stroke.G;
			this.b = arc.Stroke.B;

			zIndex = arc.ZIndex;
			this.centerX = arc.Rotate.X;
			this.centerY = arc.Rotate.Y;
			this.angle = arc.Rotate.Angle;

			this.Name = arc.Name;

			this.scaleX = arc.ScaleX;
			this.scaleY = arc.ScaleY;
		}

		public float GetA() {
			return radiusA;
		}

		public float GetAngle1() {
			return this.angle1;
		}

		public float GetAngle2() {
			return this.angle2;
		}

		public float GetB() {
			return this.radiusB;
		}

		public void SetA(float value) {
			this.radiusA = value;
		}

		public void SetAngle1(float value) {
			this.angle1 = value;
		}

		public void SetAngle2(float value) {
			this.angle2 = value;
		}

		public void SetB(float value) {
			this.radiusB = value;
		}

		public void SetStrokeThickness(float value) {
			this.strokeThickness = value;
		}

		/// <summary>
		/// Maps each byte to 0..1 for glColor4f; for example 255 gives 1.0 and 51 gives 0.2.
		/// </summary>
		public void SetStroke(byte a, byte r, byte g, byte b) {
			this.a = (float)a / 255;
			this.r = (float)r / 255;
			this.g = (float)g / 255;
			this.b = (float)b / 255;
		}


		public void Draw() {
			Gl.glDisable(Gl.GL_DEPTH_TEST);
			Gl.glDisable(Gl.GL_TEXTURE_2D);

			Gl.glPushMatrix();
				Gl.glTranslated(x, y, zIndex);
				PushRotate(this);
				Gl.glScaled(scaleX, scaleY, zIndex);

				Gl.glColor4f(r, g, b, this.a);
				Gl.glLineWidth(this.strokeThickness);
				Gl.glDisable(Gl.GL_LINE_SMOOTH);
				Gl.glBegin(Gl.GL_LINE_STRIP);
					// Steps 2 degrees at a time. For angle1 0 and angle2 5, vertices fall at 0, 2
					// and 4, and the line after the loop adds 5. When angle2 is not above angle1,
					// only that single end vertex is emitted.
					for (float i = angle1; i < angle2; i += 2)
						Gl.glVertex3d(radiusA * Math.Cos(i * toRad), radiusB * Math.Sin(i * toRad), zIndex);

					Gl.glVertex3d(radiusA * Math.Cos(angle2 * toRad), radiusB * Math.Sin(angle2 * toRad), zIndex);
				Gl.glEnd();
				PopRotate();
			Gl.glPopMatrix();
		}
	}
}
