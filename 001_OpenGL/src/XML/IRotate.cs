/*
 * Read-only rotation: an angle plus X and Y values, used by every shape contract.
 */
namespace OpenGL.XML
{
    interface IRotate
    {
        double Angle { get; }
        double X { get; }
        double Y { get; }
    }
}
