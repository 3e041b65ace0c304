// Stand-in for the maker's LorsaRix licensing and GUI library (it cannot be had).
namespace LorsaRix.Common.Gui
{
    using System;
    using System.Windows.Forms;

    /// <summary>Shows an exception's message to the user.</summary>
    public static class GuiException
    {
        private static string _programName = string.Empty;

        /// <summary>Caption of the message boxes.</summary>
        public static string ProgramName
        {
            get { return _programName; }
            set { _programName = value ?? string.Empty; }
        }

        public static void HandleException(Exception ex)
        {
            if (ex == null)
            {
                return;
            }

            MessageBox.Show(ex.Message, ProgramName);
        }
    }
}
