/*
 * Opens the real main window in-process and drives it the way a user would: handlers are invoked
 * by name through reflection, and the message loop is pumped by hand with Application.DoEvents. A
 * background Answerer answers every other visible form the window shows. Each Wizard points TMPDIR
 * and the working directory at a new temp folder and puts the stubs folder first on PATH; these
 * are process-wide, so the assembly attribute turns off parallel tests. Mail builds MimeKit
 * messages and mbox files for input, and Tool runs command-line PDF tools to read what the wizard
 * wrote.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MimeKit;
using PSTConverterWizard;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PSTConverterWizard.Tests
{
    /// <summary>
    /// The real MainWindow, shown and driven through its own handlers, with its private members
    /// reached by name. Each wizard gets a temp folder of its own (TMPDIR, working directory).
    /// </summary>
    internal sealed class Wizard : IDisposable
    {
        public readonly MainWindow Window;
        public readonly string Folder;
        public readonly Answerer Boxes;
        /// <summary>
        /// Read once, when the type is first used and before any Wizard sets TMPDIR. Later folders
        /// are therefore made under the original temp path, not inside an earlier test's folder.
        /// </summary>
        private static readonly string BaseTemp = Path.GetTempPath();

        public Wizard(Func<string, DialogResult> answer = null)
        {
            // The "N" format gives 32 hex digits with no dashes, so each instance gets a fresh
            // folder name.
            Folder = Path.Combine(BaseTemp, "wizard-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Path.GetTempPath reads TMPDIR on Unix, so temp files the window makes, and any
            // relative paths it uses, end up in this test's folder.
            Environment.SetEnvironmentVariable("TMPDIR", Folder);
            Environment.CurrentDirectory = Folder;
            // The stubs folder sits four levels above the build output. It is added only once,
            // with ':' as the Unix separator, so that programs there are found before the system
            // ones.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            if (!Environment.GetEnvironmentVariable("PATH").Contains(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            // The Answerer is started before the window is made, so dialogs shown while the window
            // is made or shown are answered too; without a rule every message box gets Yes.
            Boxes = new Answerer(answer ?? (text => DialogResult.Yes));
            Window = new MainWindow();
            Window.Show();
            // Lets Show's layout and load events run before a test touches the controls.
            Pump(200);
        }

        /// <summary>The day's working folder, as the window made it under the temp path.</summary>
        public string DayFolder { get { return Get<string>("tempDirectory"); } }

        public T Get<T>(string name)
        {
            // Finds an instance field on MainWindow, public or not, by its exact name. A wrong
            // name makes GetField return null, and the next call then throws
            // NullReferenceException.
            return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Window);
        }

        public void Set(string name, object value)
        {
            typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(Window, value);
        }

        public object Call(string name, params object[] args)
        {
            try
            {
                // The method is looked up by name alone, so the arguments must match its
                // parameters.
                return typeof(MainWindow).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Window, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception instead of the reflection wrapper, so tests
                // see the real exception type.
                throw e.InnerException;
            }
        }

        /// <summary>Runs an event handler the way its control does.</summary>
        public void Click(string handler) { Call(handler, Window, EventArgs.Empty); Pump(50); }

        public T Control<T>(string name) where T : class { return Get<T>(name); }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // A do-while loop, so the queue is pumped at least once even for 0 ms; it sleeps 10 ms
            // between passes.
            do { Application.DoEvents(); Thread.Sleep(10); } while (watch.ElapsedMilliseconds < milliseconds);
        }

        public static bool WaitFor(Func<bool> done, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls about every 20 ms, pumping messages in between, and returns false on timeout
            // instead of throwing.
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > seconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Step 1 to step 3 with the given source folder: the scan runs and ends.</summary>
        public void ScanFolder(string source)
        {
            Click("NextButton_Click");
            // The path is set on the window's own dialog before the browse handler runs; the
            // Answerer only confirms the dialog with OK.
            Control<FolderBrowserDialog>("folderBrowseDialog").SelectedPath = source;
            Click("BrowseSourceButton_Click");
            Click("NextButton_Click");
            WaitForWorker("scanWorker");
        }

        /// <summary>Waits until the named worker (the scan of step 3, or a mailbox load) has ended.</summary>
        public void WaitForWorker(string name)
        {
            System.ComponentModel.BackgroundWorker worker = Get<System.ComponentModel.BackgroundWorker>(name);
            // Waits up to 60 seconds. The extra pump afterwards lets the worker's completion
            // event, which is delivered through the message loop, update the window.
            WaitFor(() => !worker.IsBusy, 60);
            Pump(100);
        }

        /// <summary>From step 3 on to step 4, with a destination browsed from the given folder.</summary>
        public string ChooseDestination(string parent)
        {
            Click("NextButton_Click");
            Control<FolderBrowserDialog>("folderBrowseDialog").SelectedPath = parent;
            Click("BrowseDestinationButton_Click");
            // Returns what the window put in the path box rather than the folder passed in.
            return Control<TextBox>("pathTextBox").Text;
        }

        /// <summary>Convert, then wait for the worker to end (answering its messages).</summary>
        public void Convert(Action whileRunning = null)
        {
            Click("NextButton_Click");
            // The thread is read right after Next. If it is null, no conversion thread was started
            // and only the final pump runs.
            Thread worker = Get<Thread>("workerThread");
            if (worker != null)
            {
                // whileRunning runs while the thread is still alive, which lets a test act during
                // the conversion; the wait then lasts up to 600 seconds.
                whileRunning?.Invoke();
                WaitFor(() => !worker.IsAlive, 600);
            }
            Pump(300);
        }

        public IEnumerable<TreeNode> Nodes()
        {
            return Walk(Control<TreeView>("folderTree").Nodes);
        }

        /// <summary>
        /// Depth-first and lazy, with each parent yielded before its children, so Node finds the
        /// first match in that order.
        /// </summary>
        private static IEnumerable<TreeNode> Walk(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Walk(node.Nodes)) yield return child;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when no node has the text.
        /// </summary>
        public TreeNode Node(string text) { return Nodes().First(n => n.Text == text); }

        public void Dispose()
        {
            // The Answerer is stopped first, so from then on nothing answers a dialog the closing
            // window might show.
            Boxes.Dispose();
            Set("workerThread", null);
            Window.Hide();
            Window.Dispose();
            Pump(50);
        }
    }

    /// <summary>
    /// Answers the wizard's modal windows from a second thread: a message box gets what the rule
    /// says for its text (and the text is kept), a file or folder dialog gets OK.
    /// </summary>
    internal sealed class Answerer : IDisposable
    {
        private readonly Func<string, DialogResult> answer;
        private readonly Thread thread;
        /// <summary>
        /// Forms already answered in their current showing, so one showing gets one answer.
        /// </summary>
        private readonly HashSet<Form> handled = new HashSet<Form>();
        /// <summary>
        /// Set by Dispose on the test thread and read by the polling thread, hence volatile.
        /// </summary>
        private volatile bool stop;
        /// <summary>
        /// Every message box text seen, in order; it is locked for each add and for Saw, because
        /// two threads use it.
        /// </summary>
        public readonly List<string> Texts = new List<string>();

        public Answerer(Func<string, DialogResult> answer)
        {
            this.answer = answer;
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        private void Run()
        {
            while (!stop)
            {
                Thread.Sleep(50);
                try
                {
                    // OpenForms is copied from this background thread. If the collection changes
                    // meanwhile, the copy throws InvalidOperationException; the catch below
                    // swallows it and the next poll, 50 ms later, tries again.
                    List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                    // A dialog's form comes back for its next showing, so it is answered again then.
                    handled.RemoveWhere(form => !form.Visible || !open.Contains(form));
                    foreach (Form form in open)
                    {
                        if (handled.Contains(form) || !form.Visible || form is MainWindow) continue;
                        handled.Add(form);
                        DialogResult result = DialogResult.OK;
                        // A message box is recognised by its form's type name, and its text is
                        // read from the private msgbox_text field.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                            lock (Texts) Texts.Add(text);
                            // The rule runs on this polling thread, not the UI thread.
                            result = answer(text);
                        }
                        // Message boxes, and forms without an accept button, are closed by setting
                        // DialogResult; other dialogs have their accept button clicked so that
                        // their own OK handling runs. Both go through BeginInvoke because this
                        // thread does not own the forms.
                        if (form.GetType().Name == "MessageBoxForm" || form.AcceptButton == null)
                            form.BeginInvoke((MethodInvoker)delegate { form.DialogResult = result; });
                        else
                            form.BeginInvoke((MethodInvoker)delegate { form.AcceptButton.PerformClick(); });
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        public bool Saw(string text) { lock (Texts) return Texts.Any(t => t.Contains(text)); }

        /// <summary>
        /// Join can wait for one 50 ms sleep and one more poll before the thread sees stop.
        /// </summary>
        public void Dispose() { stop = true; thread.Join(); }
    }

    /// <summary>Mail and mbox files for the tests, made with MimeKit.</summary>
    internal static class Mail
    {
        /// <summary>
        /// The date is 10:30 UTC on the given day of November 2023, so day must be 1 to 30 or the
        /// DateTimeOffset constructor throws.
        /// </summary>
        public static MimeMessage Message(int day, string subject, string body, string cc = null, string bcc = null, string folders = null)
        {
            var message = new MimeMessage();
            message.From.Add(new MailboxAddress("Alice Sender", "alice@example.org"));
            message.To.Add(new MailboxAddress("", "bob@example.org"));
            if (cc != null) message.Cc.Add(new MailboxAddress("", cc));
            if (bcc != null) message.Bcc.Add(new MailboxAddress("", bcc));
            // The folder names go in this one header as the caller gives them, for example
            // "Work,Private".
            if (folders != null) message.Headers.Add("X-Find--Trash", folders);
            message.Subject = subject;
            message.Date = new DateTimeOffset(2023, 11, day, 10, 30, 0, TimeSpan.Zero);
            message.MessageId = "msg" + day + "." + subject.GetHashCode() + "@example.org";
            message.Body = new TextPart("plain") { Text = body };
            return message;
        }

        public static MimeMessage WithAttachment(MimeMessage message, MimeEntity attachment)
        {
            // The original body comes first in the new multipart/mixed, followed by the
            // attachment.
            var mixed = new Multipart("mixed") { message.Body, attachment };
            message.Body = mixed;
            return message;
        }

        public static MimePart PdfFile(string name, byte[] content)
        {
            // A base64-encoded application/pdf part with an attachment disposition and the given
            // file name.
            return new MimePart("application", "pdf")
            {
                Content = new MimeContent(new MemoryStream(content)),
                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                ContentTransferEncoding = ContentEncoding.Base64,
                FileName = name
            };
        }

        public static void Mbox(string path, params MimeMessage[] messages)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
            {
                foreach (MimeMessage message in messages)
                {
                    // Each message is preceded by an mbox "From " separator line with a fixed
                    // sender and date, and it is followed by a newline.
                    byte[] from = System.Text.Encoding.ASCII.GetBytes("From alice@example.org Mon Nov 13 10:30:00 2023\n");
                    stream.Write(from, 0, from.Length);
                    message.WriteTo(FormatOptions.Default, stream);
                    stream.WriteByte((byte)'\n');
                }
            }
        }

        /// <summary>A one-page PDF that says the given words.</summary>
        public static byte[] Pdf(string words)
        {
            // GetTempFileName creates an empty file under the current temp path, which is the
            // wizard's folder once a Wizard has set TMPDIR; the .html and .pdf names are built
            // from it.
            string html = Path.GetTempFileName() + ".html", pdf = html + ".pdf";
            File.WriteAllText(html, "<html><body><p>" + words + "</p></body></html>");
            Tool.Run("wkhtmltopdf", "--quiet \"" + html + "\" \"" + pdf + "\"");
            return File.ReadAllBytes(pdf);
        }
    }

    /// <summary>Debian's PDF tools, to read what the wizard wrote.</summary>
    internal static class Tool
    {
        public static string Run(string program, string arguments)
        {
            var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // The offscreen platform lets Qt-based tools such as wkhtmltopdf run without a
            // display.
            info.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
            using (Process process = Process.Start(info))
            {
                // Standard error is drained asynchronously so that a full error pipe cannot block
                // the child while standard output is read to the end.
                process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// The "-" argument sends the extracted text to standard output.
        /// </summary>
        public static string Text(string pdf) { return Run("pdftotext", "\"" + pdf + "\" -"); }
        public static string Info(string pdf) { return Run("pdfinfo", "\"" + pdf + "\""); }
        /// <summary>
        /// Lists the files embedded in the PDF.
        /// </summary>
        public static string Attachments(string pdf) { return Run("pdfdetach", "-list \"" + pdf + "\""); }
        public static int Pages(string pdf)
        {
            // "Pages:" is six characters long, so a line such as "Pages:          2" gives 2 after
            // Substring(6) and Trim.
            string line = Info(pdf).Split('\n').First(l => l.StartsWith("Pages:"));
            return int.Parse(line.Substring(6).Trim());
        }
    }
}
