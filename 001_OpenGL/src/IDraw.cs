/*
 * Contract for drawable objects: a Draw method plus a string ID.
 */
namespace OpenGL
{
    interface IDraw
    {
        void Draw();
        string ID { get; }
    }    
}
