using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using LorsaRix.Common.Gui;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace OLMFileExporter.Tests
{
    /// <summary>Runs the program's windows on a UI thread and answers its dialogs as a user would.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Set by an answer handler on the UI thread. Run and WaitFor read it to stop early.
        /// </summary>
        private static Exception failure;

        static Ui()
        {
            // Each test run starts on a machine of its own: a new application-data folder, so a fresh trial.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TempFolder());
        }

        internal static string TempFolder()
        {
            // A new GUID folder per call keeps runs from sharing files.
            string folder = Path.Combine(Path.GetTempPath(), "olm-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Runs the body on an STA thread, as the program's Main does, and rethrows what it throws.</summary>
        internal static void Run(Action body)
        {
            // Reset so that a previous test's failure can't fail this one.
            failure = null;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            // The forms and dialogs need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // On timeout the thread keeps running; only the test fails.
            if (!thread.Join(TimeSpan.FromMinutes(3)))
            {
                throw new TimeoutException("The windows did not finish.");
            }
            if (failure != null || error != null)
            {
                // The handler's failure takes precedence, as it usually causes the body's error.
                // Capture keeps the original stack trace.
                ExceptionDispatchInfo.Capture(failure ?? error).Throw();
            }
        }

        /// <summary>Pumps the window messages until the condition holds.</summary>
        internal static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // A failed answer ends the wait at once instead of after 60 s.
                if (failure != null || watch.Elapsed > TimeSpan.FromSeconds(60))
                {
                    throw new TimeoutException("Waited in vain.");
                }
                // Pumping lets the program's work and the answer timers run on this thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Calls answer with the form that the predicate picks, once it is open and no dialog of its own is.</summary>
        internal static void Answer(Func<Form, bool> pick, Action<Form> answer)
        {
            // This Timer ticks on the UI thread only while a message loop runs, such as a modal
            // dialog's loop or DoEvents. So an answer can be registered before its dialog opens.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                // A form showing a modal dialog is disabled. It is answered only after its own
                // dialogs close.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Enabled && pick(f));
                if (form != null)
                {
                    // Stopped before answering, since the answer may open a modal dialog whose
                    // loop would tick again and answer twice.
                    timer.Stop();
                    try
                    {
                        answer(form);
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                        // Disposing the form ends its modal loop, so the test fails instead of
                        // hanging.
                        form.Dispose();
                    }
                }
            };
            timer.Start();
        }

        internal static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(f => f is T, f => answer((T)f));
        }

        /// <summary>Closes the next message box and hands on its text.</summary>
        internal static void AnswerMessage(Action<string> read)
        {
            // Message boxes are matched by type name, and their text is read from a private field
            // by reflection.
            Answer(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                read((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            });
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws if no control or several controls carry the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>Clicks a toolbar button or menu item of the form.</summary>
        internal static void ClickTool(Form form, string name)
        {
            // Drop-down items are searched recursively, so menu items are reachable too.
            Items(form.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>())).Single(i => i.Name == name).PerformClick();
        }

        private static IEnumerable<ToolStripItem> Items(IEnumerable<ToolStripItem> items)
        {
            return items.SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)i).DropDownItems.Cast<ToolStripItem>()) : new ToolStripItem[0]));
        }

        /// <summary>Starts a main window on the OLM file, answering the trial reminder and the file dialog, and waits for its tree.</summary>
        internal static MainForm Open(string olmPath)
        {
            Program.show = false;
            Answer<frmNag>(nag => Click(nag, "btnContinue"));
            Answer<BrowseForm>(browse =>
            {
                Find<TextBox>(browse, "txtFile").Text = olmPath;
                Click(browse, "btnOK");
            });
            MainForm main = new MainForm();
            main.Show();
            TreeView tree = Find<TreeView>(main, "treeViewLeftMenu");
            // The tree holds a root plus one node per arrNodes entry. Count > 0 stops the lone
            // root from matching before loading.
            WaitFor(() => Program.arrNodes.Count > 0 && Nodes(tree.Nodes).Count() == Program.arrNodes.Count + 1);
            return main;
        }

        /// <summary>Opens the OLM file (else the sample), clicks Export, and hands ConvertForm to act, which closes it.</summary>
        internal static void WithConvertForm(Action<ConvertForm> act, string olm = null)
        {
            Run(() =>
            {
                MainForm main = Open(olm ?? OlmFiles.Write(Path.Combine(TempFolder(), "sample.olm")));
                Answer(act);
                ClickTool(main, "btnSave");
                main.Dispose();
            });
        }

        /// <summary>
        /// On the OLM file's (else the sample's) ConvertForm, lets choose set the export options, clicks "Convert Now", waits until all
        /// is processed (and for the message box that the trial shows after extracting attachments), and closes ConvertForm;
        /// returns its closing status text, and the message box's text after a '|'.
        /// </summary>
        internal static string Export(Action<ConvertForm> choose, string olm = null)
        {
            string status = null;
            WithConvertForm(convert =>
            {
                choose(convert);
                // null means a message box is expected, which the trial shows after extracting
                // attachments. An empty string means none, so the wait can end without one.
                string shown = Find<RadioButton>(convert, "rdExtractAttachment").Checked ? null : string.Empty;
                if (shown == null)
                {
                    AnswerMessage(text => shown = text);
                }
                Click(convert, "btnConvertNow");
                TextBox folder = Find<TextBox>(convert, "txtFolder");
                // Both the final status and any message box must have arrived.
                WaitFor(() => folder.Text.StartsWith("All messages processed") && shown != null);
                status = folder.Text + "|" + shown;
                convert.Close();
            }, olm);
            return status;
        }

        internal static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }
    }
}
