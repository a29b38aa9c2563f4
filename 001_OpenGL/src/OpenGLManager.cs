/*
 * Keeps a list of named figure descriptions loaded from text or files and creates drawable figures
 * from them by name. Instance lazily creates one shared manager, though the public constructor
 * allows other managers, each with its own list. Loading appends without checking names, so
 * duplicates are kept and lookups take the first match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using OpenGL.Lib;
using TypeLib.OpenGL;

namespace OpenGL {
	public class OpenGLManager {

		#region Data
		private static OpenGLManager instance;
		List<FigureInfo> figures;
		List<StringBuilder> content;
		#endregion

		public static OpenGLManager Instance {
			get {
				if (instance == null)
					instance = new OpenGLManager();

				return instance;
			}
		}

		public OpenGLManager() {
			this.figures = new List<FigureInfo>();
		}

		#region Управление фигурами
		#region Загрузка фигур
		/// <summary>
		/// Загрузить фигуру
		/// </summary>
		/// <param name="figureName">Имя файла</param>
		public void LoadFigure(string figureName, string content) {
			if (figureName != null) {
				FigureInfo f = new FigureInfo(figureName, content);
				if (f != null)
					figures.Add(f);
			}
		}

		/// <summary>
		/// Загрузить файл с сцхемой
		/// </summary>
		public void LoadFigure(string fileName) {
			// A missing file is silently ignored.
			if (File.Exists(fileName)) {
				// The figure name is the file name without its extension; for example
				// shapes/pump.xml becomes pump.
				string figureName = Path.GetFileNameWithoutExtension(fileName);
				string cont = null;
				FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				StreamReader rdr = new StreamReader(fs);
				cont = rdr.ReadToEnd();
				rdr.Close();
				fs.Close();
				LoadFigure(figureName, cont);
			}
		}
		#endregion

		/// <summary>
		/// Создать фигуру из существующей схемы
		/// </summary>
		public IOpenGLFigure CreateFigure(string name) {
			var figureInfo = figures.Find((x) => { return x.Name == name; });
			if (figureInfo == null)
				throw new Exception("Не могу создать фигуру с именем " + name);
			else
				return new OpenGLFigure(figureInfo);
		}

		public void UnloadFigure(string name) {
			var figureInfo = figures.Find((x) => { return x.Name == name; });
			// For an unknown name, Find returns null and Remove(null) removes nothing.
			figures.Remove(figureInfo);
		}

		public void DrawAxes() {
			OpenGLLine.DrawAxes();
		}

		#endregion

	}
}
