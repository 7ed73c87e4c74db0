/*
 * Tests for the wizard's steps, run through a Wizard harness. Each test opens a fresh harness in a
 * using block and puts mail files under its Folder. It invokes handlers by name with Click and
 * Call, and reads or sets private fields and controls with Get, Set and Control. The step is read
 * from defaultTabIndex, which the assertions expect to run 1, 2, 3, 4 as Next is pressed.
 * ScanFolder, ChooseDestination and Convert skip straight through the earlier steps. Answers to
 * confirmation boxes come from the callback given to the Wizard constructor, and Boxes.Saw checks
 * which texts were shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GlobalUtility;
using Xunit;

namespace PSTConverterWizard.Tests
{
    /// <summary>
    /// One test for each step of the wizard a user takes, through MainWindow as the program joins it.
    /// </summary>
    public class WizardTests
    {
        /// <summary>Three messages (a PDF attachment, an attached message, CC and BCC) and a
        /// 30-message mailbox with no .mbox ending, an .eml file, a subfolder with another mbox,
        /// and a folder with no mail.</summary>
        internal static string MakeSource(string root)
        {
            // Everything is written under root/mail, so each test's tree stays inside its own
            // harness folder.
            string source = Path.Combine(root, "mail");
            // Wrapping this message in a MessagePart with an attachment disposition makes it
            // travel as an attached message rather than as body text.
            var forwarded = Mail.Message(20, "Inner note", "Body of the attached message.");
            Mail.Mbox(Path.Combine(source, "a.mbox"),
                Mail.WithAttachment(Mail.Message(14, "Quarterly report", "Report attached."), Mail.PdfFile("report.pdf", Mail.Pdf("Report page"))),
                Mail.WithAttachment(Mail.Message(15, "Forwarded", "See the attached message."), new MimeKit.MessagePart { Message = forwarded, ContentDisposition = new MimeKit.ContentDisposition(MimeKit.ContentDisposition.Attachment) }),
                Mail.Message(16, "Team meeting", "Meeting at ten.", cc: "carol@example.org", bcc: "dave@example.org"));
            // The first argument stays in 1..28 because of 1 + i % 28: i = 27 gives 28 and i = 28
            // gives 1. The file has no .mbox ending, yet the scan test still expects an "inbox"
            // node.
            Mail.Mbox(Path.Combine(source, "inbox"), Enumerable.Range(1, 30).Select(i => Mail.Message(1 + i % 28, "Bulk " + i, "Body " + i)).ToArray());
            // A lone .eml file; the expected tree lists it as a mailbox of its own.
            Mail.Message(17, "Single", "eml body").WriteTo(Path.Combine(source, "note.eml"));
            // The folders value names two folders, which the scan test later finds as two child
            // nodes of other.mbox.
            Mail.Mbox(Path.Combine(source, "sub", "other.mbox"), Mail.Message(18, "Filed", "In folders", folders: "Work,Private"));
            // A folder holding only a text file; the expected tree has no node for it, so folders
            // without mail are left out.
            Directory.CreateDirectory(Path.Combine(source, "nomail"));
            File.WriteAllText(Path.Combine(source, "nomail", "readme.txt"), "no mail here");
            return source;
        }

        [Fact]
        public void StartOpensStepOneWithTheTrialAndTheDayFolder()
        {
            using (var wizard = new Wizard())
            {
                // A new wizard opens on step 1.
                Assert.Equal(1, wizard.Get<int>("defaultTabIndex"));
                Assert.True(wizard.Control<RichTextBox>("infoRichTextBox").Visible, "terms shown");
                Assert.Contains("Terms and Agreement", wizard.Control<RichTextBox>("infoRichTextBox").Text);
                Assert.Equal(Msg.Upload_Files_From_Mail_Client, wizard.Control<TabControl>("mainTabControl").TabPages[0].Text);
                Assert.True(wizard.Get<bool>("isTrialVersion"), "trial");
                Assert.Equal("Open Outlook 2010 PST", wizard.Window.Text);
                Assert.True(wizard.Control<Button>("backButton").Visible, "back button kept");
                // The day folder is built from today's date in yyyyMMdd form, and the wizard
                // creates it on start.
                Assert.EndsWith("\\MBOXTOPDFWIZARD\\" + DateTime.Now.ToString("yyyyMMdd") + "\\", wizard.DayFolder);
                Assert.True(Directory.Exists(wizard.DayFolder), wizard.DayFolder);
            }
        }

        [Fact]
        public void ChooseTheSourceAndNextWithoutOneWarns()
        {
            using (var wizard = new Wizard())
            {
                // Next from step 1 moves on to the source step without any check.
                wizard.Click("NextButton_Click");
                Assert.Equal(2, wizard.Get<int>("defaultTabIndex"));
                // With no source chosen, Next shows the BrowseBtn2 warning and the step stays at
                // 2.
                wizard.Click("NextButton_Click");
                Assert.True(wizard.Boxes.Saw(Msg.BrowseBtn2));
                Assert.Equal(2, wizard.Get<int>("defaultTabIndex"));

                // SelectedPath is preset so the browse handler takes it as the choice.
                wizard.Control<FolderBrowserDialog>("folderBrowseDialog").SelectedPath = wizard.Folder;
                wizard.Click("BrowseSourceButton_Click");
                Assert.Equal(wizard.Folder, wizard.Control<TextBox>("folderPathTextBox").Text);

                string mbox = Path.Combine(wizard.Folder, "mail", "Inbox.mbox");
                Mail.Mbox(mbox, Mail.Message(1, "One", "one"));
                wizard.Control<OpenFileDialog>("openFileDialog2").FileName = mbox;
                // Choosing a file puts its parent folder in the text box, with '/' turned into
                // '\\'.
                wizard.Click("BrowseFilesButton_Click");
                Assert.Equal(Path.Combine(wizard.Folder, "mail").Replace('/', '\\'), wizard.Control<TextBox>("folderPathTextBox").Text);

                // The chosen files are scanned under their folder, and Next takes them.
                wizard.Click("NextButton_Click");
                // The scan runs on scanWorker, so the tree is read only after it finishes.
                wizard.WaitForWorker("scanWorker");
                Assert.Contains(wizard.Nodes(), n => n.Text == "Inbox.mbox" && n.Checked);
                wizard.Click("NextButton_Click");
                // srcMboxFiles holds full paths, so only the ending is compared.
                Assert.EndsWith("\\Inbox.mbox", (string)wizard.Get<System.Collections.ArrayList>("srcMboxFiles")[0]);
            }
        }

        [Fact]
        public void TheScanFillsTheTreeAndNextCollectsTheCheckedMailboxes()
        {
            using (var wizard = new Wizard())
            {
                string source = MakeSource(wizard.Folder);
                wizard.ScanFolder(source);
                Assert.Equal(3, wizard.Get<int>("defaultTabIndex"));
                string[] texts = wizard.Nodes().Select(n => n.Text).ToArray();
                // Expected order: the machine name as root, then the source folder, then each
                // mailbox followed by its "Message" child, with sub and its mailbox nested.
                Assert.Equal(new[] { Environment.MachineName, source, "a.mbox", "Message", "inbox", "Message", "note.eml", "Message", "sub", "other.mbox", "Message" }, texts);
                // All nodes except the "Message" children start checked.
                Assert.True(wizard.Nodes().Where(n => n.Text != "Message").All(n => n.Checked));

                // Selecting a mailbox loads the folders its messages name.
                wizard.Control<TreeView>("folderTree").SelectedNode = wizard.Node("other.mbox");
                wizard.WaitForWorker("convertWorker");
                // The "Message" child is replaced by the two folder nodes, sorted by name.
                Assert.Equal(2, wizard.Node("other.mbox").Nodes.Count);
                Assert.Equal(new[] { "Private", "Work" }, wizard.Node("other.mbox").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                // Unchecking a folder unchecks what it holds; only the checked mailboxes are taken.
                wizard.Node("sub").Checked = false;
                // The uncheck cascades past other.mbox down to its folder nodes.
                Assert.False(wizard.Node("Work").Checked);
                wizard.Click("NextButton_Click");
                Assert.Equal(4, wizard.Get<int>("defaultTabIndex"));
                string[] collected = wizard.Get<System.Collections.ArrayList>("srcMboxFiles").Cast<string>().ToArray();
                // Tree order is kept, and other.mbox is gone because sub was unchecked.
                Assert.Equal(new[] { "a.mbox", "inbox", "note.eml" }, collected.Select(p => p.Substring(p.LastIndexOf('\\') + 1)).ToArray());

                wizard.Click("BackButton_Click");
                // Unchecking the root unchecks everything, so Next has nothing to collect.
                wizard.Node(Environment.MachineName).Checked = false;
                wizard.Click("NextButton_Click");
                Assert.True(wizard.Boxes.Saw(Msg.NoFileSelectedForConversion));
                // The warning keeps the wizard on the tree step.
                Assert.Equal(3, wizard.Get<int>("defaultTabIndex"));
            }
        }

        [Fact]
        public void TheOutputStepShowsItsChoicesAndBrowseMakesTheDatedFolder()
        {
            using (var wizard = new Wizard())
            {
                wizard.ScanFolder(MakeSource(wizard.Folder));
                wizard.Click("NextButton_Click");
                // Step 4 shows the export panel with its format list and options.
                Assert.True(wizard.Control<Panel>("exportPanel").Visible);
                Assert.Equal(15, wizard.Control<ComboBox>("formatComboBox").Items.Count);
                foreach (string option in new[] { "proFeatureCheckBox", "rasterizeCheckBox", "omitHeadersCheckBox", "headerFoldersCheckBox", "omitDateCheckBox", "omitSubjectCheckBox" })
                    Assert.True(wizard.Control<CheckBox>(option).Visible, option);
                // The conversion mode box is hidden and the mode stays 0.
                Assert.False(wizard.Control<ComboBox>("conversionModeComboBox").Visible);
                Assert.Equal(0, wizard.Get<int>("conversionMode"));

                // With no destination, Next only warns and never starts workerThread.
                wizard.Click("NextButton_Click");
                Assert.True(wizard.Boxes.Saw(Msg.NoDestinationDirectory));
                Assert.Null(wizard.Get<Thread>("workerThread"));

                wizard.Control<ComboBox>("formatComboBox").SelectedIndex = 14;
                // Picking a format sets fileNamePatternIndex to the same index.
                Assert.Equal(14, wizard.Get<int>("fileNamePatternIndex"));
                wizard.Control<FolderBrowserDialog>("folderBrowseDialog").SelectedPath = wizard.Folder;
                wizard.Click("BrowseDestinationButton_Click");
                string destination = wizard.Control<TextBox>("pathTextBox").Text;
                // The suffix is appended directly to the chosen folder, with no separator added.
                Assert.Equal(wizard.Folder + "17925" + "6845", destination);
                // The browse handler creates the destination folder itself.
                Assert.True(Directory.Exists(destination));
                Assert.Equal(Msg.Selected_Export_Format, wizard.Get<string>("selectedExportFormat"));
            }
        }
        [Fact]
        public void ConvertWritesAPdfPerMessageWithTheTrialCapAndTheReport()
        {
            using (var wizard = new Wizard())
            {
                string source = MakeSource(wizard.Folder);
                wizard.ScanFolder(source);
                // Only a.mbox and inbox stay checked, so two mailboxes are converted.
                wizard.Node("note.eml").Checked = false;
                wizard.Node("sub").Checked = false;
                string destination = wizard.ChooseDestination(wizard.Folder);
                wizard.Convert();

                string[] mailbox = Directory.GetFiles(Path.Combine(destination, "a.mbox"));
                // One file per message: three messages give three files.
                Assert.Equal(3, mailbox.Length);
                // The 30-message inbox yields only 25 PDFs in this trial-version run.
                Assert.Equal(25, Directory.GetFiles(Path.Combine(destination, "inbox"), "*.pdf").Length);

                string meeting = mailbox.Single(f => Path.GetFileName(f).StartsWith("Team meeting"));
                string text = Tool.Text(meeting);
                // Each header line is written into the PDF text, in the form "---NAME: value".
                foreach (string line in new[] { "---FILE NAME:", "---DATE:", "---FROM: \"Alice Sender\" <alice@example.org>", "---TO: bob@example.org", "---CC: carol@example.org", "---BCC: dave@example.org", "---SUBJECT: Team meeting", "Meeting at ten." })
                    Assert.Contains(line, text);
                Assert.Contains("Nov 16", Tool.Info(meeting));
                Assert.Contains("29209", Tool.Run("pdftotext", "-raw \"" + meeting + "\" -").Replace("\n", ""));

                // The message with the PDF attachment must embed it and list it in its header.
                string report = mailbox.Single(f => Path.GetFileName(f).StartsWith("Quarterly report"));
                Assert.Contains("report.pdf", Tool.Attachments(report));
                Assert.Contains("---ATTACHMENT(S): report.pdf", Tool.Text(report));

                // The log gets one count line per mailbox: 3 for a.mbox and 25 for inbox.
                string log = File.ReadAllText(Path.Combine(wizard.Folder, "LogReport.txt"));
                Assert.Contains("Number of emails converted to PDF: 3", log);
                Assert.Contains("Number of emails converted to PDF: 25", log);
                Assert.True(wizard.Boxes.Saw("all mbox(s) have been converted\r\nOutput folder: " + destination));
                // The opened output folder is recorded in a log file, which may appear only later,
                // so the test polls for it.
                Assert.True(Wizard.WaitFor(() => File.Exists(Path.Combine(wizard.Folder, "explorer-stand-in.log")), 10));
                Assert.Contains(destination, File.ReadAllText(Path.Combine(wizard.Folder, "explorer-stand-in.log")));

                // After finishing, the worker is cleared, the progress bar is hidden and the
                // button label is reset.
                Assert.Null(wizard.Get<Thread>("workerThread"));
                Assert.Equal("6228", wizard.Control<Button>("actionButton").Text);
                Assert.False(wizard.Control<ProgressBar>("progressBar").Visible);
            }
        }

        [Fact]
        public void StopAskedNoGoesOnAndYesEndsAfterTheCurrentMailbox()
        {
            int asked = 0;
            // The first Cancel_Conversion question is answered No; every later question gets Yes.
            using (var wizard = new Wizard(text => text == Msg.Cancel_Conversion && ++asked == 1 ? DialogResult.No : DialogResult.Yes))
            {
                string source = Path.Combine(wizard.Folder, "mail");
                Mail.Mbox(Path.Combine(source, "a.mbox"), Enumerable.Range(1, 30).Select(i => Mail.Message(1 + i % 28, "Bulk " + i, "Body " + i)).ToArray());
                Mail.Mbox(Path.Combine(source, "b.mbox"), Mail.Message(3, "Later", "later"));
                wizard.ScanFolder(source);
                string destination = wizard.ChooseDestination(wizard.Folder);
                // The delegate runs while the conversion is under way.
                wizard.Convert(delegate
                {
                    Assert.Equal(Msg.Conversion_Button_Stop_text, wizard.Control<Button>("actionButton").Text);
                    // During conversion, Next works as Stop: it asks first, and No leaves
                    // isCancelRequested false.
                    wizard.Click("NextButton_Click");
                    Assert.False(wizard.Get<bool>("isCancelRequested"));
                    wizard.Click("NextButton_Click");
                    Assert.True(wizard.Get<bool>("isCancelRequested"));
                });
                // Both Stop clicks asked the question.
                Assert.Equal(2, asked);
                // Cancelling lets the current mailbox finish all 25 of its files.
                Assert.Equal(25, Directory.GetFiles(Path.Combine(destination, "a.mbox"), "*.pdf").Length);
                // b.mbox is never started once cancel is requested.
                Assert.False(Directory.Exists(Path.Combine(destination, "b.mbox")));
                Assert.True(wizard.Boxes.Saw("conversion has been stopped"));
            }
        }

        [Fact]
        public void BackAsksThenStepsBackAndWaitsWhileConverting()
        {
            int asked = 0;
            // The first Back confirmation is refused and later ones are accepted.
            using (var wizard = new Wizard(text => text == Msg.BtnBackText && ++asked == 1 ? DialogResult.No : DialogResult.Yes))
            {
                wizard.ScanFolder(MakeSource(wizard.Folder));
                // The refused confirmation leaves the wizard on step 3.
                wizard.Click("BackButton_Click");
                Assert.Equal(3, wizard.Get<int>("defaultTabIndex"));
                wizard.Click("BackButton_Click");
                Assert.Equal(2, wizard.Get<int>("defaultTabIndex"));
                Assert.True(wizard.Control<Button>("browseSourceButton").Visible);

                // Any non-null workerThread, even one never started, makes Back show BtnWaitText
                // and stay put.
                wizard.Set("workerThread", new Thread(() => { }));
                wizard.Click("BackButton_Click");
                Assert.True(wizard.Boxes.Saw(Msg.BtnWaitText));
                Assert.Equal(2, wizard.Get<int>("defaultTabIndex"));
            }
        }

        [Fact]
        public void CloseAsksIsRefusedWhileConvertingAndYesEndsAndDeletesTheDayFolder()
        {
            // Every confirmation is answered No.
            using (var wizard = new Wizard(text => DialogResult.No))
            {
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // With no worker, closing asks, and No cancels the close.
                wizard.Call("frmMboxToPdfWizard_Closing", wizard.Window, closing);
                Assert.True(wizard.Boxes.Saw("Do you really want to close?"));
                Assert.True(closing.Cancel);

                // The thread is marked background so its sleep cannot keep the test process alive.
                var converting = new Thread(() => Thread.Sleep(3000)) { IsBackground = true };
                converting.Start();
                // A running worker makes closing refuse at once with "Wizard is running".
                wizard.Set("workerThread", converting);
                closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                wizard.Call("frmMboxToPdfWizard_Closing", wizard.Window, closing);
                Assert.True(wizard.Boxes.Saw("Wizard is running"));
                Assert.True(closing.Cancel);
            }

            // Yes ends the process itself, so it runs in a child: this test assembly's own Main.
            var child = new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(WizardTests).Assembly.Location + "\" close")
            { UseShellExecute = false, RedirectStandardOutput = true };
            // The child runs this assembly with the "close" argument and answers Yes.
            using (var process = System.Diagnostics.Process.Start(child))
            {
                // The child's first output line is its day folder path.
                string dayFolder = process.StandardOutput.ReadLine();
                Assert.True(process.WaitForExit(60000));
                Assert.False(string.IsNullOrEmpty(dayFolder));
                // Closing with Yes deleted that day folder.
                Assert.False(Directory.Exists(dayFolder));
            }
        }

        [Fact]
        public void LinksHandTheirAddressToProcessStartAndTheViewerNeedsItsProgram()
        {
            using (var wizard = new Wizard())
            {
                Assert.Equal("http://www.converter-vendor.example/awizardform.htm", Msg.WindowsLiveMailLink);
                // The help button must reach Process.Start through HelpButton_Click.
                AssertStartsProcess(() => wizard.Control<Button>("helpButton").PerformClick(), "HelpButton_Click");
                foreach (var link in new[] { "purchaseLinkLabel", "websiteLinkLabel", "supportLinkLabel" })
                {
                    LinkLabel label = wizard.Control<LinkLabel>(link);
                    // OnLinkClicked is non-public, so it is called by reflection with the label's
                    // first link.
                    AssertStartsProcess(() => typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) }), null);
                }
                // The login button is only clicked; any exception it throws fails the test.
                wizard.Control<Button>("loginButton").PerformClick();
            }
        }

        /// <summary>Mono 6.8 cannot open a URL, so Process.Start throws: its stack shows who called it.</summary>
        private static void AssertStartsProcess(Action click, string handler)
        {
            // Record.Exception returns the thrown exception instead of letting it fail the test.
            Exception error = Record.Exception(click);
            while (error is System.Reflection.TargetInvocationException) error = error.InnerException;
            // The failure must be a Win32Exception, thrown from inside Process.Start.
            Assert.IsType<System.ComponentModel.Win32Exception>(error);
            Assert.Contains("System.Diagnostics.Process.Start", error.StackTrace);
            // When a handler name is given, the stack must show it made the call.
            if (handler != null) Assert.Contains(handler, error.StackTrace);
        }
    }
}
