/*
 * Holds the state every drawable element shares: position, rotation angle and pivot, scale,
 * zIndex, colour as 0..1 floats, visibility, name and ID. Subclasses fill these fields in their
 * constructors and read them in Draw. Draw wraps vertices in PushRotate and PopRotate, which must
 * be paired because each pushes or pops one matrix. CompareTo lets a list sort elements by zIndex.
 */
using System;
using OpenGL.Lib;
using TypeLib;
using TypeLib.OpenGL;

namespace OpenGL {
	internal class OpenGLElement : IOpenGLElement, IComparable<OpenGLElement> {
		protected double x;
		protected double y;

		protected double angle;
		protected double centerX;
		protected double centerY;

		protected double scaleX;
		protected double scaleY;

		protected double zIndex;

		protected float a;
		protected float r;
		protected float g;
		protected float b;

		protected bool isVisible;

		/// <summary>
		/// Defaults are unit scale, opaque black and visible; ID stays null until a subclass sets
		/// it.
		/// </summary>
		public OpenGLElement() {
			this.x = 0;
			this.y = 0;

			this.angle = 0;
			this.centerX = 0;
			this.centerY = 0;

			this.scaleX = 1;
			this.scaleY = 1;

			this.zIndex = 0;

			this.a = 1;
			this.r = 0;
			this.g = 0;
			this.b = 0;

			this.Name = null;
			this.isVisible = true;
		}

		public string Name {
			get;
			protected set;
		}

		public string ID {
			get;
			protected set;
		}

		#region IOpenGLElement interface
		public double GetLocationX() {
			return x;
		}

		public double GetLocationY() {
			return y;
		}

		public double GetRotateAngle() {
			return angle;
		}

		public double GetRotateX() {
			return centerX;
		}

		public double GetRotateY() {
			return centerY;
		}

		public double GetScaleX() {
			return scaleX;
		}

		public double GetScaleY() {
			return scaleY;
		}

		public double GetZIndex() {
			return zIndex;
		}

		public void SetLocation(double x, double y) {
			this.x = x;
			this.y = y;
		}

		public void SetRotate(double angle, double x, double y) {
			this.angle = angle;
			this.centerX = x;
			this.centerY = y;
		}

		public void SetScale(double scaleX, double scaleY) {
			this.scaleX = scaleX;
			this.scaleY = scaleY;
		}

		public void SetZIndex(double zIndex) {
			this.zIndex = zIndex;
		}
		#endregion

		/// <summary>
		/// Сохраняет текущее преобразование тригонометрии объекта
		/// </summary>
		/// <param name="element">Объект для сохранения</param>
		public static void PushRotate(OpenGLElement element) {
			Gl.glPushMatrix();

			// Translate to the pivot, rotate about z, then translate back. With pivot (10,0) and
			// angle 90, the point (10,0) stays put and (11,0) moves to (10,1).
			Gl.glTranslated(element.centerX, element.centerY, 0);
			Gl.glRotated(element.angle, 0d, 0d, 1.0d);
			Gl.glTranslated(-element.centerX, -element.centerY, 0);
		}

		/// <summary>
		/// Возвращает предыдущее преобразование трегонометрии объекта
		/// </summary>
		public static void PopRotate() {
			Gl.glPopMatrix();
		}

		#region TypeLib interface implementations
		/// <summary>
		/// Получить видимость фигуры
		/// </summary>
		public bool GetIsVisible() {
			return isVisible;
		}

		/// <summary>
		/// Задать видимость
		/// </summary>
		public void SetIsVisible(bool value) {
			isVisible = value;
		}
		#endregion

		#region IComparable

		/// <summary>
		/// Reversed comparison, so a sort puts higher zIndex first; for example 5 comes before 2. A
		/// null other counts as smaller.
		/// </summary>
		public int CompareTo(OpenGLElement otherFigure) {
			if (otherFigure == null)
				return 1;
			else
				return otherFigure.zIndex.CompareTo(this.zIndex);
		}
		#endregion

	}
}
