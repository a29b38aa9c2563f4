/*
 * Holds an editable list of 2D points together with a stroke colour, a thickness and an
 * open/closed flag. The constructor fills this state from an IPolyLine, and the point and stroke
 * setters change it afterwards. Draw reads the state on each call and sends the points as a single
 * GL line strip or line loop. The points are placed relative to the first point, so rotation and
 * scaling act after the move there. Draw restores the matrix stack by pairing glPushMatrix with
 * glPopMatrix and PushRotate with PopRotate.
 */
using System.Collections.Generic;
using OpenGL.XML;
using TypeLib.OpenGL;
using OpenGL.Lib;

namespace OpenGL
{
    internal class OpenGLPolyline : OpenGLElement, IDraw, IOpenGLPolyline
    {
        /// <summary>
        /// Point is a struct, so a list entry cannot have X or Y changed in place. SetPoint
        /// therefore replaces the whole entry with a new value.
        /// </summary>
        private struct Point
        {
            public double X;
            public double Y;
        }
        private float strokeThickness;
        private List<Point> points;
        private bool isLoop;

        #region Конструкторы

        public OpenGLPolyline(IPolyLine polyLine)
        {
            isLoop = polyLine.IsLoop;
            strokeThickness = polyLine.StrokeThickness;

            points = new List<Point>();
            foreach (IPoint2D p in polyLine.Points)
            {
                points.Add(new Point() { X = p.X, Y = p.Y });
            }
            // The stroke channels are copied here as they come. SetStroke, by contrast, divides
            // byte values by 255.
            a = polyLine.Stroke.A;
            r = polyLine.Stroke.R;
            g = polyLine.Stroke.G;
            b = polyLine.Stroke.B;

            zIndex = polyLine.ZIndex;
            centerX = polyLine.Rotate.X;
            centerY = polyLine.Rotate.Y;
            angle = polyLine.Rotate.Angle;

            Name = polyLine.Name;
            ID = polyLine.ID;
            scaleX = polyLine.ScaleX;
            scaleY = polyLine.ScaleY;
        }

        #endregion


        public void AddPoint(double x, double y)
        {
            points.Add(new Point() { X = x, Y = y });
        }

        public void ClearPoints()
        {
            points.Clear();
        }

        public int GetCountPoints()
        {
            return points.Count;
        }

        public void GetPoint(out double x, out double y, int index)
        {
            // index must be in 0..Count-1, otherwise List throws ArgumentOutOfRangeException. The
            // same holds for SetPoint and RemovePoint.
            x = points[index].X;
            y = points[index].Y;
        }

        public void RemovePoint(int index)
        {
            points.RemoveAt(index);
        }

        public void SetIsLoop(bool value)
        {
            isLoop = value;
        }

        public void SetPoint(double x, double y, int index)
        {
            points[index] = new Point() { X = x, Y = y };
        }

        public void SetStroke(byte a, byte r, byte g, byte b)
        {
            // Maps each byte from 0..255 to 0..1 for glColor4f, e.g. 128 becomes about 0.502 and
            // 255 becomes 1.0.
            this.a = (float)a / 255;
            this.r = (float)r / 255;
            this.g = (float)g / 255;
            this.b = (float)b / 255;
        }

        public void SetStrokeThickness(float value)
        {
            strokeThickness = value;
        }

        #region Рисовка

        public void Draw()
        {
            // With no points there is no first point to translate to, so nothing is drawn and no
            // GL state is touched.
            if (points.Count == 0)
            {
                return;
            }

            Gl.glDisable(Gl.GL_DEPTH_TEST);
            Gl.glDisable(Gl.GL_TEXTURE_2D);
            Gl.glPushMatrix();

            // The vertices below are given relative to the first point. For example, points (10,5)
            // and (14,8) become (0,0) and (4,3) after this move to (10,5).
            Gl.glTranslated(points[0].X, points[0].Y, zIndex);
            PushRotate(this);
            Gl.glScaled(scaleX, scaleY, zIndex);

            Gl.glColor4f(r, g, b, a);
            Gl.glLineWidth(strokeThickness);
            // GL_LINE_LOOP joins the last vertex back to the first. GL_LINE_STRIP leaves the line
            // open at its end.
            if (isLoop)
            {
                Gl.glBegin(Gl.GL_LINE_LOOP);
            }
            else
            {
                Gl.glBegin(Gl.GL_LINE_STRIP);
            }
            Gl.glVertex3d(0, 0, zIndex);
            for (int n = 0; n < points.Count; n++)
            {
                Gl.glVertex3d(points[n].X - points[0].X,
                              points[n].Y - points[0].Y, zIndex);
            }
            Gl.glEnd();
            // The pops run in reverse order of the pushes, so PopRotate must come before
            // glPopMatrix.
            PopRotate();
            Gl.glPopMatrix();
        }
        #endregion
    }
}
