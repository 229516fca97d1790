using System;
using System.Resources;

namespace TORNEVAN
{
    /// <summary>
    /// What every screen shares: the messages, the open project and the main window.
    /// </summary>
    public static class AppUtil
    {
        private static readonly ResourceManager _messages = new ResourceManager("TORNEVAN.Messages", typeof(AppUtil).Assembly);
        private static Project _activeProject;
        private static frmCPM _mainForm;

        /// <summary>
        /// The text of a message id from Messages.resx.
        /// </summary>
        public static string GetMessage(string id)
        {
            return _messages.GetString(id);
        }

        /// <summary>
        /// The caption of the program's windows and message boxes.
        /// </summary>
        public static string ApplicationName
        {
            get { return GetMessage("ID_APP_NAME"); }
        }

        public static frmCPM GetMainForm()
        {
            return _mainForm;
        }

        public static void SetMainForm(frmCPM mainForm)
        {
            _mainForm = mainForm;
        }

        public static Project GetActiveProject()
        {
            return _activeProject;
        }

        public static void SetActiveProject(Project project)
        {
            _activeProject = project;
        }

        /// <summary>
        /// True when every character is printable ASCII (U+0020 to U+007E) or half-width katakana
        /// (U+FF61 to U+FF9F).
        /// </summary>
        public static bool ASCIIHWKatakana(string text)
        {
            foreach (char character in text)
            {
                if ((character < '\u0020' || character > '\u007E') && (character < '\uFF61' || character > '\uFF9F'))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
