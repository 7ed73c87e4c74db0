using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Storage.Mbox;
using NReco.PdfGenerator;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Set when a mailbox cannot be opened; ReadFolderStructure then stops reading for the rest
        /// of the run.
        /// </summary>
        private bool bError = false;
        private int attachmentNameCounter = 0;
        private int licenseMethodType = 0;

        /// <summary>
        /// The child node put under each mailbox file until the mailbox is loaded.
        /// LoadSelectedNodePath drops a lone child of this name.
        /// </summary>
        private readonly string strAllFiles = "Message";

        /// <summary>
        /// How the first line of an mbox file starts.
        /// </summary>
        private readonly string mbox_File_start_Searach = "From ";
        private readonly string mbox_File_end_Search = "From -";

        // Folder names that pick a folder icon, the same ones AddNode tests (icon 3 also by the
        // container class).
        private readonly string strIconKey2 = "inbox";
        private readonly string strIconKey3a = "mailboxes";
        private readonly string strIconKey3b = "ipf.note";
        private readonly string strIconKey3c = "mailboxes";
        private readonly string strIconKey3d = "ipf.note";
        private readonly string strIconKey4 = "calendar";
        private readonly string strIconKey5 = "contacts";
        private readonly string strIconKey8 = "deleted items";
        private readonly string strIconKey13 = "task";
        private readonly string strIconKey17 = "notes";
        private readonly string strIconKey18 = "outbox";

        /// <summary>
        /// Chooses the source folder; the scan of step 3 reads it.
        /// </summary>
        private void BrowseSourceButton_Click(object sender, EventArgs e)
        {
            if (folderBrowseDialog.ShowDialog() == DialogResult.OK)
            {
                fileSelected = false;
                folderPathTextBox.Text = folderBrowseDialog.SelectedPath;
                strSourceDirectory = folderPathTextBox.Text;
            }
        }

        /// <summary>
        /// Checking or unchecking a node does the same to every node below it.
        /// </summary>
        private void FolderTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode child in e.Node.Nodes)
                child.Checked = e.Node.Checked;
        }

        /// <summary>
        /// The tree draws its node texts itself: a selected node on the highlight colour, the
        /// others in the tree's colours.
        /// </summary>
        private void FolderTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            using (SolidBrush back = new SolidBrush(selected ? SystemColors.Highlight : folderTree.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.Node.Text, folderTree.Font, e.Bounds,
                selected ? SystemColors.HighlightText : folderTree.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// The code takes paths apart at backslashes, as Windows writes them; Mono writes the paths it
        /// reads from the disk and the dialogs with slashes, so they are turned into the backslash
        /// form, which MONO_IOMAP=all maps back when a file is opened.
        /// </summary>
        private static string[] BackslashPaths(string[] paths)
        {
            string[] result = new string[paths.Length];
            for (int i = 0; i < paths.Length; i++)
                result[i] = paths[i].Replace('/', '\\');
            return result;
        }

        private void WebsiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://www.converter-vendor.example/"));
        }

        private void SupportLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://www.converter-vendor.example/support.htm"));
        }

        /// <summary>
        /// Checking the header option checks every header line it leaves out; unchecking clears them.
        /// </summary>
        private void OmitHeadersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CheckBox headerLine in new[] { omitDateCheckBox, omitFromCheckBox, omitToCheckBox, omitCcCheckBox, omitBccCheckBox, omitSubjectCheckBox })
                headerLine.Checked = omitHeadersCheckBox.Checked;
        }

        /// <summary>
        /// Lists a mailbox file node in allNodes, so that selecting it loads the mailbox. False when
        /// the file is not there.
        /// </summary>
        private bool ExpandNode(TreeNode node, string strPath, bool bLoadOnSelect)
        {
            if (!File.Exists(strPath))
                return false;
            if (bLoadOnSelect)
                allNodes.Add(node);
            return true;
        }

        /// <summary>
        /// Readies a mailbox node for loading: it leaves allNodes and, with bClear, drops its
        /// children. False when the mailbox file is not there.
        /// </summary>
        private bool LoadTreeView(TreeNode node, string strPath, bool bClear)
        {
            if (!File.Exists(strPath))
                return false;
            allNodes.Remove(node);
            if (bClear)
                node.Nodes.Clear();
            return true;
        }

        /// <summary>
        /// Loads the mailbox that LoadSelectedNodePath hands over (the node, then the file): every
        /// folder named in a message's folder header becomes a node below it.
        /// </summary>
        private void ConvertWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> workerArguments = (List<object>)e.Argument;
            TreeNode node = (TreeNode)workerArguments[0];
            string strFile = (string)workerArguments[1];
            try
            {
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read))
                using (MboxrdStorageReader reader = new MboxrdStorageReader(fs, false))
                {
                    MailMessage message;
                    while (!confirmed && (message = reader.ReadNextMessage()) != null)
                    {
                        foreach (string strValue in message.Headers.GetValues("X-Find--" + "Trash"))
                        {
                            foreach (string strPart in strValue.Replace("/", "").Split(','))
                            {
                                string strFolder = strPart.Trim();
                                RemoveInvalidPathChars(ref strFolder);
                                if (strFolder.Length > 0)
                                    AddPathNodes(strFolder, node);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            Invoke(new MethodInvoker(delegate
            {
                connectionGroupBox.Visible = false;
                cancelButton.Visible = false;
                confirmed = false;
            }));
        }

        /// <summary>
        /// The picture of an attached message: its body as a PDF beside it. Returns the PDF's path.
        /// </summary>
        private string EMltoPDFEmbedd(string strMessageFile, string strFolder, string strFileName, int iAttachment)
        {
            string strHtml = strFolder + strFileName + iAttachment.ToString() + ".html";
            string strPdf = strFolder + strFileName + iAttachment.ToString() + ".pdf";
            try
            {
                MailMessage attachedMessage = MailMessage.Load(strMessageFile);
                attachedMessage.Save(strHtml, SaveOptions.DefaultHtml);
                HtmlToPdfConverter htmlConverter = new HtmlToPdfConverter();
                htmlConverter.GeneratePdfFromFile(strHtml, null, strPdf);
            }
            catch
            {
            }
            if (File.Exists(strHtml))
                File.Delete(strHtml);
            return strPdf;
        }

        /// <summary>
        /// Takes out the characters that a folder name cannot hold.
        /// </summary>
        private void RemoveInvalidPathChars(ref string strPath)
        {
            foreach (char c in new[] { ':', '*', '?', '>', '<', '|', '"', '\t', '\n', '\r' })
                strPath = strPath.Replace(c.ToString(), "");
        }

        /// <summary>
        /// Deletes the day's working folder. True when it is gone.
        /// </summary>
        private bool DeleteTempFile()
        {
            try
            {
                if (Directory.Exists(tempDirectory))
                    Directory.Delete(tempDirectory, true);
            }
            catch
            {
            }
            return !Directory.Exists(tempDirectory);
        }

        /// <summary>
        /// Each split list is enabled only while its check box is ticked.
        /// </summary>
        private void CheckSplitOption()
        {
            ExportCheck_CheckedChanged(exportCheck, EventArgs.Empty);
            IncludeSubfoldersCheckBox_CheckedChanged(includeSubfoldersCheckBox, EventArgs.Empty);
        }

        /// <summary>
        /// Adds a line to the conversion report, dataFolderPath + "LogReport.txt".
        /// </summary>
        private void writeToLogFile(string strLine)
        {
            File.AppendAllText(dataFolderPath + "LogReport.txt", strLine + Environment.NewLine);
        }
    }
}
