using System;
using System.IO;

namespace SFCore
{
    /// <summary>
    /// A text log file (console session, Modbus debug, remote configuration), written as it goes.
    /// Created closed; Open creates the folder and the file (appending when it exists).
    /// </summary>
    public class Logger
    {
        private const string TimestampFormat = "[MM/dd/yyyy HH:mm:ss.fff] ";

        private readonly object writeLock = new object();
        private StreamWriter writer;

        /// <summary>Full path of the log file.</summary>
        public string logPath { get; }

        public bool IsOpen => writer != null;
        public bool isOpen => IsOpen;

        public Logger(string fileName, string dir)
        {
            logPath = Path.Combine(dir ?? "", fileName);
        }

        public void Open()
        {
            lock (writeLock)
            {
                if (writer != null) return;
                string dir = Path.GetDirectoryName(logPath);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                writer = new StreamWriter(logPath, true) { AutoFlush = true };
            }
        }

        public void Close()
        {
            lock (writeLock)
            {
                writer?.Close();
                writer = null;
            }
        }

        /// <summary>Writes the text as it is (nothing when closed).</summary>
        public void AppendToLog(string text)
        {
            lock (writeLock)
            {
                writer?.Write(text);
            }
        }

        /// <summary>Writes the text as a line, after the time when timestamp is set.</summary>
        public void AppendToLog(string text, bool timestamp)
        {
            string line = (timestamp ? DateTime.Now.ToString(TimestampFormat) : "") + text;
            AppendToLog(line.EndsWith("\n") ? line : line + Environment.NewLine);
        }

        public void Append(string text, bool timestamp) => AppendToLog(text, timestamp);

        /// <summary>Writes one line after the time in the given format (e.g. "[MM/dd/yyyy HH:mm:ss.fff] ").</summary>
        public void AppendWithTimestamp(string text, string format)
        {
            AppendToLog(DateTime.Now.ToString(format) + text + Environment.NewLine);
        }
    }
}
