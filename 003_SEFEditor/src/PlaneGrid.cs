using Talmerel.OpenglLibrary;

namespace SEFEditor
{
    /// <summary>
    /// Ground grid on the XZ plane, compiled once into a display list. It can be drawn only after
    /// Initialize has built the list in the current GL context.
    /// </summary>
    class PlaneGrid
    {
        uint _list;
        bool _canDraw;

        public bool CanDraw
        {
            get { return _canDraw; }
            set { _canDraw = value && _list != 0; }
        }

        /// <summary>
        /// Builds the grid once: size units wide, centred on the origin, one line every step.
        /// </summary>
        public void Initialize(float size, float step)
        {
            if (_list != 0 || step <= 0)
            {
                return;
            }
            _list = Gl.glGenLists(1);
            if (_list == 0)
            {
                return;
            }
            float half = size / 2;
            Gl.glNewList(_list, Gl.GL_COMPILE);
            Gl.glBegin(Gl.GL_LINES);
            for (float i = -half; i <= half; i += step)
            {
                Gl.glVertex3d(i, 0, -half);
                Gl.glVertex3d(i, 0, half);
                Gl.glVertex3d(-half, 0, i);
                Gl.glVertex3d(half, 0, i);
            }
            Gl.glEnd();
            Gl.glEndList();
            _canDraw = true;
        }

        public void Draw()
        {
            if (!CanDraw)
            {
                return;
            }
            Gl.glPushAttrib(Gl.GL_ENABLE_BIT | Gl.GL_CURRENT_BIT);
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glDisable(Gl.GL_TEXTURE_2D);
            Gl.glColor3f(0.5f, 0.5f, 0.5f);
            Gl.glCallList(_list);
            Gl.glPopAttrib();
        }

        public void Release()
        {
            if (_list != 0)
            {
                Gl.glDeleteLists(_list, 1);
            }
            _list = 0;
            _canDraw = false;
        }
    }
}
