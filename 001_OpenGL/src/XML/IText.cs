/*
 * Read-only contract for a text element: string content, double position, font size, font name and
 * style, plus color, rotation, depth value, naming and IScale factors. The style uses the
 * System.Drawing FontStyle type.
 */
using System.Drawing;

namespace OpenGL.XML
{
    internal interface IText: IScale
    {
        string Text { get; }
        double X { get; }
        double Y { get; }

        float FontSize { get; }

        IColor Color { get; }

        double ZIndex { get; }

        IRotate Rotate { get; }

        string Name { get; }

        string ID { get; }

        FontStyle FontStyle { get; }
        string FontName { get; }
        string Group { get; }
    }
}
