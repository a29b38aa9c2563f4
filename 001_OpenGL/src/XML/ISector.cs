/*
 * Read-only contract for a filled sector: float center, A and B values, two angles, fill,
 * rotation, depth value, naming and IScale factors. ISegment declares the identical member set, so
 * only the type tells them apart.
 */
namespace OpenGL.XML
{
    interface ISector: IScale
    {
        //Центр
        float X { get; }
        float Y { get; }
        //градусы
        float A { get; }
        float B { get; }

        float Angle1 { get; }
        float Angle2 { get; }

        IColor Fill { get; }

        double ZIndex { get; }

        IRotate Rotate { get; }

        string Name { get; }

        string ID { get; }

        string Group { get; }
    }
}
