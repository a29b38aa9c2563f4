/*
 * Read-only arc data extending IScale: X, Y, A, B, two angles, stroke thickness and color, ZIndex,
 * rotation, name and group.
 */
namespace OpenGL.XML
{
    interface IArc : IScale
    {
        float X { get; }
        float Y { get; }
        float A { get; }
        float B { get; }
        float Angle1 { get; }
        float Angle2 { get; }
        float StrokeThickness { get; }
        IColor Stroke { get; }
        double ZIndex { get; }
        IRotate Rotate { get; }
        string Name { get; }
        string Group { get; }
    }
}
