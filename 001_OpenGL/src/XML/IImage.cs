/*
 * Read-only image element extending IScale: float position and size, CountX and CountY, a Source
 * string, double ZIndex, rotation, name, ID and group.
 */
namespace OpenGL.XML
{
    interface IImage : IScale
    {
        float X { get; }
        float Y { get; }
        float Width { get; }
        float Height { get; }
        float CountX { get; }
        float CountY { get; }
        string Source { get; }
        double ZIndex { get; }
        IRotate Rotate { get; }
        string Name { get;}
        string ID { get; }
        string Group { get; }
    }
}
