/*
 * Minimal read-only pair of double coordinates; polylines and polygons hold arrays of it.
 */
namespace OpenGL.XML
{
    interface IPoint2D
    {
        double X { get; }
        double Y { get; }
    }
}
