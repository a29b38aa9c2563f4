using System.IO;

namespace PainterGL
{
    /// <summary>
    /// Состояние открытого проекта: файл, имя фигуры в OpenGLManager и признак несохранённых
    /// изменений.
    /// </summary>
    public static class ProjectInfo
    {
        /// <summary>
        /// Null until a project exists.
        /// </summary>
        public static string FileName { get; private set; }

        /// <summary>
        /// The file's name without extension: the name OpenGLManager.LoadFigure(fileName) keeps
        /// the figure under.
        /// </summary>
        public static string ElementName { get; private set; }

        public static bool IsChangeText { get; set; }

        public static void SetFileName(string path)
        {
            FileName = path;
            ElementName = Path.GetFileNameWithoutExtension(path);
            IsChangeText = false;
        }
    }
}
