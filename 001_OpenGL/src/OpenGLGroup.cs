/*
 * Draws child elements under one shared transform. The group's translation, pivot rotation and
 * scale are applied once, then each child draws in list order relative to it. The children are
 * filled in by OpenGLFigure.ReadContent.
 */
using System.Collections.Generic;
using OpenGL.Lib;
using OpenGL.XML;
using TypeLib.OpenGL;

namespace OpenGL {
	class OpenGLGroup : OpenGLElement, IDraw {

		public List<OpenGLElement> elements {
			get;
			set;
		}

		public OpenGLGroup(IGroup group) {
			this.elements = new List<OpenGLElement>();

			this.zIndex = group.ZIndex;
			this.Name = group.Name;

			this.x = group.X;
			this.y = group.Y;
			this.scaleX = group.ScaleX;
			this.scaleY = group.ScaleY;

			this.centerX = group.Rotate.X;
			this.centerY = group.Rotate.Y;
			this.angle = group.Rotate.Angle;

			this.ID = group.ID;
		}

		public void Draw() {
			Gl.glDisable(Gl.GL_DEPTH_TEST);
			Gl.glDisable(Gl.GL_TEXTURE_2D);

			Gl.glPushMatrix();

			Gl.glTranslated(x, y, zIndex);

			PushRotate(this);

			Gl.glScaled(scaleX, scaleY, zIndex);

			foreach (OpenGLElement el in elements) {
				(el as IDraw).Draw();
			}

			PopRotate();

			Gl.glPopMatrix();

		}
	}
}
