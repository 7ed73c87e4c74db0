/*
 * Runs a step-by-step Windows Forms wizard in which the user picks a source folder, checks mailbox
 * files in a tree and starts a conversion on a background thread. ShowStep sets the tab title and
 * which controls are visible for steps 1 to 4, and re-enters itself on the UI thread when called
 * from elsewhere. NextButton_Click works out the step being entered from defaultTabIndex. It
 * checks the input, turns the checked tree nodes from CollectCheckedPaths into srcMboxFiles and
 * selectedMailboxNames, and on the final step writes a log header and starts RunConversion on
 * workerThread. BackButton_Click moves back only while no worker thread has been created.
 * MainWindow_Load prepares a dated temp folder, then runs the license and certificate setup.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Threading;
using Aspose.Email;
using Aspose.Email.Mapi;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using GlobalUtility;


namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        #region Methods  
        /// <summary>
        /// Any step value other than 1 to 4 only updates currentStep. Every exception is swallowed,
        /// so a failure partway through a case leaves the controls partly changed.
        /// </summary>
        private void ShowStep(int step)
        {
            try
            {
                // Calls from a non-UI thread go through Invoke, which runs the same method on the
                // UI thread and blocks the caller until it finishes. All control changes therefore
                // happen on the UI thread.
                if (mainTabControl.InvokeRequired)
                {
                    MethodInvoker invoker = delegate { ShowStep(step); };
                    this.Invoke(invoker);
                }

                else
                {
                    currentStep = step;
                    switch (step)
                    {
                        // Step 1 shows only the info text. The source-selection controls, tree,
                        // export panel, connection box and cancel button are hidden, and so is the
                        // back button.
                        case 1:
                            {
                                mainTabControl.TabPages[0].Text = Msg.Upload_Files_From_Mail_Client;
                                mainTabControl.TabPages.Remove(conversionPage);
                                infoRichTextBox.Visible = true;
                                previousStepButton.Visible = false;
                                searchLabel.Visible = false;
                                folderPathTextBox.Visible = false;
                                browseSourceButton.Visible = false;
                                browseFilesButton.Visible = false;
                                exchangeLabel.Visible = false;
                                folderPanel.Visible = false;
                                folderTree.Visible = false;
                                exportPanel.Visible = false;
                                connectionGroupBox.Visible = false;
                                cancelButton.Visible = false;
                                break;
                            }
                        // Step 2 shows the source folder text box, the browse buttons and their
                        // labels, and hides the info text, tree and export panel.
                        case 2:
                            {
                                mainTabControl.TabPages[0].Text = Msg.Welcome_To_OST_To_PST_File_Wizard;
                                mainTabControl.TabPages.Remove(conversionPage);
                                previousStepButton.Visible = true;
                                folderPanel.Visible = true;
                                folderPathTextBox.Visible = true;
                                browseSourceButton.Visible = true;
                                browseFilesButton.Visible = true;
                                exchangeLabel.Visible = true;
                                searchLabel.Visible = true;
                                infoRichTextBox.Visible = false;
                                folderTree.Visible = false;
                                exportPanel.Visible = false;
                                connectionGroupBox.Visible = false;
                                cancelButton.Visible = false;
                                actionButton.Text = Msg.Next;
                                break;
                            }
                            
                        // Step 3 shows the folder tree and hides the source-folder controls. It
                        // leaves connectionGroupBox and cancelButton alone, because
                        // NextButton_Click shows them right after this call while the scan runs.
                        case 3:
                            {
                                mainTabControl.TabPages[0].Text = Msg.Select_Destination_File_Location;
                                mainTabControl.TabPages.Remove(conversionPage);
                                folderTree.Visible = true;
                                previousStepButton.Visible = true;
                                folderPanel.Visible = true;
                                folderPathTextBox.Visible = false;
                                browseSourceButton.Visible = false;
                                browseFilesButton.Visible = false;
                                exchangeLabel.Visible = false;
                                infoRichTextBox.Visible = false;
                                searchLabel.Visible = false;
                                exportPanel.Visible = false;
                                actionButton.Text = Msg.Next;
                                break;
                            }
                        
                        // Step 4 removes no page and hides only the tree. exportPanel is added on
                        // top of what step 3 left visible.
                        case 4:
                            {
                                mainTabControl.TabPages[0].Text = Msg.Conversion_Report;
                                exportPanel.Visible = true;
                                folderTree.Visible = false;
                                actionButton.Text = Msg.Convert_Button_Text;

                                // Only conversion modes 24, 25 and 26 with confirmCheck ticked
                                // swap the button label to the open-log text. Every other case
                                // keeps the convert label set just above.
                                if (conversionMode == 24 || conversionMode == 25 || conversionMode == 26)
                                {
                                    if (confirmCheck.Checked)
                                    {
                                        actionButton.Text = Msg.Open_Log_File_Button_Text;
                                    }
                                }
                                CheckSplitOption();
                                // These two controls are hidden after CheckSplitOption runs, so
                                // they end up hidden whatever that call set.
                                skipExistingCheck.Visible = false;
                                passwordLabel.Visible = false;
                                
                                break;
                            }
                    }
                }
            }
            catch
            {
            }
        }       
        /// <summary>
        /// Acts on the step being entered, defaultTabIndex + 1. Entering 3 needs a source path.
        /// Entering 4 builds the file lists and then falls through to advance. Entering 5 or higher
        /// starts or cancels the conversion and returns without advancing.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs ev)
        {
            // Example: with defaultTabIndex 2 and an empty folderPathTextBox, the warning is shown
            // and defaultTabIndex stays 2.
            if (defaultTabIndex + 1 == 3 && folderPathTextBox.Text.Length == 0)
            {
                mainTabControl.SelectedTab.Text = Msg.Welcome_To_OST_To_PST_File_Wizard;
                string message = Msg.BrowseBtn2;
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, messageCaption, buttons, MessageBoxIcon.Warning);
            }
            else
            {
                if (defaultTabIndex + 1 == 4)
                {
                    try
                    {
                        // While convertWorker is busy, leaving step 3 is refused, and the return
                        // skips the step increment.
                        if (convertWorker != null && convertWorker.IsBusy)
                        {
                            string compairing_message = Msg.EDB_PST_EnumeratingFiles;
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            MessageBox.Show(compairing_message, messageCaption, buttons, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    catch
                    {
                    }

                    // If no checked node gives a non-directory path, a warning is shown and the
                    // wizard stays on step 3.
                    List<string> tempListSelectedPath = CollectCheckedPaths(folderTree.Nodes);

                    if (tempListSelectedPath.Count == 0)
                    {
                        string compairing_message = Msg.NoFileSelectedForConversion;
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(compairing_message, messageCaption, buttons, MessageBoxIcon.Warning);
                        
                        return;
                    }

                    // Both lists are cleared on each pass, so going back and forward again
                    // rebuilds them from the tree's current checks.
                    srcMboxFiles.Clear();
                    selectedMailboxNames.Clear();
                    
                    strSourceDirectory = folderPathTextBox.Text;
                    ListSelectedPath = tempListSelectedPath;
                      //..Generate File List............
                    for (int index = 0; index < ListSelectedPath.Count; index++)
                    {
                        
                        string selectedPath = ListSelectedPath[index];
                        bool isRootDirectory = true;
                        bool IsFile = false;
                        // Trims the last backslash segment until the path names an existing file
                        // or no separator is left. Example: "C:\mail\a.mbox\Inbox" becomes
                        // "C:\mail\a.mbox" when that file exists. If no prefix exists, IsFile
                        // stays false and the entry is skipped.
                        while (false == IsFile && isRootDirectory == true)
                        {
                            if (File.Exists(selectedPath))
                            {
                                IsFile = true;
                                break;
                            }
                            int lastIndexSeprator = selectedPath.LastIndexOf('\\');
                            if (lastIndexSeprator == -1)
                            {
                                isRootDirectory = false;
                                break;
                            }
                            else
                                selectedPath = selectedPath.Substring(0, lastIndexSeprator);

                        }

                        if (IsFile)
                        {
                            bool isMboxFolderExists = false;

                            // Linear duplicate check, so several checked nodes under the same file
                            // add that file only once.
                            for (int srcMboxcount = 0; srcMboxcount < srcMboxFiles.Count; srcMboxcount++)
                            {
                                if (selectedPath == srcMboxFiles[srcMboxcount].ToString())
                                {
                                    isMboxFolderExists = true;
                                    break;
                                }
                            }
                            if (!isMboxFolderExists)
                            {
                                srcMboxFiles.Add(selectedPath);
                            }
                            try
                            {
                                string FileName = string.Empty;

                                int lastIndexSeprator = selectedPath.LastIndexOf('\\');

                                // A file name is recorded only when the path contains a backslash.
                                if (lastIndexSeprator != -1)
                                {
                                    FileName = selectedPath.Substring(lastIndexSeprator + 1);

                                    bool isFileNameExists = false;
                                    for (int count = 0; count < selectedMailboxNames.Count; count++)
                                    {
                                        try
                                        {
                                            // IndexOf returning 0 means FileName starts with an
                                            // already stored name, ignoring case. Example: with
                                            // "Inbox" stored, "inbox.mbox" is not added even
                                            // though it is a different file. selectedMailboxNames
                                            // can therefore end up shorter than srcMboxFiles.
                                            if (FileName.IndexOf(selectedMailboxNames[count], 0, FileName.Length, StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                isFileNameExists = true;
                                                break;
                                            }
                                        }
                                        catch
                                        {
                                        }

                                    }
                                    if (!isFileNameExists)
                                    {
                                        selectedMailboxNames.Add(FileName);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else if (defaultTabIndex + 1 >= 5) //Conversion
                {
                    try
                    {
                        // The button label doubles as state: while it shows the stop text, a click
                        // is a cancel request. The worker thread is suspended during the dialog,
                        // isCancelRequested is set to true for Yes and false for No, and the
                        // thread is then resumed.
                        if (actionButton.Text == Msg.Conversion_Button_Stop_text)
                        {
                            if (workerThread != null && workerThread.IsAlive) workerThread.Suspend();
                            string message = Msg.Cancel_Conversion;
                            MessageBoxButtons buttons = MessageBoxButtons.YesNo;

                            DialogResult result1 = MessageBox.Show(message, messageCaption, buttons, MessageBoxIcon.Question);
                            if (result1 == DialogResult.Yes) isCancelRequested = true;
                            else isCancelRequested = false;
                            if (workerThread != null && workerThread.IsAlive) workerThread.Resume();
                        }
                        else
                        {
                            convertingSource = strSourceDirectory;
                            // The progress maximum is set from the file count before the empty
                            // check, so an empty list leaves a maximum of 0.
                            progressBar.Maximum = srcMboxFiles.Count;
                            if (srcMboxFiles.Count == 0)
                            {
                                string compairing_message = Msg.NoFileSelectedForConversion;
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                MessageBox.Show(compairing_message, messageCaption, buttons, MessageBoxIcon.Warning);
                                return;
                            }

                            try
                            {
                                // When a log already exists, two blank lines separate this run
                                // from the previous one. The header date uses yyyyMMdd. Logging
                                // errors are ignored so they cannot stop the conversion.
                                string logPath = dataFolderPath + "LogReport.txt";
                                if (File.Exists(logPath))
                                {
                                    writeToLogFile(string.Empty);
                                    writeToLogFile(string.Empty);
                                }
                                DateTime time = System.DateTime.Now;
                                string timeStr = time.ToString("yyyyMMdd");
                                string logInfo = "Logs for Conversion performed on " + timeStr;

                                writeToLogFile("****************************************");
                                writeToLogFile(logInfo);
                                writeToLogFile("****************************************");
                                writeToLogFile("EDB / PST File Name   \t\t Mailbox Name   \t\t Mails Converted   \t\t Mails Not Converted");

                            }
                            catch
                            {
                            }
                            ShowProgressStatus(-1);
                            if (pathTextBox.Text.Trim() != string.Empty)
                            {
                                // The worker starts only when selectedExportFormat equals the
                                // selected export format text. Otherwise nothing happens and no
                                // message is shown.
                                if (selectedExportFormat == Msg.Selected_Export_Format)
                                {
                                    // The destination folder is created when missing, except in
                                    // conversion mode 20.
                                    if (!System.IO.Directory.Exists(pathTextBox.Text) && conversionMode != 20)
                                    {
                                        System.IO.Directory.CreateDirectory(pathTextBox.Text);
                                    }
                                    // Before the thread starts, the button switches to the stop
                                    // text so the next click takes the cancel branch, and the
                                    // browse, format and mode controls are disabled.
                                    workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(RunConversion));
                                    if (workerThread != null)
                                    {
                                        actionButton.Text = Msg.Conversion_Button_Stop_text;
                                        browseButton.Enabled = false;
                                        formatComboBox.Enabled = false;
                                        conversionModeComboBox.Enabled = false;

                                    }
                                    workerThread.Start();
                                }
                            }
                            else
                            {
                                // An empty destination shows a warning, calls ResetUserInterface
                                // and leaves the step unchanged.
                                string compairing_message = Msg.NoDestinationDirectory;
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                MessageBox.Show(compairing_message, messageCaption, buttons, MessageBoxIcon.Warning);
                                ResetUserInterface();
                                return;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception in the conversion branch is shown to the user as its full
                        // text.
                        MessageBox.Show(e.ToString());
                    }
                    return;
                }
                
                // Reached when entering steps 2, 3 and 4; for step 4 this runs after the file
                // lists are built.
                defaultTabIndex++;
                ShowStep(defaultTabIndex);
                // On entering step 3 the old tree and mailbox names are cleared and confirmed is
                // reset, then the scan starts. ShowStep(3) has already run at this point.
                if (defaultTabIndex == 3)
                {
                    
                    confirmed = false;
                    if (rootNode != null) rootNode.Nodes.Clear();

                    if (folderTree != null) folderTree.Nodes.Clear();
                    selectedMailboxNames.Clear();

                    connectionGroupBox.Visible = true;
                    cancelButton.Visible = true;
                    scanWorker.RunWorkerAsync();


                }
            }
     
        }

        /// <summary>
        /// Once workerThread has been assigned, even by a finished conversion, going back is
        /// refused. The thread is suspended while the wait message is shown and resumed if it is
        /// still alive. Otherwise a Yes answer decrements defaultTabIndex, with no lower-bound
        /// check here.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            string message;
            MessageBoxButtons buttons;
            DialogResult result1;
            if (workerThread != null)
            {
                if (workerThread.IsAlive)
                {
                    workerThread.Suspend();
                }
                message = Msg.BtnWaitText;
                buttons = MessageBoxButtons.OK;
                result1 = MessageBox.Show(message, messageCaption, buttons, MessageBoxIcon.Warning);
                if (workerThread.IsAlive)
                {
                    workerThread.Resume();
                }
            }
            else
            {
                message = Msg.BtnBackText;
                buttons = MessageBoxButtons.YesNo;
                result1 = MessageBox.Show(message, messageCaption, buttons, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    defaultTabIndex--;
                    ShowStep(defaultTabIndex);
                }
            }

        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            // Opens the link text from Msg through the shell with default start settings.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Msg.WindowsLiveMailLink));
        }
     
        /// <summary>
        /// Builds a root node named after the machine with one child for the source folder, using
        /// image indexes 0 and 2. The child gets a placeholder node with the text RootDirectory.
        /// The nodes are built on the calling thread, and only the final add to folderTree goes
        /// through Invoke onto the UI thread.
        /// </summary>
        private void BuildSourceTree()
        {

            rootNode = new TreeNode(System.Environment.MachineName, 0, 0);

            TreeNode node = new TreeNode(folderPathTextBox.Text, 2, 2);
            node.Tag = folderPathTextBox.Text;
            node.Text = folderPathTextBox.Text;
            node.Nodes.Add("RootDirectory");
            rootNode.Nodes.Add(node);

            Invoke(new MethodInvoker(delegate() { folderTree.Nodes.Add(rootNode); }));
        }

        /// <summary>
        /// Walks the tree depth first and recurses into every child whether or not its parent is
        /// checked. A checked node is kept unless its path is an existing directory. attr stays 0
        /// for missing paths, so checked nodes naming files or nonexistent paths are both returned.
        /// </summary>
        private List<string> CollectCheckedPaths(TreeNodeCollection tnodeselected)
        {
            List<string> selectedPathList = new List<string>();
            if (tnodeselected != null)
            {
                foreach (TreeNode node in tnodeselected)
                {
                    if (node.Checked)
                    {
                        string SystemName = System.Environment.MachineName + "\\";
                        // FullPath joins node texts with backslashes: "HOST\C:\mail\a.mbox"
                        // becomes "C:\mail\a.mbox". Only the leading machine name is taken off.
                        string path = node.FullPath.StartsWith(SystemName) ? node.FullPath.Substring(SystemName.Length) : node.FullPath;
                        FileAttributes attr = 0;
                        if (Directory.Exists(path))
                        {
                            attr = File.GetAttributes(path);
                        }

                        if ((attr & FileAttributes.Directory) != FileAttributes.Directory)
                        {
                            selectedPathList.Add(path);
                        }
                    }
                    selectedPathList.AddRange(CollectCheckedPaths(node.Nodes));
                }
            }
            return selectedPathList;
        }
        #endregion

        #region UIEvents
        /// <summary>
        /// Disposes the designer components container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void MainWindow_Activated(object sender, EventArgs e)
        {
        }

        public static void BypassCertificateError()
        {
            // The callback accepts a server certificate only when SslPolicyErrors is None. It is
            // added with +=, so each call appends another identical handler.
            ServicePointManager.ServerCertificateValidationCallback += delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
        }
        /// <summary>
        /// Builds the temp folder as the system temp path plus MBOXTOPDFWIZARD and the date as
        /// yyyyMMdd. An existing folder for the same date is deleted and recreated, so each launch
        /// starts empty.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            tempDirectory = Path.GetTempPath();
            try
            {
                string DateForDirectory;
                DateTime Now = System.DateTime.Now;
                DateForDirectory = Now.ToString("yyyyMMdd");
                tempDirectory = tempDirectory + "\\" + "MBOXTOPDFWIZARD" + "\\" + DateForDirectory;

                try
                {
                    if (!Directory.Exists(tempDirectory))
                    {
                        Directory.CreateDirectory(tempDirectory);
                    }
                    else
                    {
                        Directory.Delete(tempDirectory, true);

                        Directory.CreateDirectory(tempDirectory);
                    }
                }
                catch
                {
                }

                // A trailing backslash is appended so callers can add file names directly. It is
                // appended even when creating the folder failed.
                tempDirectory = tempDirectory + "\\";
            }
            catch
            {
            }

            // License checks and registration run before the certificate callback is installed,
            // and all three run after the temp folder setup.
            CheckLicense();
            RegisterLicenses();
            BypassCertificateError();
        }

        #endregion
    }
}
