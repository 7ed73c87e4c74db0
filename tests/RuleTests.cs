/*
 * Tests the converter's rules through a live Wizard from the harness. Each test makes its own mail
 * in the wizard's temp folder and drives the window by calling its handlers. It then checks the
 * PDFs written, using the command-line PDF tools, or reads private fields by name. File-name
 * patterns are checked by calling GenerateFileName directly with a pattern index set. The
 * conversion tests each need the order ScanFolder, ChooseDestination, Convert, and every test
 * disposes its wizard through a using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Xunit;

namespace PSTConverterWizard.Tests
{
    /// <summary>The rules and branches that the conversion and the scan rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void NamePatternsBuildTheFileNameFromSubjectSenderDateAndCounter()
        {
            using (var wizard = new Wizard())
            {
                // One MimeKit message is written to an .eml file, loaded by Aspose as a
                // MailMessage and converted to a Unicode MapiMessage, because GenerateFileName
                // takes both forms together with a counter, 7 here.
                string path = Path.Combine(wizard.Folder, "one.eml");
                Mail.Message(5, "Plan: a/b?", "x").WriteTo(path);
                var mail = Aspose.Email.MailMessage.Load(path);
                MapiMessage mapi = MapiMessage.FromMailMessage(mail, MapiConversionOptions.UnicodeFormat);
                // Sets the private pattern index and then calls GenerateFileName by reflection, so
                // each assertion below sees only the pattern it passes.
                string Name(int pattern)
                {
                    wizard.Set("fileNamePatternIndex", pattern);
                    return (string)wizard.Call("GenerateFileName", mapi, mail, 7);
                }
                // The separators and number formats come from the hidden table, shown as ids.
                Assert.StartsWith("Plan_ a_b_7494", Name(0));
                // The subject "Plan: a/b?" comes out as "Plan_ a_b_": the colon, slash and
                // question mark each become an underscore while the space stays. The trailing 2023
                // is the year of the message date Mail.Message sets.
                Assert.EndsWith("2023", Name(0));
                // Pattern 1 puts the sender's display name and address first, each between
                // underscores, then the cleaned subject and the year.
                Assert.StartsWith("_Alice Sender_ _alice@example.org_7494Plan_ a_b_74942023", Name(1));
                // Pattern 3 ends with the sender part followed by the cleaned subject, so the
                // order is reversed against pattern 1.
                Assert.EndsWith("7494_Alice Sender_ _alice@example.org_7494Plan_ a_b_", Name(3));
                // Pattern 12 carries the Message-ID, whose local part Mail.Message starts with
                // "msg" and the day number, 5 here.
                Assert.Contains("msg5", Name(12));
                // Pattern 14 is the counter alone, the 7 passed in, and pattern 15 gives an empty
                // name.
                Assert.Equal("7", Name(14));
                Assert.Equal("", Name(15));
            }
        }

        [Fact]
        public void HeaderAndAttachmentOptionsShapeThePdf()
        {
            using (var wizard = new Wizard())
            {
                wizard.ScanFolder(WizardTests.MakeSource(wizard.Folder));
                // The three other top-level nodes are unchecked before the destination is chosen,
                // so the PDFs read below come from the a.mbox output folder.
                foreach (string other in new[] { "inbox", "note.eml", "sub" }) wizard.Node(other).Checked = false;
                string destination = wizard.ChooseDestination(wizard.Folder);
                wizard.Control<CheckBox>("omitCcCheckBox").Checked = true;    // CC
                wizard.Control<CheckBox>("omitSubjectCheckBox").Checked = true;    // SUBJECT
                wizard.Control<CheckBox>("proFeatureCheckBox").Checked = true; // attachments appended
                wizard.Convert();

                string[] files = Directory.GetFiles(Path.Combine(destination, "a.mbox"));
                string meeting = Tool.Text(files.Single(f => Path.GetFileName(f).StartsWith("Team meeting")));
                Assert.DoesNotContain("---CC:", meeting);
                Assert.DoesNotContain("---SUBJECT:", meeting);
                // BCC is still printed because only CC and SUBJECT were omitted; each header line
                // has a "---" prefix and a colon.
                Assert.Contains("---BCC: dave@example.org", meeting);

                string report = files.Single(f => Path.GetFileName(f).StartsWith("Quarterly report"));
                // Two pages mean the attached PDF's page was appended after the message page. Its
                // file name is also missing from pdfdetach's list, so it was merged rather than
                // embedded.
                Assert.Equal(2, Tool.Pages(report));
                Assert.Contains("Report page", Tool.Text(report));
                Assert.DoesNotContain("report.pdf", Tool.Attachments(report));

                string forwarded = files.Single(f => Path.GetFileName(f).StartsWith("Forwarded"));
                // An attached message is appended in the same way, and its body text can be
                // extracted from the second page.
                Assert.Equal(2, Tool.Pages(forwarded));
                Assert.Contains("Body of the attached message.", Tool.Text(forwarded));
            }
        }

        [Fact]
        public void TheHeaderOptionChecksEveryHeaderLine()
        {
            using (var wizard = new Wizard())
            {
                string[] lines = { "omitDateCheckBox", "omitFromCheckBox", "omitToCheckBox", "omitCcCheckBox", "omitBccCheckBox", "omitSubjectCheckBox" };
                // The all-headers box drives all six line boxes: checking it checks each one, and
                // unchecking it clears each one again.
                wizard.Control<CheckBox>("omitHeadersCheckBox").Checked = true;
                Assert.All(lines, line => Assert.True(wizard.Control<CheckBox>(line).Checked));
                wizard.Control<CheckBox>("omitHeadersCheckBox").Checked = false;
                Assert.All(lines, line => Assert.False(wizard.Control<CheckBox>(line).Checked));
            }
        }

        [Fact]
        public void RasteriseTurnsEachPageIntoAnImageWithTheTrialMark()
        {
            using (var wizard = new Wizard())
            {
                string source = Path.Combine(wizard.Folder, "mail");
                // Two messages go into one mbox, so the output folder holds two PDFs, and the
                // first one is picked out by its subject.
                Mail.Mbox(Path.Combine(source, "r.mbox"), Mail.Message(1, "First", "first body"), Mail.Message(2, "Second", "second body"));
                wizard.ScanFolder(source);
                string destination = wizard.ChooseDestination(wizard.Folder);
                wizard.Control<CheckBox>("rasterizeCheckBox").Checked = true;
                wizard.Convert();

                string first = Directory.GetFiles(Path.Combine(destination, "r.mbox")).Single(f => Path.GetFileName(f).StartsWith("First"));
                // pdfimages lists an image on the page, and the body text can no longer be
                // extracted, while the trial mark is still found as text.
                Assert.Contains("image", Tool.Run("pdfimages", "-list \"" + first + "\""));
                Assert.Contains("Trial version", Tool.Text(first));
                Assert.DoesNotContain("first body", Tool.Text(first));
                // pdfinfo reports the page size in brackets, so the rasterised page keeps the A4
                // size.
                Assert.Contains("(A4)", Tool.Info(first));
            }
        }

        [Fact]
        public void TheFolderOptionSortsMessagesIntoTheCheckedFoldersTheirHeadersName()
        {
            using (var wizard = new Wizard())
            {
                string source = Path.Combine(wizard.Folder, "mail");
                // The folder header carries a comma-separated list, so the first message names two
                // folders, the second names one and the third names none.
                Mail.Mbox(Path.Combine(source, "f.mbox"),
                    Mail.Message(1, "Both", "b", folders: "Work,Private"),
                    Mail.Message(2, "Private only", "p", folders: "Private"),
                    Mail.Message(3, "Plain", "no folder"));
                wizard.ScanFolder(source);
                // Selecting the mailbox node loads its messages on convertWorker; afterwards the
                // node has one child per folder named in the headers, Work and Private.
                wizard.Control<TreeView>("folderTree").SelectedNode = wizard.Node("f.mbox");
                wizard.WaitForWorker("convertWorker");
                Assert.Equal(2, wizard.Node("f.mbox").Nodes.Count);
                // Only Work stays checked, which tests that an unchecked folder gets no output
                // even though a message names it.
                wizard.Node("f.mbox").Checked = false;
                wizard.Node("Work").Checked = true;
                string destination = wizard.ChooseDestination(wizard.Folder);
                wizard.Control<CheckBox>("headerFoldersCheckBox").Checked = true;
                wizard.Convert();

                string mailbox = Path.Combine(destination, "f.mbox");
                // Substring(0, 4) cuts each file name down to its subject start, so only the
                // "Both" message lands in Work.
                Assert.Equal(new[] { "Both" }, Directory.GetFiles(Path.Combine(mailbox, "Work")).Select(f => Path.GetFileName(f).Substring(0, 4)).ToArray());
                Assert.False(Directory.Exists(Path.Combine(mailbox, "Private")));
                // A message with no folder header stays at the mailbox's own level.
                Assert.Single(Directory.GetFiles(mailbox), f => Path.GetFileName(f).StartsWith("Plain"));
            }
        }

        [Fact]
        public void AMailboxThatCannotBeOpenedIsReportedAndTheNextRunConvertsAgain()
        {
            using (var wizard = new Wizard())
            {
                string source = Path.Combine(wizard.Folder, "mail");
                Mail.Mbox(Path.Combine(source, "a.mbox"), Mail.Message(1, "Gone", "g"), Mail.Message(2, "Gone too", "g"));
                Mail.Mbox(Path.Combine(source, "b.mbox"), Mail.Message(3, "Kept", "k"), Mail.Message(4, "Kept too", "k"));
                wizard.ScanFolder(source);
                wizard.ChooseDestination(wizard.Folder);
                // The mailbox is deleted after the scan listed it but before the conversion opens
                // it. The Answerer keeps the message box text, and that text names the mailbox.
                File.Delete(Path.Combine(source, "a.mbox"));
                wizard.Convert();
                Assert.True(wizard.Boxes.Saw("a.mbox"));

                // Back on step 3 the missing mailbox is unchecked. The second run must write both
                // PDFs for b.mbox, which shows the failed run left the wizard able to convert
                // again.
                wizard.Click("BackButton_Click");
                wizard.Node("a.mbox").Checked = false;
                string destination = wizard.ChooseDestination(wizard.Folder);
                wizard.Convert();
                Assert.Equal(2, Directory.GetFiles(Path.Combine(destination, "b.mbox"), "*.pdf").Length);
            }
        }

        [Fact]
        public void CancellingTheScanStopsItsSearchForMailboxes()
        {
            using (var wizard = new Wizard())
            {
                string source = WizardTests.MakeSource(wizard.Folder);
                wizard.Click("NextButton_Click");
                wizard.Control<FolderBrowserDialog>("folderBrowseDialog").SelectedPath = source;
                wizard.Click("BrowseSourceButton_Click");
                // Cancel is clicked straight after the source is browsed; the Answerer's default
                // Yes confirms it, which sets the private confirmed flag.
                wizard.Click("CancelButton_Click");
                Assert.True(wizard.Get<bool>("confirmed"));
                // FillTree is run by hand. The subfolder still appears but neither mailbox does,
                // so the search for mailboxes stopped at the cancel.
                wizard.Call("FillTree");
                Assert.DoesNotContain(wizard.Nodes(), n => n.Text == "a.mbox" || n.Text == "inbox");
                Assert.Contains(wizard.Nodes(), n => n.Text == "sub");
            }
        }
    }
}
