/*
 * Stores a HeaderArgument's ten fields as ten text lines, each prefixed by its index and a
 * semicolon. Execute does nothing when the stream is null. Disposing the writer at the end flushes
 * the text and closes the stream that was passed in.
 */
using System.IO;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveHeaderToFileCommand : ICommand {
        private readonly HeaderArgument _headerArgument;
        private readonly Stream _stream;

        public SaveHeaderToFileCommand(Stream stream, HeaderArgument headerArgument) {
            _stream = stream;
            _headerArgument = headerArgument;
        }

        public bool CanExecute {
            get { return _stream != null; }
        }

        /// <summary>
        /// The index order written here, 1 to 6 for the header and 7 to 10 for the footer, must
        /// match the order ReadHeaderFromFileCommand reads back.
        /// </summary>
        public void Execute() {
            if (CanExecute) {
                using (StreamWriter sw = new StreamWriter(_stream)) {
                    // A null field is written as its prefix alone. For example, a null HeaderLine1
                    // gives "1;", which ReadHeaderFromFileCommand turns back into an empty string,
                    // not null.
                    sw.WriteLine("1;{0}", _headerArgument.HeaderLine1);
                    sw.WriteLine("2;{0}", _headerArgument.HeaderLine2);
                    sw.WriteLine("3;{0}", _headerArgument.HeaderLine3);
                    sw.WriteLine("4;{0}", _headerArgument.HeaderLine4);
                    sw.WriteLine("5;{0}", _headerArgument.HeaderLine5);
                    sw.WriteLine("6;{0}", _headerArgument.HeaderLine6);
                    sw.WriteLine("7;{0}", _headerArgument.FooterLine1);
                    sw.WriteLine("8;{0}", _headerArgument.FooterLine2);
                    sw.WriteLine("9;{0}", _headerArgument.FooterLine3);
                    sw.WriteLine("10;{0}", _headerArgument.FooterLine4);
                }
            }
        }
    }
}
