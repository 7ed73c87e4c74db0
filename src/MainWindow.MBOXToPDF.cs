/*
 * Turns the messages of one MBOX mailbox file into one PDF per message under an output folder, and
 * can also prepare MBOX or OPIM outputs alongside. ReadFolderStructure first reads the file with
 * the Aspose mbox reader. When that reader reports one message or fewer, it instead splits the
 * file's text at lines beginning with "From " and parses each block from a temporary file. For
 * each message it can read target folders from a header, create those subfolders, turn linked-file
 * references into attachments, render HTML with a summary header, convert it to PDF, and then
 * merge or embed the attachments. Form fields such as selectedFolder, mboxWriter,
 * currentStatusText, attachmentNameCounter, bError and the option check boxes are read and written
 * during the run, and the writer fields are closed at the end or on failure. AttachmentLeafName
 * supplies the bare file names used when attachments are saved.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Collections.Generic;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Imap;
using NReco.PdfGenerator;
using SautinSoft;
using iTextSharp.text.pdf;
using Bootstrap;



namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {

        /// <summary>
        /// Processes one mailbox file at strTreePath and writes the outputs under folderPath,
        /// switching from the mbox reader to a line splitter when needed. The method captures
        /// folderInfo_Write, folderPath, strCurrentFolder, parentOffice365Folder and
        /// clientImapTarget at the start and restores them before each header folder of a message,
        /// so every copy resolves its subfolders from the same base. Most failures inside one
        /// message are swallowed so the loop moves on, while the bError flag, once set, stops the
        /// loop at its next check. The number of PDFs written is logged at the end.
        /// </summary>
        public void ReadFolderStructure(int iSavingType, FolderInfo folderInfo_Write, string folderPath, string strTreePath, string strCurrentFolder, ExchangeFolderInfo parentOffice365Folder, ImapClient clientImapTarget)
        {
            // fs is the source stream over the whole mailbox. In reader mode br also reads raw
            // bytes from it to recover each message's original text, and it is set to null once
            // the line splitter takes over.
            FileStream fs = null;
            BinaryReader br = null;
            // The reader reads from whichever stream is current: first fs, then fsMBOX, which is
            // reopened for each temporary block file in line-splitting mode.
            MboxrdStorageReader storageReader = null;
            // fs_w is the stream behind mboxWriter when messages go to per-folder .mbox files,
            // opened for append or create depending on whether the file already exists.
            FileStream fs_w = null;
            // sr1 reads the mailbox as text in line-splitting mode and keeps its position between
            // messages, so each pass at the bottom of the loop resumes right after the From line
            // that ended the previous block.
            StreamReader sr1 = null;
            // fsMBOX is the read stream over the current temporary block file. It must be closed
            // before that file is deleted or overwritten by the next block.
            FileStream fsMBOX = null;
            try
            {
                // selectedFolder is a form field that keeps the original target folder, so each
                // header-folder copy of a message can reset folderInfo_Write to it.
                selectedFolder = folderInfo_Write;
                // strParentFolder keeps the starting output folder. folderPath is extended as
                // subfolders are created and is reset from this value for every folder entry.
                string strParentFolder = folderPath;
                string strPathEmail = String.Empty;
                MapiMessage message;
                try
                {
                    // A failure to open the file or to build the reader closes the stream, sets
                    // the shared bError flag, shows the message box and returns. Nothing is
                    // written in that case.
                    fs = new FileStream(strTreePath, FileMode.Open, FileAccess.Read);
                    br = new BinaryReader(fs);
                    storageReader = new MboxrdStorageReader(fs, false);
                }
                catch (Exception ex)
                {
                    // Only fs needs closing here, because br and the reader wrap it and no other
                    // resource has been opened yet.
                    if (fs != null) fs.Close();
                    bError = true;
                    TopMostMessageBox.Show(ex.Message, "Error: MBOX to PDF");
                    return;
                }


                string strFolder = String.Empty;
                // These copies hold the values that the per-folder loop restores from, because
                // that loop reassigns the parameters themselves.
                ExchangeFolderInfo newOffice365Folder_parent = parentOffice365Folder;
                ImapClient clientImapTarget_OR = clientImapTarget;
                String strCurrentFolder_OR = strCurrentFolder;
                Boolean bFolderSelected = false;
                string strFolderName = string.Empty;
                // The status text shows only the part of the path after the last backslash. A path
                // with no backslash leaves currentStatusText unchanged.
                int i1stIndex = strTreePath.LastIndexOf('\\');
                if (i1stIndex != -1)
                {
                    strFolder = strTreePath.Substring(i1stIndex + 1);
                    string strTempFolderPath = strFolder;
                    // A name longer than 40 characters keeps only its last 40, with a string-table
                    // prefix added in front. For example, a 55-character name loses its first 15
                    // characters.
                    if (strTempFolderPath.Length > 40)
                    {
                        strTempFolderPath = strTempFolderPath.Remove(0, strTempFolderPath.Length - 40);
                        strTempFolderPath = StringTable.Get(7455) + strTempFolderPath;
                    }
                    currentStatusText = strTempFolderPath;
                }


                MailMessage mailMessage = null;
                int messagesCount = 0;
                try
                {
                    // The count and the first message are read inside a try whose errors are
                    // ignored. A file the reader cannot parse therefore leaves messagesCount at 0
                    // and mailMessage null, which selects line-splitting mode below.
                    messagesCount = storageReader.GetTotalItemsCount();
                    mailMessage = storageReader.ReadNextMessage();
                }
                catch { }
                // nTries counts the messages and copies sent to PDF output. It also numbers
                // temporary files and fallback PDF names, and the trial limit compares against it.
                int nTries = 0;
                String strLine_Temp = string.Empty;
                String strMBOX_Block = string.Empty;
                // Temporary paths are formed by appending directly to tempDirectory, so
                // tempDirectory is expected to end with a directory separator.
                String strTemp_Outfile = tempDirectory;
                Boolean bProcessMessage = false;
                // Line-splitting mode starts when the count is one or less, or when there is no
                // first message. Even a valid single-message mailbox goes through this path: the
                // reader and streams are closed and the file is reread as text.
                if (messagesCount <= 1 || mailMessage == null)
                {
                    messagesCount = 0;
                    try
                    {
                        // Setting fs to null here means the raw-byte read inside the loop later
                        // fails into its catch. fileBytes then stays null for every message
                        // produced in this mode.
                        storageReader.Dispose();
                        br.Close();
                        fs.Close();
                        fs = null;
                    }
                    catch { }
                    // StreamReader uses its default encoding detection. The blocks it produces are
                    // written back to disk as UTF-8 before parsing.
                    sr1 = new StreamReader(strTreePath);
                    if (sr1 != null)
                    {
                        strLine_Temp = string.Empty;
                        strMBOX_Block = string.Empty;
                        strTemp_Outfile = tempDirectory;
                        // Every block in this mode uses the same temporary file name built from
                        // nTries. Here nTries is still 0, so the first block goes to
                        // Replaced-MBOXRD-TEMP-0 in tempDirectory.
                        strTemp_Outfile = strTemp_Outfile + @"Replaced-MBOXRD-TEMP-" + nTries.ToString();
                        while ((strLine_Temp = sr1.ReadLine()) != null)
                        {
                            // A line that starts with "From " at column 0 begins a new message. If
                            // text has already built up, that text is the previous message: it is
                            // written out and parsed, and the new From line starts the next block.
                            if (strLine_Temp.IndexOf("From ") == 0)
                            {
                                if (strMBOX_Block.Length > 0)
                                {
                                    try
                                    {
                                        // The finished block is written as UTF-8 and reopened as
                                        // its own mailbox, so the Aspose reader sees exactly one
                                        // message per file.
                                        File.WriteAllBytes(strTemp_Outfile, System.Text.Encoding.UTF8.GetBytes(strMBOX_Block));
                                        strMBOX_Block = strLine_Temp;
                                        strMBOX_Block += StringTable.Get(28906);
                                        fsMBOX = new FileStream(strTemp_Outfile, FileMode.Open, FileAccess.Read);
                                        storageReader = new MboxrdStorageReader(fsMBOX, false);
                                        mailMessage = storageReader.ReadNextMessage();
                                        if (mailMessage != null)
                                        {
                                            bProcessMessage = true;
                                        }
                                    }
                                    catch { }
                                    // The loop stops after the first block boundary whether or not
                                    // that block parsed. sr1 is therefore left just after the From
                                    // line, and the tail of the message loop resumes reading from
                                    // there.
                                    break;
                                }
                            }
                            // Every line, including the opening From line, is appended followed by
                            // the string-table separator entry, which rebuilds the line breaks.
                            strMBOX_Block += strLine_Temp;
                            strMBOX_Block += StringTable.Get(28906);
                        }

                        // If the end of the file is reached without a second From line, all text
                        // read so far is treated as one message and parsed. The block is not
                        // cleared here; the zero-lines check at the bottom of the loop handles it.
                        if (strMBOX_Block.Length > 0 && bProcessMessage == false)
                        {

                            strTemp_Outfile = tempDirectory;
                            strTemp_Outfile = strTemp_Outfile + @"Replaced-MBOXRD-TEMP-" + nTries.ToString();
                            File.WriteAllBytes(strTemp_Outfile, System.Text.Encoding.UTF8.GetBytes(strMBOX_Block));
                            fsMBOX = new FileStream(strTemp_Outfile, FileMode.Open, FileAccess.Read);
                            storageReader = new MboxrdStorageReader(fsMBOX, false);
                            mailMessage = storageReader.ReadNextMessage();
                            if (mailMessage != null)
                            {
                                bProcessMessage = true;
                            }
                         }
                    }
                }




                // Before the loop, OPIM output writes its marker file named after the base
                // folder's last segment. MBOX output opens a timestamped .mbox file in the base
                // folder, but only when a first message exists.
                if (iSavingType == (int)SavingType.SAVE_OPIM_MBOX || (iSavingType == (int)SavingType.MBOX && mailMessage != null))
                {
                    strFolderName = String.Empty;
                    // The leaf is the text after the last backslash of folderPath. For C:\Out\Mail
                    // the leaf is Mail, so OPIM writes to C:\Out\Mail\Mail.
                    int iLastIndexOf = folderPath.LastIndexOf('\\');
                    if (iLastIndexOf != -1)
                    {
                        strFolderName = folderPath.Substring(iLastIndexOf + 1);
                    }


                    if (iSavingType == (int)SavingType.SAVE_OPIM_MBOX)
                    {
                        OpimExporter.WriteOPIM(folderPath + @"\" + strFolderName, OPIMType.MBox);
                    }
                    else
                    {
                        string strDateTime = DateTime.Now.ToString(StringTable.Get(29428));
                        strFolderName = StringTable.Get(16680) + strDateTime + ".mbox";
                        string strNewFolderMBOX = folderPath + @"\" + strFolderName;
                        // mboxWriter is a form field. A per-folder writer further down replaces
                        // it, and it is disposed after the loop or in the outer catch.
                        mboxWriter = new MboxrdStorageWriter(strNewFolderMBOX, false);
                    }
                }

                string strLastFile = tempDirectory;
                // iCurrPos is the byte offset in fs where the previous message's raw slice ended.
                // Each message's slice runs from here to the stream's current position.
                Int64 iCurrPos = 0;
                // headerFolders holds the folder paths taken from the current message's folder
                // header and is cleared for each message. When no header is found it holds one
                // placeholder entry, so the per-folder loop still runs once.
                List<string> headerFolders = new List<string>();
                // i counts PDFs written, copies for extra folders included. maxi keeps the
                // reader's first count for the closing log line and is 0 in line-splitting mode.
                int i = 0;
                int maxi = messagesCount;

                // Each pass handles one message. At the bottom of the pass, mailMessage is
                // advanced either by the reader or by the next parsed block, and the loop ends
                // when it becomes null.
                while (mailMessage != null)
                {

                    try
                    {

                        // bError is checked first, so a flag set during an earlier message ends
                        // the run before any further output.
                        if (bError) break;
                        // In trial mode processing stops once nTries reaches 25. Copies made for
                        // extra header folders also count toward this limit.
                        if (isTrialVersion && nTries >= 25)
                        {
                            break;
                        }

                        Boolean bAdd = false;
                        Boolean bValid = true;
                        bFolderSelected = false;

                        if (headerFolders.Count > 0 && headerFolders != null) headerFolders.Clear();

                        Aspose.Email.Mime.HeaderCollection headerCollection = mailMessage.Headers;

                        // Header folders are used only when headerFoldersCheckBox is checked. The
                        // key scan stops at the first header whose name equals X-Find--Trash
                        // exactly, with the comparison case-sensitive.
                        if (headerFoldersCheckBox.Checked)
                        {
                            int iFolder = 0;
                            while (iFolder < headerCollection.Count)
                            {
                                string strKey = String.Empty;
                                try
                                {
                                    strKey = headerCollection.GetKey(iFolder);
                                    if (strKey == "X-Find--" + "Trash")
                                    {
                                        bFolderSelected = true;
                                        break;
                                    }
                                }
                                catch { }
                                iFolder++;
                            }
                        }

                        try
                        {
                            if (bFolderSelected)
                            {
                                // All values of that header are read, and each value may hold
                                // several folder paths separated by commas.
                                String[] strFolderValuesFromTags = headerCollection.GetValues("X-Find--" + "Trash");
                                int iValue = 0;
                                while (iValue < strFolderValuesFromTags.Length)
                                {
                                    try
                                    {
                                        String strFolderTemp2 = strFolderValuesFromTags[iValue];
                                        // Each value has a string-table text stripped, slashes
                                        // removed, and the ms-sbe and x-file markers taken out. It
                                        // is then trimmed and cleaned of invalid path characters
                                        // by RemoveInvalidPathChars.
                                        strFolderTemp2 = strFolderTemp2.Replace(StringTable.Get(29501), "");
                                        strFolderTemp2 = strFolderTemp2.Replace("/", "");
                                        if (strFolderTemp2.IndexOf("ms-sbe", 0) != -1)
                                            bAdd = true;
                                        strFolderTemp2 = strFolderTemp2.Replace("ms-sbe", "");
                                        if (strFolderTemp2.IndexOf("x-file", 0) != -1)
                                            bAdd = true;
                                        strFolderTemp2 = strFolderTemp2.Replace("x-file", "");
                                        strFolderTemp2 = strFolderTemp2.Replace(StringTable.Get(29583), "");
                                        strFolderTemp2 = strFolderTemp2.Trim();
                                        RemoveInvalidPathChars(ref strFolderTemp2);
                                        // The value is split on commas, and the string-table
                                        // separator entry in each part becomes a backslash. With
                                        // no table text present, "Inbox,Archive" gives Inbox and
                                        // Archive. A value without a comma gives one entry, which
                                        // may be empty; an empty entry sends the message to the
                                        // base folder.
                                        while (true)
                                        {
                                            int index = strFolderTemp2.IndexOf(',', 0);
                                            if (index != -1)
                                            {
                                                String strTemp = strFolderTemp2.Substring(0, index);
                                                strFolderTemp2 = strFolderTemp2.Remove(0, index + 1);
                                                strTemp = strTemp.Replace(StringTable.Get(25532), "\\");
                                                headerFolders.Add(strTemp);
                                            }
                                            else
                                            {
                                                strFolderTemp2 = strFolderTemp2.Replace(StringTable.Get(25532), "\\");
                                                headerFolders.Add(strFolderTemp2);
                                                break;
                                            }
                                        }
                                    }
                                    catch { }
                                    iValue++;
                                }
                            }
                            else
                            {
                                // Without the header, the placeholder makes the folder loop run
                                // once. strFolder is then forced empty because bFolderSelected is
                                // false, so the message goes to the base folder.
                                bFolderSelected = false;
                                headerFolders.Add("Empty (Unable to fetch value)");
                            }
                        }
                        catch
                        {
                            // If reading the values fails, the partial results are discarded and
                            // the single placeholder is used instead.
                            if (headerFolders != null) headerFolders.Clear();
                            bFolderSelected = false;
                            headerFolders.Add("Empty (Unable to fetch value)");
                        }

                        string strLine = String.Empty;
                        byte[] fileBytes = null;
                        String strEmailBytes = String.Empty;
                        message = null;
                        try
                        {
                            // In reader mode, the bytes between the previous end offset and fs's
                            // current position are taken as this message's raw text. ReadBytes
                            // leaves fs back at iNewPos, so the reader's next read continues where
                            // it was. For a first message ending at 4096, bytes 0 to 4095 are read
                            // and iCurrPos becomes 4096.
                            long iNewPos = fs.Position;
                            fs.Seek(iCurrPos, SeekOrigin.Begin);
                            fileBytes = br.ReadBytes((int)(iNewPos - iCurrPos));
                            iCurrPos = iNewPos;
                        }
                        catch { }
                        try
                        {
                            // The raw slice is decoded as UTF-8. If it contains the string-table
                            // marker, bFolderSelected is set, even when no folder header was
                            // found.
                            strEmailBytes = System.Text.Encoding.UTF8.GetString(fileBytes);
                            if (strEmailBytes.IndexOf(StringTable.Get(29501), 0) != -1)
                            {
                                bFolderSelected = true;
                                // This applies when the raw text has the Exchange version header
                                // and the parsed body is empty. The header name is rewritten to a
                                // text/plain Content-Type, so that header's value becomes the
                                // charset parameter. The text is then saved to a temp file and
                                // reloaded as mailMessage.
                                if (strEmailBytes.IndexOf("X-MS-Exchange-Forest-ExchangeVersionGuid:") != -1 && mailMessage.Body == "")
                                {
                                    try
                                    {
                                        // The temp file name comes from string-table entries and
                                        // nTries. The same name, strLine, is reused for link
                                        // rewriting and deleted after each folder entry.
                                        strEmailBytes = strEmailBytes.Replace("X-MS-Exchange-Forest-ExchangeVersionGuid:", "Content-Type: text/plain; charset=");
                                        strLine = tempDirectory;
                                        strLine = strLine + StringTable.Get(29723) + nTries.ToString() + StringTable.Get(29730);
                                        if (File.Exists(strLine))
                                        {
                                            File.Delete(strLine);
                                        }
                                        File.WriteAllBytes(strLine, System.Text.Encoding.UTF8.GetBytes(strEmailBytes));
                                        mailMessage = MailMessage.Load(strLine);
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch { }

                        // strFirstPdf remembers the PDF written for the first folder entry of a
                        // message, so later folder entries can receive a file copy instead of a
                        // new conversion.
                        String strFirstPdf = String.Empty;
                        int iFileCounter = 0;
                        while (iFileCounter < headerFolders.Count)
                        {
                            // The captured originals are restored here, so each folder entry
                            // builds its path from the base folder rather than from the previous
                            // entry's subfolder.
                            folderInfo_Write = selectedFolder;
                            folderPath = strParentFolder;
                            newOffice365Folder_parent = parentOffice365Folder;
                            clientImapTarget = clientImapTarget_OR;
                            strCurrentFolder = strCurrentFolder_OR;
                            strFolder = headerFolders[iFileCounter];
                            if (!bFolderSelected)
                                strFolder = String.Empty;
                            // fileBytes is null when the raw read failed, as in line-splitting
                            // mode. Folder matching and link rewriting are then skipped and bValid
                            // stays true, so the message is written to the base folderPath.
                            if (fileBytes != null)
                            {
                                try
                                {
                                    // With a folder name, the message is kept only if some path in
                                    // ListSelectedPath contains strTreePath (ignoring case) and
                                    // the remainder after it equals the folder. Otherwise bValid
                                    // stays false and this folder entry produces nothing.
                                    if (strFolder.Length > 0)
                                    {
                                        bValid = false;
                                        bool f = false;
                                        int i2 = 0;
                                        while (i2 < ListSelectedPath.Count)
                                        {
                                            f = ListSelectedPath[i2].ToLower().Contains(strTreePath.ToLower());
                                            if (f)
                                            {
                                                strPathEmail = ListSelectedPath[i2];
                                                // The mailbox path is removed and one leading
                                                // backslash dropped. For a selected path
                                                // C:\M\box.mbox\Work and a tree path C:\M\box.mbox,
                                                // this leaves Work. A selected path equal to the
                                                // tree path leaves empty text, which is then treated
                                                // as matching the header folder itself.
                                                strPathEmail = strPathEmail.Replace(strTreePath, "");
                                                if (strPathEmail.Length > 0)
                                                {
                                                    String strFirstChar = strPathEmail.Substring(0, 1);
                                                    if (strFirstChar == @"\")
                                                        strPathEmail = strPathEmail.Remove(0, 1);
                                                }
                                                String strCompareTemp = strPathEmail;
                                                if (strCompareTemp.Length == 0)
                                                {
                                                    strCompareTemp = strFolder;
                                                    strPathEmail = strFolder;
                                                }
                                                if (strCompareTemp == strFolder)
                                                {
                                                    bValid = true;
                                                    // Each backslash-separated part becomes a subfolder
                                                    // under folderPath in turn, with "ms-sbe|" also
                                                    // treated as a separator. For Work\2020 under
                                                    // C:\Out, the code ensures C:\Out\Work and then
                                                    // C:\Out\Work\2020 exist, and folderPath ends at the
                                                    // latter.
                                                    String strRemainingPath = strPathEmail.Replace("ms-sbe|", @"\");
                                                    i1stIndex = 1;
                                                    while (i1stIndex != -1)
                                                    {
                                                        i1stIndex = strRemainingPath.IndexOf('\\');
                                                        if (i1stIndex != -1)
                                                        {
                                                            String strFolder_temp = strRemainingPath.Substring(0, i1stIndex);
                                                            if (!Directory.Exists(folderPath + @"\" + strFolder_temp))
                                                            {
                                                                folderPath = folderPath + @"\" + strFolder_temp;
                                                                Directory.CreateDirectory(folderPath);
                                                            }
                                                            else
                                                                folderPath = folderPath + @"\" + strFolder_temp;
                                                            strRemainingPath = strRemainingPath.Remove(0, i1stIndex + 1);
                                                        }
                                                        else
                                                        {
                                                            String strFolder_temp = strRemainingPath;
                                                            if (!Directory.Exists(folderPath + @"\" + strFolder_temp))
                                                            {
                                                                folderPath = folderPath + @"\" + strFolder_temp;
                                                                Directory.CreateDirectory(folderPath);
                                                            }
                                                            else
                                                                folderPath = folderPath + @"\" + strFolder_temp;
                                                        }
                                                    }
                                                    // Once the subfolder exists, per-folder outputs are
                                                    // prepared there. OPIM writes its marker named after
                                                    // the leaf folder, and MBOX opens leaf.mbox,
                                                    // appending if it exists and creating it otherwise.
                                                    if (iSavingType == (int)SavingType.SAVE_OPIM_MBOX || (iSavingType == (int)SavingType.MBOX && mailMessage != null))
                                                    {
                                                        strFolderName = String.Empty;
                                                        int iLastIndexOf = folderPath.LastIndexOf('\\');
                                                        if (iLastIndexOf != -1)
                                                        {
                                                            strFolderName = folderPath.Substring(iLastIndexOf + 1);
                                                        }
                                                        if (iSavingType == (int)SavingType.SAVE_OPIM_MBOX)
                                                        {
                                                            OpimExporter.WriteOPIM(folderPath + @"\" + strFolderName, OPIMType.MBox);
                                                        }
                                                        else
                                                        {
                                                            strFolderName += ".mbox";
                                                            string strNewFolderMBOX = folderPath + @"\" + strFolderName;

                                                            // The previous writer and its stream are closed
                                                            // before the new ones are opened, so at most one
                                                            // .mbox file is held open at a time.
                                                            if (File.Exists(strNewFolderMBOX))
                                                            {
                                                                try
                                                                {
                                                                    if (fs_w != null)
                                                                    {
                                                                        fs_w.Close();
                                                                        fs_w = null;
                                                                    }
                                                                    if (mboxWriter != null)
                                                                    {
                                                                        mboxWriter.Dispose();
                                                                        mboxWriter = null;
                                                                    }
                                                                }
                                                                catch { }

                                                                fs_w = new FileStream(strNewFolderMBOX, FileMode.Append, FileAccess.Write);
                                                                mboxWriter = new MboxrdStorageWriter(fs_w, false);
                                                            }
                                                            else
                                                            {
                                                                if (mboxWriter != null)
                                                                    mboxWriter.Dispose();
                                                                if (fs_w != null)
                                                                    fs_w.Close();
                                                                fs_w = new FileStream(strNewFolderMBOX, FileMode.Create, FileAccess.Write);
                                                                mboxWriter = new MboxrdStorageWriter(fs_w, false);
                                                            }
                                                        }
                                                    }
                                                    // The first selected path that matches ends the
                                                    // search, and any later entries in ListSelectedPath
                                                    // are not examined.
                                                    break;
                                                }
                                            }
                                            i2++;
                                        }
                                    }
                                    // Link rewriting runs only for kept messages whose raw text
                                    // holds one of three string-table markers. It changes
                                    // strEmailBytes and later reloads mailMessage from it.
                                    if (bValid)
                                    {
                                        if (strEmailBytes.IndexOf(StringTable.Get(29750), 0) != -1 || strEmailBytes.IndexOf(StringTable.Get(29767), 0) != -1 || strEmailBytes.IndexOf(StringTable.Get(29810), 0) != -1)
                                        {
                                            // These case-insensitive regexes replace mailbox-style
                                            // prefixes with a string-table text. The idea is that
                                            // references become plain file paths before the link
                                            // markers are searched.
                                            strEmailBytes = System.Text.RegularExpressions.Regex.Replace(strEmailBytes, "<x-file..mailbox[^>]*>", StringTable.Get(29916), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                            strEmailBytes = System.Text.RegularExpressions.Regex.Replace(strEmailBytes, "file..mailbox:", StringTable.Get(29916), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                            strEmailBytes = System.Text.RegularExpressions.Regex.Replace(strEmailBytes, "mailbox:", StringTable.Get(29916), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                            // The longer "ms-sbe:" form, followed by any 36
                                            // characters and a slash, is removed before the short
                                            // "ms-sbe:/" form. Otherwise the short pattern would
                                            // not match the long form and its 36 characters would
                                            // remain.
                                            strEmailBytes = System.Text.RegularExpressions.Regex.Replace(strEmailBytes, "ms-sbe:.{36}/", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                            strEmailBytes = System.Text.RegularExpressions.Regex.Replace(strEmailBytes, "ms-sbe:/", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                            strLine = tempDirectory;
                                            strLine = strLine + StringTable.Get(29723) + nTries.ToString() + StringTable.Get(29730);
                                            // linkedFiles collects the resolved paths of
                                            // referenced files. Only those that exist on disk are
                                            // attached after the reload.
                                            List<string> linkedFiles = new List<string>();
                                            // Each occurrence of the marker is paired with the
                                            // next two double quotes. The text between them is the
                                            // referenced path, and the part after its last
                                            // backslash is the file name.
                                            if (strEmailBytes.IndexOf(StringTable.Get(29767), 0) != -1)
                                            {
                                                int iStart = 0;
                                                while (true)
                                                {
                                                    int iIndexTemp = strEmailBytes.IndexOf(StringTable.Get(29767), iStart);
                                                    if (iIndexTemp == -1)
                                                        break;
                                                    string strTempFile = String.Empty;
                                                    strFolderName = String.Empty;
                                                    int i_DoubleQuotes_1st = strEmailBytes.IndexOf('"', iIndexTemp);
                                                    int i_DoubleQuotes_2nd = strEmailBytes.IndexOf('"', i_DoubleQuotes_1st + 1);
                                                    if (i_DoubleQuotes_1st != -1 && i_DoubleQuotes_2nd != -1)
                                                    {
                                                        strTempFile = strEmailBytes.Substring(0, i_DoubleQuotes_2nd);
                                                        strTempFile = strTempFile.Remove(0, i_DoubleQuotes_1st + 1);
                                                        int iLast_ = strTempFile.LastIndexOf('\\');
                                                        strFolderName = strTempFile;
                                                        if (iLast_ != -1)
                                                        {
                                                            strFolderName = strFolderName.Remove(0, iLast_ + 1);
                                                        }
                                                        // If a referenced path does not exist, it is looked
                                                        // up next to the mailbox. For a file source, the
                                                        // code tries the parent folder plus a string-table
                                                        // subfolder. If that fails and the parent contains a
                                                        // second string-table text, it tries the path cut at
                                                        // that text plus another entry.
                                                        if (!File.Exists(strTempFile))
                                                        {
                                                            string strTempPST = strTreePath;
                                                            string strSourcePath = strTreePath;
                                                            // File.GetAttributes throws if strTreePath is
                                                            // missing. The try around the folder handling
                                                            // absorbs that and skips the rest of the rewriting
                                                            // for this folder entry.
                                                            FileAttributes attr = File.GetAttributes(strSourcePath);
                                                            if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                                                            {
                                                                int iSlash = strTempPST.IndexOf('\\', strSourcePath.Length + 1);
                                                                if (iSlash == -1)
                                                                    iSlash = strTempPST.IndexOf('\\', strSourcePath.Length);
                                                                if (iSlash != -1)
                                                                {
                                                                    strTempPST = strTempPST.Substring(0, iSlash);
                                                                    string strCandidate = strTempPST + StringTable.Get(30129);
                                                                    strCandidate += strFolderName;
                                                                    if (File.Exists(strCandidate))
                                                                        strTempFile = strCandidate;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                int iSlash = strTempPST.LastIndexOf('\\');
                                                                if (iSlash != -1)
                                                                {
                                                                    strTempPST = strTempPST.Substring(0, iSlash);
                                                                    string strCandidate = strTempPST + StringTable.Get(30129);
                                                                    strCandidate += strFolderName;
                                                                    if (File.Exists(strCandidate))
                                                                        strTempFile = strCandidate;
                                                                    else
                                                                    {
                                                                        iSlash = strTempPST.IndexOf(StringTable.Get(30146));
                                                                        if (iSlash != -1)
                                                                        {
                                                                            strTempPST = strTempPST.Substring(0, iSlash);
                                                                            strCandidate = strTempPST + StringTable.Get(30161);
                                                                            strCandidate += strFolderName;
                                                                            if (File.Exists(strCandidate))
                                                                                strTempFile = strCandidate;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The path is added whether or not a candidate was
                                                        // found, and the span from the marker to the closing
                                                        // quote is removed. The search then restarts at 0
                                                        // and ends when no marker remains or a quote is
                                                        // missing.
                                                        linkedFiles.Add(strTempFile);
                                                        strEmailBytes = strEmailBytes.Remove(iIndexTemp, i_DoubleQuotes_2nd - iIndexTemp + 1);
                                                    }
                                                    else break;
                                                    iStart = 0;
                                                }
                                            }
                                            // For the third marker, the name starts 18 characters
                                            // after the marker's index and runs to the next colon.
                                            // Only candidates that are found on disk are added to
                                            // linkedFiles.
                                            if (strEmailBytes.IndexOf(StringTable.Get(29810), 0) != -1)
                                            {
                                                int iStart = 0;
                                                while (true)
                                                {
                                                    int iIndexTemp = strEmailBytes.IndexOf(StringTable.Get(29810), iStart);
                                                    if (iIndexTemp == -1)
                                                        break;
                                                    string strTempFile = String.Empty;
                                                    strFolderName = String.Empty;
                                                    // Here is a traced example. With the marker at index
                                                    // 100, iCidStart is 117, and the name is made of
                                                    // characters 118 up to the colon found from index
                                                    // 118 onward.
                                                    int iCidStart = iIndexTemp + 17;
                                                    int iCidEnd = strEmailBytes.IndexOf(':', iCidStart + 1);
                                                    if (iCidStart != -1 && iCidEnd != -1)
                                                    {
                                                        strTempFile = strEmailBytes.Substring(0, iCidEnd);
                                                        strTempFile = strTempFile.Remove(0, iCidStart + 1);
                                                        string strTempPST = strTreePath;
                                                        string strSourcePath = strTreePath;
                                                        FileAttributes attr = File.GetAttributes(strSourcePath);
                                                        if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                                                        {
                                                            int iSlash = strTempPST.IndexOf('\\', strSourcePath.Length + 1);
                                                            if (iSlash == -1)
                                                                iSlash = strTempPST.IndexOf('\\', strSourcePath.Length);
                                                            if (iSlash != -1)
                                                            {
                                                                strTempPST = strTempPST.Substring(0, iSlash);
                                                                string strCandidate = strTempPST + StringTable.Get(30190);
                                                                strCandidate += strTempFile;
                                                                if (File.Exists(strCandidate))
                                                                {
                                                                    strTempFile = strCandidate;
                                                                    linkedFiles.Add(strTempFile);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            int iSlash = strTempPST.LastIndexOf('\\');
                                                            if (iSlash != -1)
                                                            {
                                                                strTempPST = strTempPST.Substring(0, iSlash);
                                                                string strCandidate = strTempPST + StringTable.Get(30190);
                                                                strCandidate += strTempFile;
                                                                if (File.Exists(strCandidate))
                                                                {
                                                                    strTempFile = strCandidate;
                                                                    linkedFiles.Add(strTempFile);
                                                                }
                                                                else
                                                                {
                                                                    iSlash = strTempPST.IndexOf(StringTable.Get(30146));
                                                                    if (iSlash != -1)
                                                                    {
                                                                        strTempPST = strTempPST.Substring(0, iSlash);
                                                                        strCandidate = strTempPST + StringTable.Get(30211);
                                                                        strCandidate += strTempFile;
                                                                        if (File.Exists(strCandidate))
                                                                        {
                                                                            strTempFile = strCandidate;
                                                                            linkedFiles.Add(strTempFile);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The removed span runs from the marker through the
                                                        // colon plus 36 more characters. With the marker at
                                                        // 100 and the colon at 130, that is 67 characters.
                                                        // If fewer characters remain, Remove throws and the
                                                        // surrounding catch abandons the rest of the
                                                        // rewriting.
                                                        strEmailBytes = strEmailBytes.Remove(iIndexTemp, iCidEnd - iIndexTemp + 1 + 36);
                                                    }
                                                    else break;
                                                    iStart = 0;
                                                }
                                            }
                                            // The rewritten text is saved to strLine and reloaded
                                            // as mailMessage, and each linked file that exists is
                                            // added as an attachment. If the load fails, the
                                            // previous mailMessage is kept.
                                            if (strEmailBytes.Length > 0)
                                            {
                                                try
                                                {
                                                    File.WriteAllBytes(strLine, System.Text.Encoding.UTF8.GetBytes(strEmailBytes));
                                                    mailMessage = MailMessage.Load(strLine);

                                                    int ifileTag = 0;
                                                    while (ifileTag < linkedFiles.Count)
                                                    {
                                                        if (File.Exists(linkedFiles[ifileTag]))
                                                        {
                                                            Attachment att_temp = new Attachment(linkedFiles[ifileTag]);
                                                            mailMessage.Attachments.Add(att_temp);
                                                        }
                                                        ifileTag++;
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }


                            // Later folder entries of a message copy the first entry's PDF instead
                            // of converting again, and nTries and i still advance for each copy.
                            // This branch needs iFileCounter above 0 and an existing strFirstPdf;
                            // otherwise a kept entry falls through to a full conversion.
                            if ((bValid && headerFolders.Count > 0 && bFolderSelected != false && iFileCounter > 0) && File.Exists(strFirstPdf))
                            {
                                try
                                {
                                    nTries++;
                                    ShowProgressStatus(nTries);
                                    try
                                    {
                                        mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
                                    }
                                    catch
                                    {
                                    }
                                    // message still holds the MapiMessage built for the first
                                    // entry, so the copy's name is derived the same way as the
                                    // original's.
                                    String strPdfName = GenerateFileName(message, mailMessage, nTries);
                                    String strPdfPath = folderPath + @"\" + strPdfName + @".pdf";
                                    // A name that is already taken gets -nTries appended, so
                                    // Report.pdf with nTries at 7 becomes Report-7.pdf.
                                    if (File.Exists(strPdfPath))
                                    {
                                        strPdfPath = String.Empty;
                                        strPdfPath = folderPath + @"\" + strPdfName + "-" + nTries + ".pdf";
                                    }
                                    try
                                    {
                                        // Creating the file tests whether the name can be used. A
                                        // file that was created is deleted again and the name
                                        // kept. If creation fails, the PDF is named after the
                                        // plain counter instead, such as 7.pdf.
                                        FileStream fsTemp = File.Create(strPdfPath);
                                        try
                                        {
                                            FileStream fsCheck = File.Create(strPdfPath);
                                            fsCheck.Close();
                                        }
                                        finally
                                        {
                                            if (fsTemp != null) fsTemp.Dispose();
                                        }
                                    }
                                    catch { }
                                    if (File.Exists(strPdfPath))
                                        File.Delete(strPdfPath);
                                    else
                                    {
                                        strPdfPath = folderPath + @"\" + nTries.ToString() + ".pdf";
                                    }
                                    // File.Copy without overwrite throws if the target appeared in
                                    // the meantime. The catch then skips this copy without
                                    // counting it in i.
                                    File.Copy(strFirstPdf, strPdfPath);
                                    i++;
                                }
                                catch { }
                            }
                            else if (bValid)
                            {
                                // For the first or only folder entry, the message is counted,
                                // shown in the progress display, and converted to a Unicode
                                // MapiMessage. The PDF work below runs only for the PDF saving
                                // type.
                                nTries++;
                                ShowProgressStatus(nTries);
                                try
                                {
                                    mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
                                }
                                catch
                                {
                                }

                                // message is what GenerateFileName and the date line read later,
                                // so it must be built before the PDF name is chosen.
                                message = MapiMessage.FromMailMessage(mailMessage, MapiConversionOptions.UnicodeFormat);

                                MailMessage mailObj = mailMessage;
                                if (iSavingType == (int)SavingType.PDF)
                                {
                                    // A msg-format save writes a temporary file next to the
                                    // output, which is deleted once the HTML save succeeds. This
                                    // save is outside the inner try, so if it throws, the
                                    // remaining folder entries of this message are skipped.
                                    string mbox_saving_temp = folderPath + StringTable.Get(30244) + nTries.ToString() + StringTable.Get(30253);
                                    if (File.Exists(mbox_saving_temp))
                                        File.Delete(mbox_saving_temp);
                                    try
                                    {
                                        mailObj.BodyEncoding = System.Text.Encoding.UTF8;
                                    }
                                    catch
                                    {
                                    }
                                    mailObj.Save(mbox_saving_temp, SaveOptions.DefaultMsgUnicode);
                                    try
                                    {
                                        // The HTML rendering is read back as bytes so that a
                                        // summary header can be placed in front of it before
                                        // conversion.
                                        string strHtmlPath = folderPath + StringTable.Get(30244) + nTries.ToString() + StringTable.Get(27676);
                                        mailObj.Save(strHtmlPath, SaveOptions.DefaultHtml);
                                        if (File.Exists(mbox_saving_temp))
                                            File.Delete(mbox_saving_temp);
                                        byte[] fileContent_temp = File.ReadAllBytes(strHtmlPath);
                                        // message_temp is a second conversion of the same mail. It
                                        // is used for the attachment list, the attachment merging
                                        // and embedding, and the submit time in the metadata.
                                        MapiMessage message_temp = Aspose.Email.Mapi.MapiMessage.FromMailMessage(mailObj, Aspose.Email.Mapi.MapiConversionOptions.UnicodeFormat);
                                        string strDate = String.Empty;
                                        try
                                        {
                                            strDate = message.DeliveryTime.ToString();
                                        }
                                        catch
                                        {
                                            strDate = mailObj.Date.ToString();
                                        }
                                        string strCC = String.Empty;
                                        try
                                        {
                                            if (mailObj.CC.Count > 0)
                                            strCC = mailObj.CC.ToString();
                                        }
                                        catch { }
                                        // Each attachment name is taken from the long name, then
                                        // the display name, then the file name. Every non-empty
                                        // name is followed by a comma and a space, so a.txt and
                                        // b.pdf give "a.txt, b.pdf, ".
                                        string strAttachments = String.Empty;

                                        foreach (Aspose.Email.Mapi.MapiAttachment attachment_temp in message_temp.Attachments)
                                        {
                                            string strFileName_temp = String.Empty;
                                            if (attachment_temp.LongFileName != null)
                                                strFileName_temp = attachment_temp.LongFileName;
                                            else if (attachment_temp.DisplayName != null)
                                                strFileName_temp = attachment_temp.DisplayName;
                                            else if (attachment_temp.FileName != null)
                                                strFileName_temp = attachment_temp.FileName;
                                            if (strFileName_temp.Length > 0)
                                            {
                                                strAttachments += strFileName_temp;
                                                strAttachments += @", ";
                                            }
                                        }

                                        // The summary header is a series of HTML lines ending in
                                        // <br>, with values from the message HTML-encoded so that
                                        // they show as text. Each line is built in its own try, so
                                        // a missing field drops only its own line.
                                        String strHeaderBlock = String.Empty;
                                        String strSubjectTag_temp = "";
                                        String strHeaderFileName = "";
                                        try
                                        {
                                            strHeaderFileName = StringTable.Get(27690);
                                        }
                                        catch { }


                                        strHeaderBlock += @"---FILE NAME: " + strHeaderFileName + @"<br>";
                                        try
                                        {
                                            // The delivery time is used when its text is
                                            // non-empty, and the message Date otherwise.
                                            // omitDateCheckBox removes the line entirely.
                                            if (!omitDateCheckBox.Checked)
                                            {
                                                if (message.DeliveryTime.ToString().Length > 0)
                                                    strHeaderBlock += @"---DATE: " + message.DeliveryTime.ToString() + @"<br>";
                                                else
                                                {
                                                    if (mailMessage.Date.ToString().Length > 0)
                                                        strHeaderBlock += @"---DATE: " + mailMessage.Date.ToString() + @"<br>";
                                                }
                                            }
                                        }
                                        catch { }

                                        try
                                        {
                                            // The From, To, CC, BCC and subject lines each have
                                            // their own omit check box. CC and BCC appear only
                                            // when they have at least one address.
                                            if (!omitFromCheckBox.Checked)
                                            {
                                                if (mailMessage.From.ToString().Length > 0)
                                                    strHeaderBlock += @"---FROM: " + WebUtility.HtmlEncode(mailMessage.From.ToString()) + @"<br>";
                                            }
                                        }
                                        catch { }
                                        try
                                        {
                                            if (!omitToCheckBox.Checked)
                                            {
                                                if (mailMessage.To.ToString().Length > 0)
                                                    strHeaderBlock += @"---TO: " + WebUtility.HtmlEncode(mailMessage.To.ToString()) + @"<br>";
                                            }
                                        }
                                        catch { }

                                        try
                                        {
                                            if (!omitCcCheckBox.Checked)
                                            {
                                                if (mailMessage.CC.Count > 0)
                                                    strHeaderBlock += @"---CC: " + WebUtility.HtmlEncode(mailMessage.CC.ToString()) + @"<br>";
                                            }
                                        }
                                        catch { }

                                        try
                                        {
                                            if (!omitBccCheckBox.Checked)
                                            {
                                                if (mailMessage.Bcc.Count > 0)
                                                    strHeaderBlock += @"---BCC: " + WebUtility.HtmlEncode(mailMessage.Bcc.ToString()) + @"<br>";
                                            }
                                        }
                                        catch { }

                                        try
                                        {
                                            if (!omitSubjectCheckBox.Checked)
                                            {
                                                if (mailMessage.Subject.Length > 0)
                                                {
                                                    strHeaderBlock += @"---SUBJECT: " + WebUtility.HtmlEncode(mailMessage.Subject) + @"<br>";
                                                    strSubjectTag_temp = mailMessage.Subject;
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace(':', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('*', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('?', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('>', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('<', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('|', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('"', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('\\', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('/', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('\t', '_');
                                                    strSubjectTag_temp = strSubjectTag_temp.Replace('\n', '_');

                                                }
                                            }
                                        }
                                        catch { }
                                        if (strAttachments.Length > 0)
                                            strHeaderBlock += @"---ATTACHMENT(S): " + WebUtility.HtmlEncode(strAttachments) + @"<br>";

                                        // The header is followed by the string-table separator,
                                        // the original HTML and a dashed rule. The combined text
                                        // overwrites the HTML file that is converted next.
                                        strHeaderBlock += StringTable.Get(28906);
                                        strHeaderBlock += System.Text.Encoding.UTF8.GetString(fileContent_temp);
                                        strHeaderBlock += @"<br>----------------------------------------------------------------------------------<br>";
                                        File.WriteAllBytes(strHtmlPath, System.Text.Encoding.UTF8.GetBytes(strHeaderBlock));

                                        String strPdfPath = String.Empty;
                                        String strPdfName = String.Empty;
                                        // Naming follows the copy branch: a name that is taken
                                        // gets -nTries appended, and a name that cannot be created
                                        // becomes nTries.pdf.
                                        strPdfName = GenerateFileName(message, mailMessage, nTries);
                                        strPdfPath = folderPath + @"\" + strPdfName + @".pdf";
                                        if (File.Exists(strPdfPath))
                                        {
                                            strPdfPath = String.Empty;
                                            strPdfPath = folderPath + @"\" + strPdfName + "-" + nTries + ".pdf";
                                        }
                                        try
                                        {
                                            FileStream fsTemp = File.Create(strPdfPath);
                                            try
                                            {
                                                FileStream fsCheck = File.Create(strPdfPath);
                                                fsCheck.Close();
                                            }
                                            finally
                                            {
                                                if (fsTemp != null) fsTemp.Dispose();
                                            }
                                        }
                                        catch { }
                                        if (File.Exists(strPdfPath))
                                            File.Delete(strPdfPath);
                                        else
                                        {
                                            strPdfPath = folderPath + @"\" + nTries.ToString() + ".pdf";
                                        }

                                        // When there are attachments, the HTML is converted into
                                        // an intermediate PDF in folderPath named by a
                                        // string-table entry; attachments are merged into it and
                                        // the stamped result is copied to strPdfPath. Without
                                        // attachments, conversion writes straight to strPdfPath.
                                        string strPdfOut = strPdfPath;
                                        if (message_temp.Attachments.Count > 0)
                                            strPdfOut = folderPath + @"\" + StringTable.Get(28949) + ".pdf";
                                        // NReco's converter is tried first, and any exception
                                        // falls back to Aspose.Pdf's HTML loader in portrait. If
                                        // both fail, strPdfOut does not exist, the PdfReader below
                                        // throws, and the catch logs the message.
                                        try
                                        {
                                            HtmlToPdfConverter htmlConverter = new HtmlToPdfConverter();
                                            htmlConverter.License.SetLicenseKey("YOUR_LICENSE_OWNER", "YOUR_LICENSE_KEY");
                                            htmlConverter.GeneratePdfFromFile(strHtmlPath, null, strPdfOut);
                                        }
                                        catch
                                        {
                                            try
                                            {
                                                using (FileStream fsHtml = new FileStream(strHtmlPath, FileMode.Open))
                                                {
                                                    Aspose.Pdf.HtmlLoadOptions htmlOptions = new Aspose.Pdf.HtmlLoadOptions(strHtmlPath);
                                                    htmlOptions.PageInfo.IsLandscape = false;
                                                    Aspose.Pdf.Document pdfDocument = new Aspose.Pdf.Document(fsHtml, htmlOptions);
                                                    pdfDocument.Save(strPdfOut);
                                                }
                                            }
                                            catch { }
                                        }

                                        // Attachments are saved into the output folder itself for
                                        // the length of their conversion or embedding, then
                                        // deleted. flagmailMessage records that at least one
                                        // attachment was not converted and is left for embedding.
                                        string strAttachmentFolder = folderPath;
                                        bool flagmailMessage = false;
                                        //ADD ATTACHMENTS AT THE END OF PDF
                                        if (proFeatureCheckBox.Checked)
                                        {
                                            // In pro mode, each attachment of a known type is
                                            // converted to PDF and appended to strPdfOut. i1 is
                                            // the attachment's 1-based position, which is passed
                                            // to EMltoPDFEmbedd.
                                            int i1 = 0;
                                            foreach (Aspose.Email.Mapi.MapiAttachment attachment_temp in message_temp.Attachments)
                                            {
                                                i1++;
                                                string strFileName_temp = String.Empty;
                                                if (attachment_temp.LongFileName != null)
                                                    strFileName_temp = attachment_temp.LongFileName;
                                                else if (attachment_temp.DisplayName != null)
                                                    strFileName_temp = attachment_temp.DisplayName;
                                                else if (attachment_temp.FileName != null)
                                                    strFileName_temp = attachment_temp.FileName;

                                                try
                                                {
                                                    try
                                                    {
                                                        // The name loses backslashes, the string-table
                                                        // characters and double quotes, and
                                                        // AttachmentLeafName then strips any directory part.
                                                        // Any failure, including an empty result,
                                                        // substitutes Attachment_N from the shared
                                                        // attachmentNameCounter, so these fallback names
                                                        // stay distinct across messages.
                                                        strFileName_temp = strFileName_temp.Replace(@"\", "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(25532), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(27324), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(28958), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(23273), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(23120), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(25529), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(28961), "");
                                                        char cDoubleQoute = '"';
                                                        strFileName_temp = strFileName_temp.Replace(@cDoubleQoute.ToString(), "");
                                                        strFileName_temp = AttachmentLeafName(strFileName_temp);
                                                    }
                                                    catch
                                                    {
                                                        attachmentNameCounter++;
                                                        strFileName_temp = @"Attachment_" + attachmentNameCounter.ToString();
                                                    }
                                                    // An attached message is saved to tempDirectory and
                                                    // passed to EMltoPDFEmbedd. The path that call
                                                    // returns, if it exists, is rewritten through
                                                    // PdfStamper and appended to strPdfOut.
                                                    if (attachment_temp.MimeTag == "message/rfc822")
                                                    {
                                                        string strAttachmentName = tempDirectory;
                                                        string strName = strAttachmentName;
                                                        try
                                                        {
                                                            attachment_temp.Save(strName + strFileName_temp);
                                                        }
                                                        catch { }
                                                        string strTempAttachment = strName + strFileName_temp;
                                                        string strAttachedMessage = strTempAttachment;
                                                        string strOut = EMltoPDFEmbedd(strTempAttachment, strName, strFileName_temp, i1);
                                                        try
                                                        {
                                                            strTempAttachment = strOut;
                                                            if (File.Exists(strTempAttachment))
                                                            {
                                                                int result = -1;
                                                                String strInputPath_temp = strTempAttachment;
                                                                try
                                                                {
                                                                    // Re-stamping writes a fresh copy of the attachment
                                                                    // PDF to a temp file. Concatenate then writes
                                                                    // strPdfOut followed by that copy into the same temp
                                                                    // file, and only a successful merge (result 0)
                                                                    // copies it over strPdfOut and removes the temp
                                                                    // inputs.
                                                                    PdfReader reader = new PdfReader(strTempAttachment);
                                                                    PdfReader.unethicalreading = true;
                                                                    string strTempPdf = tempDirectory;
                                                                    strTempPdf = strTempPdf + StringTable.Get(29010) + ".pdf";
                                                                    if (File.Exists(strTempPdf))
                                                                        File.Delete(strTempPdf);
                                                                    FileStream fsStamp = File.Create(strTempPdf);
                                                                    try
                                                                    {
                                                                        PdfStamper stamper = new PdfStamper(reader, fsStamp, '\0', false);
                                                                        stamper.Close();
                                                                    }
                                                                    finally
                                                                    {
                                                                        fsStamp.Close();
                                                                        reader.Close();
                                                                    }
                                                                    if (File.Exists(strTempPdf))
                                                                    {
                                                                        Aspose.Pdf.Facades.PdfFileEditor pdfEditor = new Aspose.Pdf.Facades.PdfFileEditor();
                                                                        // The Concatenate arguments are first input, second
                                                                        // input, then output. Passing strTempPdf as both the
                                                                        // second input and the output means the temp file
                                                                        // ends up holding main PDF plus attachment.
                                                                        bool merge = pdfEditor.Concatenate(strPdfOut, strTempPdf, strTempPdf);
                                                                        if (merge)
                                                                        {
                                                                            result = 0;
                                                                        }
                                                                        strTempAttachment = strTempPdf;
                                                                    }
                                                                }
                                                                catch { }
                                                                if (result == 0)
                                                                {
                                                                    File.Copy(strTempAttachment, strPdfOut, true);
                                                                    File.Delete(strTempAttachment);
                                                                    File.Delete(strInputPath_temp);
                                                                }
                                                            }
                                                            // The saved message and whichever temp path is
                                                            // current are deleted whether or not the merge
                                                            // worked. File.Delete does not throw for a file that
                                                            // is already gone.
                                                            File.Delete(strAttachedMessage);
                                                            File.Delete(strTempAttachment);
                                                        }
                                                        catch { }
                                                    }
                                                }
                                                catch { }
                                                // Every attachment is then classified by name ending
                                                // or extension, attached messages included. A
                                                // matching branch converts and appends the
                                                // attachment, and anything else sets
                                                // flagmailMessage.
                                                try
                                                {
                                                    if (strFileName_temp != null)
                                                    {
                                                        strFileName_temp = strFileName_temp.ToLower();
                                                        // If attachment_temp.Extension is null, ToLower
                                                        // throws. The extension then falls back to the text
                                                        // from the last dot of the name, or stays empty if
                                                        // there is no dot.
                                                        string fileNameExt = attachment_temp.Extension;
                                                        try
                                                        {
                                                            fileNameExt = fileNameExt.ToLower();
                                                        }
                                                        catch
                                                        {
                                                            fileNameExt = String.Empty;
                                                            int index = strFileName_temp.LastIndexOf('.');
                                                            if (index != -1)
                                                            {
                                                                fileNameExt = strFileName_temp.Substring(index);
                                                            }
                                                        }
                                                        string strTempAttachment = String.Empty;
                                                        string strTempPdf = String.Empty;
                                                        // Names ending in any entry of the first
                                                        // string-table list go to pdfVisionEngine's image
                                                        // converter, whose 0 return is treated as success.
                                                        // Only then is the result concatenated and copied
                                                        // over strPdfOut.
                                                        if (strFileName_temp.EndsWith(StringTable.Get(29025)) || strFileName_temp.EndsWith(StringTable.Get(29034)) || strFileName_temp.EndsWith(StringTable.Get(29041)) || strFileName_temp.EndsWith(StringTable.Get(29048)) || strFileName_temp.EndsWith(StringTable.Get(29057)) || strFileName_temp.EndsWith(StringTable.Get(29064)) || strFileName_temp.EndsWith(StringTable.Get(29071)))
                                                        {
                                                            attachment_temp.Save(strAttachmentFolder + @"\" + strFileName_temp);
                                                            strTempAttachment = strAttachmentFolder + @"\" + strFileName_temp;
                                                            strTempPdf = tempDirectory;
                                                            strTempPdf = strTempPdf + StringTable.Get(29010) + ".pdf";
                                                            pdfVisionEngine.PageStyle.PageSize.Auto();
                                                            if (pdfVisionEngine.ConvertImageFileToPDFFile(strTempAttachment, strTempPdf) == 0)
                                                            {
                                                                Aspose.Pdf.Facades.PdfFileEditor pdfEditor = new Aspose.Pdf.Facades.PdfFileEditor();
                                                                bool merge = pdfEditor.Concatenate(strPdfOut, strTempPdf, strTempPdf);
                                                                if (merge)
                                                                {
                                                                    File.Copy(strTempPdf, strPdfOut, true);
                                                                    File.Delete(strTempPdf);
                                                                }
                                                            }
                                                            File.Delete(strTempAttachment);
                                                        }
                                                        else if (fileNameExt == StringTable.Get(29078) || fileNameExt == StringTable.Get(29087) || fileNameExt == StringTable.Get(29098) || fileNameExt == StringTable.Get(29107) || fileNameExt == StringTable.Get(29118) || fileNameExt == StringTable.Get(29127) || fileNameExt == StringTable.Get(27676) || fileNameExt == StringTable.Get(29138) || fileNameExt == StringTable.Get(29147) || fileNameExt == ".pdf")
                                                        {
                                                            // Extensions in the second list are converted by
                                                            // Aspose.Words, Aspose.Cells or Aspose.Slides,
                                                            // depending on which entries match, or re-stamped
                                                            // when the extension is .pdf. Each result is
                                                            // appended the same way.
                                                            attachment_temp.Save(strAttachmentFolder + @"\" + strFileName_temp);
                                                            strTempAttachment = strAttachmentFolder + @"\" + strFileName_temp;
                                                            strTempPdf = tempDirectory;
                                                            strTempPdf = strTempPdf + StringTable.Get(29010) + ".pdf";

                                                            if (fileNameExt == StringTable.Get(29087) || fileNameExt == StringTable.Get(29078) || fileNameExt == StringTable.Get(27676) || fileNameExt == StringTable.Get(29138) || fileNameExt == StringTable.Get(29147))
                                                            {
                                                                // Words handles the entries tested here, including
                                                                // the HTML extension entry. The merged file replaces
                                                                // strPdfOut only when Concatenate reports success.
                                                                Aspose.Words.Document doc = new Aspose.Words.Document(strTempAttachment);
                                                                doc.Save(strTempPdf, Aspose.Words.SaveFormat.Pdf);
                                                                if (File.Exists(strTempPdf))
                                                                {
                                                                    Aspose.Pdf.Facades.PdfFileEditor pdfEditor = new Aspose.Pdf.Facades.PdfFileEditor();
                                                                    bool merge = pdfEditor.Concatenate(strPdfOut, strTempPdf, strTempPdf);
                                                                    if (merge)
                                                                    {
                                                                        File.Copy(strTempPdf, strPdfOut, true);
                                                                        File.Delete(strTempPdf);
                                                                    }
                                                                }
                                                            }
                                                            else if (fileNameExt == StringTable.Get(29107) || fileNameExt == StringTable.Get(29098))
                                                            {
                                                                // Workbooks are saved as PDF through Aspose.Cells
                                                                // and appended under the same success rule.
                                                                Aspose.Cells.Workbook workbook = new Aspose.Cells.Workbook(strTempAttachment);
                                                                workbook.Save(strTempPdf, Aspose.Cells.SaveFormat.Pdf);
                                                                if (File.Exists(strTempPdf))
                                                                {
                                                                    Aspose.Pdf.Facades.PdfFileEditor pdfEditor = new Aspose.Pdf.Facades.PdfFileEditor();
                                                                    bool merge = pdfEditor.Concatenate(strPdfOut, strTempPdf, strTempPdf);
                                                                    if (merge)
                                                                    {
                                                                        File.Copy(strTempPdf, strPdfOut, true);
                                                                        File.Delete(strTempPdf);
                                                                    }
                                                                }
                                                            }
                                                            else if (fileNameExt == StringTable.Get(29127) || fileNameExt == StringTable.Get(29118))
                                                            {
                                                                // Presentations are saved as PDF through
                                                                // Aspose.Slides and appended under the same success
                                                                // rule.
                                                                Aspose.Slides.Presentation slides = new Aspose.Slides.Presentation(strTempAttachment);
                                                                slides.Save(strTempPdf, Aspose.Slides.Export.SaveFormat.Pdf);
                                                                if (File.Exists(strTempPdf))
                                                                {
                                                                    Aspose.Pdf.Facades.PdfFileEditor pdfEditor = new Aspose.Pdf.Facades.PdfFileEditor();
                                                                    bool merge = pdfEditor.Concatenate(strPdfOut, strTempPdf, strTempPdf);
                                                                    if (merge)
                                                                    {
                                                                        File.Copy(strTempPdf, strPdfOut, true);
                                                                        File.Delete(strTempPdf);
                                                                    }
                                                                }
                                                            }
                                                            else if (fileNameExt == ".pdf")
                                                            {
                                                                // An attached PDF goes through the same
                                                                // re-stamp-and-concatenate steps as a converted
                                                                // attached message.
                                                                if (File.Exists(strTempAttachment))
                                                                {
                                                                    int result = -1;
                                                                    String strInputPath_temp = strTempAttachment;
                                                                    try
                                                                    {
                                                                        PdfReader reader = new PdfReader(strTempAttachment);
                                                                        PdfReader.unethicalreading = true;
                                                                        strTempPdf = tempDirectory;
                                                                        strTempPdf = strTempPdf + StringTable.Get(29010) + ".pdf";
                                                                        if (File.Exists(strTempPdf))
                                                                            File.Delete(strTempPdf);
                                                                        FileStream fsStamp = File.Create(strTempPdf);
                                                                        try
                                                                        {
                                                                            PdfStamper stamper = new PdfStamper(reader, fsStamp, '\0', false);
                                                                            stamper.Close();
                                                                        }
                                                                        finally
                                                                        {
                                                                            fsStamp.Close();
                                                                            reader.Close();
                                                                        }
                                                                        if (File.Exists(strTempPdf))
                                                                        {
                                                                            Aspose.Pdf.Facades.PdfFileEditor pdfEditor = new Aspose.Pdf.Facades.PdfFileEditor();
                                                                            bool merge = pdfEditor.Concatenate(strPdfOut, strTempPdf, strTempPdf);
                                                                            if (merge)
                                                                            {
                                                                                result = 0;
                                                                            }
                                                                            strTempAttachment = strTempPdf;
                                                                        }
                                                                    }
                                                                    catch { }
                                                                    if (result == 0)
                                                                    {
                                                                        File.Copy(strTempAttachment, strPdfOut, true);
                                                                        File.Delete(strTempAttachment);
                                                                        File.Delete(strInputPath_temp);
                                                                    }
                                                                }
                                                            }
                                                            // Both the saved attachment and the temp PDF may
                                                            // already be gone by this point, and deleting them
                                                            // again does not throw.
                                                            File.Delete(strTempAttachment);
                                                        }
                                                        else
                                                        {
                                                            // A type that matches no list is left for the
                                                            // embedding pass below.
                                                            flagmailMessage = true;
                                                        }
                                                    }
                                                }
                                                catch { }
                                            }
                                        }

                                        // The stamping pass reads strPdfOut and writes a new PDF,
                                        // named by a string-table entry, in the output folder. It
                                        // runs for every converted message, because it also
                                        // carries the trial watermark.
                                        string strEmbedPdf = strAttachmentFolder + @"\" + StringTable.Get(29156) + ".pdf";
                                        PdfReader pdfReader = new PdfReader(strPdfOut);
                                        FileStream fsEmbed = new FileStream(strEmbedPdf, FileMode.Create);
                                        PdfStamper pdfStamper = new PdfStamper(pdfReader, fsEmbed);
                                        PdfWriter pdfWriter = pdfStamper.Writer;
                                        // Embedding covers every attachment when pro mode is off.
                                        // In pro mode it runs only when some attachment was left
                                        // unconverted, and bEmbed then skips attachments whose
                                        // name or extension matched a category that was already
                                        // merged.
                                        if (!proFeatureCheckBox.Checked || flagmailMessage)
                                        {
                                            foreach (Aspose.Email.Mapi.MapiAttachment attachment_temp in message_temp.Attachments)
                                            {
                                                string strFileName_temp = String.Empty;
                                                if (attachment_temp.LongFileName != null)
                                                    strFileName_temp = attachment_temp.LongFileName;
                                                else if (attachment_temp.DisplayName != null)
                                                    strFileName_temp = attachment_temp.DisplayName;
                                                else if (attachment_temp.FileName != null)
                                                    strFileName_temp = attachment_temp.FileName;

                                                try
                                                {
                                                    try
                                                    {
                                                        strFileName_temp = strFileName_temp.Replace(@"\", "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(25532), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(27324), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(28958), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(23273), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(23120), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(25529), "");
                                                        strFileName_temp = strFileName_temp.Replace(StringTable.Get(28961), "");
                                                        char cDoubleQoute = '"';
                                                        strFileName_temp = strFileName_temp.Replace(@cDoubleQoute.ToString(), "");
                                                        strFileName_temp = AttachmentLeafName(strFileName_temp);
                                                    }
                                                    catch
                                                    {
                                                        attachmentNameCounter++;
                                                        strFileName_temp = @"Attachment_" + attachmentNameCounter.ToString();
                                                    }
                                                    if (strFileName_temp != null)
                                                    {
                                                        strFileName_temp = strFileName_temp.ToLower();
                                                        bool bEmbed = true;
                                                        // The type checks repeat the pro-mode lists exactly.
                                                        // Changing one list means changing both places, or
                                                        // attachments end up merged and embedded twice, or
                                                        // neither.
                                                        if (flagmailMessage)
                                                        {
                                                            string fileNameExt = String.Empty;
                                                            fileNameExt = attachment_temp.Extension;
                                                            try
                                                            {
                                                                fileNameExt = fileNameExt.ToLower();
                                                            }
                                                            catch
                                                            {
                                                                fileNameExt = String.Empty;
                                                                int index = strFileName_temp.LastIndexOf('.');
                                                                if (index != -1)
                                                                {
                                                                    fileNameExt = strFileName_temp.Substring(index);
                                                                }
                                                            }
                                                            if (strFileName_temp.EndsWith(StringTable.Get(29025)) || strFileName_temp.EndsWith(StringTable.Get(29034)) || strFileName_temp.EndsWith(StringTable.Get(29041)) || strFileName_temp.EndsWith(StringTable.Get(29048)) || strFileName_temp.EndsWith(StringTable.Get(29057)) || strFileName_temp.EndsWith(StringTable.Get(29064)) || strFileName_temp.EndsWith(StringTable.Get(29071)))
                                                            {
                                                                bEmbed = false;
                                                            }
                                                            else if (fileNameExt == StringTable.Get(29078) || fileNameExt == StringTable.Get(29087) || fileNameExt == StringTable.Get(29098) || fileNameExt == StringTable.Get(29107) || fileNameExt == StringTable.Get(29118) || fileNameExt == StringTable.Get(29127) || fileNameExt == StringTable.Get(27676) || fileNameExt == StringTable.Get(29138) || fileNameExt == StringTable.Get(29147) || fileNameExt == ".pdf")
                                                            {
                                                                bEmbed = false;
                                                            }
                                                        }
                                                        // Each attachment is saved to the output folder,
                                                        // embedded using its path as both file name and
                                                        // description, and then deleted.
                                                        attachment_temp.Save(strAttachmentFolder + @"\" + strFileName_temp);
                                                        string strEmbedFile = strAttachmentFolder + @"\" + strFileName_temp;
                                                        if (bEmbed)
                                                        {
                                                            PdfFileSpecification fileSpec = PdfFileSpecification.FileEmbedded(pdfWriter, strEmbedFile, strEmbedFile, null);
                                                            pdfWriter.AddFileAttachment(strEmbedFile, fileSpec);
                                                        }
                                                        if (File.Exists(strEmbedFile))
                                                            File.Delete(strEmbedFile);
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                        // In trial mode each page gets centred blue text at 20
                                        // points, 0.4 opacity and 45 degrees, drawn on the
                                        // under-content layer beneath the page's own content.
                                        if (isTrialVersion)
                                        {
                                            for (int iPage = 1; iPage <= pdfReader.NumberOfPages; iPage++)
                                            {
                                                iTextSharp.text.Rectangle pageSize = pdfReader.GetPageSizeWithRotation(iPage);
                                                PdfContentByte underContent = pdfStamper.GetUnderContent(iPage);
                                                underContent.SetFontAndSize(BaseFont.CreateFont(StringTable.Get(29167), StringTable.Get(29196), false), 20f);
                                                PdfGState gState = new PdfGState();
                                                gState.FillOpacity = 0.4f;
                                                underContent.SetGState(gState);
                                                underContent.SetColorFill(iTextSharp.text.BaseColor.BLUE);
                                                underContent.BeginText();
                                                underContent.ShowTextAligned(PdfContentByte.ALIGN_CENTER, StringTable.Get(29209), pageSize.Width / 2f, pageSize.Height / 2f, 45f);
                                                underContent.EndText();
                                            }
                                        }
                                        // Closing the stamper writes strEmbedPdf, and the reader
                                        // is closed afterwards.
                                        pdfStamper.Close();
                                        pdfReader.Close();
                                        // In trial mode the stamped file always replaces the
                                        // output. Otherwise it replaces it only when there were
                                        // attachments, and is discarded when there were none,
                                        // because strPdfOut is then already strPdfPath. strPdfOut
                                        // is deleted first because two-argument File.Copy does not
                                        // overwrite.
                                        if (isTrialVersion)
                                        {
                                            if (File.Exists(strEmbedPdf))
                                            {
                                                if (File.Exists(strPdfOut))
                                                    File.Delete(strPdfOut);
                                                File.Copy(strEmbedPdf, strPdfPath);
                                                File.Delete(strEmbedPdf);
                                            }
                                        }
                                        else
                                        {
                                            if (File.Exists(strEmbedPdf) && message_temp.Attachments.Count > 0)
                                            {
                                                if (File.Exists(strPdfOut))
                                                    File.Delete(strPdfOut);
                                                File.Copy(strEmbedPdf, strPdfPath);
                                                File.Delete(strEmbedPdf);
                                            }
                                            else
                                            {
                                                if (File.Exists(strEmbedPdf))
                                                    File.Delete(strEmbedPdf);
                                            }
                                        }
                                        // The HTML that carried the summary header is no longer
                                        // needed once a PDF exists, and it is removed here.
                                        if (File.Exists(strHtmlPath))
                                            File.Delete(strHtmlPath);

                                        // Rasterizing renders the finished PDF to a multipage TIFF
                                        // in tempDirectory, deletes the PDF and rebuilds it from
                                        // the TIFF, so every page becomes an image. In trial mode,
                                        // manipulatePdf produces a further file that replaces the
                                        // PDF when present.
                                        if (rasterizeCheckBox.Checked)
                                        {
                                            try
                                            {
                                                pdfFocusEngine.OpenPdf(strPdfPath);
                                                if (pdfFocusEngine.PageCount > 0)
                                                {
                                                    string strTiff = tempDirectory;
                                                    strTiff = strTiff + StringTable.Get(28949) + StringTable.Get(30883);
                                                    string strpDF = tempDirectory;
                                                    strpDF = strpDF + StringTable.Get(30909) + ".pdf";

                                                    // The TIFF uses 300 dpi and 24-bit colour. This
                                                    // setting directly drives the size of the rebuilt
                                                    // PDF.
                                                    pdfFocusEngine.ImageOptions.Dpi = 300;
                                                    pdfFocusEngine.ImageOptions.ColorDepth = PdfFocus.CImageOptions.eColorDepth.Rgb24bit;
                                                    pdfFocusEngine.ImageOptions.ImageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                                                    pdfFocusEngine.ToMultipageTiff(strTiff);
                                                    pdfFocusEngine.ClosePdf();

                                                    // The PDF is deleted only after the TIFF has been
                                                    // written. If rendering throws first, the catch
                                                    // leaves the original PDF in place.
                                                    File.Delete(strPdfPath);

                                                    pdfVisionEngine.PageStyle.PageSize.Auto();

                                                    pdfVisionEngine.ConvertImageFileToPDFFile(strTiff, strPdfPath);

                                                    if (File.Exists(strPdfPath) && isTrialVersion)
                                                    {
                                                        manipulatePdf(strPdfPath, strpDF);
                                                        if (File.Exists(strpDF))
                                                        {
                                                            File.Delete(strPdfPath);
                                                            File.Copy(strpDF, strPdfPath, true);
                                                        }
                                                    }

                                                    File.Delete(strTiff);

                                                    if (File.Exists(strpDF))
                                                        File.Delete(strpDF);
                                                }
                                            }
                                            catch { }
                                        }

                                        // The metadata text fields are blanked, and both dates are
                                        // set to the MAPI submit time, or to the mail Date if
                                        // reading that throws. The file's last-write time is set
                                        // to the same value. A failure leaves the PDF unchanged.
                                        try
                                        {
                                            Syncfusion.Pdf.Parsing.PdfLoadedDocument ldoc = new Syncfusion.Pdf.Parsing.PdfLoadedDocument(strPdfPath);
                                            DateTime Date = DateTime.Now;
                                            try
                                            {
                                                Date = message_temp.ClientSubmitTime;
                                            }
                                            catch
                                            {
                                                Date = mailObj.Date;
                                            }
                                            ldoc.DocumentInformation.Author = "";
                                            ldoc.DocumentInformation.CreationDate = Date;
                                            ldoc.DocumentInformation.Creator = "";
                                            ldoc.DocumentInformation.Keywords = "";
                                            ldoc.DocumentInformation.Subject = "";
                                            ldoc.DocumentInformation.Title = "";
                                            ldoc.DocumentInformation.ModificationDate = Date;
                                            ldoc.DocumentInformation.Producer = "";
                                            ldoc.Save();
                                            ldoc.Close(true);
                                            File.SetLastWriteTimeUtc(strPdfPath, Date);
                                        }
                                        catch { }

                                        i++;
                                        // strFirstPdf is recorded only for the first folder entry
                                        // and only when the message had header folders. Later
                                        // entries of the same message copy that file.
                                        if (headerFolders.Count > 0 && bFolderSelected != false && iFileCounter == 0)
                                        {
                                            strFirstPdf = strPdfPath;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure during conversion is written to the log with
                                        // its text. The loop then continues with the next folder
                                        // entry.
                                        writeToLogFile(ex.Message);
                                    }
                                }
                                if (File.Exists(strLastFile))
                                    File.Delete(strLastFile);
                                // strLine is the temp file used to reload rewritten message text.
                                // It is removed after each folder entry so that the next message
                                // starts without it.
                                if (File.Exists(strLine))
                                    File.Delete(strLine);
                            }
                            iFileCounter++;
                        }
                    }
                    catch { }


                    // In line-splitting mode, the current block's temp file, reader and message
                    // are released, and sr1 is read onward to find the next block. strMBOX_Block
                    // already begins with the From line that ended the previous block.
                    if (bProcessMessage)
                    {
                        bProcessMessage = false;
                        try
                        {
                            if (fsMBOX != null)
                            {
                                fsMBOX.Close();
                                File.Delete(strTemp_Outfile);
                            }
                            storageReader.Dispose();
                            storageReader = null;
                            mailMessage.Dispose();
                            mailMessage = null;
                        }
                        catch { }

                        // bError_Processed makes the notice appear at most once per search for the
                        // next block.
                        bool bError_Processed = false;
                        int iLinesRead = 0;
                        strTemp_Outfile = tempDirectory;
                        strTemp_Outfile = strTemp_Outfile + @"Replaced-MBOXRD-TEMP-" + nTries.ToString();
                        while ((strLine_Temp = sr1.ReadLine()) != null)
                        {

                            if (bError) break;
                            iLinesRead++;
                            // Once more than 10000 lines have been read in one search, the notice
                            // is shown through SetNoticeVisible. It is hidden again when the loop
                            // ends.
                            if (iLinesRead > 10000 && !bError_Processed)
                            {
                                bError_Processed = true;
                                SetNoticeVisible(true);
                            }
                            // As before, a From line closes the accumulated block. If the block
                            // parses, reading pauses with bProcessMessage set. If it does not, its
                            // temp file is closed and deleted and reading continues.
                            if (strLine_Temp.IndexOf("From ") == 0)
                            {
                                if (strMBOX_Block.Length > 0)
                                {
                                    try
                                    {
                                        File.WriteAllBytes(strTemp_Outfile, System.Text.Encoding.UTF8.GetBytes(strMBOX_Block));
                                        strMBOX_Block = strLine_Temp;
                                        strMBOX_Block += StringTable.Get(28906);
                                        fsMBOX = new FileStream(strTemp_Outfile, FileMode.Open, FileAccess.Read);
                                        storageReader = new MboxrdStorageReader(fsMBOX, false);
                                        mailMessage = storageReader.ReadNextMessage();
                                        if (mailMessage != null)
                                        {
                                            bProcessMessage = true;
                                            break;
                                        }
                                        if (fsMBOX != null)
                                        {
                                            fsMBOX.Close();
                                            File.Delete(strTemp_Outfile);
                                        }
                                    }
                                    catch { }
                                }
                            }
                            strMBOX_Block += strLine_Temp;
                            strMBOX_Block += StringTable.Get(28906);
                        }
                        SetNoticeVisible(false);
                        // Reading zero lines means sr1 was already at the end. The block still
                        // holding the last processed message is then dropped so that it is not
                        // parsed twice. For example, a one-message file parsed before the loop
                        // reaches this point with zero lines, and the empty block leads to the
                        // branch that ends the loop.
                        if (iLinesRead == 0)
                            strMBOX_Block = String.Empty;
                        // At the end of the file with a block pending, the block is parsed as the
                        // final message and emptied, so the next pass reads zero lines and
                        // finishes. If this block does not parse, mailMessage is null and the loop
                        // ends at once.
                        if (strLine_Temp == null && strMBOX_Block.Length > 0 && bProcessMessage == false)
                        {
                            strTemp_Outfile = tempDirectory;
                            strTemp_Outfile = strTemp_Outfile + @"Replaced-MBOXRD-TEMP-" + nTries.ToString();
                            File.WriteAllBytes(strTemp_Outfile, System.Text.Encoding.UTF8.GetBytes(strMBOX_Block));
                            strMBOX_Block = String.Empty;
                            fsMBOX = new FileStream(strTemp_Outfile, FileMode.Open, FileAccess.Read);
                            storageReader = new MboxrdStorageReader(fsMBOX, false);
                            mailMessage = storageReader.ReadNextMessage();
                            if (mailMessage != null)
                            {
                                bProcessMessage = true;
                            }
                        }
                        else if (strLine_Temp == null && strMBOX_Block.Length == 0)
                        {
                            // With nothing left, setting mailMessage to null ends the message
                            // loop, and sr1 is closed here instead of after the loop.
                            mailMessage = null;
                            sr1.Close();
                            sr1 = null;
                        }
                    }
                    else
                    {
                        // In reader mode the next message comes from the same reader. An exception
                        // triggers one retry, and a second exception leaves the loop through the
                        // outer catch, which releases all streams.
                        try
                        {
                            mailMessage = storageReader.ReadNextMessage();
                        }
                        catch
                        {
                            mailMessage = storageReader.ReadNextMessage();
                        }
                    }
                }
                // Whichever reader is still set is released together with br and fs. Errors from
                // any of these closes are ignored.
                try
                {
                    if (storageReader != null)
                    {
                        storageReader.Dispose();
                        br.Close();
                        fs.Close();
                        fs = null;
                    }
                }
                catch { }
                try
                {
                    if (sr1 != null)
                    {
                        sr1.Close();
                        sr1 = null;
                    }
                }
                catch { }
                // Writers for MBOX and SAVE_MBOX are closed and the shared fields cleared, so the
                // next mailbox does not start with an open writer.
                if (iSavingType == (int)SavingType.MBOX && mboxWriter != null)
                {
                    try
                    {
                        if (fs_w != null)
                        {
                            fs_w.Close();
                            fs_w = null;
                        }
                        if (mboxWriter != null)
                        {
                            mboxWriter.Dispose();
                            mboxWriter = null;
                        }
                    }
                    catch { }
                }
                else if (iSavingType == (int)SavingType.SAVE_MBOX && mboxWriter != null)
                {
                    if (fs_w != null)
                    {
                        fs_w.Close();
                        fs_w = null;
                    }
                    if (mboxWriter != null)
                    {
                        mboxWriter.Dispose();
                        mboxWriter = null;
                    }
                }

                // The log first names the mailbox, then gives the PDF count. With header folders
                // the count stands alone; otherwise it is followed by a string-table separator and
                // maxi, for example 12 then 15. bFolderSelected here is the value left by the last
                // message.
                try
                {
                    String strLogLine = StringTable.Get(30924) + strTreePath;
                    writeToLogFile(strLogLine);
                    if (bFolderSelected)
                    {
                        strLogLine = "Number of emails converted to PDF: " + i.ToString();
                    }
                    else
                    {
                        // In line-splitting mode maxi is 0, so only the count is written.
                        if (maxi > 0)
                        {
                            strLogLine = "Number of emails converted to PDF: " + i.ToString() + StringTable.Get(25532) + maxi.ToString();
                        }
                        else
                            strLogLine = "Number of emails converted to PDF: " + i.ToString();
                    }
                    writeToLogFile(strLogLine);
                }
                catch { }
            }
            catch (Exception ex)
            {
                // A failure that ends the reading lets the mailbox go and is told in the report.
                try
                {
                    if (storageReader != null) storageReader.Dispose();
                    if (fs != null) fs.Close();
                    if (fsMBOX != null) fsMBOX.Close();
                    if (sr1 != null) sr1.Close();
                    if (fs_w != null) fs_w.Close();
                    // mboxWriter is a form field, so it is cleared as well as disposed. This stops
                    // the next call from reusing a disposed writer.
                    if (mboxWriter != null) { mboxWriter.Dispose(); mboxWriter = null; }
                    writeToLogFile(StringTable.Get(30924) + strTreePath);
                    writeToLogFile(ex.Message);
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the part of an attachment name after the last directory separator, or throws
        /// ArgumentException when nothing usable remains; callers catch this and use a numbered
        /// Attachment_ name instead. "a/b.txt" gives b.txt, while "..." or " " throws, because
        /// trimming spaces and dots leaves nothing.
        /// </summary>
        private static string AttachmentLeafName(string strName)
        {
            string strLeaf = Path.GetFileName(strName);
            // A null input yields a null leaf, which throws here as well.
            if (strLeaf == null || strLeaf.Trim().Trim('.').Length == 0)
                throw new ArgumentException(strName);
            return strLeaf;
        }
        
    }
}
