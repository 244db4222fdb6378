using System;
using System.IO;
using System.Text;

namespace Elvilix.ToolsAndExtensions
{
    /// <summary>
    /// Appends lines to one file per day in the given folder, for example
    /// logs\monitoring.2024-01-31.log, each line stamped with the time in the current culture's
    /// "G" format.
    /// </summary>
    public class Logger
    {
        private readonly string name;
        private readonly string directory;
        private readonly object sync = new object();

        /// <summary>
        /// Creates the folder when it is missing; throws when that fails.
        /// </summary>
        public Logger(string name, string directory)
        {
            this.name = name;
            this.directory = directory;
            Directory.CreateDirectory(directory);
        }

        /// <summary>
        /// A line that cannot be written is lost; logging never fails the caller.
        /// </summary>
        public void Log(string message)
        {
            lock (sync)
            {
                try
                {
                    File.AppendAllText(Path.Combine(directory, name + "." + DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        DateTime.Now.ToString("G") + ": " + message + "\r\n", Encoding.UTF8);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
