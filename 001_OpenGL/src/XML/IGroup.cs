/*
 * Read-only group element extending IScale: name, ID, Group, double X and Y, ZIndex, rotation.
 */
namespace OpenGL.XML
{
    interface IGroup : IScale
    {
        string Name { get; }
        double ZIndex {get;}
        string ID { get; }
        string Group { get; }
        double X { get; }
        double Y { get; }
        IRotate Rotate { get; }
    }
}
