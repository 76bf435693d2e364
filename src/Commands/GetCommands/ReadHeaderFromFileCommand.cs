/*
 * Loads header and footer text from a stream into a HeaderArgument. It reads up to ten lines in
 * the order SaveHeaderToFileCommand writes them: six header lines, then four footer lines, each
 * prefixed by its index and a semicolon. Execute does nothing when no stream was given, so Result
 * then stays null. Disposing the reader at the end also closes the stream that was passed in.
 */
using System.IO;
using System.Text.RegularExpressions;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.GetCommands {
    public class ReadHeaderFromFileCommand : ICommand {
        private readonly Stream _stream;

        public ReadHeaderFromFileCommand(Stream stream) {
            _stream = stream;
        }

        public HeaderArgument Result { get; private set; }

        public bool CanExecute {
            get { return _stream != null; }
        }

        public void Execute() {
            if (CanExecute) {
                Result = new HeaderArgument();
                using (StreamReader sr = new StreamReader(_stream)) {
                    string line;
                    // If the stream ends early, the remaining fields are simply never set. For
                    // example, a three-line file fills HeaderLine1 to HeaderLine3 only.
                    if ((line = sr.ReadLine()) != null) {
                        // Only the leading index is taken off; a line without it stays whole.
                        Result.HeaderLine1 = Regex.Replace(line, "^1;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        Result.HeaderLine2 = Regex.Replace(line, "^2;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        Result.HeaderLine3 = Regex.Replace(line, "^3;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        Result.HeaderLine4 = Regex.Replace(line, "^4;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        Result.HeaderLine5 = Regex.Replace(line, "^5;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        Result.HeaderLine6 = Regex.Replace(line, "^6;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        Result.FooterLine1 = Regex.Replace(line, "^7;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        Result.FooterLine2 = Regex.Replace(line, "^8;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        Result.FooterLine3 = Regex.Replace(line, "^9;", "");
                    }
                    if ((line = sr.ReadLine()) != null) {
                        // The pattern strips only a leading "10;", so a tenth line "10;Thanks"
                        // becomes "Thanks". Any lines after the tenth are never read.
                        Result.FooterLine4 = Regex.Replace(line, "^10;", "");
                    }
                }
            }
        }
    }
}
