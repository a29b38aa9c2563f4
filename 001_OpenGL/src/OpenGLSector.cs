/*
 * Draws a filled elliptical pie slice. Its rim follows radii A and B from angle1 to angle2 in
 * degrees, and the shape is closed through the centre point. The constructor copies position,
 * radii, angles, colour, z order, rotation and scale from an ISector. The getters and setters read
 * and change those fields, and Draw uses their current values on its next call.
 */
using System;
using OpenGL.XML;
using TypeLib.OpenGL;
using OpenGL.Lib;

namespace OpenGL
{
    internal class OpenGLSector : OpenGLElement, IDraw, IOpenGLSector
    {
        float angle1;
        float angle2;
        float radiusA;
        float radiusB;

        /// <summary>
        /// Converts degrees to radians by multiplication, e.g. 90 * toRad gives π/2.
        /// </summary>
        static double toRad = (Math.PI / 180);

        #region Конструкторы

        static OpenGLSector()
        {

        }

        public OpenGLSector(ISector sector)
        {
            x = sector.X;
            y = sector.Y;
            radiusA = sector.A;
            radiusB = sector.B;
            angle1 = sector.Angle1;
            angle2 = sector.Angle2;

            // The fill channels are copied here as they come, while SetFill scales bytes by 1/255.
            a = sector.Fill.A;
            r = sector.Fill.R;
            g = sector.Fill.G;
            b = sector.Fill.B;

            zIndex = sector.ZIndex;
            centerX = sector.Rotate.X;
            centerY = sector.Rotate.Y;
            angle = sector.Rotate.Angle;

            Name = sector.Name;
            scaleX = sector.ScaleX;
            scaleY = sector.ScaleY;
            ID = sector.ID;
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

            // Polygon smoothing is off while the slice is built and is switched on afterwards,
            // whatever its state was before.
            Gl.glDisable(Gl.GL_POLYGON_SMOOTH);
            Gl.glBegin(Gl.GL_POLYGON);
            // Adds rim vertices every 2 degrees from angle1 up to, but not including, angle2. For
            // example, 0 to 5 gives 0, 2 and 4. If angle1 >= angle2, the loop adds nothing.
            for (float n = angle1; n < angle2; n += 2)
            {
                Gl.glVertex3d(radiusA * Math.Cos(n * toRad), radiusB * Math.Sin(n * toRad), zIndex);
            }

            // The end angle is added explicitly so the rim reaches angle2 even when the 2-degree
            // steps do not land on it, e.g. 5 after 4.
            Gl.glVertex3d(radiusA * Math.Cos(angle2 * toRad), radiusB * Math.Sin(angle2 * toRad), zIndex);
            // The centre vertex closes the polygon through the origin, which turns the arc into a
            // pie slice.
            Gl.glVertex3d(0, 0, zIndex);
            Gl.glEnd();
            Gl.glEnable(Gl.GL_POLYGON_SMOOTH);
            PopRotate();
            Gl.glPopMatrix();
        }
        #endregion
    }
}
