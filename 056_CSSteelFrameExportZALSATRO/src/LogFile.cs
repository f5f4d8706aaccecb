using System;
using System.IO;
using pelnovel;

namespace CS_Steel_Frame_Export_ZALSATRO
{
    /// <summary>
    /// The export's error and warning log (ERRORSandWARNINGS.txt in the export folder). Errors and Warnings count the
    /// lines written since the caller last reset them; lines written while no log is open are counted but not kept.
    /// </summary>
    public class LogFile
    {
        private readonly PrivoRix _localization;
        private StreamWriter _writer;

        public int Errors { get; set; }
        public int Warnings { get; set; }

        public LogFile(PrivoRix localization)
        {
            _localization = localization;
        }

        /// <summary>
        /// Creates (or overwrites) the log file; false when it cannot be written.
        /// </summary>
        public bool StartLogFile(string path)
        {
            CloseWriter();
            try
            {
                _writer = new StreamWriter(path, false);
                _writer.WriteLine(_localization.GetText("ExportLogFileCreated") + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                return true;
            }
            catch (Exception)
            {
                _writer = null;
                return false;
            }
        }

        public void WriteError(string message)
        {
            Errors++;
            WriteLine("ERROR: " + message);
        }

        public void WriteWarning(string message)
        {
            Warnings++;
            WriteLine("WARNING: " + message);
        }

        /// <summary>
        /// A line that belongs to the error or warning above it; it is not counted.
        /// </summary>
        public void WriteExtraInfoLine(string message)
        {
            WriteLine("    " + message);
        }

        /// <summary>
        /// Ends the log with the number of exported sticks and the error and warning counts, and closes it.
        /// </summary>
        public void CloseLogFile(int exportedSticks)
        {
            WriteLine(string.Format(_localization.GetText("MsgSticksHaveBeenExported") + "(Total of {0} Sticks)", exportedSticks));
            WriteLine(string.Format("Errors: {0}, Warnings: {1}", Errors, Warnings));
            CloseWriter();
        }

        private void WriteLine(string line)
        {
            if (_writer != null)
                _writer.WriteLine(line);
        }

        private void CloseWriter()
        {
            if (_writer != null)
            {
                _writer.Flush();
                _writer.Close();
                _writer = null;
            }
        }
    }
}
