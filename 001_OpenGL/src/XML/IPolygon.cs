/*
 * Read-only contract for a filled IPoint2D outline with rotation, depth value, naming and IScale
 * factors.
 */
namespace OpenGL.XML
{
    interface IPolygon: IScale
    {
        IPoint2D[] Points { get; }
        IColor Fill { get; }

        double ZIndex { get; }

        IRotate Rotate { get; }

        string Name { get; }

        string ID { get; }

        string Group { get; }
    }
}
