/*
 * Checks the folder tree and the item grid that MainForm shows for the sample archive. Each test
 * writes a fresh sample with OlmFiles.Write, opens it through Ui.Open on Ui.Run's STA thread, and
 * reads the controls by name. Values are captured inside the UI thread and asserted after Run has
 * joined it, or they are asserted inside, where Run rethrows the failure. Dialogs are answered by
 * Ui.Answer timers registered before the click that opens them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.Common.Gui;
using Xunit;

namespace OLMFileExporter.Tests
{
    /// <summary>Opening an OLM file (its folder tree) and previewing a folder's items in the grid.</summary>
    public class OpenAndPreviewTests
    {
        [Fact]
        public void OpeningAFileShowsItsFoldersCheckedAndBoldWhereTheyHoldItems()
        {
            // Filled on the UI thread and read only after Ui.Run returns, because Run joins that
            // thread first.
            string[] tree = null;
            Ui.Run(() =>
            {
                MainForm main = Ui.Open(OlmFiles.Write(Path.Combine(Ui.TempFolder(), "sample.olm")));
                // Ui.Nodes flattens the tree depth-first, and each node becomes its FullPath plus
                // " unchecked" or " bold" markers; a null NodeFont counts as not bold.
                tree = Ui.Nodes(Ui.Find<TreeView>(main, "treeViewLeftMenu").Nodes)
                    .Select(n => n.FullPath + (n.Checked ? "" : " unchecked") + (n.NodeFont != null && n.NodeFont.Bold ? " bold" : ""))
                    .ToArray();
                main.Dispose();
            });
            // The order follows Write's folders. Empty is the only folder that is not bold, since
            // it holds no items, and the root is neither bold nor unchecked.
            Assert.Equal(new[]
            {
                "OLM File", @"OLM File\Inbox bold", @"OLM File\Inbox\Projects bold", @"OLM File\Sent Items bold", @"OLM File\Empty",
                @"OLM File\Contacts bold", @"OLM File\Calendar bold", @"OLM File\Tasks bold", @"OLM File\Notes bold"
            }, tree);
        }

        [Fact]
        public void AddFileOpensAnotherWindowForAnotherFile()
        {
            // The second file is written before the UI thread starts, so only its path has to be
            // typed into the browse dialog.
            string second = OlmFiles.Write(Path.Combine(Ui.TempFolder(), "second.olm"));
            Ui.Run(() =>
            {
                MainForm first = Ui.Open(OlmFiles.Write(Path.Combine(Ui.TempFolder(), "first.olm")));
                // The nag and browse answers are registered before the click; their timers pick up
                // those forms once the click shows them.
                Ui.Answer<frmNag>(nag => Ui.Click(nag, "btnContinue"));
                Ui.Answer<BrowseForm>(browse =>
                {
                    Ui.Find<TextBox>(browse, "txtFile").Text = second;
                    Ui.Click(browse, "btnOK");
                });
                Ui.ClickTool(first, "btnAddFile");
                // Program.objMainForm points at the window that the click opened, not at first.
                TreeView tree = Ui.Find<TreeView>(Program.objMainForm, "treeViewLeftMenu");
                // Nine nodes are the root plus the eight folders of the sample.
                Ui.WaitFor(() => Ui.Nodes(tree.Nodes).Count() == 9);
                Assert.NotSame(first, Program.objMainForm);
                // The first window is hidden rather than closed, so it is still disposed here.
                Assert.False(first.Visible);
                Assert.Equal(second, Program.OLMFile);
                Program.objMainForm.Dispose();
                first.Dispose();
            });
        }

        [Fact]
        public void SelectingAFolderShowsItsItemsInTheGrid()
        {
            Ui.Run(() =>
            {
                MainForm main = Ui.Open(OlmFiles.Write(Path.Combine(Ui.TempFolder(), "sample.olm")));
                TreeView tree = Ui.Find<TreeView>(main, "treeViewLeftMenu");
                DataGridView grid = Ui.Find<DataGridView>(main, "dataGridView1");
                // Clearing the rows first keeps WaitFor from matching the previous folder's rows.
                // The lambda then waits until the row count and all the named columns are present,
                // and joins each row's cells with '|', where a null cell adds nothing.
                Func<string, int, string[], string[]> show = (path, count, columns) =>
                {
                    grid.Rows.Clear();
                    tree.SelectedNode = Ui.Nodes(tree.Nodes).Single(n => n.FullPath == @"OLM File\" + path);
                    Ui.WaitFor(() => grid.Rows.Count == count && columns.All(c => grid.Columns.Contains(c)));
                    return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columns.Select(c => r.Cells[c].Value))).ToArray();
                };

                // Dates show as day-month-year with hours and minutes, size as "1.1 KB" or "524
                // B", and attachment names each end with ';'. The second mail has no attachments,
                // CC or BCC, so it ends in "||".
                Assert.Equal(new[]
                {
                    "alice@example.com|Quarterly report|bob@example.com|05-03-2024 10:15|05-03-2024 10:15|1.1 KB|report.pdf;figures.txt;|carol@example.com|dave@example.com",
                    "bob@example.com|Lunch on Friday|alice@example.com|20-06-2024 08:00|20-06-2024 08:00|524 B|||"
                }, show("Inbox", 2, new[] { "FromC", "SubjectC", "ToC", "SentC", "ReceivedC", "SizeC", "ATTM", "CCM", "BCCM" }));
                Assert.Equal(new[] { "carol@example.com|Project kickoff" }, show(@"Inbox\Projects", 1, new[] { "FromC", "SubjectC" }));
                // Jane's two addresses are joined by "  , ", and her business address is street,
                // city, state with zip, then country. John has only home details, so his business
                // columns are empty.
                Assert.Equal(new[]
                {
                    "Jane Doe|Acme Corp|jane@acme.com  , jane.doe@home.net|Manager|+1 555 0100|1 Main St, Springfield, IL 62701, USA",
                    "John Roe||john@globex.com|||"
                }, show("Contacts", 2, new[] { "FullName", "Company", "Email", "JobTitle", "BusinessPhoneNo", "BusinessAddress" }));
                // Calendar times are expected converted from UTC to local time, unlike the task
                // and note times below.
                Assert.Equal(new[]
                {
                    "Team meeting|" + Local(2024, 5, 2, 9) + "|" + Local(2024, 5, 2, 10) + "|Room 4|Alice Smith",
                    "Company holiday|" + Local(2024, 7, 4, 0) + "|" + Local(2024, 7, 5, 0) + "||"
                }, show("Calendar", 2, new[] { "Subject", "StartDate", "EndDate", "Location", "SenderName" }));
                Assert.Equal(new[] { "Write summary|" + Utc(2024, 5, 1, 9) + "|" + Utc(2024, 5, 10, 17) + "|Two pages at most." },
                    show("Tasks", 1, new[] { "Subject", "StartDate", "EndDate", "Body" }));
                Assert.Equal(new[] { "Shopping list|" + Utc(2024, 2, 14, 12) + "|Milk, bread" },
                    show("Notes", 1, new[] { "Subject", "CreationDate", "Body" }));
                main.Dispose();
            });
        }

        /// <summary>
        /// ToString on a UTC-kind value keeps the clock time, so this gives the stored time in the
        /// current culture's format.
        /// </summary>
        private static string Utc(int year, int month, int day, int hour)
        {
            return new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Utc).ToString();
        }

        /// <summary>
        /// The conversion moves the clock by the machine's offset; at UTC+2, hour 9 becomes 11.
        /// </summary>
        private static string Local(int year, int month, int day, int hour)
        {
            return new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString();
        }
    }
}
