using System;
using System.Collections.Generic;
using System.IO;

namespace ZendaTix
{
    /// <summary>
    /// Log writer class
    /// </summary>
    public class clsLogWriter
    {
        #region  == private fields ==
        /// <summary>
        /// Flag to indicate if logging is enabled.
        /// </summary>
        private bool _loggingEnabled;
        /// <summary>
        /// Flag to indicate if the log should be overwritten(by default) or appended.
        /// </summary>
        private bool _overwrite;
        /// <summary>
        /// Path of the log file.
        /// </summary>
        private string _path;
        /// <summary>
        /// The stream of the log file.
        /// </summary>
        private FileStream _fileStream;
        /// <summary>
        /// The StreamWriter class.
        /// </summary>
        private StreamWriter _streamWriter;
        /// <summary>
        /// Flag to indicate if the log is open or not.
        /// </summary>
        private bool _isOpen;
        #endregion

        /// <summary>
        /// Constructor with log path.
        /// Log is overriten by default.
        /// </summary>
        /// <param name="path">The full path of the log file.</param>
        public clsLogWriter(string path)
        {
            // Logging starts enabled and in overwrite mode, so this path alone gives a log that
            // replaces any earlier file on each open.
            _path = path;
            _loggingEnabled = true;
            _overwrite = true;
            _isOpen = false;
        }

        /// <summary>
        /// Constructor with extended parameters.
        /// </summary>
        /// <param name="path">The full path of the log file.</param>
        /// <param name="loggingEnabled">Flag to indicate if the class should create a log file or not.</param>
        /// <param name="overwrite">Flag to indicate if the log should be overwritten or appended.</param>
        public clsLogWriter(string path, bool loggingEnabled, bool overwrite)
            : this(path)
        {
            // The chained constructor has already set the defaults, so these two assignments only
            // replace them.
            _loggingEnabled = loggingEnabled;
            _overwrite = overwrite;
        }

        /// <summary>
        /// Is the log file open or not?
        /// </summary>
        public bool IsOpen { get { return _isOpen; } }

        /// <summary>
        /// Open the log file.
        /// </summary>
        public void OpenLog()
        {
            try
            {
                // An invalid or empty path leaves the log closed without an error, and every later
                // write call then does nothing because the writer stays null.
                if (IsFilePathValid(_path))
                {
                    if (_loggingEnabled)
                    {
                        var path = Path.GetDirectoryName(_path);
                        // A bare file name has no directory part, so creation is skipped and the
                        // file is opened relative to the current directory.
                        if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        // FileShare.None keeps other processes from opening the file while it is
                        // open here. Calling OpenLog twice opens a second stream without closing
                        // the first, and that second open fails on the file's own lock.
                        _fileStream = new FileStream(_path, _overwrite ? FileMode.Create : FileMode.Append, FileAccess.Write, FileShare.None);
                        _streamWriter = new StreamWriter(_fileStream);
                        _isOpen = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including directory creation, is wrapped with a localized message
                // and the original exception kept as the inner one.
                throw new Exception(clsInfo.Localize("albl_Cannot_open_the_log_file"), e);
            }
        }


        /// <summary>
        /// Write a string to the log file and new line.
        /// </summary>
        /// <param name="strLog">The message to write.</param>
        public void WriteLineLog(string strLog)
        {
            try
            {
                if (_loggingEnabled && _streamWriter != null)
                {
                    // Each line starts with a local timestamp and a tab, for example "05.03.2024
                    // 14:07:09" then the message.
                    _streamWriter.WriteLine(string.Format("{0}\t{1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), strLog));
                    // Flushing after every line keeps the file complete if the process ends
                    // without CloseLog.
                    _streamWriter.Flush();
                }
            }
            catch (Exception e)
            {
                throw new Exception(clsInfo.Localize("albl_Cannot_write_to_the_log_file"), e);
            }
        }

        /// <summary>
        /// Write a string to the log file.
        /// </summary>
        /// <param name="strLog">The message to write.</param>
        public void WriteLog(string strLog)
        {
            try
            {
                if (_loggingEnabled && _streamWriter != null)
                {
                    // Unlike WriteLineLog no newline is added, so the next entry's timestamp
                    // follows on the same line.
                    _streamWriter.Write(string.Format("{0}\t{1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), strLog));
                    _streamWriter.Flush();
                }
            }
            catch (Exception e)
            {
                throw new Exception(clsInfo.Localize("albl_Cannot_write_to_the_log_file"), e);
            }
        }

        /// <summary>
        /// Close the file log.
        /// </summary>
        public void CloseLog()
        {
            try
            {
                if (_loggingEnabled && _streamWriter != null)
                {
                    // Closing the writer also closes the stream it wraps, so the second close
                    // should have nothing left to release.
                    _streamWriter.Close();
                    _fileStream.Close();
                    // The writer is not cleared, so after closing, a later write reaches a closed
                    // writer and throws the wrapped write error.
                    _isOpen = false;
                }
            }
            catch (Exception e)
            {
                throw new Exception(clsInfo.Localize("albl_Cannot_close_the_log_file"), e);
            }
        }

        /// <summary>
        /// Write a custom dictionary entry to the log as key value.
        /// </summary>
        public void WriteDictionary(Dictionary<string, string> dic)
        {
            // The check here and in the tuple methods avoids looping when nothing would be
            // written; a null dictionary still throws.
            if (_loggingEnabled && _streamWriter != null)
            {
                foreach (var entry in dic)
                {
                    WriteLineLog(string.Format("Key: {0}, Value: {1}", entry.Key, entry.Value));
                }
            }
        }

        /// <summary>
        /// Write a tuple to the log.
        /// </summary>
        /// <param name="tuple">The tuple to write.</param>
        public void WriteTuple(Tuple<string, string, string, string> tuple)
        {
            if (_loggingEnabled && _streamWriter != null)
            {
                // Item1 to Item4 are taken as version, install location, install date and priority
                // in that order.
                WriteLineLog(string.Format("Version: {0}, Install location: {1}, Install date: {2}, Priority: {3}", tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4));
            }
        }

        /// <summary>
        /// Write a custom list of tuple to log file.
        /// </summary>
        /// <param name="list">Custom list of tuple.</param>
        public void WriteListOfTuple(List<Tuple<string, string, string, string>> list)
        {
            if (_loggingEnabled && _streamWriter != null)
            {
                foreach (var tuple in list)
                {
                    WriteTuple(tuple);
                }
            }
        }

        /// <summary>
        /// Check the validity of a path to be used in Directory.Create() method.
        /// </summary>
        /// <param name="path">The path to be checked.</param>
        /// <returns>True or False</returns>
        public static bool IsFilePathValid(string path)
        {
            // A null, empty or whitespace-only path is rejected before any Path call.
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(path.Trim()))
            {
                return false;
            }
            string pathRoot;
            string fileName;
            try
            {
                // These Path calls throw ArgumentException on invalid characters under .NET
                // Framework 4.0, which is reported as invalid here.
                pathRoot = Path.GetPathRoot(path);
                fileName = Path.GetFileName(path);
            }
            catch (ArgumentException)
            {
                return false;
            }
            // A path ending in a separator has an empty file name and is rejected, since a
            // directory cannot be opened as the log.
            if (fileName.Trim() == string.Empty)
            {
                return false;
            }
            if (pathRoot.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }
            if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            return true;
        }
    }
}
