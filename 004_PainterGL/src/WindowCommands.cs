/*
 * Declares the screen-resolution and scale routed commands, owned by MainWindow, whose handlers
 * live in that window.
 */
using System.Windows.Input;

namespace PainterGL
{
    class WindowCommands 
    {
        public static RoutedCommand ScreenResolution { get; set; }
        public static RoutedCommand Scale { get; set; }
        static WindowCommands()
        {
            ScreenResolution = new RoutedCommand("ScreenResolution", typeof(MainWindow));
            Scale = new RoutedCommand("Scale", typeof(MainWindow));
        }
    }
}
