/*
 * Restores the window's controls after a run, fills a grid cell from a context menu, and builds
 * timestamped output folder paths and per-message file names. ResetUserInterface can be called
 * from a worker thread; it moves itself onto the UI thread before touching controls.
 * BrowseDestinationButton_Click and ResetGui put the same string-table separator and time format
 * after a chosen root folder, so both yield paths of one shape. GenerateFileName cleans a
 * message's subject, sender and message id, takes date parts from the MAPI message or the mail
 * message, and joins them in the layout picked by fileNamePatternIndex.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Reset the UI
        /// </summary>
        private void ResetUserInterface()
        {
            //if calling thread is other than main thread 
            try
            {
                // Worker threads reach this method, for example at the end of RunConversion, and
                // WinForms controls may only be changed on the thread that created them.
                if (exportPanel.InvokeRequired)
                {
                    MethodInvoker d = new MethodInvoker(ResetUserInterface);

                    //Call the delegate through Invoke.
                    Invoke(d, new object[] { });

                    // Invoke blocks until the UI-thread call has finished, so returning here skips
                    // a second run of the reset on the worker thread.
                    return;
                }

                progressBar.Visible = false;
                statusLabel3.Visible = false;
                // Clearing workerThread matters: the closing handler treats a non-null
                // workerThread as a running conversion and refuses to close the form.
                isCancelRequested = false;
                workerThread = null;
                actionButton.Enabled = true;
                descriptionLabel.Visible = false;
                connectionGroupBox.Visible = false;
                // The button caption depends on the tab index: values of 4 and up take one
                // string-table entry, lower values another.
                if (defaultTabIndex >= 4)
                {
                    actionButton.Text = Bootstrap.StringTable.Get(6228);
                }
                else
                {
                    actionButton.Text = Bootstrap.StringTable.Get(6155);
                }
                isExporting = false;

                browseButton.Enabled = true;

                // In these three modes a checked confirmCheck replaces the caption just set above,
                // so this check must stay after the tab-index choice.
                if (conversionMode == 24 || conversionMode == 25 || conversionMode == 26)
                {
                    if (confirmCheck.Checked)
                    {
                        actionButton.Text = Bootstrap.StringTable.Get(6245);
                    }
                }

                formatComboBox.Visible = true;
                folderLabel2.Visible = true;


                formatComboBox.Enabled = true;
                // Modes 13 to 15 and 24 to 30 share one layout: Client is cleared, the format
                // picker and output path controls are hidden, and the name, size, input and date
                // fields are shown and enabled. In other modes these controls keep their current
                // state.
                if (conversionMode == 13 || conversionMode == 14 || conversionMode == 15 || conversionMode == 24 || conversionMode == 25 || conversionMode == 26 || conversionMode == 27 || conversionMode == 28 || conversionMode == 29 || conversionMode == 30)
                {
                    Client = null;
                    selectedExportFormat = Bootstrap.StringTable.Get(7112);

                    formatComboBox.Enabled = false;
                    formatComboBox.Visible = false;
                    folderLabel2.Visible = false;

                    overwriteCheckBox.Visible = false;
                    pathTextBox.Visible = false;
                    pathLabel.Visible = false;


                    nameLabel.Visible = true;
                    maxSizeTextBox.Visible = true;
                    inputLabel.Visible = true;
                    inputTextBox.Visible = true;

                    maxSizeTextBox.Enabled = true;
                    inputTextBox.Enabled = true;
                    dateToTextBox.Enabled = true;
                    dateFromTextBox.Enabled = true;
                }
                pathTextBox.Enabled = true;
                pathLabel.Enabled = true;
                conversionModeComboBox.Enabled = true;
                // The path box is emptied last. RunConversion copies pathTextBox.Text into
                // outputFolder before calling this method, which is how it can still open the
                // folder afterwards.
                pathTextBox.Text = "";
                isSearching = false;
                processedCount2 = 0;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies the clicked menu item's text to the grid row the menu was opened for
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event</param>
        private void ContextMenuItem_Click(object sender, EventArgs e)
        {
            // The handler only acts on menu items. Any other sender is ignored.
            if (!(sender is ToolStripItem))
            {
                return;
            }

            ToolStripItem Item = ((ToolStripItem)sender);
            // accountsMenu.Tag must hold the grid row index as a boxed int; the cast throws
            // otherwise. One entry from the string table clears the second cell, and any other
            // item writes its own text there.
            if (Item.Text == Bootstrap.StringTable.Get(21826))
            {
                mailGrid.Rows[(int)accountsMenu.Tag].Cells[1].Value = "";
            }
            else
                mailGrid.Rows[(int)accountsMenu.Tag].Cells[1].Value = Item.Text;
        }
        /// <summary>
        /// Browses for destination folder
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event</param>
        private void BrowseDestinationButton_Click(object sender, EventArgs e)
        {
            // Nothing changes if the dialog is cancelled. On OK a new subfolder is created inside
            // the chosen folder, named with a string-table separator followed by the current time
            // in a string-table format.
            if (folderBrowseDialog.ShowDialog() == DialogResult.OK)
            {
                DateTime csdt = DateTime.Now;
                string medt = csdt.ToString(Bootstrap.StringTable.Get(6845));
                string ced = folderBrowseDialog.SelectedPath;
                ced += Bootstrap.StringTable.Get(17925) + medt;
                Directory.CreateDirectory(ced);
                pathTextBox.Text = ced;
                selectedExportFormat = Bootstrap.StringTable.Get(7112);
                // Only in mode 21 is the new path also kept in defaultPath.
                if (conversionMode == 21)
                {
                    defaultPath = pathTextBox.Text;
                }
            }
        }

        /// <summary>
        /// Resets the GUI
        /// </summary>
        /// <returns>sucessful operation</returns>
        private bool ResetGui()
        {
            // Setting SelectedIndex to 0 needs the combo box to hold at least one item, or it
            // throws.
            formatComboBox.SelectedIndex = 0;
            formatComboBox.Enabled = true;
            createFolderCheckBox.Enabled = true;
            string filepath;
            DateTime mtcsdt = DateTime.Now;
            string mfmedt = mtcsdt.ToString(Bootstrap.StringTable.Get(6845));

            string personalFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);


            filepath = personalFolder;


            // The path is built like the one in BrowseDestinationButton_Click, but it starts from
            // the desktop. ResetGui only sets the text box; it does not create the folder.
            filepath += Bootstrap.StringTable.Get(17925) + mfmedt;
            pathTextBox.Text = filepath;
            selectedExportFormat = Bootstrap.StringTable.Get(7112);
            // There is no failure path that returns false. An error in the lines above throws
            // instead.
            return true;
        }
        /// <summary>
        /// generates filename based on user input
        /// </summary>
        /// <param name="rdemm">object of mapi message</param>
        /// <param name="dmm">object of mail message</param>
        /// <param name="CounterValue">counter value for appended file name uniqurness</param>
        /// <returns>the generated file name</returns>
        private string GenerateFileName(MapiMessage rdemm, Aspose.Email.MailMessage dmm, int CounterValue)
        {
            // The result stays empty when fileNamePatternIndex is outside 0 to 14.
            string filename = string.Empty;



            string filename1 = string.Empty;

            string filename2 = string.Empty;

            string mm_Date = string.Empty;

            string mm_Month = string.Empty;

            string mm_Year = string.Empty;

            string mm_Hour = string.Empty;

            string mm_Minute = string.Empty;

            string mm_Second = string.Empty;

            string filename3 = string.Empty;

            try
            {
                // If Subject is null, the exception is caught and filename1 stays empty. Each
                // character Windows rejects in file names, along with tab, CR and LF, becomes '_'.
                // For example "Re: a/b" becomes "Re_ a_b". The subject is not trimmed, but the
                // sender and message id below are.
                if (dmm.Subject.Length > 0)
                {
                    filename1 = dmm.Subject;
                    filename1 = filename1.Replace(':', '_');

                    filename1 = filename1.Replace('*', '_');

                    filename1 = filename1.Replace('?', '_');

                    filename1 = filename1.Replace('>', '_');

                    filename1 = filename1.Replace('<', '_');

                    filename1 = filename1.Replace('|', '_');

                    filename1 = filename1.Replace('"', '_');

                    filename1 = filename1.Replace('\\', '_');

                    filename1 = filename1.Replace('/', '_');

                    filename1 = filename1.Replace('\t', '_');

                    filename1 = filename1.Replace('\n', '_');

                    filename1 = filename1.Replace('\r', '_');

                }
            }
            catch
            {

            }

            try
            {
                // The sender text goes through the same replacements. A null From leaves filename2
                // empty.
                if (dmm.From.ToString().Length > 0)
                {
                    filename2 = dmm.From.ToString();
                    filename2 = filename2.Trim();
                    filename2 = filename2.Replace(':', '_');

                    filename2 = filename2.Replace('*', '_');

                    filename2 = filename2.Replace('?', '_');

                    filename2 = filename2.Replace('>', '_');

                    filename2 = filename2.Replace('<', '_');

                    filename2 = filename2.Replace('|', '_');

                    filename2 = filename2.Replace('"', '_');

                    filename2 = filename2.Replace('\\', '_');

                    filename2 = filename2.Replace('/', '_');

                    filename2 = filename2.Replace('\t', '_');

                    filename2 = filename2.Replace('\n', '_');

                    filename2 = filename2.Replace('\r', '_');
                }
            }


            catch
            {
            }

            try
            {
                // The message id is only used by patterns 12 and 13.
                if (dmm.MessageId.ToString().Length > 0)
                {
                    filename3 = dmm.MessageId.ToString();
                    filename3 = filename3.Trim();
                    filename3 = filename3.Replace(':', '_');

                    filename3 = filename3.Replace('*', '_');

                    filename3 = filename3.Replace('?', '_');

                    filename3 = filename3.Replace('>', '_');

                    filename3 = filename3.Replace('<', '_');

                    filename3 = filename3.Replace('|', '_');

                    filename3 = filename3.Replace('"', '_');

                    filename3 = filename3.Replace('\\', '_');

                    filename3 = filename3.Replace('/', '_');

                    filename3 = filename3.Replace('\t', '_');

                    filename3 = filename3.Replace('\n', '_');

                    filename3 = filename3.Replace('\r', '_');
                }
            }

            catch

            {

            }


            // The delivery time of the MAPI message is tried first. If reading it throws, for
            // example because rdemm is null, the mail message's Date is used instead. That
            // fallback has no catch of its own, so a failure there leaves the method. Day, month,
            // hour, minute and second use one string-table number format; the year uses the
            // default format.
            try
            {
                mm_Date = rdemm.DeliveryTime.Day.ToString(Bootstrap.StringTable.Get(21841));
                mm_Month = rdemm.DeliveryTime.Month.ToString(Bootstrap.StringTable.Get(21841));
                mm_Year = rdemm.DeliveryTime.Year.ToString();
                mm_Hour = rdemm.DeliveryTime.Hour.ToString(Bootstrap.StringTable.Get(21841));
                mm_Minute = rdemm.DeliveryTime.Minute.ToString(Bootstrap.StringTable.Get(21841));
                mm_Second = rdemm.DeliveryTime.Second.ToString(Bootstrap.StringTable.Get(21841));
            }
            catch
            {
                mm_Date = dmm.Date.Day.ToString(Bootstrap.StringTable.Get(21841));
                mm_Month = dmm.Date.Month.ToString(Bootstrap.StringTable.Get(21841));
                mm_Year = dmm.Date.Year.ToString();
                mm_Hour = dmm.Date.Hour.ToString(Bootstrap.StringTable.Get(21841));
                mm_Minute = dmm.Date.Minute.ToString(Bootstrap.StringTable.Get(21841));
                mm_Second = dmm.Date.Second.ToString(Bootstrap.StringTable.Get(21841));
            }
            // Each branch joins the cleaned text parts and date parts with separators from the
            // string table. Pattern 0 gives the subject, a separator, then day, month and year
            // joined by a second separator. The other patterns change the order and which parts
            // appear.
            if (fileNamePatternIndex == 0)
            {
                filename = filename1 + Bootstrap.StringTable.Get(7494) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Year;
            }
            else
            {
                if (fileNamePatternIndex == 1)
                {
                    filename = filename2 + Bootstrap.StringTable.Get(7494) + filename1 + Bootstrap.StringTable.Get(7494) + mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date;
                }
                else
                {
                    if (fileNamePatternIndex == 2)
                    {
                        filename = filename2 + Bootstrap.StringTable.Get(7494) + filename1 + Bootstrap.StringTable.Get(7494) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Year;
                    }
                    else
                    {
                        if (fileNamePatternIndex == 3)
                        {
                            filename = mm_Date + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Year + Bootstrap.StringTable.Get(7494) + filename2 + Bootstrap.StringTable.Get(7494) + filename1;
                        }
                        else
                        {
                            if (fileNamePatternIndex == 4)
                            {
                                filename = mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(2163) + mm_Hour + Bootstrap.StringTable.Get(7494) + mm_Minute + Bootstrap.StringTable.Get(7494) + mm_Second + Bootstrap.StringTable.Get(7494) + filename2 + Bootstrap.StringTable.Get(7494) + filename1;
                            }
                            else
                            {
                                if (fileNamePatternIndex == 5)
                                {
                                    // In patterns 5 and 6 the hour and minute strings are joined
                                    // directly, with no separator between them.
                                    filename = mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Hour + mm_Minute;
                                }
                                else
                                {
                                    if (fileNamePatternIndex == 6)
                                    {
                                        filename = filename2 + Bootstrap.StringTable.Get(7494) + mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Hour + mm_Minute;
                                    }
                                    else
                                    {
                                        if (fileNamePatternIndex == 7)
                                        {
                                            filename = mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Year + Bootstrap.StringTable.Get(7494) + filename1 + Bootstrap.StringTable.Get(7494) + filename2;
                                        }
                                        else
                                        {
                                            if (fileNamePatternIndex == 8)
                                            {
                                                filename = mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(7494) + filename2 + Bootstrap.StringTable.Get(7494) + filename1;
                                            }
                                            else
                                            {
                                                if (fileNamePatternIndex == 9)
                                                {
                                                    filename = mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Hour + Bootstrap.StringTable.Get(21846) + mm_Minute + Bootstrap.StringTable.Get(21846) + mm_Second;
                                                }
                                                else
                                                {
                                                    if (fileNamePatternIndex == 10)
                                                    {
                                                        filename = filename1 + Bootstrap.StringTable.Get(7494) + mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Hour + Bootstrap.StringTable.Get(21846) + mm_Minute + Bootstrap.StringTable.Get(21846) + mm_Second;
                                                    }
                                                    else
                                                    {
                                                        if (fileNamePatternIndex == 11)
                                                        {
                                                            filename = filename1 + Bootstrap.StringTable.Get(7494) + filename2 + Bootstrap.StringTable.Get(7494) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Year;
                                                        }
                                                        else
                                                        {
                                                            if (fileNamePatternIndex == 12)
                                                            {
                                                                // Patterns 12 and 13 put the cleaned message id
                                                                // after or before a date down to the minute.
                                                                filename = mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Hour + Bootstrap.StringTable.Get(21846) + mm_Minute + Bootstrap.StringTable.Get(7494) + filename3;
                                                            }
                                                            else
                                                            {
                                                                if (fileNamePatternIndex == 13)
                                                                {
                                                                    filename = filename3 + Bootstrap.StringTable.Get(7494) + mm_Year + Bootstrap.StringTable.Get(21846) + mm_Month + Bootstrap.StringTable.Get(21846) + mm_Date + Bootstrap.StringTable.Get(21846) + mm_Hour + Bootstrap.StringTable.Get(21846) + mm_Minute;
                                                                }
                                                                else
                                                                {
                                                                    if (fileNamePatternIndex == 14)
                                                                    {
                                                                        // Only pattern 14 uses CounterValue, and it uses
                                                                        // nothing else. The other patterns do not use the
                                                                        // counter, so two messages with the same parts get
                                                                        // the same name here.
                                                                        filename = CounterValue.ToString();

                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // No extension is added. The result is only the base name made by the selected
            // pattern.
            return filename;
        }
    }
}
