/*
 * Read-only point with three double coordinates, size, color, rotation and naming; unlike the
 * shape contracts, it does not inherit IScale.
 */
namespace OpenGL.XML
{
    interface IPoint3D
    {
        double X { get; }
        double Y { get; }
        double Z { get; }

        float Size { get; }
        IColor Color { get; }
        IRotate Rotate { get; }

        string Name { get; }

        string ID { get; }

        string Group { get; }
    }
}
