// Stand-in for the maker's LorsaRix licensing and GUI library (it cannot be had).
using System;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    /// <summary>Shows an exception's message to the user.</summary>
    public static class GuiException
    {
        /// <summary>Caption of the message boxes.</summary>
        public static string ProgramName { get; set; }

        public static void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message, ProgramName);
        }
    }
}
