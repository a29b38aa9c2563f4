/*
 * Read-only color given as four float channels: R, G, B, A.
 */
namespace OpenGL.XML
{
    interface IColor
    {
        float R { get; }
        float G { get; }
        float B { get; }
        float A { get; }
    }
}
