/*
 * Shows PST folders in a tree view and handles the wizard window's control events. A background
 * scan runs FillTree. AddNode adds each folder node with an icon and records it in folderInfoList.
 * SortAndExpandTree then runs on the UI thread: it sorts the tree, sets firstSelectedPath and
 * selects the first root. Selecting a node runs LoadSelectedNodePath, which rebuilds a disk path
 * from node names and may start convertWorker. While that worker is busy, FolderTree_AfterSelect
 * moves the selection back to hoverNode. The grid, reset and tab handlers drive the mapping and
 * export pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Adds a node keyed by ParentFolder with text value and picks its icon. It then records
        /// the folder name and its parent's full path in folderInfoList. An empty value adds
        /// nothing. Any exception, such as a null folderInfo or ContainerClass, is swallowed, so
        /// the node can exist without a list entry.
        /// </summary>
        public void AddNode(string ParentFolder, TreeNodeCollection nodes, String value, FolderInfo folderInfo)
        {
            try
            {
                if (value.Length > 0)
                {
                    nodes.Add(ParentFolder, value);

                    // Tests run in order and the first match wins. Name tests are case-insensitive
                    // substrings. A container class starting with "IPF.Note" takes image 3 here,
                    // so an "Inbox" of class IPF.Note gets 3, not 2. A name such as "Inbox
                    // Calendar" gets 4 because the calendar test comes before the inbox test.
                    if (value.ToLower().Trim().Contains("mailboxes") || folderInfo.ContainerClass.IndexOf("IPF.Note", 0) == 0)
                    {
                        // The new node is addressed as the last entry of the collection it was
                        // just added to.
                        nodes[nodes.Count - 1].ImageIndex = 3;
                    }
                    else if (value.ToLower().Trim().Contains("calendar"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 4;
                    }
                    else if (value.ToLower().Trim().Contains("contacts"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 5;
                    }
                    else if (value.ToLower().Trim().Contains("deleted items"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 8;
                    }
                    else if (value.ToLower().Trim().Contains("inbox") || folderInfo.ContainerClass == "IPF.Note")
                    {
                        nodes[nodes.Count - 1].ImageIndex = 2;
                    }
                    else if (value.ToLower().Trim().Contains("journal"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 14;
                    }
                    else if (value.ToLower().Trim().Contains("notes"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 17;
                    }
                    else if (value.ToLower().Trim().Contains("outbox"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 18;
                    }
                    else if (value.ToLower().Trim().Contains("sent items"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 9;
                    }
                    else if (value.ToLower().Trim().Contains("task"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 13;
                    }
                    else if (value.ToLower().Trim().Contains("drafts"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 6;
                    }
                    // An entry is recorded even when no icon rule matched and the node keeps its
                    // default image.
                    FolderInfoClass folder = new FolderInfoClass();

                    folder.FolderName = value;
                    folder.Parent = folderInfo.RetrieveFullPath();

                    folderInfoList.Add(folder);

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sorts the tree and selects the first root. If called off the UI thread, it re-invokes
        /// itself through SortTreeCallback, and Invoke blocks until the UI thread has run it.
        /// </summary>
        void SortAndExpandTree()
        {
            try
            {
                if (folderTree.InvokeRequired == false)
                {
                    cancelButton.Visible = false;
                    // Clears the answer stored by CancelButton_Click.
                    confirmed = false;
                    connectionGroupBox.Visible = false;
                    folderTree.Sort();

                    if (folderTree.Nodes.Count > 0)
                    {
                        // A non-empty firstSelectedPath is what lets LoadSelectedNodePath proceed
                        // past its first check.
                        firstSelectedPath = folderTree.Nodes[0].FullPath;
                        folderTree.SelectedNode = folderTree.Nodes[0];
                        folderTree.Focus();
                        // A root with no children makes FirstNode null, so tn.Expand throws. That
                        // is swallowed after the root itself has already been expanded.
                        try
                        {
                            folderTree.SelectedNode.Expand();
                            TreeNode tn = folderTree.SelectedNode.FirstNode;
                            tn.Expand();
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        // With no nodes, the source directory becomes the selected path.
                        firstSelectedPath = strSourceDirectory;
                        folderTree.ExpandAll();
                        folderTree.Focus();
                    }
                }
                else
                {
                    SortTreeCallback method = new SortTreeCallback(SortAndExpandTree);
                    this.Invoke(method);

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// FillTree runs on the worker's thread. Its exceptions are swallowed here, so the worker
        /// completes with no error reported.
        /// </summary>
        private void ScanWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                FillTree();
            }
            catch
            {
            }
        }

        /// <summary>
        /// folderInfoList is cleared before the dialog opens, so it is emptied even when the user
        /// cancels. The folder of the first chosen file fills the path box. For example,
        /// "C:\Mail\a.pst" has its last backslash at index 7, giving "C:\Mail".
        /// </summary>
        private void BrowseFilesButton_Click(object sender, EventArgs e)
        {
            try
            {
                folderInfoList.Clear();
                DialogResult result = openFileDialog2.ShowDialog();
                if (result != DialogResult.Cancel)
                {
                    fileSelected = true;
                    string[] filenames = BackslashPaths(openFileDialog2.FileNames);
                    int j = filenames.Length;
                    if (j > 0)
                    {
                        int i = filenames[0].ToString().LastIndexOf('\\');
                        if (i != -1)
                        {
                            string strPath = filenames[0].Substring(0, i);
                            folderPathTextBox.Text = strPath;
                        }
                        
                    }
                }
            }
            catch
            {
                // Any failure hides the connection group.
                connectionGroupBox.Visible = false;
            }
        }

        /// <summary>
        /// Only records the answer in confirmed: Yes sets it true and No sets it false. The method
        /// does not stop any work itself.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
          string sMessage = "Do you wish to cancel the migration of PST Mailboxes ?";
          MessageBoxButtons messageButtons = MessageBoxButtons.YesNo;
          DialogResult res = MessageBox.Show(sMessage, messageCaption, messageButtons, MessageBoxIcon.Question);
          if (res == DialogResult.Yes)
          {
              this.confirmed = true;
          }
          else
          {
              confirmed = false;
          }

        }

        private void FirstCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            firstComboIndex = firstCombo.SelectedIndex;
        }

        /// <summary>
        /// The first combo is usable only while the export box is checked.
        /// </summary>
        private void ExportCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (exportCheck.Checked)
                firstCombo.Enabled = true;
            else
                firstCombo.Enabled = false;

        }

        private void IgnoreEvent(object sender, EventArgs e)
        {
        }

        private void PurchaseLinkLabel_LinkClicked(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.converter-vendor.example/awizardform.htm#_Upgrade");
        }

        private void Label_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Also written by OnSecondComboIndexChanged from the same combo.
        /// </summary>
        private void CharsetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            charsetComboIndex = charsetComboBox.SelectedIndex;
        }

        /// <summary>
        /// The charset combo's enabled state follows the include-subfolders box.
        /// </summary>
        private void IncludeSubfoldersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (includeSubfoldersCheckBox.Checked)
                charsetComboBox.Enabled = true;
            else
                charsetComboBox.Enabled = false;

        }

        private void Panel_Paint(object sender, EventArgs e)
        {

        }

        private void TabPage_Click(object sender, EventArgs e)
        {

        }

        private void MenuItem_Click(object sender, EventArgs e)
        {

        }

        private void Control_Changed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ignores the header row (index -1) and every column except index 2. The row index goes
        /// into the menu's Tag, so the menu's handlers can tell which row opened it.
        /// </summary>
        private void MailGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 2)
                return;
            accountsMenu.Tag = e.RowIndex;
            accountsMenu.Show(Cursor.Position);
        }

        /// <summary>
        /// Collects the column-1 text of every row into displayEntries and fails if any row still
        /// reads "unknown". For example, "a.pst\Top of Personal Folders\Inbox" first loses
        /// everything through its first backslash, then the root prefix, leaving "Inbox".
        /// </summary>
        private void OnValidateRowsClick(object sender, EventArgs e)
        {
            bool success = true;
            displayEntries.Clear();


            foreach (DataGridViewRow row in mailGrid.Rows)
            {
                try
                {
                    // A null cell value throws here. The outer catch then skips the row, so it
                    // never reaches displayEntries.
                    string accountMailName = row.Cells[1].Value.ToString();
                    try
                    {
                        int substrIndex = accountMailName.IndexOf(@"\", 0);
                        if (substrIndex != -1)
                        {
                            accountMailName = accountMailName.Remove(0, substrIndex + 1);
                            accountMailName = accountMailName.Replace(@"\Top of Personal Folders\", "");
                            accountMailName = accountMailName.Replace(@"Top of Personal Folders\", "");
                        }
                    }
                    catch
                    {
                    }
                    // Entries are added whether valid or not; the list is rebuilt on each click.
                    displayEntries.Add(accountMailName);
                    if (accountMailName == "unknown")
                    {
                        success = false;
                    }
                }
                catch
                {
                }
            }
            if (success == false)
            {
                string msg = "Please Choose exchange Folder";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                MessageBox.Show(msg, messageCaption, btn, MessageBoxIcon.Exclamation);
            }
            else
            {
                // On success, the mapping button is disabled and the first tab is shown.
                this.addMappingButton.Enabled = false;
                this.mainTabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns the form to its starting state. It goes back to the first tab, hides progress
        /// and status, resets the export format to "unknown" and hides the format and path
        /// controls. It then shows and re-enables the size, input and date fields.
        /// </summary>
        private void OnResetClick(object sender, EventArgs e)
        {
            mainTabControl.SelectedIndex = 0;
            progressBar.Visible = false;
            statusLabel3.Visible = false;
            statusLabel3.Text = "";
            selectedExportFormat = "unknown";
            formatComboBox.Enabled = false;
            formatComboBox.Visible = false;
            folderLabel2.Visible = false;
            pathLabel.Visible = false;
            pathTextBox.Visible = false;
            browseButton.Visible = false;

            nameLabel.Visible = true;
            maxSizeTextBox.Visible = true;
            inputLabel.Visible = true;
            inputTextBox.Visible = true;

            maxSizeTextBox.Enabled = true;
            inputTextBox.Enabled = true;
            dateToTextBox.Enabled = true;
            dateFromTextBox.Enabled = true;
            actionButton.Text = "Start >";
        }

        /// <summary>
        /// Acts only when the selected tab's trimmed text is "Migration Completed".
        /// </summary>
        private void MainTabControl_Click(object sender, EventArgs e)
        {
            string strSelectedTab = mainTabControl.SelectedTab.Text.Trim();
            if ("Migration Completed" == strSelectedTab)
            {
                actionButton.Text = "Start >";
                if ((conversionMode == 24 || conversionMode == 25 || conversionMode == 26) && confirmCheck.Checked == true)
                {
                    actionButton.Text = "Start >";
                }
            }
        }

        private void OnSecondComboIndexChanged(object sender, EventArgs e)
        {
            charsetComboIndex = charsetComboBox.SelectedIndex;
        }

        /// <summary>
        /// The action button gets the start label whichever way the box changes.
        /// </summary>
        private void ConfirmCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (confirmCheck.Checked)
                actionButton.Text = "Start >";
            else
            {
                actionButton.Text = "Start >";
            }
        }

        /// <summary>
        /// While convertWorker is busy, the selection is forced back to hoverNode, the last node
        /// LoadSelectedNodePath accepted. This keeps the user from switching folders during a
        /// conversion.
        /// </summary>
        private void FolderTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
          try
          {

              if (convertWorker != null)
              {
                  if (convertWorker.IsBusy == true)
                  {

                      folderTree.SelectedNode = hoverNode;
                      return;
                  }
              }
          }
          catch (System.Exception)
          {
          }

          try
          {
              LoadSelectedNodePath();
          }
          catch
          {
          }
        }
        /// <summary>
        /// Rebuilds a disk path from node Names, leaf first, skipping nodes named after this
        /// machine. It then joins the names from the root down until the joined path is an existing
        /// file. Take names [Inbox, a.pst, Mail, C:]: "C:\Mail\a.pst" exists at i=1, so strFile is
        /// that path and rootIndex is 0. If the file node itself is selected, the file is found at
        /// i=0 and rootIndex is -1.
        /// </summary>
        private void LoadSelectedNodePath()
        {
            try
            {
              // Nothing runs until SortAndExpandTree has set firstSelectedPath.
              if (firstSelectedPath == string.Empty)
                return;

              string strPstPath = string.Empty;
              List<string> strPathList = new List<string>();
              strPathList.Clear();
              strPathList.Add(folderTree.SelectedNode.Name);
              // Remembered so FolderTree_AfterSelect can restore this node while a conversion is
              // running.
              hoverNode = folderTree.SelectedNode;
              TreeNode ancestorNode = folderTree.SelectedNode.Parent;

              while (ancestorNode != null)
              {
                  if (ancestorNode.Name != Environment.MachineName)
                  {
                      strPathList.Add(ancestorNode.Name);
                  }
                  ancestorNode = ancestorNode.Parent;

              }
              bool init = false;


              string fullPath = string.Empty;
              string strFile = string.Empty;
              int rootIndex = 0;
             int  i = strPathList.Count - 1;
              for (; i >= 0; i--)
              {
                  string p = strPathList[i];
                  fullPath = fullPath + p;
                  // The loop stops at the first existing file. If none exists, fullPath ends as
                  // every name joined by backslashes and init stays false.
                  if (System.IO.File.Exists(fullPath) == true)
                  {
                      rootIndex = i - 1;
                      init = true;
                      strFile = fullPath;
                      break;
                  }
                  if (i != 0)
                      fullPath = fullPath + @"\";
              }
              // GetNodeCount(true) counts all descendants. A lone child whose text is "Message" is
              // cleared, so the node then counts as empty.
              int totalCount = folderTree.SelectedNode.GetNodeCount(true);
              if (totalCount == 1)
              {
                  TreeNode tnodetry = folderTree.SelectedNode.Nodes[0];
                  if (tnodetry.Text == "Message")
                  {
                      folderTree.SelectedNode.Nodes.Clear();
                      totalCount = folderTree.SelectedNode.GetNodeCount(true);
                  }
              }

              bool bSet = false;
              int count = 0;
              // bSet is true when the selected node is one of allNodes.
              for (; count < allNodes.Count; count++)
              {
                  if (folderTree.SelectedNode == allNodes[count])
                  {
                      bSet = true;
                      break;
                  }

              }
              // Loads in two cases: the selected node is itself an existing file with no children,
              // or it is in allNodes. On success it shows the connection controls and starts
              // convertWorker with [node, file path]. RunWorkerAsync throws if the worker is
              // already busy, and the outer catch swallows that.
              if (((rootIndex == -1) && (init == true) && (totalCount <= 0)) || (bSet == true))
              {
                  bool success = LoadTreeView(folderTree.SelectedNode, strFile, true);
                  if (success == true)
                  {
                      this.connectionGroupBox.Visible = true;
                      this.cancelButton.Visible = true;

                      TreeNode currentNode = folderTree.SelectedNode;
                      List<object> workerArguments = new List<object>();
                      workerArguments.Add(currentNode);
                      workerArguments.Add(strFile);

                      convertWorker.RunWorkerAsync(workerArguments);
                      return;
                  }
                  
              }

              strPstPath = string.Empty;

              // Joins the names below the file node, from the file down to the selection. With
              // rootIndex 0 in the example above, this gives "Inbox".
              if (init == true)
              {
                  for (; rootIndex >= 0; rootIndex--)
                  {
                      string s = strPathList[rootIndex];
                      strPstPath = strPstPath + s;
                      if (rootIndex != 0)
                          strPstPath = strPstPath + @"\";
                  }
              }

              if (strFile.Length > 0)
                  firstSelectedPath = strFile;

              // firstSelectedPath becomes the file path when a file was found, otherwise the full
              // joined path.
              firstSelectedPath = fullPath;
              fullPath = fullPath.Replace(firstSelectedPath, string.Empty);
            }
            catch
            {
            }
        }

    }
}
