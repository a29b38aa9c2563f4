/*
 * Two float scale factors inherited by the line, polyline, polygon, sector, segment and text
 * contracts.
 */
namespace OpenGL.XML
{
    interface IScale
    {
        float ScaleX { get; }
        float ScaleY { get; }
    }
}
