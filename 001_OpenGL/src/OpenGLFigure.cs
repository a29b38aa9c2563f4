/*
 * Builds a drawable figure from the parsed content of a FigureInfo. ReadContent turns each kind of
 * shape list into elements and recurses into groups so each OpenGLGroup holds its children.
 * SortDrawTree then orders the top level by descending zIndex into drawTree. Draw walks drawTree
 * under the figure's own translation, rotation and scale, skipping hidden elements.
 * GetOpenGLElement hands out a top-level element by ID as a COM interface pointer, to be returned
 * through ReleaseOpenGLElement.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OpenGL.Lib;
using OpenGL.XML;
using TypeLib.OpenGL;

namespace OpenGL {
	class OpenGLFigure : OpenGLElement, IOpenGLFigure {
		List<IDraw> drawArray;
		List<OpenGLElement> drawTree;

		public OpenGLFigure(FigureInfo file) {

			this.drawArray = new List<IDraw>();
			this.drawTree = new List<OpenGLElement>();
			List<OpenGLElement> tr = new List<OpenGLElement>();
			ReadContent(file.Content, tr);
			SortDrawTree(tr);
		}

		private void SortTree(List<OpenGLElement> tree) {
			tree.Sort();
			foreach (OpenGLElement item in tree) {
				if (item is OpenGLGroup) {
					this.SortTree((item as OpenGLGroup).elements);
				}
				else {
					drawArray.Add(item as IDraw);
				}
			}
		}

		private void SortDrawTree(List<OpenGLElement> tree) {
			tree.Sort();
			foreach (OpenGLElement item in tree)
				drawTree.Add(item);
		}

		/// <summary>
		/// Null content adds nothing. Elements are appended kind by kind, from points through to
		/// groups. List.Sort is not stable, so elements with equal zIndex may not keep that order.
		/// </summary>
		private void ReadContent(Content content, List<OpenGLElement> elementTree) {
			if (content == null)
				return;

			if (content.Point != null)
				foreach (IPoint3D item in content.Point)
					elementTree.Add(new OpenGLPoint(item));

			if (content.Line != null)
				foreach (ILine item in content.Line)
					elementTree.Add(new OpenGLLine(item));

			if (content.PolyLine != null)
				foreach (IPolyLine item in content.PolyLine)
					elementTree.Add(new OpenGLPolyline(item));

			if (content.Polygon != null)
				foreach (IPolygon item in content.Polygon)
					elementTree.Add(new OpenGLPolygon(item));

			if (content.Arc != null)
				foreach (IArc item in content.Arc)
					elementTree.Add(new OpenGLArc(item));

			if (content.Sector != null)
				foreach (ISector item in content.Sector)
					elementTree.Add(new OpenGLSector(item));

			if (content.Segment != null)
				foreach (ISegment item in content.Segment)
					elementTree.Add(new OpenGLSegment(item));

			if (content.Text != null)
				foreach (IText item in content.Text)
					elementTree.Add(new OpenGLText(item));

			if (content.Image != null)
				foreach (IImage item in content.Image)
					elementTree.Add(new OpenGLImage(item));

			if (content.Group != null)
				foreach (IGroup item in content.Group) {
					OpenGLGroup gr = new OpenGLGroup(item);
					elementTree.Add(gr);
					//Перебор всего уровня <Group>
					this.ReadContent(item as OpenGL.XML.Content, gr.elements);
				}
		}

		public void Draw() {
			Gl.glPushMatrix();
			Gl.glTranslated(x, y, zIndex);
			foreach (OpenGLElement el in drawTree) {

				OpenGLSettings.Push();

				// Pushed and popped for every element, so each element starts from the same figure
				// transform.
				OpenGLElement.PushRotate(this);
				Gl.glScaled(scaleX, scaleY, zIndex);

				if (el.GetIsVisible())
					(el as IDraw).Draw();

				OpenGLElement.PopRotate();

				OpenGLSettings.Pop();

			}
			Gl.glPopMatrix();
		}

		public IntPtr GetOpenGLElement(string id) {
			foreach (OpenGLElement item in drawTree) {
				if (item.ID != null && item.ID == id) {
					// The returned pointer carries an added reference, which Marshal.Release in
					// ReleaseOpenGLElement drops. Only top-level elements are searched, and a
					// missing ID returns IntPtr.Zero.
					return Marshal.GetComInterfaceForObject(item, typeof(IOpenGLElement));
				}
			}
			return IntPtr.Zero;
		}

		public void ReleaseOpenGLElement(IntPtr ptr) {
			Marshal.Release(ptr);
		}
	}
}
