using System.IO;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.GetCommands {
    /// <summary>
    /// Reads header and footer lines from a stream in the format written by
    /// SaveHeaderToFileCommand.
    /// </summary>
    public class ReadHeaderfromfileCommand : ICommand {
        private readonly Stream _stream;

        public ReadHeaderfromfileCommand(Stream stream) {
            _stream = stream;
        }

        public HeaderArgument Result { get; private set; }

        public bool CanExecute {
            // A null stream makes Execute do nothing, and Result then stays null.
            get { return _stream != null; }
        }

        public void Execute() {
            if (CanExecute) {
                // A new HeaderArgument is created before reading. Fields whose lines are missing,
                // for example in a short file, keep their defaults.
                Result = new HeaderArgument();
                // Disposing the StreamReader also closes the caller's stream.
                using (StreamReader sr = new StreamReader(_stream)) {
                    // Lines are taken by position rather than by the number before the semicolon,
                    // so the file must list them in order 1 to 10.
                    string line;
                    if (((line = sr.ReadLine()) != null)) {
                        // String.Replace removes every occurrence of the given text anywhere in
                        // the line, not only the prefix at the start.
                        Result.HeaderLine1 = line.Replace("1;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.HeaderLine2 = line.Replace("2;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.HeaderLine3 = line.Replace("3;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.HeaderLine4 = line.Replace("4;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.HeaderLine5 = line.Replace("5;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.HeaderLine6 = line.Replace("6;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.FooterLine1 = line.Replace("7;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.FooterLine2 = line.Replace("8;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.FooterLine3 = line.Replace("9;", "");
                    }
                    if (((line = sr.ReadLine()) != null)) {
                        Result.FooterLine4 = line.Replace("10;", "");
                    }
                }
            }
        }
    }
}
