/*
 * Read-only contract for a stroked chain of IPoint2D vertices, with a loop flag, rotation, depth
 * value, naming and IScale factors.
 */
namespace OpenGL.XML
{
    interface IPolyLine: IScale
    {
        bool IsLoop { get; }
        float StrokeThickness { get; }

        IPoint2D[] Points { get; }

        IColor Stroke { get; }

        double ZIndex { get; }

        IRotate Rotate { get; }

        string Name { get; }

        string ID { get; }

        string Group { get; }
    }
}
