/*
 * Draws a filled elliptical segment: a polygon whose rim follows radii A and B from angle1 to
 * angle2 in degrees. No centre vertex is added, so the shape closes along the straight chord
 * between the two end points. The constructor copies position, radii, angles, colour, z order,
 * rotation and scale from an ISegment. The setters change those fields, and Draw reads them each
 * time it runs.
 */
using System;
using OpenGL.XML;
using TypeLib.OpenGL;
using OpenGL.Lib;

namespace OpenGL
{
    internal class OpenGLSegment : OpenGLElement, IDraw, IOpenGLSegment
    {
        float angle1;
        float angle2;
        float radiusA;
        float radiusB;

        /// <summary>
        /// Converts degrees to radians by multiplication, e.g. 180 * toRad gives π.
        /// </summary>
        static double toRad = (Math.PI / 180);

        #region Конструкторы

        static OpenGLSegment()
        {

        }

        public OpenGLSegment(ISegment segment)
        {
            x = segment.X;
            y = segment.Y;
            radiusA = segment.A;
            radiusB = segment.B;
            angle1 = segment.Angle1;
            angle2 = segment.Angle2;

            // The fill channels are copied here as they come, while SetFill divides each byte by
            // 255.
            a = segment.Fill.A;
            r = segment.Fill.R;
            g = segment.Fill.G;
            b = segment.Fill.B;

            zIndex = segment.ZIndex;
            centerX = segment.Rotate.X;
            centerY = segment.Rotate.Y;
            angle = segment.Rotate.Angle;

            Name = segment.Name;
            ID = segment.ID;
            scaleX = segment.ScaleX;
            scaleY = segment.ScaleY;
        }

        #endregion


        public float GetA()
        {
            return radiusA;
        }

        public float GetAngle1()
        {
            return angle1;
        }

        public float GetAngle2()
        {
            return angle2;
        }

        public float GetB()
        {
            return radiusB;
        }


        public void SetA(float value)
        {
            radiusA = value;
        }

        public void SetAngle1(float value)
        {
            angle1 = value;
        }

        public void SetAngle2(float value)
        {
            angle2 = value;
        }

        public void SetB(float value)
        {
            radiusB = value;
        }

        public void SetFill(byte a, byte r, byte g, byte b)
        {
            // Maps each byte from 0..255 to 0..1 for glColor4f, e.g. 51 becomes 0.2.
            this.a = (float)a / 255;
            this.r = (float)r / 255;
            this.g = (float)g / 255;
            this.b = (float)b / 255;
        }

        #region Рисовка

        public void Draw()
        {
            Gl.glDisable(Gl.GL_DEPTH_TEST);
            Gl.glDisable(Gl.GL_TEXTURE_2D);
            Gl.glFrontFace(Gl.GL_CCW);
            Gl.glPushMatrix();

            Gl.glTranslated(x, y, zIndex);
            PushRotate(this);
            Gl.glScaled(scaleX, scaleY, zIndex);

            Gl.glColor4f(r, g, b, a);

            // Smoothing is off during the polygon and is switched on again afterwards, regardless
            // of its earlier state.
            Gl.glDisable(Gl.GL_POLYGON_SMOOTH);
            Gl.glBegin(Gl.GL_POLYGON);
            // Adds vertices every 2 degrees from angle1, stopping before angle2. For example, 10
            // to 15 gives 10, 12 and 14. If angle1 >= angle2, no vertices come from the loop.
            for (float n = angle1; n < angle2; n += 2)
            {
                Gl.glVertex3d(radiusA * Math.Cos(n * toRad), radiusB * Math.Sin(n * toRad), zIndex);
            }

            // The exact end angle is always added, so the arc reaches angle2 even when the steps
            // skip it.
            Gl.glVertex3d(radiusA * Math.Cos(angle2 * toRad), radiusB * Math.Sin(angle2 * toRad), zIndex);
            // Without a centre vertex, GL_POLYGON closes from the angle2 point straight back to
            // the angle1 point, which cuts the shape along the chord.
            Gl.glEnd();
            Gl.glEnable(Gl.GL_POLYGON_SMOOTH);
            PopRotate();
            Gl.glPopMatrix();
        }
        #endregion
    }
}
