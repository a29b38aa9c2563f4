using OpenGL.XML;
using OpenGL.Lib;
using OpenGL;
using TypeLib.OpenGL;

namespace OpenGL {
	/// <summary>
	/// A textured rectangle width by height; countX and countY repeat the texture across it.
	/// </summary>
	class OpenGLImage : OpenGLElement, IDraw, IOpenGLImage {

		//Идентификатор текстуры
		int texture;
		//Высота
		float height;
		//Ширина
		float width;
		//Колличество изображений по оси x
		float countX;
		//колличество изображений по оси y
		float countY;
		//Имя файла
		string source;
		//Прозрачность изображения
		bool hasAlpha;

		public OpenGLImage(IImage image) {
			this.Name = image.Name;
			this.ID = image.ID;

			this.zIndex = image.ZIndex;

			this.height = image.Height;
			this.width = image.Width;
			this.countX = image.CountX;
			this.countY = image.CountY;
			this.source = image.Source;

			this.x = image.X;
			this.y = image.Y;

			this.angle = image.Rotate.Angle;
			this.centerX = image.Rotate.X;
			this.centerY = image.Rotate.Y;

			this.scaleX = image.ScaleX;
			this.scaleY = image.ScaleY;

			//Генерация текстуры
			Gl.glGenTextures(1, out this.texture);
			this.SetSource(this.source);
		}

		public float GetHeight() {
			return height;
		}

		public float GetImageCountX() {
			return countX;
		}

		public float GetImageCountY() {
			return countY;
		}

		public string GetSource() {
			return source;
		}

		public float GetWidth() {
			return width;
		}

		public void SetHeight(float value) {
			this.height = value;
		}

		public void SetImageCountX(float value) {
			this.countX = value;
		}

		public void SetImageCountY(float value) {
			this.countY = value;
		}

		/// <summary>
		/// Any load error is swallowed, leaving the previous texture image, hasAlpha and source as
		/// they were.
		/// </summary>
		public void SetSource(string filename) {
			try {
				System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(filename);
				// Only 32bpp ARGB is uploaded with alpha; every other pixel format is uploaded as
				// 24-bit BGR; the bits are locked in the uploaded format, so GDI+ converts them.
				if (bitmap.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb)
					this.hasAlpha = true;
				else 
					this.hasAlpha = false;
				System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);
				System.Drawing.Imaging.BitmapData bitmapdata;
				bitmapdata = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, this.hasAlpha ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : System.Drawing.Imaging.PixelFormat.Format24bppRgb);

				//Открываем изображение
				//Создаём текстуру
				Gl.glBindTexture(Gl.GL_TEXTURE_2D, this.texture);
				Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
				Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
				//Точка применения изображения 0, 0 цвет А числа в конце формата BGRA значениия цвета и прозрачности
				Gl.glTexImage2D(Gl.GL_TEXTURE_2D,
					0,
					this.hasAlpha ? 4 : Gl.GL_RGB8,
					bitmap.Width,
					bitmap.Height,
					0,
					this.hasAlpha ? Gl.GL_BGRA : Gl.GL_BGR,
					Gl.GL_UNSIGNED_BYTE,
					bitmapdata.Scan0);
				//Освобождаем ресурсы
				bitmap.UnlockBits(bitmapdata);
				bitmap.Dispose();
				source = filename;
			} catch { }
		}

		public void SetWidth(float value) {
			this.width = value;
		}

		public void Draw() {
			Gl.glEnable(Gl.GL_TEXTURE_2D);
			Gl.glFrontFace(Gl.GL_CCW);
			Gl.glEnable(Gl.GL_DEPTH_TEST);

			Gl.glPushMatrix();

			Gl.glTranslated(x, y, this.zIndex);

			// The constructor never sets the color, so alpha stays at the base default of 1 unless
			// changed.
			Gl.glColor4f(1, 1, 1, a);

			PushRotate(this);

			if (this.hasAlpha) {
				Gl.glEnable(Gl.GL_BLEND);
				Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);
			}

			Gl.glScaled(scaleX, scaleY, zIndex);
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
			//Рисуем прямоугольник
			Gl.glBegin(Gl.GL_QUADS);
			// Texture v runs from countY at the bottom to 0 at the top, flipping rows stored
			// top-down; e.g. countX = 2 shows the image twice across.
			Gl.glTexCoord2f(0, countY);
			Gl.glVertex3d(0, 0, this.zIndex);
			Gl.glTexCoord2f(countX, countY);
			Gl.glVertex3d(0 + width, 0, this.zIndex);
			Gl.glTexCoord2f(countX, 0);
			Gl.glVertex3d(0 + width, 0 + height, this.zIndex);
			Gl.glTexCoord2f(0, 0);
			Gl.glVertex3d(0, 0 + height, this.zIndex);
			Gl.glEnd();

			// Turns off the depth test and blending that this method enabled, so later elements do
			// not inherit them.
			Gl.glDisable(Gl.GL_DEPTH_TEST);
			Gl.glDisable(Gl.GL_BLEND);

			PopRotate();

			Gl.glPopMatrix();

		}
	}
}
