namespace OpenGL.XML
{
    /// <summary>
    /// This is a colour as four float channels, the same shape glColor4f takes.
    /// </summary>
    interface IColor
    {
        float Red { get; }
        float Green { get; }
        float Blue { get; }
        float Alpha { get; }
    }
}
