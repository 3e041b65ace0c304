/*
 * Runs ConvertForm's export jobs on a sample OLM file and reads each output back to check where
 * every item landed. Each test builds a fresh temporary output folder, then Export sets up the
 * form: the caller's extra settings first, then the job's radio button, the Program output fields
 * and the txtOutput text. Ui.Export then runs the job and returns the status text. Subjects, Load
 * and Attachments read the results back: the PST text listing line by line, EML and EMLX with
 * MimeKit, MSG with MsgReader, and MBOX with MimeKit's mbox parser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using MsgReader.Outlook;
using Xunit;

namespace OLMFileExporter.Tests
{
    /// <summary>The export jobs of ConvertForm, run on the sample OLM file, and the rules that they keep.</summary>
    public class ExportTests
    {
        /// <summary>
        /// The exact text the tests expect the exported PDF attachment to hold, compared as a UTF-8
        /// string.
        /// </summary>
        private const string Pdf = "%PDF-1.4\n%sample\n";

        [Fact]
        public void PstListingPlacesEachKindOfItem()
        {
            // Skip(1) leaves the listing's first line unchecked. After it comes each folder as
            // "path [class]", followed by its items indented by two spaces. Contacts carry only a
            // subject, and the sent mail ends in an empty sender field.
            string dir = Ui.TempFolder();
            Export(dir, "rdPST", null);
            Assert.Equal(new[]
            {
                "Inbox [IPF.Note]",
                "  IPM.Note | Quarterly report | 2024-03-05 10:15:00 | alice@example.com",
                "  IPM.Note | Lunch on Friday | 2024-06-20 08:00:00 | bob@example.com",
                "Inbox\\Projects [IPF.Note]",
                "  IPM.Note | Project kickoff | 2024-04-10 14:30:00 | carol@example.com",
                "Sent Items [IPF.Note]",
                "  IPM.Note | Re: Quarterly report | 2024-03-06 09:00:00 | ",
                "Contacts [IPF.Contact]",
                "  IPM.Contact | Jane Doe",
                "  IPM.Contact | John Roe",
                "Calendar [IPF.Appointment]",
                "  IPM.Appointment | Team meeting | 2024-05-02 09:00:00",
                "  IPM.Appointment | Company holiday | 2024-07-04 00:00:00",
                "Tasks [IPF.Task]",
                "  IPM.Task | Write summary | 2024-05-01 09:00:00",
                "Notes [IPF.StickyNote]",
                "  IPM.StickyNote | Shopping list | 2024-02-14 12:00:00",
            }, File.ReadLines(Path.Combine(dir, "out.pst")).Skip(1));
        }

        [Theory]
        [InlineData("rdEML", ".eml")]
        [InlineData("rdEMLx", ".emlx")]
        [InlineData("rdMSG", ".msg")]
        public void MessageFilesParseBackInTheirFolders(string job, string extension)
        {
            string dir = Ui.TempFolder();
            Export(dir, job, null);
            // Subjects on a folder reads only the files directly inside it, so Projects' mail is
            // not counted under Inbox. Sorting removes any dependence on file order.
            Assert.Equal(new[] { OlmFiles.LunchSubject, OlmFiles.ReportSubject }, Subjects(Path.Combine(dir, "Inbox")).OrderBy(s => s));
            Assert.Equal(new[] { OlmFiles.ProjectSubject }, Subjects(Path.Combine(dir, "Inbox", "Projects")));
            Assert.Equal(new[] { OlmFiles.SentSubject }, Subjects(Path.Combine(dir, "Sent Items")));
            // The file name is the subject, then an underscore and a suffix; Single demands
            // exactly one match.
            string report = Directory.GetFiles(Path.Combine(dir, "Inbox"), "Quarterly report_*" + extension).Single();
            // Both attachments come back in this order with their content unchanged: the PDF
            // first, then the text file.
            Assert.Equal(new[] { OlmFiles.PdfName + "=" + Pdf, OlmFiles.TextName + "=" + OlmFiles.TextContent }, Attachments(report));
        }

        [Fact]
        public void SingleMboxHoldsAllMessages()
        {
            string dir = Ui.TempFolder();
            Export(dir, "rdSingle", null);
            // Contacts, appointments, tasks and notes are also expected as messages in the one
            // MBOX file, in the same order as the PST listing.
            Assert.Equal(new[]
            {
                OlmFiles.ReportSubject, OlmFiles.LunchSubject, OlmFiles.ProjectSubject, OlmFiles.SentSubject,
                "Jane Doe", "John Roe", "Team meeting", "Company holiday", "Write summary", "Shopping list",
            }, Subjects(Path.Combine(dir, "all.mbox")));
        }

        [Fact]
        public void MultipleMboxFilesHoldOneFolderEach()
        {
            string dir = Ui.TempFolder();
            Export(dir, "rdMBox", null);
            // Finds the one file named after the folder, an underscore, two characters and ".mbox"
            // in the parent; a parent of "" means the output folder itself.
            Func<string, string, List<string>> mbox = (parent, name) => Subjects(Directory.GetFiles(Path.Combine(dir, parent), name + "_??.mbox").Single());
            Assert.Equal(new[] { OlmFiles.ReportSubject, OlmFiles.LunchSubject }, mbox("", "Inbox"));
            Assert.Equal(new[] { OlmFiles.ProjectSubject }, mbox("Inbox", "Projects"));
            Assert.Equal(new[] { OlmFiles.SentSubject }, mbox("", "Sent Items"));
        }

        /// <summary>
        /// The third case stores the attachment under a name with "../" in front. The test still
        /// expects the file at Inbox/PdfName, inside the output folder.
        /// </summary>
        [Theory]
        [InlineData("rdSingleFolder", "", OlmFiles.PdfName)]
        [InlineData("rdFolderWise", "Inbox", OlmFiles.PdfName)]
        [InlineData("rdFolderWise", "Inbox", "../" + OlmFiles.PdfName)]
        public void AttachmentsOfTheChosenTypeLandInTheChosenFolder(string place, string folder, string stored)
        {
            string dir = Ui.TempFolder();
            // The handler answers the AttachmentFilter dialog that the job shows: it keeps only
            // .pdf, chooses the placement and confirms.
            string status = Export(dir, "rdExtractAttachment", convert => Ui.Answer<AttachmentFilter>(filter =>
            {
                Ui.Find<ComboBox>(filter, "cmbExtension").SelectedItem = ".pdf";
                Ui.Find<RadioButton>(filter, place).PerformClick();
                Ui.Click(filter, "btnOK");
            }), OlmFiles.Write(Path.Combine(Ui.TempFolder(), "sample.olm"), stored));
            string pdf = Path.Combine(dir, folder, OlmFiles.PdfName);
            // The PDF must be the only file in the whole output tree, so the text attachment must
            // not be written anywhere.
            Assert.Equal(new[] { pdf }, Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
            Assert.Equal(Pdf, File.ReadAllText(pdf));
            // Only the PDF matches the filter, hence "[1]".
            Assert.Equal("All messages processed [1] attachments found|Attachment Extracted", status.Trim());
        }

        [Theory]
        [InlineData("rdPST")]
        [InlineData("rdEML")]
        [InlineData("rdSingle")]
        [InlineData("rdMBox")]
        public void DateFilterDropsItemsOutsideTheRange(string job)
        {
            string dir = Ui.TempFolder();
            Export(dir, job, convert =>
            {
                Ui.Find<CheckBox>(convert, "chkDateFilter").Checked = true;
                // Worked case for the range 2024-03-05 to 2024-05-02. The report (03-05 10:15)
                // must pass although it falls after midnight of the start day, and so must the
                // team meeting (05-02 09:00) on the end day. Lunch (06-20) and the holiday (07-04)
                // fall outside.
                Ui.Find<DateTimePicker>(convert, "dpStartDate").Value = new DateTime(2024, 3, 5);
                Ui.Find<DateTimePicker>(convert, "dpEndDate").Value = new DateTime(2024, 5, 2);
            });
            // Every file under the output folder, whatever the job made, is read through Subjects
            // by its extension.
            List<string> subjects = Directory.GetFiles(dir, "*", SearchOption.AllDirectories).SelectMany(Subjects).ToList();
            // The found subjects are the superset: all four in-range subjects must be present,
            // while other items such as the task are not checked.
            Assert.Subset(new HashSet<string>(subjects), new HashSet<string> { OlmFiles.ReportSubject, OlmFiles.SentSubject, OlmFiles.ProjectSubject, "Team meeting" });
            Assert.DoesNotContain(OlmFiles.LunchSubject, subjects);
            Assert.DoesNotContain("Company holiday", subjects);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EmptyFoldersAreSkippedWhenAsked(bool ignore)
        {
            string dir = Ui.TempFolder();
            Export(dir, "rdEML", convert => Ui.Find<CheckBox>(convert, "chkIgnoreEmpty").Checked = ignore);
            Assert.True(Directory.Exists(Path.Combine(dir, "Inbox")));
            // The sample OLM holds a folder named Empty with no items; its output folder must
            // appear only when empty folders are not ignored.
            Assert.Equal(!ignore, Directory.Exists(Path.Combine(dir, "Empty")));
        }

        [Theory]
        [InlineData(null, "Please select export type")]
        [InlineData("rdEML", "Please select output location.")]
        public void ExportStopsWithoutTypeOrLocation(string job, string message)
        {
            string dir = Ui.TempFolder();
            string shown = null;
            Ui.WithConvertForm(convert =>
            {
                if (job != null)
                {
                    Ui.Find<RadioButton>(convert, job).PerformClick();
                }
                // AllOutputLocation is set in both cases, so the second case differs only by the
                // empty txtOutput text.
                Program.AllOutputLocation = dir;
                Ui.Find<TextBox>(convert, "txtOutput").Text = job == null ? dir : string.Empty;
                TextBox status = Ui.Find<TextBox>(convert, "txtFolder");
                string before = status.Text;
                // Captures the text of the message box instead of letting it wait for a click.
                Ui.AnswerMessage(box => shown = box);
                Ui.Click(convert, "btnConvertNow");
                // Waits one second so that an export started by mistake would have time to change
                // the status or write files.
                DateTime until = DateTime.Now.AddSeconds(1);
                Ui.WaitFor(() => DateTime.Now > until);
                Assert.Equal(before, status.Text);
                convert.Close();
            });
            Assert.Equal(message, shown);
            // A refused start must leave the output folder untouched.
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }

        [Fact]
        public void ClosingTheWindowDuringAnExportEndsItAndClosesTheOutput()
        {
            string dir = Ui.TempFolder();
            string pst = Path.Combine(dir, "out.pst");
            Ui.WithConvertForm(convert =>
            {
                Ui.Find<RadioButton>(convert, "rdPST").PerformClick();
                Program.ToPST = pst;
                Ui.Find<TextBox>(convert, "txtOutput").Text = pst;
                Ui.Click(convert, "btnConvertNow");
                TextBox status = Ui.Find<TextBox>(convert, "txtFolder");
                // The third argument gives the OLM 2000 items, so the window is closed while Inbox
                // is still being worked on.
                Ui.WaitFor(() => status.Text.EndsWith("(Inbox)"));
                convert.Close();
            }, OlmFiles.Write(Path.Combine(Ui.TempFolder(), "many.olm"), OlmFiles.PdfName, 2000));
            // The listing is read back once the window has closed. It must hold at least the first
            // line and the Inbox line, and at most 2000 lines.
            List<string> listing = File.ReadLines(pst).ToList();
            Assert.Equal("Inbox [IPF.Note]", listing[1]);
            Assert.InRange(listing.Count, 2, 2000);
        }

        /// <summary>Exports the OLM file (else the sample) with the job's radio button (rdSingle: one MBOX file) into dir, set as the output dialog would.</summary>
        private static string Export(string dir, string job, Action<ConvertForm> more, string olm = null)
        {
            // The caller's settings run before the job's radio button is clicked.
            return Ui.Export(convert =>
            {
                more?.Invoke(convert);
                // rdSingle is clicked only later, after rdMBox has been chosen and
                // AllOutputLocation set.
                Ui.Find<RadioButton>(convert, job == "rdSingle" ? "rdMBox" : job).PerformClick();
                // AllOutputLocation is set for every job. PST and single-file MBOX also set their
                // own Program field to a file in dir, and txtOutput shows whichever path applies.
                string output = Program.AllOutputLocation = dir;
                if (job == "rdPST")
                {
                    output = Program.ToPST = Path.Combine(dir, "out.pst");
                }
                else if (job == "rdSingle")
                {
                    Ui.Find<RadioButton>(convert, job).PerformClick();
                    output = Program.MBoxSingleFile = Path.Combine(dir, "all.mbox");
                }
                Ui.Find<TextBox>(convert, "txtOutput").Text = output;
            }, olm);
        }

        /// <summary>The subjects in an output file (PST listing, EML, EMLX, MSG or MBOX), or in the files directly in a folder.</summary>
        private static List<string> Subjects(string path)
        {
            if (Directory.Exists(path))
            {
                return Directory.GetFiles(path).SelectMany(Subjects).ToList();
            }
            switch (Path.GetExtension(path))
            {
                case ".pst":
                    // Item lines start with two spaces, and the subject is the second '|' field.
                    // For example, "  IPM.Contact | Jane Doe" gives "Jane Doe".
                    return File.ReadLines(path).Where(l => l.StartsWith("  ")).Select(l => l.Split('|')[1].Trim()).ToList();
                case ".msg":
                    using (Storage.Message msg = new Storage.Message(path))
                    {
                        return new List<string> { msg.Subject };
                    }
                case ".mbox":
                    List<string> subjects = new List<string>();
                    using (FileStream stream = File.OpenRead(path))
                    {
                        MimeParser parser = new MimeParser(stream, MimeFormat.Mbox);
                        // The length check lets an empty MBOX file give no subjects instead of a
                        // parse attempt.
                        while (stream.Length > 0 && !parser.IsEndOfStream)
                        {
                            subjects.Add(parser.ParseMessage().Subject);
                        }
                    }
                    return subjects;
                default:
                    // Any other extension, .eml or .emlx, goes through Load.
                    return new List<string> { Load(path).Subject };
            }
        }

        /// <summary>An EML file, or an EMLX file: the EML's byte count on the first line, the EML, then a property list.</summary>
        private static MimeMessage Load(string path)
        {
            if (!path.EndsWith(".emlx"))
            {
                return MimeMessage.Load(path);
            }
            byte[] data = File.ReadAllBytes(path);
            // For example, a first line "1234\n" makes start 5 and length 1234, so the message is
            // bytes 5 to 1238. The XML property list must follow right after it.
            int start = Array.IndexOf(data, (byte)'\n') + 1;
            int length = int.Parse(Encoding.ASCII.GetString(data, 0, start - 1));
            Assert.StartsWith("<?xml", Encoding.UTF8.GetString(data, start + length, data.Length - start - length));
            return MimeMessage.Load(new MemoryStream(data, start, length));
        }

        /// <summary>The attachments of an EML, EMLX or MSG file, as "name=content".</summary>
        private static List<string> Attachments(string path)
        {
            if (path.EndsWith(".msg"))
            {
                using (Storage.Message msg = new Storage.Message(path))
                {
                    // MSG attachment data is decoded as UTF-8 text for the comparison.
                    return msg.Attachments.Cast<Storage.Attachment>().Select(a => a.FileName + "=" + Encoding.UTF8.GetString(a.Data)).ToList();
                }
            }
            return Load(path).Attachments.OfType<MimePart>().Select(a =>
            {
                using (MemoryStream data = new MemoryStream())
                {
                    // DecodeTo undoes the transfer encoding, such as base64, so the content
                    // compares as plain text.
                    a.Content.DecodeTo(data);
                    return a.FileName + "=" + Encoding.UTF8.GetString(data.ToArray());
                }
            }).ToList();
        }
    }
}
