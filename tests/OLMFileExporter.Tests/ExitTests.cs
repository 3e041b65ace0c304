using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace OLMFileExporter.Tests
{
    /// <summary>Exit ends the program, so each try runs it in a process of its own: this test assembly started again.</summary>
    public class ExitTests
    {
        [Theory]
        [InlineData("toolStripButton1")]
        [InlineData("close")]
        public void ExitEndsTheProgram(string how)
        {
            // The test assembly is its own program: mono runs its Main with how as the only
            // argument. CodeBase is a URI, so LocalPath turns it into a file path, and the quotes
            // keep a path with spaces as one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(ExitTests).Assembly.CodeBase).LocalPath + "\" " + how);
            start.UseShellExecute = false;
            using (Process program = Process.Start(start))
            {
                // The wait is bounded at 60 s, so a window that never closes fails the test
                // instead of hanging the run.
                Assert.True(program.WaitForExit(60000), "The program did not end.");
                // Main returns 0 only once Application.Run has returned, that is, once the main
                // window has closed.
                Assert.Equal(0, program.ExitCode);
            }
        }

        /// <summary>Opens the program on a sample file, then clicks the toolbar's Exit or closes the window.</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            MainForm main = Ui.Open(OlmFiles.Write(Path.Combine(Ui.TempFolder(), "sample.olm")));
            // The action is set up before Application.Run, which blocks until main closes.
            Ui.Answer<MainForm>(form =>
            {
                // args[0] is the theory's how: "close" closes the window, and any other value is
                // taken as the name of a toolbar item.
                if (args[0] == "close")
                {
                    form.Close();
                }
                else
                {
                    Ui.ClickTool(form, args[0]);
                }
            });
            Application.Run(main);
            return 0;
        }
    }
}
