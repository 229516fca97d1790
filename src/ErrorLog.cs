using System;
using System.IO;
using System.Windows.Forms;

namespace ErrorLogger
{
    /// <summary>
    /// Where an error is recorded.
    /// </summary>
    public enum LogType
    {
        File
    }

    /// <summary>
    /// Records errors as dated lines in error.log beside the program, and shows them to the user.
    /// </summary>
    public static class ErrorLog
    {
        private const string _logFileName = "error.log";

        public static void Write(LogType logType, Exception ex)
        {
            Write(logType, ex.ToString());
        }

        public static void Write(LogType logType, string message)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _logFileName);
            File.AppendAllText(path, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

        public static void Show(LogType logType, Exception ex)
        {
            MessageBox.Show(ex.Message, TORNEVAN.AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
