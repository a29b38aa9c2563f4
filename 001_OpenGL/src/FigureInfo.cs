/*
 * Parses an XML text into a Content object kept under a name. The string is written into a memory
 * stream and rewound to its start so XML<Content> reads it from the beginning. A null text or a
 * failed read leaves Content null.
 */
using System.IO;
using OpenGL.XML;
using XMLTool;

namespace OpenGL {
    class FigureInfo {
        public FigureInfo(string name, string content) {
            this.Name = name;
            if (content != null) { 
				Stream stream = new MemoryStream();
				StreamWriter streamWriter = new StreamWriter(stream);
				streamWriter.Write(content);
				streamWriter.Flush();
				stream.Seek(0, SeekOrigin.Begin);

				XML<Content> xml = new XML<Content>(stream);
				try {
					this.Content = xml.Read();
				} catch {

				}
				streamWriter.Close();
				stream.Close();
            }
        }

        public string Name {
            get;
            private set;
        }
        public Content Content {
            get;
            private set;
        }
    }
}
