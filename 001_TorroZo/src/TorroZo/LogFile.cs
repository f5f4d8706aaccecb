using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using pelnovel;

namespace TorroZo
{
    /// <summary>
    /// The export's log: events are collected during a run and written, one line each, into a text file in the
    /// given folder (the model's GT-Framing-Machine-Export folder), replacing the file of the last run.
    /// </summary>
    public class LogFile
    {
        /// <summary>The name of the log file in its folder.</summary>
        public const string fileName = "Framing_Machine_Export_Log.txt";

        /// <summary>The events of this run, as the lines to be written.</summary>
        public List<string> logEvents = new List<string>();

        private string folder;
        private PrivoRix privoRix;

        public LogFile(string folder, PrivoRix privoRix)
        {
            this.folder = folder;
            this.privoRix = privoRix;
        }

        /// <summary>The full path of the log file.</summary>
        public string FilePath
        {
            get { return Path.Combine(folder, fileName); }
        }

        /// <summary>Adds an event: its time, its type (localized) and the message.</summary>
        public void AddEvent(Constants.eventTypes eventType, string message)
        {
            string type = privoRix != null ? privoRix.GetText(eventType.ToString()) : eventType.ToString();
            logEvents.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "\t" + type + "\t" + message);
        }

        /// <summary>Writes the events into the log file, creating its folder if it is missing.</summary>
        public void WriteLogFile()
        {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllLines(FilePath, logEvents.ToArray());
        }
    }
}
