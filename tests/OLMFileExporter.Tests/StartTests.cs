/*
 * Covers the start-up path, the trial check and the licence and About dialogs. Two tests run the
 * private Program.Main by reflection. The others open the sample through Ui.Open and click toolbar
 * items by name. Each dialog is handled by a Ui.Answer or Ui.AnswerMessage timer registered before
 * the action that shows it, and the captured text is asserted after Ui.Run returns. Ui's static
 * constructor points XDG_CONFIG_HOME at a fresh temp folder for each run.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.Common.Gui;
using Xunit;

namespace OLMFileExporter.Tests
{
    /// <summary>The start, the licence check, About, Register and Activate New Feature.</summary>
    public class StartTests
    {
        [Fact]
        public void StartRemindsOfTheTrialThenAsksForTheOlmFile()
        {
            string reminder = null;
            bool asked = false;
            Ui.Run(() =>
            {
                Program.show = false;
                Ui.Answer<frmNag>(nag =>
                {
                    reminder = Ui.Find<Label>(nag, "lblMessage").Text;
                    Ui.Click(nag, "btnContinue");
                });
                Ui.Answer<BrowseForm>(browse =>
                {
                    asked = true;
                    Ui.Click(browse, "btnCancel");
                    // This answer is registered from inside the browse answer, so it fires only
                    // once the browse dialog is gone and MainForm is showing; exiting the thread's
                    // message loop lets Main return.
                    Ui.Answer(f => f is MainForm && !Application.OpenForms.OfType<BrowseForm>().Any(), f => Application.ExitThread());
                });
                // Main is non-public and static and takes no arguments, hence the reflection
                // lookup with a null argument list.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                // With the browse dialog cancelled, the title is the product name with a trailing
                // space and no file name.
                Assert.Equal("OLM File Exporter ", Program.objMainForm.Text);
                Program.objMainForm.Dispose();
            });
            // These checks run after Ui.Run has joined the UI thread, so the captured values are
            // complete.
            Assert.Contains("15 days", reminder);
            Assert.True(asked);
            Assert.True(Program.isDemo);
        }

        /// <summary>
        /// Both cases should count as an ended trial: -15 dates the trial file 15 days back and 400
        /// dates it 400 days ahead.
        /// </summary>
        [Theory]
        [InlineData(-15)]
        [InlineData(400)]
        public void StartEndsTheProgramOnceTheTrialHasEnded(int firstDay)
        {
            // The file name carries the major version of MainForm's assembly, so it matches the
            // file the program reads for this version.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorsaRix",
                "OlmToPstConverter-V" + typeof(MainForm).Assembly.GetName().Version.Major + ".trial");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Invariant culture keeps the date text in yyyy-MM-dd form whatever the machine's
            // culture is.
            File.WriteAllText(file, DateTime.Today.AddDays(firstDay).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            string reminder = null;
            try
            {
                Ui.Run(() =>
                {
                    Program.show = false;
                    Ui.Answer<frmNag>(nag =>
                    {
                        reminder = Ui.Find<Label>(nag, "lblMessage").Text;
                        Ui.Click(nag, "btnContinue");
                    });
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    Program.objMainForm.Dispose();
                });
            }
            finally
            {
                // The finally block deletes the file even when the run throws, so it does not end
                // the trial for later tests.
                File.Delete(file);
            }
            Assert.Contains("The trial period has ended", reminder);
        }

        [Fact]
        public void RegisterAndActivateRefuseATypedKey()
        {
            string registered = null;
            string activated = null;
            string afterActivation = null;
            Ui.Run(() =>
            {
                MainForm main = Ui.Open(OlmFiles.Write(Path.Combine(Ui.TempFolder(), "sample.olm")));
                // The registration answer has to be registered before btnBuyNow is clicked. Inside
                // it, AnswerMessage is registered before btnRegister so that its timer catches the
                // refusal box, and it then closes the registration form when that form is shown
                // again.
                Ui.Answer<frmRegistration>(form =>
                {
                    Ui.Find<TextBox>(form, "txtKey").Text = "AAAA-BBBB-CCCC-DDDD";
                    Ui.AnswerMessage(text =>
                    {
                        registered = text;
                        Ui.Answer<frmRegistration>(again => Ui.Click(again, "btnClose"));
                    });
                    Ui.Click(form, "btnRegister");
                });
                Ui.ClickTool(main, "btnBuyNow");
                Ui.Answer<ActivateFeature>(form =>
                {
                    Ui.Find<TextBox>(form, "txtKey").Text = "FEATURE-1234";
                    Ui.AnswerMessage(text =>
                    {
                        activated = text;
                        Ui.Answer<ActivateFeature>(again => Ui.Click(again, "btnCancel"));
                        // After the activation form is cancelled, one more message box is
                        // expected, and its text is compared exactly below.
                        Ui.AnswerMessage(after => afterActivation = after);
                    });
                    Ui.Click(form, "btnActivate");
                });
                Ui.ClickTool(main, "btnActivateNewFeature");
                main.Dispose();
            });
            Assert.Contains("refused", registered);
            Assert.Contains("refused", activated);
            Assert.Equal("License successfully registered", afterActivation);
        }

        [Fact]
        public void AboutShowsTheProgramAndTheVendor()
        {
            string shown = null;
            Ui.Run(() =>
            {
                MainForm main = Ui.Open(OlmFiles.Write(Path.Combine(Ui.TempFolder(), "sample.olm")));
                Ui.Answer<frmAbout>(about =>
                {
                    // Finds the product-name label and reads the text of every sibling control in
                    // its parent, joined with '|', so that each assertion can look for a
                    // substring.
                    shown = string.Join("|", about.Controls.Find("lblProductName", true)[0].Parent.Controls.Cast<Control>().Select(c => c.Text));
                    Ui.Click(about, "btnOK");
                });
                Ui.ClickTool(main, "aboutUsToolStripMenuItem");
                main.Dispose();
            });
            Assert.Contains("lorsaRix OlmToPstConverter", shown);
            Assert.Contains("lorsaRix OlmToPstConverter 1.0", shown);
            Assert.Contains("LorsaRix", shown);
            Assert.Contains("info@vendor.example", shown);
            Assert.Contains("sales@vendor.example", shown);
            // The remaining-days text shows that About reports the trial state as well as the
            // program and vendor details.
            Assert.Contains("days of the trial left", shown);
        }
    }
}
