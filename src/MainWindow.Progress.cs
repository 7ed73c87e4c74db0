/*
 * Carries progress and status updates from worker threads onto the UI thread of the converter
 * window, and fills the mapping grid and the account menu once a scan ends. Each method checks
 * InvokeRequired on a control. Off the UI thread, it re-invokes itself through a matching callback
 * delegate with Invoke, so the work on controls runs on the thread that owns them.
 * HandleProgressStage clears the view on action 0, and on action 1 builds displayEntries from a
 * search dialog or from the contacts array, then binds selectedMailboxNames to grid rows and
 * matches each row to an entry. The status methods share statusLabel3 and progressBar, and every
 * method discards exceptions in empty catch blocks.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using Aspose.Email;
using Aspose.Email.PersonalInfo;
using Bootstrap;


namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        //Call this method back from the thread
        private void HandleProgressStage(int action)
        {
            // The action code picks the step: 0 resets the mapping view, 1 fills it with results,
            // and -1 shows a status message. Any positive value also sets the progress bar. Both
            // the marshaling and the UI work sit inside catch blocks that discard exceptions, so a
            // failed update leaves the window unchanged and reports nothing.
            try
            {
                //This call is from worker thread, so invoke it at main control and call it back.
                if (!exportPanel.InvokeRequired)
                {
                    this.progressBar.Visible = true;
                    statusLabel3.Visible = true;

                    // Only positive values reach the progress bar, so stage 1 also sets Value to
                    // 1. A value outside the bar's Minimum and Maximum throws here, before the
                    // inner try, and the outer catch then skips the whole stage handling.
                    if (action > 0)
                        this.progressBar.Value = action;

                    try
                    {
                        // Stage 0 empties everything stage 1 fills (grid rows, displayEntries,
                        // account menu items), so a repeated scan starts from nothing.
                        // addMappingButton stays disabled until stage 1 enables it again.
                        if (action == 0)
                        {
                            statusLabel3.Visible = true;
                            statusLabel3.Text = StringTable.Get(17950);

                            this.addMappingButton.Enabled = false;
                            this.mailGrid.Rows.Clear();
                            displayEntries.Clear();
                            this.accountsMenu.Items.Clear();

                            // The header of the second grid column depends on conversionMode: 24
                            // gets one string, 25 and 26 share another, and any other mode keeps
                            // the current header.
                            if (conversionMode == 24)
                            {
                                this.mailGrid.Columns[1].HeaderText = StringTable.Get(18005);
                            }
                            else if (conversionMode == 25 || conversionMode == 26)
                            {
                                this.mailGrid.Columns[1].HeaderText = StringTable.Get(16464);
                            }
                        }
                        else if (action == 1)
                        {
                            // The dialog returns two parallel lists; entry i pairs userNames[i]
                            // with accounts[i].
                            List<string> accounts = new List<string>();
                            List<string> userNames = new List<string>();
                            // The search dialog appears only when there are 100 or more contacts.
                            // With fewer contacts, displayEntries is still empty at the check
                            // below, so the fallback loop builds entries from the contacts.
                            if (this.contacts.Length >= 100)
                            {
                                SearchMails objSearchMail = new SearchMails(this.contacts, this.conversionMode);
                                try
                                {
                                    objSearchMail.strMessageBoxCaption = messageCaption;
                                    objSearchMail.iListViewSelectedIndex = this.conversionMode;
                                }
                                catch { }
                                // ShowDialog blocks until the modal dialog closes. The selection
                                // is taken only when iButtonPressed is 2; any other value leaves
                                // displayEntries empty.
                                DialogResult dr = objSearchMail.ShowDialog();
                                if (objSearchMail.iButtonPressed == 2)
                                {
                                    userNames = objSearchMail.strUserName;


                                    accounts = objSearchMail.strAccountsSelected;
                                    // The loop runs over userNames. If accounts is shorter,
                                    // accounts[i] throws and the catch drops that pair. Each entry
                                    // is the name, a StringTable separator, the path and a closing
                                    // StringTable string, the same shape the fallback loop builds,
                                    // so the matching below treats both sources alike.
                                    for (int i = 0; i < userNames.Count; i++)
                                    {
                                        try
                                        {
                                            string strPSTPathTemp = accounts[i];
                                            string strDisplayNameTemp = userNames[i];
                                            string strDisplayNamePstPathTemp = strDisplayNameTemp + StringTable.Get(18038) + strPSTPathTemp + StringTable.Get(18043);
                                            displayEntries.Add(strDisplayNamePstPathTemp);
                                        }
                                        catch { }
                                    }


                                }
                                // The dialog is disposed only after its lists have been read into
                                // local variables.
                                objSearchMail.Dispose();
                            }
                            // The fallback also runs when the dialog was shown but cancelled or
                            // returned no usable pairs.
                            if (displayEntries.Count == 0)
                            {
                                for (int i = 0; i < this.contacts.Length; i++)
                                {
                                    try
                                    {
                                        // The first e-mail address is used. If it starts, ignoring
                                        // case, with StringTable entry 5580 and the contact has a
                                        // second address, the second one is used instead. A
                                        // contact with no addresses throws at index 0, and the
                                        // catch skips that contact.
                                        string strPSTPath = ((MailAddress)this.contacts[i].EmailAddresses[0]).Address;
                                        if (strPSTPath.IndexOf(StringTable.Get(5580), 0, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            if (this.contacts[i].EmailAddresses.Count > 1)
                                            {
                                                strPSTPath = ((MailAddress)this.contacts[i].EmailAddresses[1]).Address;
                                            }
                                        }
                                        string strTempPath = strPSTPath;
                                        // Only the text before the first comma is kept: "a,b"
                                        // gives "a", and text without a comma is kept whole.
                                        string[] splitarray = strTempPath.Split(',');
                                        string strDisplayNamePstPathTemp = this.contacts[i].DisplayName + StringTable.Get(18038) + splitarray[0] + StringTable.Get(18043);
                                        displayEntries.Add(strDisplayNamePstPathTemp);
                                    }
                                    catch { }
                                }
                            }

                            // Removing and then inserting conversionPage places it second among
                            // the tabs; SelectedIndex 1 then brings it into view.
                            this.mainTabControl.TabPages.Remove(conversionPage);
                            mainTabControl.TabPages.Insert(1, conversionPage);
                            this.statusLabel3.Visible = false;
                            this.statusLabel3.Text = "";
                            this.progressBar.Visible = false;
                            this.mainTabControl.SelectedIndex = 1;
                            this.addMappingButton.Enabled = true;

                            #region bind
                            // Adds one grid row per selected mailbox name, with default text in
                            // columns 1 and 2; column 1 is overwritten later by a matched entry.
                            // Row i is addressed by the loop counter, which lines up with the
                            // added row because stage 0 leaves the grid empty.
                            for (int i = 0; i < selectedMailboxNames.Count; i++)
                            {
                                try
                                {
                                    int index = this.mailGrid.Rows.Add();
                                    this.mailGrid.Rows[i].Cells[0].Value = selectedMailboxNames[i];
                                    this.mailGrid.Rows[i].Cells[1].Value = StringTable.Get(7455);
                                    this.mailGrid.Rows[i].Cells[2].Value = StringTable.Get(16516);
                                }
                                catch { }
                            }
                            ToolStripMenuItem menuItem = null;
                            // Each display entry becomes an accountsMenu item wired to
                            // ContextMenuItem_Click. If the created item is not a
                            // ToolStripMenuItem, the cast throws and that entry gets no menu item.
                            for (int i = 0; i < displayEntries.Count; i++)
                            {
                                try
                                {
                                    menuItem = (ToolStripMenuItem)this.accountsMenu.Items.Add(displayEntries[i]);
                                    menuItem.Click += new EventHandler(ContextMenuItem_Click);
                                }
                                catch { }
                            }

                            // Every entry j is tested against mailbox name i, and each match
                            // overwrites cell 1, so the last matching entry in displayEntries
                            // wins.
                            for (int i = 0; i < selectedMailboxNames.Count; i++)
                            {
                                try
                                {
                                    string strDestPath = selectedMailboxNames[i];
                                    for (int j = 0; j < displayEntries.Count; j++)
                                    {
                                        try
                                        {
                                            string strUsername = displayEntries[j];

                                            // The case-sensitive Contains test is covered by the
                                            // OrdinalIgnoreCase test that follows. Together they
                                            // match the mailbox name anywhere inside the entry,
                                            // ignoring case.
                                            if (strUsername.Contains(strDestPath))
                                            {
                                                this.mailGrid.Rows[i].Cells[1].Value = strUsername;
                                            }
                                            else if (strUsername.IndexOf(strDestPath, 0, StringComparison.OrdinalIgnoreCase) != -1)
                                            {
                                                this.mailGrid.Rows[i].Cells[1].Value = strUsername;
                                            }
                                            else
                                            {
                                                string strDestPathTemp = strDestPath;
                                                int iPos = strDestPathTemp.IndexOf('@');
                                                if (iPos == -1)
                                                {
                                                    iPos = strDestPathTemp.IndexOf('.');
                                                }
                                                if (iPos != -1)
                                                {
                                                    // A leading '@' or '.' gives an empty prefix. Every
                                                    // entry contains the empty string, so that row ends
                                                    // up holding the last entry.
                                                    strDestPathTemp = strDestPathTemp.Substring(0, iPos);
                                                    if (strUsername.Contains(strDestPathTemp))
                                                    {
                                                        this.mailGrid.Rows[i].Cells[1].Value = strUsername;
                                                    }
                                                    else if (strUsername.IndexOf(strDestPathTemp, 0, StringComparison.OrdinalIgnoreCase) != -1)
                                                    {
                                                        this.mailGrid.Rows[i].Cells[1].Value = strUsername;
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                            #endregion
                        }
                        else if (action == -1)
                        {
                            // Stage -1 only shows a message; the grid, the menu and the progress
                            // bar keep their state.
                            statusLabel3.Visible = true;
                            statusLabel3.Text = StringTable.Get(18046);
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // Invoke runs this method on the UI thread with the same action and blocks the
                    // worker until it returns.
                    ProgressCallback objDelegateSub = HandleProgressStage;
                    this.Invoke(objDelegateSub, action);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Gives the node image 24 from the tree's image list, both normal and selected, and
        /// marshals onto the tree's thread when needed.
        /// </summary>
        private void SetTreeNodeIcon(TreeNode node)
        {
            try
            {
                if (this.folderTree.InvokeRequired)
                {
                    TreeNodeIconCallback objDelegate = new TreeNodeIconCallback(SetTreeNodeIcon);
                    object[] parameters = new object[] { node };

                    //Invoke the delegate
                    this.Invoke(objDelegate, parameters);
                }
                else
                {
                    node.ImageIndex = 24;
                    node.SelectedImageIndex = 24;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Expands the node on the thread that owns folderTree; a worker call waits until the
        /// expansion has run.
        /// </summary>
        private void ExpandTreeNode(TreeNode node)
        {
            try
            {
                if (this.folderTree.InvokeRequired)
                {
                    TreeNodeExpandCallback objDelegate = new TreeNodeExpandCallback(ExpandTreeNode);
                    object[] parameters = new object[] { node };

                    //Invoke the delegate
                    this.Invoke(objDelegate, parameters);
                }
                else
                {
                    node.Expand();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows or hides descriptionLabel, using exportPanel's thread test to decide whether to
        /// marshal.
        /// </summary>
        private void SetNoticeVisible(bool visible)
        {
            try
            {
                if (this.exportPanel.InvokeRequired)
                {
                    NoticeVisibleCallback objDelegate = new NoticeVisibleCallback(this.SetNoticeVisible);
                    object[] parameters = new object[] { visible };

                    //Invoke the delegate
                    this.Invoke(objDelegate, parameters);
                }
                else
                {
                    if (visible == false)
                    {
                        descriptionLabel.Visible = false;
                    }
                    else
                    {
                        descriptionLabel.Visible = true;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Runs in two blocks. The first shows the bar and sets positive values; the second picks
        /// the status text. A call from a worker invokes the whole method on the UI thread in the
        /// first block, then again in the second block's invoke, so the UI thread runs both blocks
        /// twice. Any side effect added here therefore repeats per worker call.
        /// </summary>
        private void ShowProgressStatus(int action)
        {
            try
            {
                if (this.exportPanel.InvokeRequired)
                {
                    ProgressStatusCallback objDelegate = new ProgressStatusCallback(ShowProgressStatus);
                    object[] parameters = new object[] { action };

                    //Invoke the delegate
                    this.Invoke(objDelegate, parameters);
                }
                else
                {
                    this.progressBar.Visible = true;
                    statusLabel3.Visible = true;
                    // As in HandleProgressStage, zero and negative values are status codes and do
                    // not move the bar.
                    if (action > 0)
                        this.progressBar.Value = action;
                }
            }
            catch
            {

            }
            #region progress handling
            try
            {
                if (this.statusLabel3.InvokeRequired)
                {
                    ProgressStatusCallback objDelegate = new ProgressStatusCallback(ShowProgressStatus);
                    object[] parameters = new object[] { action };

                    //Invoke the delegate
                    this.Invoke(objDelegate, parameters);
                }
                else
                {
                    // -1 and 0 show fixed strings, and -2 prefixes currentStatusText. Action 1 and
                    // every other value append the number between two StringTable strings and
                    // differ only in the trailing one; action 5 gives currentStatusText + entry
                    // 18272 + "5" + entry 18316. Values below -2 also land in the last branch with
                    // the negative number.
                    if (action == -1)
                    {
                        statusLabel3.Visible = true;
                        statusLabel3.Text = StringTable.Get(18135);
                    }
                    else if (action == -2)
                    {
                        statusLabel3.Visible = true;
                        string strResult = "";
                        strResult = StringTable.Get(18196) + currentStatusText;
                        statusLabel3.Text = strResult;
                    }
                    else if (action == 0)
                    {
                        statusLabel3.Visible = true;
                        statusLabel3.Text = StringTable.Get(18221);
                    }
                    else if (action == 1)
                    {
                        statusLabel3.Visible = true;
                        string strResult = "";
                        strResult = currentStatusText + StringTable.Get(18272) + action + StringTable.Get(18279);
                        statusLabel3.Text = strResult;
                    }
                    else
                    {
                        statusLabel3.Visible = true;
                        string strResult = "";
                        strResult = currentStatusText + StringTable.Get(18272) + action + StringTable.Get(18316);
                        statusLabel3.Text = strResult;
                    }
                }
            }
            catch
            {

            }
            #endregion

        }

        /// <summary>
        /// Follows the same two-block pattern, so a call from a worker also runs both blocks twice
        /// on the UI thread. The first block handles -1 to -3 and the progress bar; the second sets
        /// the text for -3 through every positive value.
        /// </summary>
        private void ShowConversionStatus(int action)
        {
            try
            {
                if (this.exportPanel.InvokeRequired)
                {
                    ConversionStatusCallback objDelegate = new ConversionStatusCallback(ShowConversionStatus);
                    object[] parameters = new object[] { action };

                    //Invoke the delegate
                    this.Invoke(objDelegate, parameters);
                }
                else
                {
                    // Codes -1 and -2 end the run: they pick a message by conversionMode (22, then
                    // 23 for -2, else a default) and hide the progress bar.
                    if (action == -1)
                    {
                        statusLabel3.Visible = true;
                        if (conversionMode == 22)
                            statusLabel3.Text = StringTable.Get(18355);
                        else
                            statusLabel3.Text = StringTable.Get(18440);
                        this.progressBar.Visible = false;
                    }
                    else if (action == -2)
                    {
                        statusLabel3.Visible = true;
                        if (conversionMode == 22)
                            statusLabel3.Text = StringTable.Get(18519);
                        else if (conversionMode == 23)
                            statusLabel3.Text = StringTable.Get(18600);
                        else
                            statusLabel3.Text = StringTable.Get(18661);
                        this.progressBar.Visible = false;
                    }
                    else if (action == -3)
                    {
                        statusLabel3.Visible = true;
                        statusLabel3.Text = StringTable.Get(18736);
                    }
                    else
                    {
                        // Every other code, including 0 and values below -3, shows the bar; only
                        // positive values change its Value.
                        this.progressBar.Visible = true;
                        statusLabel3.Visible = true;
                        if (action > 0)
                            this.progressBar.Value = action;
                    }
                }
            }
            catch
            {

            }
            #region progress handling
            try
            {
                if (this.statusLabel3.InvokeRequired)
                {
                    ConversionStatusCallback objDelegate = new ConversionStatusCallback(ShowConversionStatus);
                    object[] parameters = new object[] { action };

                    //Invoke the delegate
                    this.Invoke(objDelegate, parameters);
                }
                else
                {
                    // When the first block already ran on the UI thread, this block sets the same
                    // text for -1 to -3 again, then adds texts for 0 and positive values. Values
                    // below -3 leave the label text untouched.
                    if (action == -1)
                    {
                        statusLabel3.Visible = true;

                        if (conversionMode == 22)
                            statusLabel3.Text = StringTable.Get(18355);
                        else
                            statusLabel3.Text = StringTable.Get(18440);
                        this.progressBar.Visible = false;
                    }
                    else if (action == -2)
                    {
                        statusLabel3.Visible = true;
                        if (conversionMode == 22)
                            statusLabel3.Text = StringTable.Get(18519);
                        else if (conversionMode == 23)
                            statusLabel3.Text = StringTable.Get(18600);
                        else
                            statusLabel3.Text = StringTable.Get(18661);
                        this.progressBar.Visible = false;
                    }
                    else if (action == -3)
                    {
                        statusLabel3.Visible = true;
                        statusLabel3.Text = StringTable.Get(18736);
                    }
                    else if (action == 0)
                    {
                        statusLabel3.Visible = true;
                        statusLabel3.Text = StringTable.Get(18801);
                    }
                    else if (action == 1)
                    {
                        statusLabel3.Visible = true;
                        string strResult = "";
                        // Action 1 uses two fixed strings with no number. Above 1, the count is
                        // embedded: 12 gives entry 18912 + "12" + entry 18961.
                        strResult = strResult + StringTable.Get(18850) + StringTable.Get(18897);
                        statusLabel3.Text = strResult;
                    }
                    else if (action > 1)
                    {
                        statusLabel3.Visible = true;
                        string strResult = "";
                        strResult = strResult + StringTable.Get(18912) + action.ToString() + StringTable.Get(18961);
                        statusLabel3.Text = strResult;
                    }
                }
            }
            catch
            {

            }
            #endregion

        }

        /// <summary>
        /// Applies license data to the Aspose Email, Pdf, Words, Cells and Slides libraries and to
        /// Syncfusion. Each library has its own try block, so a failure skips only that one. Each
        /// Aspose block decodes the same Base64 StringTable entry, turns the bytes into UTF-8 text
        /// and back into bytes, and passes a MemoryStream over them to that library's SetLicense.
        /// </summary>
        private void RegisterLicenses()
        {
            try
            {
                string strDataTemp = StringTable.Get(18974);
                byte[] bdataTemp = Convert.FromBase64String(strDataTemp);
                string strValueTemp = Encoding.UTF8.GetString(bdataTemp);
                // The UTF-8 round trip returns the same bytes only when the decoded data is valid
                // UTF-8; invalid sequences come back as replacement characters.
                byte[] tmpBytes1 = Encoding.UTF8.GetBytes(strValueTemp);
                MemoryStream pm1 = new MemoryStream(tmpBytes1);

                Aspose.Email.License licenseEmail = new Aspose.Email.License();
                licenseEmail.SetLicense(pm1);
            }
            catch
            {
                
            }
            try
            {
                string strDataTemp = StringTable.Get(18974);
                byte[] bdataTemp = Convert.FromBase64String(strDataTemp);
                string strValueTemp = Encoding.UTF8.GetString(bdataTemp);
                byte[] tmpBytes1 = Encoding.UTF8.GetBytes(strValueTemp);
                MemoryStream pm1 = new MemoryStream(tmpBytes1);

                Aspose.Pdf.License license = new Aspose.Pdf.License();
                license.SetLicense(pm1);
            }
            catch (Exception ex1) 
            {

            }
            try
            {
                string strDataTemp = StringTable.Get(18974);
                byte[] bdataTemp = Convert.FromBase64String(strDataTemp);
                string strValueTemp = Encoding.UTF8.GetString(bdataTemp);
                byte[] tmpBytes1 = Encoding.UTF8.GetBytes(strValueTemp);
                MemoryStream pm1 = new MemoryStream(tmpBytes1);

                Aspose.Words.License licenseWord = new Aspose.Words.License();
                licenseWord.SetLicense(pm1);
            }
            catch (Exception ex1)
            {

            }
            try
            {
                string strDataTemp = StringTable.Get(18974);
                byte[] bdataTemp = Convert.FromBase64String(strDataTemp);
                string strValueTemp = Encoding.UTF8.GetString(bdataTemp);
                byte[] tmpBytes1 = Encoding.UTF8.GetBytes(strValueTemp);
                MemoryStream pm1 = new MemoryStream(tmpBytes1);

                Aspose.Cells.License licenseExcel = new Aspose.Cells.License();
                licenseExcel.SetLicense(pm1);
            }
            catch (Exception ex1)
            {

            }
            try
            {
                string strDataTemp = StringTable.Get(18974);
                byte[] bdataTemp = Convert.FromBase64String(strDataTemp);
                string strValueTemp = Encoding.UTF8.GetString(bdataTemp);
                byte[] tmpBytes1 = Encoding.UTF8.GetBytes(strValueTemp);
                MemoryStream pm1 = new MemoryStream(tmpBytes1);

                Aspose.Slides.License licensePPt = new Aspose.Slides.License();
                licensePPt.SetLicense(pm1);
            }
            catch (Exception ex1)
            {

            }
            try
            {
                // Syncfusion takes the StringTable entry as a string directly, with no Base64
                // step.
                Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense(StringTable.Get(21656));
       
            }
            catch (Exception ex1)
            {
           
            }
        }

        /// <summary>
        /// Sets pathTextBox's text, marshaling through exportPanel's thread test so that worker
        /// threads can call it.
        /// </summary>
        private void SetPathText(string text)
        {
            try
            {
                if (this.exportPanel.InvokeRequired)
                {
                    PathTextCallback objDelegate = new PathTextCallback(SetPathText);
                    object[] parameters = new object[] { text };

                    //Invoke the delegate
                    this.Invoke(objDelegate, parameters);
                }
                else
                {
                    this.pathTextBox.Text = text;
                }
            }
            catch
            {

            }
        }
    }
}
