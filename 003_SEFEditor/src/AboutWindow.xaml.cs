using System.Reflection;
using System.Windows;

namespace SEFEditor
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            tTitle.Text = assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
            tVersion.Text = "Version " + assembly.GetName().Version;
            tCompany.Text = assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;
            tRights.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
            tYear.Text = currentYear;
        }
        /// <summary>
        /// Field initializers run before the constructor body, so the year is already set when the
        /// constructor copies it into tYear.
        /// </summary>
        private string currentYear = System.DateTime.Now.Year.ToString();
        private bool _canTerminate;
        public void CloseWindow()
        {
            _canTerminate = true;
            Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!_canTerminate)
            {
                e.Cancel = true;
                this.Visibility = Visibility.Hidden;
            }
        }
    }
}
