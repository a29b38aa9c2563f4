using System.Windows;

namespace PainterGL
{
    /// <summary>
    /// Окно редактирования координат точек ломаной или многоугольника.
    /// </summary>
    public partial class WindowPoints : Window
    {
        public WindowPoints()
        {
            InitializeComponent();
        }
    }
}
