/*
 * Read-only contract for a line element: two endpoint coordinates, stroke thickness and color,
 * rotation, depth value and naming, plus the inherited IScale factors.
 */
namespace OpenGL.XML
{
    interface ILine: IScale
    {
        double X1 { get; }
        double X2 { get; }
        double Y1 { get; }
        double Y2 { get; }

        float StrokeThickness { get; }
        IColor Stroke { get; }
        IRotate Rotate { get; }

        double ZIndex { get; }

        string Name { get; }
        string ID { get; }
        string Group { get; }
    }
}
