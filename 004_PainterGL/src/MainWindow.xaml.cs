/*
 * Runs the main window of an editor in which the project is XML text in a text box and the OpenGL
 * view is redrawn from that text. Figures are added by typing or by toolbar buttons that build a
 * figure, insert its markup into the editor and add it to the view model's tree. Property edits,
 * group moves and deletes find the figure's lines in the text by its ID and rewrite them. Any text
 * change sets a flag that a one-second DispatcherTimer checks, so the scene reloads at most once
 * per tick. File commands read and write the text as a .gle file, keep an unsaved project in a
 * temporary file until Save asks for a name, and rebuild the tree by parsing the file when it is
 * opened.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml;
using Microsoft.Win32;
using OpenGL;
using PainterGL.OpenGL;
using TypeLib.OpenGL;
using SelectionMode = System.Windows.Controls.SelectionMode;

namespace PainterGL
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Variables

        // Объект класса, реализующего таймер
        DispatcherTimer timer;
      
        /// <summary>
        /// Indent added for each nesting level when a figure is moved into a group in the text.
        /// </summary>
        private const string Tab = "     ";

        // Переменная, хранящая информацию о порядке сортировки Z-индекса (по умолчанию - по возрастанию)
        public const System.ComponentModel.ListSortDirection sortDirection = System.ComponentModel.ListSortDirection.Ascending;

        /// <summary>
        /// The scene's uniform scale. ChangeScale gives both axes the smaller of the two
        /// control-to-resolution ratios, so figures keep their shape.
        /// </summary>
        public static double defaultScaleX = 1;

        /// <summary>
        /// positionKX and positionKY are the raw width and height ratios that size the viewport;
        /// scale is the user zoom taken from the scroll bar.
        /// </summary>
        private double defaultScaleY = 1,
                       positionKX = 1,    positionKY = 1,
                       scale = 1;

        /// <summary>
        /// Logical scene resolution chosen from the menu; the scene origin is placed at its centre.
        /// </summary>
        public static int pixelWidth = 800, pixelHeight = 600;

        // Переменная, хранящая кол-во фигур в проекте
        public static int figureCount = 0;

        // Переменная, хранящая количество групп в проекте
        private static int groupCount = 0;

        /// <summary>
        /// Redraw flag: text, window-size and zoom changes set it, and Update clears it when it
        /// queues a frame.
        /// </summary>
        private bool isTextChanged;

        // Переменная, отвечающая за удобочитаемость чисел в xml-файле
        public static CultureInfo cultureInfo;

        // Объект класса, хранящего коллекции
        private ViewModel vm;

        #endregion

        
        #region Constructors (1)
        /// <summary>
        /// Конструктор
        /// </summary>
        public MainWindow()
        {
            // Must run first, because every named control used below is created here.
            InitializeComponent();

            // Создание view - модели
            vm = new ViewModel();
            // Подключение view-модели
            DataContext = vm;

            // Использование US культуры для удобочитаемости чисел в файле
            cultureInfo = new CultureInfo("en-US");

            // Задание интервала обновления графического окна - 1000 мс
            timer = new DispatcherTimer();
            // Redraws are polled: Update runs every second and does nothing unless isTextChanged
            // is set.
            timer.Interval = TimeSpan.FromMilliseconds(1000);
            timer.Tick += Update;

            // Очищение текстового редактора
            editor.Text = string.Empty;
            // Запрет на редактирование из графического редактора
            editor.IsEnabled = false;

            // Инициализация окна openGL
            openGLWindow.InitializeContexts();
            // Масштаб рисунка следует за размером окна openGL
            openGLWindow.SizeChanged += OpenGLWindow_SizeChanged;
            
            // Запуск таймера обновления графического окна
            timer.Start();

            // Задание разреяшения экрана по умолчанию - 800×600
            labelResolution.Content = $"{pixelWidth}×{pixelHeight}";
            // Задание масштаба по умолчанию - 100%
            labelScale.Content = "100%";
        }
        #endregion Constructors

      


        #region private members (6)

        /// <summary>
        /// Создание стандартного отображения xml-файла 
        /// </summary>
        private string DefaultPage => new StringBuilder().AppendLine("<Control>").Append("</Control>").ToString();

        #region Add and Remove Figure from xml

        /// <summary>
        /// Добавление фигуры в группу в xml-файле
        /// </summary>
        /// <param name="figure"> добавляемая фигура</param>
        /// <param name="figureGroup"> группа</param>
        private void AddFigureToGroupXml(Figure figure, GLGroup figureGroup)
        {
            // Moves the figure's markup under a group. The indent is taken from the group's
            // opening line plus one Tab, the figure's old lines are cut out, and the new lines go
            // right after the group's opening line.
            StringBuilder builder = new StringBuilder();
            // находим индекс группы, в которую будем добавлять фигуры
            int i = editor.Text.IndexOf(figureGroup.ID);

            // The line holding the group's ID is its opening tag, and j is the offset where the
            // next line starts.
            int n = editor.GetLineIndexFromCharacterIndex(i);
            int j = editor.GetCharacterIndexFromLineIndex(n + 1);
            string lineLevelText = editor.GetLineText(n);
            // Text before the first '<' is the group's indent; one Tab is added for the child
            // level.
            string previousLineLevel = lineLevelText.Substring(0, lineLevelText.IndexOf('<')) + Tab;

            // The cut happens before the group is searched again, because removing lines above the
            // group shifts every offset found so far.
            RemoveGroupFromXML(figure);
            // формирем строку для обавляемой фигуры (берем уровень уже с учетом добавленной фигуры)
            figure.SelectedFigureString(builder, previousLineLevel);

            // начало добававления фигуры в группу не из VM
            i = editor.Text.IndexOf(figureGroup.ID);
            // Found again by ID in the updated text, so the insert lands as the group's first
            // child line.
            n = editor.GetLineIndexFromCharacterIndex(i);
            j = editor.GetCharacterIndexFromLineIndex(n + 1);

            // добавляем в xml
            editor.Text = editor.Text.Insert(j, builder.ToString());
        }
          #endregion

        /// <summary>
        /// Возвращает путь до папки Image
        /// </summary>
        private string ImagePath
        {
            // Goes two directory levels up from the current directory and appends the Image
            // folder. For example, C:\app\bin\Debug gives C:\app\Image\.
            get
            {
                var currentDir = Environment.CurrentDirectory;
                var newPath = currentDir.Remove(currentDir.LastIndexOf("\\"));
                return newPath.Remove(newPath.LastIndexOf("\\") + 1) + "Image\\";
            }
        }

        /// <summary>
        /// Отрисовка сцены 
        /// </summary>
        private void Update(object sender, EventArgs e)
        {
            // Skips the tick when nothing has changed since the last frame.
            if (isTextChanged == false)
            {
                return;
            }

            

            // Cleared before the frame is queued, so a change made while drawing schedules another
            // frame on the next tick.
            isTextChanged = false;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Both buffers are cleared because depth testing is enabled in Smooth.
                Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
                Gl.glLoadIdentity();
                Smooth();
                // Three pushes: the base matrix, the centre translation and the scale. Each is
                // popped after drawing, so the modelview stack ends as it began.
                Gl.glPushMatrix();

                // Moves the origin to the middle of the viewport. For example, 800×600 with ratios
                // of 1 gives (400, 300).
                Gl.glTranslated(pixelWidth / 2 * positionKX, pixelHeight / 2 * positionKY, 0);
                Gl.glPushMatrix();
                Gl.glScaled(defaultScaleX, defaultScaleY, 1);
                Gl.glPushMatrix();

                // The figure and then the axes are drawn in the same scaled space.
                Draw();
                OpenGLManager.Instance.DrawAxes();
                Gl.glPopMatrix();
                Gl.glPopMatrix();
                Gl.glPopMatrix();
                Gl.glFinish();

                // Asks the hosted GL control to repaint so the finished frame is shown.
                openGLWindow.Invalidate();

            }));
        }

        /// <summary>
        /// Включение сглаживания
        /// </summary>
        private void Smooth()
        {
            // Re-applied each frame before drawing: point, line and polygon smoothing with
            // nicest-quality hints, plus depth testing.
            SmoothPoint();  
            SmoothLine();
            SmoothPolygon();
            Gl.glEnable(Gl.GL_DEPTH_TEST);
        }

        /// <summary>
        /// Сглаживание точки
        /// </summary>
        private void SmoothPoint()
        {
            Gl.glEnable(Gl.GL_POINT_SMOOTH);
            Gl.glHint(Gl.GL_POINT_SMOOTH_HINT, Gl.GL_NICEST);
        }

        /// <summary>
        /// Сглаживание полигона
        /// </summary>
        private void SmoothPolygon()
        {
            Gl.glEnable(Gl.GL_POLYGON_SMOOTH);
            Gl.glHint(Gl.GL_POLYGON_SMOOTH_HINT, Gl.GL_NICEST);
        }

        /// <summary>
        /// Сглаживание линии
        /// </summary>
        private void SmoothLine()
        {
            Gl.glEnable(Gl.GL_LINE_SMOOTH);
            Gl.glHint(Gl.GL_LINE_SMOOTH_HINT, Gl.GL_NICEST);
        }

        /// <summary>
        /// Enables editing and fills an empty editor with the bare &lt;Control&gt; root, so
        /// DrawTextInEditor finds a line break to insert at; existing text is kept.
        /// </summary>
        private void AddControlsToEditor()
        {
            editor.IsEnabled = true;
            if (editor.Text.Length > 0)
            {
                return;
            }

            editor.Text = DefaultPage;
        }
        /// <summary>
        /// Добавление новой фигуры в графическом режиме
        /// </summary>
        /// <param name="sender">отправители (фигура)</param>
        /// <param name="e"></param>
        private void DrawElement(object sender, RoutedEventArgs e)
        {
            // Ensures a project file name exists before the first figure is added.
            CreateTempFile();
            // Only controls whose Tag is a string choose a figure type; any other sender stops
            // here, after the temp file step.
            if (!(sender is FrameworkElement control) || control.Tag == null || !(control.Tag is string))
            {
                return;
            }
            StringBuilder str = new StringBuilder();
            AddControlsToEditor();
            // ZIndex is written with '.' as the decimal separator whatever the current culture;
            // for example, "0,3" becomes "0.3".
            var zIndex = vm.ZIndex.ToString();
            zIndex = zIndex.Replace(',','.');
            string tag = (string)control.Tag;
            // Each constructor writes the new figure's markup into str. A tag with no case leaves
            // str empty, and DrawTextInEditor then inserts nothing.
            switch (tag)
            {
                case ("Point"):
                    GLPoint point = new GLPoint(str, zIndex);
                    vm.Figures.Add(point);
                    break;
                case ("Line"):
                    GLLine line = new GLLine(str, zIndex);
                    vm.Figures.Add(line);
                    break;
                case ("Polyline"):
                    GLPolyline myFigure = new GLPolyline(str, zIndex);
                    vm.Figures.Add(myFigure);
                    break;
                case ("Polygon"):
                    GLPolygon polygon = new GLPolygon(str, zIndex);
                    vm.Figures.Add(polygon);
                    break;
                case ("Arc"):
                    GLArc arc = new GLArc(str, zIndex);
                    vm.Figures.Add(arc);
                    break;
                case ("Sector"):
                    GLSector sector = new GLSector(str, zIndex);
                    vm.Figures.Add(sector);
                    break;
                case ("Segment"):
                    GLSegment segment = new GLSegment(str, zIndex);
                    vm.Figures.Add(segment);
                    break;
                case ("Text"):
                    GLText text = new GLText(str, zIndex);
                    vm.Figures.Add(text);
                    break;
                case ("Image"):
                    GLImage image = new GLImage(str, zIndex);
                    vm.Figures.Add(image);
                    break;
                case ("Group"):
                    // Default names continue from groupCount, which file loading also raises;
                    // after two groups were loaded, the next is "Группа3".
                    GLGroup group = new GLGroup($"Группа{groupCount + 1}", str, zIndex);
                    group.GroupName = group.Name;
                    groupCount++;
                    vm.Figures.Add(group);
                    // Groups are also added to vm.Groups so they become targets for moving
                    // figures.
                    vm.Groups.Add(group);
                    break;
                    
            }
            // Each new figure goes 0.1 above the previous one in drawing order.
            vm.ZIndex += 0.1f;
            DrawTextInEditor(str.ToString());
        }

        /// <summary>
        /// Добавление новой фигуры в текстовом режиме
        /// </summary>
        /// <param name="str"> строка, которую нужно добавить</param>
        private void DrawTextInEditor(string str)
        {
            // Empty markup leaves the text unchanged.
            if (str == string.Empty)
            {
                return;
            }

            // The new figure text is inserted at the end of the caret's line; if that line has no
            // line break after it, at the first line break.
            var find = editor.Text.IndexOf(Environment.NewLine, editor.CaretIndex);
            if (find < 0) find = editor.Text.IndexOf(Environment.NewLine);
            if (find >= 0) 
            {
                // The caret is set to its old position plus the inserted length. When no line
                // break is found at all, nothing is inserted.
                var index = editor.CaretIndex + str.Length;
                editor.Text = editor.Text.Insert(find, str);
                editor.CaretIndex = index;
            }
        }

        /// <summary>
        /// Установка окна рисовки 
        /// </summary>
        private void SetViewPort()
        {
            // Установка цвета окна в белый цвет, который задается параметрами glClearColor(R,G,B,A) 
            Gl.glClearColor(1, 1, 1, 1);
            // The viewport and the projection both span resolution times ratio, which equals the
            // GL control's size, so one scene unit is one control pixel; the fit to the scene
            // comes from glScaled in Update.
            int left = 0;
            int bottom = 0;
            
            // Установка размера и положения вывода OpenGL
            Gl.glViewport(left, bottom, (int)(pixelWidth * positionKX), (int)(pixelHeight * positionKY));
            
            // Указание для последующих мат. преобразований GL_PROJECTION - проекционный тип 
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            
            // Очистка матрицы
            Gl.glLoadIdentity();
            
            // Определение простого ортогонального 2D видового объема glOrtho2D (GLdouble left, GLdouble right, GLdouble bottom, GLdouble top)
            Glu.gluOrtho2D(left, left + pixelWidth * positionKX, bottom, bottom + pixelHeight * positionKY);

            // Указание для последующих мат. преобразований GL_MODELVIE - наблюдательный тип
            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            
            // Очистка матрицы
            Gl.glLoadIdentity();
            
            // Задание режима удаления граней
            Gl.glCullFace(Gl.GL_BACK);

            // Включение режима скрытия невидимых граней
            Gl.glEnable(Gl.GL_CULL_FACE);

            // Установка модельной закраски в режим плавной закраски GL_SMOOTH
            Gl.glShadeModel(Gl.GL_SMOOTH);

            // Restarts the timer, which the resolution command stops before calling this method.
            editor.Focus();
            // Запуск таймера обновления графического окна
            timer.Start();
        }

        #endregion Private Members


        #region Events Handlers (19)

        /// <summary>
        /// Инициализация библиотеки OpenGL и установка окна рисовки
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // GLUT is set up once the window exists, then the viewport is set for the first time.
            Glut.glutInit();
            Glut.glutInitDisplayMode(Glut.GLUT_RGB | Glut.GLUT_DOUBLE | Glut.GLUT_DEPTH);
            SetViewPort();
        }

        /// <summary>
        /// Изменение текста в текстовом редакторе
        /// </summary>
        private void Editor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Если файл был был уже открыт или был создан новый
            if (ProjectInfo.FileName != null && editor.IsEnabled)
            {
                // Edits count as unsaved only while the editor is enabled. The file commands
                // disable it while they replace the text, so loading a file does not mark it
                // changed.
                ProjectInfo.IsChangeText = true;
                this.Title = ProjectInfo.FileName + " *";
            }
            // Any text change, including one made by a load, schedules a redraw.
            isTextChanged = true;
        }

        /// <summary>
        /// Отрисовка текущей фигуры
        /// </summary>
        private void Draw()
        {
            // Reloads the current element from the editor text on every redraw. The old definition
            // is unloaded first, then the text is parsed, and a figure is created, given the zoom
            // and drawn.
            try
            {
                if (ProjectInfo.ElementName != null)
                {
                    OpenGLManager.Instance.UnloadFigure(ProjectInfo.ElementName);
                    OpenGLManager.Instance.LoadFigure(ProjectInfo.ElementName, editor.Text);
                    IOpenGLFigure figure = OpenGLManager.Instance.CreateFigure(ProjectInfo.ElementName);
                    figure.SetScale(scale, scale);
                    figure.Draw();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Изменение размеров окна
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A resize only schedules a redraw; the GL control's own size handler updates the
            // viewport.
            isTextChanged = true;
        }

        /// <summary>
        /// Изменение границ холста openGL
        /// </summary>
        private void ChangeScale()
        {
            // Example: a 400×600 control at 800×600 gives ratios of 0.5 and 1. The viewport uses
            // both, while the scene scale becomes 0.5 on both axes.
            positionKX = defaultScaleX = openGLWindow.Width  / (double)pixelWidth;
            positionKY = defaultScaleY = openGLWindow.Height / (double)pixelHeight;
            if (defaultScaleX < defaultScaleY)
            {
                defaultScaleY = defaultScaleX;
            }
            else
            {
                defaultScaleX = defaultScaleY;
            }
        }

        /// <summary>
        /// Изменение размеров окна openGL
        /// </summary>
        private void OpenGLWindow_SizeChanged(object sender, EventArgs e)
        {
            // The ratios must be recomputed before the viewport is rebuilt from them.
            ChangeScale();
            SetViewPort();
        }


        private void InitializeOpenGL()
        {
            
        }

        /// <summary>
        /// Изменение масштабирования
        /// </summary>
        private void ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Snaps values within 0.1 of 100% to exactly 1; for example, 0.95 becomes 1 and the
            // label shows 100%.
            if (scrollScale.Value > 0.9 && scrollScale.Value < 1.1)
            {
                scrollScale.Value = 1;
            }
            scale = scrollScale.Value;
            isTextChanged = true;
            var scalePercent = Math.Round(scale*100);
            labelScale.Content = $"{scalePercent}%";
        }

        /// <summary>
        /// Масштабирование рабочей области
        /// </summary>
        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var border = sender as Border;
            if (border == null)
            {
                return;
            }
            
            var grid = border.Parent as Grid;
            if (grid == null)
            {
                return;
            }
            
            double scale;
            // Fits the border's maximum box into the new size by the smaller ratio and centres it
            // in the parent grid. For example, a maximum of 800×600 in a 1000×600 grid gives a
            // scale of 1 and an X offset of 100.
            var scaleX = e.NewSize.Width / border.MaxWidth;
            var scaleY = e.NewSize.Height / border.MaxHeight;
            if (scaleX > scaleY)
            {
                scale = scaleY;
            }
            else
            {
                scale = scaleX;
            }
            
           
            var newSize = new Size(border.MaxWidth * scale, border.MaxHeight * scale);
            var point = new Point((grid.ActualWidth - newSize.Width) / 2, (grid.ActualHeight - newSize.Height) / 2);
            
            border.Arrange(new Rect(point, newSize));
        }
        
        #region File (7)


        /// <summary>
        /// Создание нового проекта
        /// </summary>
         
        private void CommandBinding_ExecutedNew(object sender, ExecutedRoutedEventArgs e)
        {
            // Stops when the user cancels the unsaved-changes prompt.
            if (CheckToSaveFile() == false)
            {
                return;
            }

            SaveFileDialog saveFile = new SaveFileDialog()
            {
                Filter = "(*.gle) | *.gle",
                CheckFileExists = false,
                CheckPathExists = true,
                DefaultExt = ".gle",
                Title = "Создание",
            };
            bool? createFile = saveFile.ShowDialog();
            if (createFile.HasValue && (bool)createFile && saveFile.FileName != null)
            {
                // The old figure is unloaded only once a file is chosen, so cancelling keeps the
                // open project.
                editor.IsEnabled = false;
                OpenGLManager.Instance.UnloadFigure(ProjectInfo.ElementName);

                // The new file starts with only the empty <Control> root, which is written to disk
                // before the name is recorded.
                editor.Text = DefaultPage;

                FileStream stream = File.Create(saveFile.FileName);
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(editor.Text);
                writer.Close();
                stream.Close();
                // The tree and group list are emptied so they match the new, empty text.
                vm.Clear();
                ProjectInfo.SetFileName(saveFile.FileName);
                OpenGLManager.Instance.LoadFigure(ProjectInfo.FileName);
                Title = ProjectInfo.FileName;
                editor.IsEnabled = true;
            }
        }


        private void CommandBinding_CanExecuteNewOpenClose(object sender, CanExecuteRoutedEventArgs e)
        {
            // New, Open and Close are always available.
            e.CanExecute = true;
        }


        /// <summary>
        /// Открытие проекта
        /// </summary>
         
        private void CommandBinding_ExecutedOpen(object sender, ExecutedRoutedEventArgs e)
        {
            if (CheckToSaveFile() == false)
            {
                return;
            }
            OpenFileDialog openFile = new OpenFileDialog()
            {
                Filter = "(*.gle) | *.gle",
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = ".gle",
            };
            bool? openFileDialog = openFile.ShowDialog();

            if (openFileDialog.HasValue && (bool)openFileDialog)
            {
                // Disabling the editor while its text is replaced keeps the load from being marked
                // as an edit.
                editor.IsEnabled = false;
                editor.Text = string.Empty;
                // The old element is unloaded while ProjectInfo still refers to the previous
                // project.
                OpenGLManager.Instance.UnloadFigure(ProjectInfo.ElementName);

                ProjectInfo.SetFileName(openFile.FileName);
                if (ProjectInfo.FileName != null)
                {
                    FileStream stream = File.Open(ProjectInfo.FileName, FileMode.Open, FileAccess.Read);
                    StreamReader reader = new StreamReader(stream);
                    editor.Text = reader.ReadToEnd();
                    reader.Close();
                    stream.Close();
                    // The tree is emptied here and rebuilt from the same file by ReadXmlFromFile
                    // below.
                    vm.Clear();
                    OpenGLManager.Instance.LoadFigure(ProjectInfo.ElementName, editor.Text);
                    Title = ProjectInfo.FileName;
                    editor.IsEnabled = true;

                    // читаем файл для дерева фигур
                    ReadXmlFromFile(ProjectInfo.FileName);
                }
            }
        }


        /// <summary>
        /// Сохранение проекта
        /// </summary>
         
        private void CommandBinding_ExecutedSave(object sender, ExecutedRoutedEventArgs e)
        {
            // With no project open there is nothing to save.
            if (ProjectInfo.FileName == null)
            {
                return;
            }
            // A real project file is overwritten in place; only the temporary .tmp project goes on
            // to the Save As dialog.
            if (Path.GetExtension(ProjectInfo.FileName) != ".tmp")
            {
                FileStream stream = File.Open(ProjectInfo.FileName, FileMode.Create, FileAccess.Write);
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(editor.Text);
                writer.Flush();
                writer.Close();

                stream.Close();

                // Clearing the flag disables Save and lets CheckToSaveFile report success.
                ProjectInfo.IsChangeText = false;
                Title = ProjectInfo.FileName;
                return;
            }
            SaveFileDialog saveFile = new SaveFileDialog()
            {
                Filter = "(*.gle) | *.gle",
                CheckFileExists = false,
                CheckPathExists = true,
                DefaultExt = ".gle",
                Title = "Сохранить как",
            };
            bool? createFile = saveFile.ShowDialog();
            if (createFile.HasValue && (bool)createFile && saveFile.FileName != null)
            {

                // After the temp project is saved under a chosen name, that file becomes the
                // current project.
                FileStream stream = File.Create(saveFile.FileName);
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(editor.Text);
                writer.Close();
                stream.Close();
                OpenGLManager.Instance.UnloadFigure(ProjectInfo.ElementName);

                ProjectInfo.SetFileName(saveFile.FileName);
                OpenGLManager.Instance.LoadFigure(ProjectInfo.FileName);
                Title = ProjectInfo.FileName;
            }
           

        }

        private void CommandBinding_CanExecuteSave(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save is available only while there are unsaved edits.
            e.CanExecute = ProjectInfo.IsChangeText;
        }
        /// <summary>
        /// Сохранение проекта в другой файл
        /// </summary>
         
        private void CommandBinding_ExecutedSaveAs(object sender, ExecutedRoutedEventArgs e)
        {
            // Always asks for a name, writes the editor text there and makes that file the current
            // project.
            SaveFileDialog saveFile = new SaveFileDialog()
            {
                Filter = "(*.gle) | *.gle",
                CheckFileExists = false,
                CheckPathExists = true,
                DefaultExt = ".gle",
                Title = "Сохранить как",
            };
            bool? createFile = saveFile.ShowDialog();
            if (createFile.HasValue && (bool)createFile && saveFile.FileName != null)
            {

                FileStream stream = File.Create(saveFile.FileName);
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(editor.Text);
                writer.Close();
                stream.Close();
                OpenGLManager.Instance.UnloadFigure(ProjectInfo.ElementName);

                ProjectInfo.SetFileName(saveFile.FileName);
                OpenGLManager.Instance.LoadFigure(ProjectInfo.FileName);
                Title = ProjectInfo.FileName;
            }
        }

        private void CommandBinding_CanExecuteSaveAs(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save As needs an open project, even an unsaved temporary one.
            e.CanExecute = (ProjectInfo.FileName != null);
        }

        /// <summary>
        /// Проверка сохранения файла при изменении текста
        /// </summary>
        private bool CheckToSaveFile()
        {
            // Returns false when the user cancels or closes the dialog, and callers then abort
            // their action; choosing Yes saves first, and continues only if the save went through.
            if (ProjectInfo.IsChangeText == true)
            {
                MessageBoxResult result = System.Windows.MessageBox.Show("Файл был изменен! Хотите ли вы сохранить изменения?", "Сообщение", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                switch (result)
                {
                    case MessageBoxResult.Cancel:
                        return false;
                    case MessageBoxResult.No:
                        return true;
                    case MessageBoxResult.Yes:
                        CommandBinding_ExecutedSave(null, null);
                        return !ProjectInfo.IsChangeText;
                    default:
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Закрытие проекта 
        /// </summary>
         
        private void CommandBinding_ExecutedClose(object sender, ExecutedRoutedEventArgs e)
        {
            // Close raises Window_Closing, which runs the save prompt.
            Close();
        }

        /// <summary>
        /// Закрытие окна
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the prompt keeps the window open.
            e.Cancel = !CheckToSaveFile();
        }

        #endregion File

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Создание временного файла
        /// </summary>
        private void CreateTempFile()
        {
            // Runs only when no project is open. The editor text is written to tmp.tmp in the
            // system temp folder, and that path becomes the project; Save later recognises it by
            // its .tmp extension.
            if (ProjectInfo.FileName != null)
            {
                return;
            }
            string path = Path.GetTempPath() + "tmp.tmp";
            FileStream stream = File.Create(path);
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(editor.Text);
            writer.Close();
            stream.Close();
            ProjectInfo.SetFileName(path);
            OpenGLManager.Instance.LoadFigure(ProjectInfo.FileName);
            Title = ProjectInfo.FileName;
            editor.IsEnabled = true;
            
        }
       
        /// <summary>
        /// Открытие элемента группы
        /// </summary>
         
        private void TreeViewItem_Expanded(object sender, RoutedEventArgs e)
        {
            // Expanded bubbles up from nested nodes, so OriginalSource is the node that actually
            // expanded, which may be inside another group.
            var item = e.OriginalSource as TreeViewItem;
            var group = item.DataContext as GLGroup;
            if ((item != null) && (group != null))
            {
                group.IsExpanded = true;
            }
        }

        /// <summary>
        /// Закрытие элемента группы
        /// </summary>
        private void TreeViewItem_Collapsed(object sender, RoutedEventArgs e)
        {
            // Same as on expand, with the flag cleared.
            var item = e.OriginalSource as TreeViewItem;
            var group = item.DataContext as GLGroup;
            if ((item != null) && (group != null))
                group.IsExpanded = false;
        }
        #region dataGrid and displayer

        /// <summary>
        /// Выбор изменения фигуры из дерева
        /// </summary>
         
        private void dataGrid_CurrentCellChanged(Object sender, EventArgs e)
        {
            // x is the figure selected in the tree and item is the property row just edited.
            Figure x = treeView.SelectedItem as Figure;
            FigureProperty item = dataGrid.SelectedItem as FigureProperty;
            if (item == null)
                return;
            // A group rename that matches another group's name is rejected: the cell reverts to
            // GroupName and nothing is written to the text.
            if ((x is GLGroup) && (item.PropertyName == "Name"))
                if (vm.OtherGroupNameExists(item.Value, x.ID))
                {
                    System.Windows.MessageBox.Show("Название группы уже существует!", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    item.Value = (x as GLGroup).GroupName;
                    dataGrid.Items.Refresh();
                    return;
                }

            // An accepted name becomes GroupName, the baseline for the next duplicate check.
            if ((x is GLGroup) && item.PropertyName == "Name")
            {
                (x as GLGroup).GroupName = item.Value;
            }

            // After a rename the tree refreshes to show the new label, and selection moves to the
            // next property row.
            if (item.PropertyName == "Name")
            {
                int index = dataGrid.SelectedIndex;

                treeView.Items.Refresh();
                SetFocusAfterRefreshTreeView(x);
                dataGrid.Focus();
                dataGrid.SelectedIndex = index + 1;
            }

            // The figure's ID is its anchor in the text; its first occurrence marks the opening
            // line.
            string Id = x.FigureProperties.FirstOrDefault(p => p.PropertyName == "ID").Value;

            int charIndex = editor.Text.IndexOf(Id);
            string lineLevelText = "";

            // фигура есть в файле и выделен элемент из свойств
            if (charIndex > 0 && item != null)
            {
                // номер строки
                int lineIndex = editor.GetLineIndexFromCharacterIndex(charIndex);

                // lastStringIndex will hold the last line of the figure's markup, found
                // differently for non-empty groups and for other figures.
                int closeTagIndex = -1;
                int lastStringIndex = -1;
                if ((x is GLGroup) && ((x as GLGroup).Figures.Count > 0))
                {
                    // Scans lines after the opening one, adding for "<Group" and subtracting for
                    // "</Group>" until the count reaches zero. For example, a group holding one
                    // nested group ends at the second "</Group>".
                    int countOpenTab = 1;
                    int lineNumber = lineIndex;
                    while (countOpenTab > 0)
                    {
                        lineNumber++;
                        int openGlobalTagIndex = editor.GetLineText(lineNumber).IndexOf("<Group");
                        int closeGlobalTagIndex = editor.GetLineText(lineNumber).IndexOf("</Group>");
                        if (openGlobalTagIndex >= 0)
                            countOpenTab++;
                        if (closeGlobalTagIndex >= 0)
                            countOpenTab--;
                    }
                    lastStringIndex = lineNumber;
                }
                else // стандартные фигуры
                {
                    // в xml
                    closeTagIndex = editor.Text.IndexOf("</" + x.FigureType + ">", charIndex);
                    // For other figures this is the first matching closing tag after the ID; when
                    // there is none, lastStringIndex stays -1.
                    if (closeTagIndex >= 0)
                        lastStringIndex = editor.GetLineIndexFromCharacterIndex(closeTagIndex);
                }

                lineLevelText = editor.GetLineText(lineIndex);

                // The opening line's indent is reused for the regenerated markup.
                string previousLineLevel = lineLevelText.Substring(0, lineLevelText.IndexOf('<'));
                int startTagIndex = editor.GetCharacterIndexFromLineIndex(lineIndex);

                StringBuilder str = new StringBuilder();

                // For a PointsCount edit on a polyline or polygon, ChangePolypointsCount is called
                // with the new and old counts on a new figure built from this figure's properties
                // and points. A non-numeric value stops the handler before the text is touched.
                if ((x is IPoly) && (item.PropertyName == "PointsCount"))
                {

                    IPoly n;
                    if (x is GLPolyline)
                        n = new GLPolyline(x.FigureProperties, x.PolyPoints);
                    else
                        n = new GLPolygon(x.FigureProperties, x.PolyPoints);

                    int newCount;

                    if (!int.TryParse(item.Value, out newCount))
                        return;
                    int oldCount = x.PolyPoints.Count;

                    n.ChangePolypointsCount(newCount, oldCount);
                }

                // New markup is built before the old lines are removed, using the same indent.
                x.SelectedFigureString(str, previousLineLevel);

                // удаление всех строк
                if ((x is GLGroup) || (x is GLPolygon) || (x is GLPolyline))
                    for (int i = lineIndex; i <= lastStringIndex; i++)
                    {
                        // Removes the line at lineIndex once for each old line, since each removal
                        // pulls the next line up to that index.
                        int charPos = editor.GetCharacterIndexFromLineIndex(lineIndex);
                        editor.Text = editor.Text.Remove(charPos, editor.GetLineLength(lineIndex));
                    }
                else
                    editor.Text = editor.Text.Remove(startTagIndex, editor.GetLineLength(lineIndex));
                editor.CaretIndex = editor.GetCharacterIndexFromLineIndex(lineIndex);
                // Inserted at the old start offset, which is unchanged because only text at and
                // after it was removed.
                editor.Text = editor.Text.Insert(startTagIndex, str.ToString());

                // A ZIndex edit re-sorts the tree by ZIndex and puts focus back on the figure.
                if (item.PropertyName == "ZIndex")
                {
                    treeView.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("ZIndex", sortDirection));
                    SetFocusAfterRefreshTreeView(x);
                }
            }
        }

        private void RestoreTreeView(Figure figure)
        {
            // Top-level figures go to vm.Figures and grouped ones into their group's children. The
            // group must already be in vm.Groups, and ReadNode adds each group before it reads the
            // group's child nodes.
            if (String.IsNullOrEmpty(figure.GroupID))
                vm.Figures.Add(figure);
            else
            {
                GLGroup group = GLGroup.FindGroupByID(figure.GroupID, vm.Groups);
                group.Figures.Add(figure);
            }
        }

        /// <summary>
        /// Rebuilds one figure from an XML element. Every attribute becomes a property with a
        /// display label, the element name selects the type, and count rises once per figure and
        /// once per vertex.
        /// </summary>
        private void ReadNode(XmlNode node, ref int count)
        {
            ObservableCollection<Figure> New = new ObservableCollection<Figure>();
            string NodeName = node.Name;
            ObservableCollection<FigureProperty> NodeText = new ObservableCollection<FigureProperty>();
            //// заполняем свойства
            for (int i = 0; i < node.Attributes.Count; i++)
            {
                XmlNode attr = node.Attributes.Item(i);// атрибут
                FigureProperty fp = new FigureProperty();
                fp.PropertyName = attr.Name;
                fp.RussianPropertyName = SetRussianPropertyName(fp.PropertyName);
                fp.Value = attr.Value;
                NodeText.Add(fp);
            }

            // An element name with no case creates nothing, but its children are still visited
            // below.
            switch (NodeName)
            {
                case "Point":
                    {
                        GLPoint point = new GLPoint(NodeText);
                        RestoreTreeView(point);
                        point.SelectedGroup = GLGroup.FindGroupByID(point.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Line":
                    {
                        GLLine line = new GLLine(NodeText);
                        RestoreTreeView(line);
                        line.SelectedGroup = GLGroup.FindGroupByID(line.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Arc":
                    {
                        GLArc arc = new GLArc(NodeText);
                        RestoreTreeView(arc);
                        arc.SelectedGroup = GLGroup.FindGroupByID(arc.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Segment":
                    {
                        GLSegment segment = new GLSegment(NodeText);
                        RestoreTreeView(segment);
                        segment.SelectedGroup = GLGroup.FindGroupByID(segment.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Sector":
                    {
                        GLSector sector = new GLSector(NodeText);
                        RestoreTreeView(sector);
                        sector.SelectedGroup = GLGroup.FindGroupByID(sector.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Polyline":
                    {
                        GLPolyline polyline = new GLPolyline(NodeText, New);
                        // Each child of a polyline becomes a vertex and is counted.
                        foreach (XmlNode childNode in node)
                        {
                            ReadPolypoint(childNode, polyline);
                            count++;
                        }
                        RestoreTreeView(polyline);
                        polyline.SelectedGroup = GLGroup.FindGroupByID(polyline.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Polygon":
                    {
                        GLPolygon polygon = new GLPolygon(NodeText, New);
                        foreach (XmlNode childNode in node)
                        {
                            ReadPolypoint(childNode, polygon);
                            count++;
                        }
                        RestoreTreeView(polygon);
                        polygon.SelectedGroup = GLGroup.FindGroupByID(polygon.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Text":
                    {
                        GLText text = new GLText(NodeText);
                        RestoreTreeView(text);
                        text.SelectedGroup = GLGroup.FindGroupByID(text.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Image":
                    {
                        GLImage image = new GLImage(NodeText);
                        RestoreTreeView(image);
                        image.SelectedGroup = GLGroup.FindGroupByID(image.GroupID, vm.Groups);
                        count++;
                        break;
                    }
                case "Group":
                    {
                        // The group is registered before its children are read, so their group
                        // lookups find it; groupCount rises so new default names continue after
                        // the loaded groups.
                        GLGroup group = new GLGroup(NodeText);
                        groupCount++;
                        vm.Groups.Add(group);
                        RestoreTreeView(group);
                        group.GroupName = group.Name;
                        group.SelectedGroup = GLGroup.FindGroupByID(group.GroupID, vm.Groups);
                        count++;
                        break;

                    }
            }

            // Children of polylines and polygons were already read as vertices, so they are
            // skipped; other children, such as a group's members, are read as figures.
            if (node.HasChildNodes)
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode.ParentNode.Name == "Polyline" || childNode.ParentNode.Name == "Polygon")
                        continue;
                    ReadNode(childNode, ref count);
                }
            }
        }

        private void ReadPolypoint(XmlNode node, Figure figure)
        {
            // Builds one vertex from the element's attributes and appends it to the figure's point
            // list, in file order.
            ObservableCollection<FigureProperty> NodeText = new ObservableCollection<FigureProperty>();
            // формируем свойства
            for (int i = 0; i < node.Attributes.Count; i++)
            {
                XmlNode attr = node.Attributes.Item(i);// атрибут
                FigureProperty fp = new FigureProperty();
                fp.PropertyName = attr.Name;
                fp.RussianPropertyName = SetRussianPropertyName(fp.PropertyName);
                fp.Value = attr.Value;
                NodeText.Add(fp);
            }
            GLPolypoint polypoint = new GLPolypoint(figure, NodeText);
            figure.PolyPoints.Add(polypoint);
        }

        private void ReadXmlFromFile(string FileName)
        {
            int i = 0;
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, no external DTDs or entities are fetched while loading.
            xDoc.XmlResolver = null;
            xDoc.Load(FileName);
            // get корневой элемент
            XmlElement xRoot = xDoc.DocumentElement;
            if (xRoot != null)
            {
                // Only the direct children of the root start here; ReadNode handles deeper levels.
                foreach (XmlElement global in xRoot)
                {
                    ReadNode(global, ref i);
                }
            }
            // figureCount ends as the number of figures and vertices read.
            figureCount = i;
        }

        /// <summary>
        /// Подбор русского свойства
        /// </summary>
        private string SetRussianPropertyName(string name)
        {
            // Maps an attribute name to its display label. Coordinates and A and B keep their own
            // name, and any name not listed gets an empty label.
            string prop = string.Empty;
            if (name == "ID" || name == "X" || name == "Y" || name == "X1" || name == "Y1" || name == "X2" || name == "Y2" ||
                name == "A" || name == "B")
            {
                prop = name;
            }
            else if (name == "ZIndex")
            {
                prop = "Порядок отрисовки";
            }
            else if (name == "Size")
            {
                prop = "Размер";
            }
            else if (name == "Color" || name == "Stroke" || name == "Fill")
            {
                prop = "Цвет";
            }
            else if (name == "Rotate")
            {
                prop = "Угол поворота";
            }
            else if (name == "ZIndex")
            {
                prop = "Порядок отрисовки";
            }
            else if (name == "StrokeThickness")
            {
                prop = "Толщина линии (0-9)";
            }
            else if (name == "ScaleX")
            {
                prop = "Масштаб по оси X";
            }
            else if (name == "ScaleY")
            {
                prop = "Масштаб по оси Y";
            }
            else if (name == "Angle1")
            {
                prop = "Угол1";
            }
            else if (name == "Angle2")
            {
                prop = "Угол2";
            }
            else if (name == "CountX")
            {
                prop = "Количество копий текстуры по оси X";
            }
            else if (name == "CountY")
            {
                prop = "Количество копий текстуры по оси Y";
            }
            else if (name == "PointsCount")
            {
                prop = "Количество точек";
            }
            else if (name == "Source")
            {
                prop = "Путь";
            }
            else if (name == "Width")
            {
                prop = "Ширина";
            }
            else if (name == "Height")
            {
                prop = "Высота";
            }
            else if (name == "IsLoop")
            {
                prop = "Цикличность";
            }
            else if (name == "Name")
            {
                prop = "Название";
            }
            else if (name == "Group")
            {
                prop = "Группа";
            }
            else if (name == "Content")
            {
                prop = "Текст";
            }
            else if (name == "FontSize")
            {
                prop = "Размер шрифта";
            }
            else if (name == "Font")
            {
                prop = "Шрифт";
            }
            else if (name == "FontStyle")
            {
                prop = "Стиль шрифта";
            }
           
            return prop;
        }

        #endregion

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Возвращает номер строки с которой нужно удалять
        /// </summary>
        private int RemoveGroupFromXML(Figure figure)
        {
            // Cuts a figure's whole markup out of the editor and returns its first line index, or
            // -1 when IndexOf gives 0 or less.
            int index = editor.Text.IndexOf(figure.ID);
            if (index <= 0) return -1;
            int iFind = 1;// если группа, которую нужно удалить - пустая, то удаляем
            int indexLine = editor.GetLineIndexFromCharacterIndex(index);
            int indexStart= editor.GetCharacterIndexFromLineIndex(indexLine);

            // The first matching closing tag after the opening line. When there is none, the
            // element is one line and only that line is removed.
            int iClose = editor.Text.IndexOf("</" + figure.FigureType + ">", indexStart);

            if (iClose < 0)
            {
                editor.Text = editor.Text.Remove(indexStart, editor.GetLineLength(indexLine));
                return indexLine;
            }

            int indexEndLine = editor.GetLineIndexFromCharacterIndex(iClose);
            int indexLineSearch = indexLine;
            // First pass: counts same-type opening tags, found after a line's first character, on
            // the lines up to that first closing tag; each one means one more closing tag must be
            // passed.
            while (indexEndLine != indexLineSearch)
            {
                indexLineSearch++;
                if (editor.GetLineText(indexLineSearch).IndexOf("<" + figure.FigureType) > 0) // нашли в сторке вложенный тэг
                {
                    iFind++;
                }

            }
            // Second pass: runs from that line until every opened tag is closed, leaving
            // indexLineSearch one past the last line. Example: group A holding group B over four
            // lines; the first pass counts B (iFind 2), and B's and A's closing lines bring it to
            // 0.
            while (iFind > 0)
            {
                // Nested tags opened after the first closing tag are counted too.
                if (indexLineSearch > indexEndLine && editor.GetLineText(indexLineSearch).IndexOf("<" + figure.FigureType) > 0)
                    iFind++;
                if (editor.GetLineText(indexLineSearch).IndexOf("</" + figure.FigureType + ">") > 0)
                    iFind--;
                indexLineSearch++;
            }

            // Deletes at indexLine each time, since later lines move up after every removal.
            for (int i = indexLine; i < indexLineSearch; i++)
            {
                int charPos = editor.GetCharacterIndexFromLineIndex(indexLine);
                editor.Text = editor.Text.Remove(charPos, editor.GetLineLength(indexLine));
            }

            return indexLine;



        }
      
        /// <summary>
        /// Удаляет фигуру из дерева и xml
        /// </summary>
         
        private void treeView_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Delete removes the figure from the text first, while its ID can still be found, then
            // from the tree. Removing a non-group from vm.Groups leaves the list unchanged.
            var item = treeView.SelectedItem;
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                Figure figure = item as Figure;
                if (figure == null)
                    return;

                RemoveGroupFromXML(figure);

                // удаляем в дереве образов
                figure.RemoveFigureFromVM(vm);
                vm.Groups.Remove(figure as GLGroup);

            }
        }

        /// <summary>
        /// Задает путь к картинке
        /// </summary>
         
        private void pathButton_Click(object sender, RoutedEventArgs e)
        {
            // Sets the selected image's Source to the chosen file, then rewrites its markup so the
            // text holds the new path.
            OpenFileDialog openFile = new OpenFileDialog()
            {
                Filter = "(*.jpg;*.bmp) | *.jpg;*.bmp",
                CheckFileExists = false,
                CheckPathExists = true,
                DefaultExt = ".gle",
                Title = "Путь",
            };
            bool? createFile = openFile.ShowDialog();
            if (createFile.HasValue && (bool)createFile && openFile.FileName != null)
            {
                GLImage image = treeView.SelectedItem as GLImage;
                image.Source=(openFile.FileName);
                ChangeFigureInXML(image);
                dataGrid.Items.Refresh();
            }
        }

        /// <summary>
        /// Добавление и удаление точек-полигонов
        /// </summary>
         
        private void pointsButton_Click(object sender, RoutedEventArgs e)
        {
            Figure figure = treeView.SelectedItem as Figure;
            if (figure != null)
            {
                // The dialog grid edits figure.PolyPoints. Because ShowDialog blocks, the figure's
                // markup is rewritten once, after the dialog closes.
                WindowPoints WindowForm = new WindowPoints();
                WindowForm.DataContext = this.DataContext;
                // Угол окна плюс высота кнопкти
                Point p = (sender as Button).PointToScreen(new Point(0, 0));
                WindowForm.Owner = this;
                // Places the dialog so its bottom-right corner meets the button's top-left corner
                // in screen coordinates.
                WindowForm.Left = p.X - WindowForm.Width;
                WindowForm.Top = p.Y - WindowForm.Height;
                WindowForm.dataGridPoints.ItemsSource = figure.PolyPoints;
                WindowForm.ShowDialog();
                ChangeFigureInXML(figure);
            }
            else
            {
                System.Windows.MessageBox.Show("Сначала выберите элемент редактирования!");
            }
        }

        private void dialogButton_Click(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// Выбор группы из показанных в XML и циклом внизу
        /// </summary>
         
        private void groupCB1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (vm.SGroup == null)
                return;
        }

        /// <summary>
        /// Добавление фигуры в группу
        /// </summary>
        private void groupCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Acts on the tree's selected figure and its SelectedGroup; the combo box item is used
            // only for the check that both old and new groups are empty.
            Figure figure = treeView.SelectedItem as Figure;
            GLGroup cb = (sender as System.Windows.Controls.ComboBox).SelectedItem as GLGroup;

            if ((figure == null) || (figure.SelectedGroup == null))
            {
                return;
            }

            // если группы не поменялись
            if (figure.GroupID == figure.SelectedGroup.ID)
                return;

            if (string.IsNullOrEmpty(figure.GroupID) && string.IsNullOrEmpty(cb.ID))
                return;

            Figure im = figure;
            // возвращаем фигуру из группы в главную сцену
            if ((im != null) && (im.SelectedGroup.ID == null))
            {
                var temp = treeView.SelectedItem as Figure;
                if (temp == null)
                {
                    return;
                }
                
                StringBuilder builder = new StringBuilder();
                int res = RemoveGroupFromXML(figure);   // удаляем из xml из кончной группы
                im.RemoveFigureFromVM(this.DataContext as ViewModel);
                im.GroupID = null;
                this.vm.Figures.Add(im);
                // The figure is already in vm.Figures, so the new ZIndex is the highest top-level
                // value, the figure's own included, plus 0.1.
                float newZindex = GLGroup.SetNewZIndexInGroup(vm.Figures, MainWindow.cultureInfo);
                im.ZIndex = newZindex.ToString(MainWindow.cultureInfo);
                im.CreateFigureStringForXml(builder, "");
                // Markup is inserted at the caret's line, the same way as for a new figure.
                DrawTextInEditor(builder.ToString());
                im.SelectedGroup = null;
            }
            // помещаем фигуру в группу
            else
            {
                // Otherwise the view model moves the figure into the group first, then its markup
                // moves under the group's opening line.
                figure.AddFigureToGroup(figure.SelectedGroup, vm);
                AddFigureToGroupXml(figure, figure.SelectedGroup);

            }
            // The tree is re-sorted by ZIndex and focus returns to the moved figure.
            treeView.Items.SortDescriptions.Add(new SortDescription("ZIndex", sortDirection));
            SetFocusAfterRefreshTreeView(figure);

        }

        private void SetFocusAfterRefreshTreeView(Figure figure)
        {
            // A refresh or re-sort regenerates the containers later; they are generated now, so
            // the lookups below find them.
            this.treeView.UpdateLayout();
            // A vertex is not among the top-level items: its shape takes the focus.
            if (figure is GLPolypoint point)
                SetFocusAfterRefreshTreeView(point.ParentPoly);
            else if (figure.SelectedGroup != null)
            {
                // A grouped figure is reached from its outermost group: that node is fully
                // expanded and then searched for the figure's node.
                Figure root = figure.SelectedGroup.FindRootGroup();
                TreeViewItem tvi = (TreeViewItem)(this.treeView.ItemContainerGenerator.ContainerFromItem(root));
                tvi.ExpandSubtree();
                findTreeViewItem(tvi, figure);
            }
            else
            {
                // Top-level figure: its own node takes focus.
                TreeViewItem tvi = (TreeViewItem)(this.treeView.ItemContainerGenerator.ContainerFromItem(figure));
                tvi.Focus();
            }
        }

        private void findTreeViewItem(TreeViewItem rootItem, Figure currentFigure)
        {
            // Depth-first over a node's children: polyline and polygon nodes are collapsed, the
            // matching figure's node is focused, and non-empty groups are searched in turn. The
            // search continues after a match.
            foreach (Figure f in rootItem.Items)
            {
                TreeViewItem tvf = (TreeViewItem)rootItem.ItemContainerGenerator.ContainerFromItem(f);
                if (f is GLPolygon || f is GLPolyline)
                    tvf.IsExpanded = false;
                if (f == currentFigure)
                {
                    tvf.Focus();
                }
                if (f is GLGroup && tvf.Items.Count > 0)
                    findTreeViewItem(tvf, currentFigure);
            }
        }

        /// <summary>
        /// Обновление фигуры в xml-файле
        /// </summary>
        private void ChangeFigureInXML(Figure figure)
        {
            // Rewrites one figure's markup in place. It collects the text of its lines, from the
            // ID line to the first matching closing tag or the ID line alone, builds new markup
            // with the same indent and swaps the two.
            int indexOfID = editor.Text.IndexOf(figure.ID);

            if (indexOfID > 0)
            {
                int indexCloseOfID = editor.Text.IndexOf("</" + figure.FigureType + ">", indexOfID);

                int stringNum = editor.GetLineIndexFromCharacterIndex(indexOfID);
                int startOfString = editor.GetCharacterIndexFromLineIndex(stringNum);
                string lineLevelText = editor.GetLineText(stringNum);
                string previousLineLevel = lineLevelText.Substring(0, lineLevelText.IndexOf('<'));
                StringBuilder oldText = new StringBuilder();

                if (indexCloseOfID < 0)
                    oldText.Append(editor.Text.Substring(startOfString, editor.GetLineLength(stringNum)));
                else
                {
                    int countStringInTag = editor.GetLineIndexFromCharacterIndex(indexCloseOfID);
                    for (var i = stringNum; i <= countStringInTag; i++)
                    {
                        int startOfString2 = editor.GetCharacterIndexFromLineIndex(i);
                        oldText.Append(editor.Text.Substring(startOfString2, editor.GetLineLength(i)));
                    }
                }

                StringBuilder str = new StringBuilder();
                figure.SelectedFigureString(str, previousLineLevel);

                // Replace acts on every occurrence of the collected text in the editor.
                editor.Text = editor.Text.Replace(oldText.ToString(), str.ToString());
            }
        }

        public void ChangeXMLPropertyFromCB()
        {
            // Called by the loop, font-style and font combo handlers and by RGBToHexConverter
            // after a colour is set.
            var figure = treeView.SelectedItem as Figure; //дерево фигур
            ChangeFigureInXML(figure);
        }
        /// <summary>
        /// Выбор циклчности
        /// </summary>
         
        private void isLoopCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ChangeXMLPropertyFromCB();
        }

        /// <summary>
        /// Выбор стиля текста
        /// </summary>
         
        private void fontStyleCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ChangeXMLPropertyFromCB();
        }

        /// <summary>
        /// Выбор шрифта текста
        /// </summary>
         
        private void fontCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ChangeXMLPropertyFromCB();
        }

        /// <summary>
        /// Выбор разрешения экрана
        /// </summary>
        private void CommandBinding_ExecutedWindowScreenResolution(object sender, ExecutedRoutedEventArgs e)
        {
           // The menu item's header selects the resolution; any header other than the first two
           // gives 1920×1080.
           var header = (e.OriginalSource as MenuItem)?.Header.ToString();
            if (header == null)
            {
                return;
            }
           
            if (header == "800×600")
            {
                pixelWidth = 800;
                pixelHeight = 600;
            }
            else if (header == "1280×720")
            {
                pixelWidth = 1280;
                pixelHeight = 720;
            }
            else
            {
                pixelWidth = 1920;
                pixelHeight = 1080;
            }
            
            // The timer stops while the ratios and viewport are recomputed, and SetViewPort
            // restarts it.
            timer.Stop();
            isTextChanged = true;
            ChangeScale();
            SetViewPort();
            labelResolution.Content = header;
        }

        /// <summary>
        /// Установка масштаба по умолчанию
        /// </summary>
         
        private void CommandBinding_ExecutedWindowScale(object sender, ExecutedRoutedEventArgs e)
        {
            // Setting the value runs ScrollBar_ValueChanged, which updates the zoom, its label and
            // the redraw flag.
            scrollScale.Value = 1;
        }

        private void CommandBinding_CanExecuteWindowScreenResolution(object sender, CanExecuteRoutedEventArgs e)
        {
            // The resolution menu is always enabled.
            e.CanExecute = true;
        }
        #endregion

        #region Properties (2)

        #endregion Properties
    }
}
