/*
 * Holds the collections the window binds to: top-level figures, groups available as move targets,
 * and fixed choice lists for fonts, font styles and loop settings. Both the constructor and Clear
 * put a group built from null properties first in Groups, after Clear empties both figure
 * collections. ZIndex is the next drawing order given to new figures.
 */
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Resources;
using Path = System.IO.Path;
using TextBox = System.Windows.Controls.TextBox;
using Control = System.Windows.Controls.Control;
using ColorConverter = System.Windows.Media.ColorConverter;
using Color = System.Windows.Media.Color;

namespace PainterGL
{
    public class ViewModel
    {
        static ViewModel()
        {
        }
        public ViewModel()
        {
            Figures = new ObservableCollection<Figure>();
            Groups = new ObservableCollection<GLGroup>();
            Groups.Add(new GLGroup(null));
            Fonts = new ObservableCollection<string>() { "Arial", "Times New Roman"};
            FontStyles = new ObservableCollection<string>() { "Жирный", "Курсив", "Стандартный" };
            IsLoop = new ObservableCollection<string>() { "Да", "Нет" };
        }
        public void Clear()
        {
            Figures?.Clear();
            Groups?.Clear();
            Groups?.Add(new GLGroup(null));
        }
        private static ViewModel instance;
        /// <summary>
        /// A lazily created shared instance; MainWindow builds its own ViewModel for its
        /// DataContext.
        /// </summary>
        public static ViewModel Instance
        {
            get
            {
                if (instance == null)
                    instance = new ViewModel();
                return instance;
            }
        }
        public ObservableCollection<Figure> Figures { get; set; }
        public ObservableCollection<GLGroup> Groups { get; set; }
        public ObservableCollection<string> Fonts { get; set; }
        public ObservableCollection<string> FontStyles { get; set; }
        public ObservableCollection<string> IsLoop { get; set; }
        public float ZIndex;
        public GLGroup SGroup { get; set; }
        /// <summary>
        /// True if any group tree holds a group with this name under another ID.
        /// </summary>
        public bool OtherGroupNameExists(string name, string id)
        {
            foreach (GLGroup group in Groups)
            {
                if (group.FindGroupName(name, id))
                    return true;
            }
            return false;
        }
    }
}
