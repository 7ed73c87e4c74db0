/*
 * Renders one message as an HTML page by filling in a template: Resources\HTMLFile.txt under the
 * installation path is copied to strPath, read as UTF-8, edited in memory and written back. Each
 * part of the page (attachment table, body, CC, From, To, subject, times) is produced in its own
 * try block that finds a marked span in the text and replaces it, or inserts before a tag.
 * Attachments, CC, From and To come from the MailMessage; the content IDs, body, subject and
 * delivery time come from the MapiMessage. A failure in one part is caught and the later parts
 * still run. IsPathInsideFolder keeps every attachment it saves inside the InlineAttachmentsImages
 * folder.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// strPath receives the finished page and strWritePath holds the attachment folder.
        /// pathTextBox.Text must be a leading part of strWritePath, because each attachment's URL
        /// is cut from its full path by that text's length plus one separator.
        /// </summary>
        private void SaveMessageAsHtml(MailMessage tempMessage, MapiMessage tempOutlookMessage, string strPath, string strWritePath)
        {
            try
            {
                string strSourceFile = strInstallationPath + @"\" + "Resources" + @"\" + "HTMLFile.txt";
                // The template is copied over strPath, replacing any file already there, and only
                // the copy is edited, so the resource stays as it is for the next message.
                File.Copy(strSourceFile, strPath, true);
                byte[] bytes = File.ReadAllBytes(strPath);
                string fileContent = Encoding.UTF8.GetString(bytes);

                try
                {
                    string strTable = string.Empty;

                    string strImagesPath = strWritePath + @"\" + "InlineAttachmentsImages" + @"\";

                    // The table header is opened under the same condition that later closes the
                    // table and inserts it, so both tests must stay the same.
                    if (tempMessage.Attachments.Count > 0 || tempOutlookMessage.Attachments.Count > 0)
                    {
                        if (!Directory.Exists(strImagesPath))
                        {
                            Directory.CreateDirectory(strImagesPath);
                        }
                        try
                        {
                            string strHTMLImages = "<h3>HTML_Images</h3>";
                            strTable = strHTMLImages + "<table border=\"1\">";
                        }
                        catch
                        {
                        }
                    }

                    // Only MAPI attachments whose display name occurs in the HTML body are listed.
                    // An exception from this test falls outside the per-attachment try, so it ends
                    // the whole attachment section, and no table is inserted.
                    foreach (MapiAttachment outlookAttachment in tempOutlookMessage.Attachments)
                    {
                        if (tempOutlookMessage.BodyHtml.Contains(outlookAttachment.DisplayName))
                        {
                            try
                            {
                                string strCID = string.Empty;

                                try
                                {
                                    // The narrow content-ID property is preferred over the wide
                                    // one. When neither is present strCID stays empty and the row
                                    // gets no CID cell.
                                    if (outlookAttachment.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID) || outlookAttachment.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID_W))
                                    {
                                        strCID = outlookAttachment.Properties.ContainsKey(MapiPropertyTag.PR_ATTACH_CONTENT_ID) ? outlookAttachment.Properties[MapiPropertyTag.PR_ATTACH_CONTENT_ID].GetString() : outlookAttachment.Properties[MapiPropertyTag.PR_ATTACH_CONTENT_ID_W].GetString();
                                    }
                                }
                                catch
                                {
                                }

                                string strAttachment = string.Empty;

                                // The file name falls back from the long name to the display name
                                // to the short name; when all three are null it stays empty.
                                if (outlookAttachment.LongFileName != null)
                                    strAttachment = outlookAttachment.LongFileName;
                                else if (outlookAttachment.DisplayName != null)
                                    strAttachment = outlookAttachment.DisplayName;
                                else if (outlookAttachment.FileName != null)
                                    strAttachment = outlookAttachment.FileName;

                                string strFilepath = strImagesPath + @"\" + strAttachment;

                                // An attachment whose name resolves outside the images folder,
                                // such as "..\x.png", is skipped without being saved.
                                if (!IsPathInsideFolder(strImagesPath, strFilepath))
                                    continue;

                                outlookAttachment.Save(strFilepath);

                                // Only attachments that actually got written to disk get a table
                                // row.
                                if (File.Exists(strFilepath))
                                {
                                    long Length = new System.IO.FileInfo(strFilepath).Length;
                                    string strData = " <tr> <td style =\"padding: 10px;\">" + "<b>";

                                    string strFileExt = string.Empty;

                                    if (outlookAttachment.Extension != null)
                                    {
                                        strFileExt = outlookAttachment.Extension;
                                    }
                                    else
                                    {
                                        // With no Extension, the text after the last dot is used:
                                        // "photo.large.png" gives "png", and a name with no dot
                                        // gives an empty extension.
                                        int n = strAttachment.LastIndexOf(".");
                                        if (n != -1)
                                        {
                                            strFileExt = strAttachment.Substring(n + 1);
                                        }
                                    }

                                    strData = strData + "Extension : " + "</b> " + strFileExt + " &nbsp &nbsp";
                                    // N0 adds the current culture's digit grouping, so 1234567
                                    // shows as "1,234,567" under English formats.
                                    strData = strData + " <b>" + "Size : " + "</b> " + Length.ToString("N0") + " Bytes" + " &nbsp &nbsp";

                                    if (strCID.Length > 0)
                                    {
                                        strData = strData + " <b>" + "CID : " + "</b> " + strCID + " &nbsp &nbsp";
                                    }

                                    strData = strData + " <b>" + "Type : " + "</b> " + outlookAttachment.MimeTag.ToString() + " &nbsp &nbsp";
                                    strData = strData + " <b>" + "FileName : " + "</b> " + WebUtility.HtmlEncode(strAttachment) + " &nbsp &nbsp";

                                    string strURL = string.Empty;
                                    string strSavePath = strFilepath;

                                    // The URL is the saved path relative to the output root with
                                    // forward slashes. With pathTextBox "C:\Out" and file
                                    // "C:\Out\M\InlineAttachmentsImages\\a.png", seven characters
                                    // are cut and "M/InlineAttachmentsImages//a.png" is left;
                                    // strImagesPath already ends in a backslash, so the joined
                                    // path holds two in a row.
                                    strURL = strSavePath.Remove(0, pathTextBox.Text.ToString().Length + 1);
                                    strURL = strURL.Replace("\\", @"/");

                                    strData = strData + " <b>" + "URL : " + "</b> " + " <a href=\"" + WebUtility.HtmlEncode(strURL) + "\"> " + "</a> " + "</td> </tr>";

                                    strTable = strTable + strData;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Every MailMessage attachment is saved and listed without the body-name test.
                    // The rows match the MAPI ones, except that there is no CID and the type comes
                    // from the content type's media type.
                    foreach (Aspose.Email.Attachment tempAttachment in tempMessage.Attachments)
                    {
                        try
                        {
                            string strFilepath = strImagesPath + @"\" + tempAttachment.Name;

                            if (!IsPathInsideFolder(strImagesPath, strFilepath))
                                continue;

                            tempAttachment.Save(strFilepath);

                            if (File.Exists(strFilepath))
                            {
                                long Length = new System.IO.FileInfo(strFilepath).Length;
                                string strData = " <tr> <td style =\"padding: 10px;\">" + "<b>";

                                string strFileExt = string.Empty;

                                int n = tempAttachment.Name.LastIndexOf(".");
                                if (n != -1)
                                {
                                    strFileExt = tempAttachment.Name.Substring(n + 1);
                                }

                                strData = strData + "Extension : " + "</b> " + strFileExt + " &nbsp &nbsp";
                                strData = strData + " <b>" + "Size : " + "</b> " + Length.ToString("N0") + " Bytes" + " &nbsp &nbsp";
                                strData = strData + " <b>" + "Type : " + "</b> " + tempAttachment.ContentType.MediaType.ToString() + " &nbsp &nbsp";
                                strData = strData + " <b>" + "FileName : " + "</b> " + WebUtility.HtmlEncode(tempAttachment.Name) + " &nbsp &nbsp";

                                string strURL = string.Empty;
                                string strSavePath = strFilepath;

                                strURL = strSavePath.Remove(0, pathTextBox.Text.ToString().Length + 1);
                                strURL = strURL.Replace("\\", @"/");

                                strData = strData + " <b>" + "URL : " + "</b> " + " <a href=\"" + WebUtility.HtmlEncode(strURL) + "\"> " + "</a> " + "</td> </tr>";

                                strTable = strTable + strData;
                            }
                        }
                        catch
                        {
                        }
                    }

                    // The closed table goes before the template's first "</div>". If there is
                    // none, IndexOf returns -1, Insert throws and the table is dropped.
                    if (tempMessage.Attachments.Count > 0 || tempOutlookMessage.Attachments.Count > 0)
                    {
                        strTable = strTable + "</table>";

                        string StrInsert = "</div>";

                        int index = fileContent.IndexOf(StrInsert, 0);

                        fileContent = fileContent.Insert(index, strTable);
                    }
                }
                catch
                {
                }

                try
                {
                    string strBodyStart = string.Empty;
                    string strBodyEnd = string.Empty;

                    // HTML bodies go into the Unencoded_body span and all other bodies into the
                    // Encoded_body span; the span not chosen here is filled or left as it is by
                    // the last section.
                    if (tempOutlookMessage.BodyType == Aspose.Email.Mapi.BodyContentType.Html)
                    {
                        strBodyStart = "<Unencoded_body>";
                        strBodyEnd = "</Unencoded_body>";
                    }
                    else
                    {
                        strBodyStart = "<Encoded_body>";
                        strBodyEnd = "</Encoded_body>";
                    }

                    int iStart1 = fileContent.IndexOf(strBodyStart, 0);

                    // Each section follows the same pattern: the end marker is searched from the
                    // start marker on. If the start marker is missing, iStart1 is -1, this IndexOf
                    // throws and the section changes nothing.
                    int iEnd1 = fileContent.IndexOf(strBodyEnd, iStart1);
                    iEnd1 += strBodyEnd.Length;

                    // Removes both markers and everything between them. A
                    // "<Email_Subject>x</Email_Subject>" span found at 10 has its end marker at
                    // 26; adding the 16-character marker gives 42, and 32 characters are removed.
                    fileContent = fileContent.Remove(iStart1, iEnd1 - iStart1);
                    string StrInsert = string.Empty;

                    string strOutlookBody = string.Empty;

                    if (tempOutlookMessage.BodyType == Aspose.Email.Mapi.BodyContentType.Html)
                        strOutlookBody = tempOutlookMessage.BodyHtml;
                    else
                        strOutlookBody = tempOutlookMessage.Body;

                    // Only the angle brackets are escaped, so an HTML body is shown as source
                    // text: "<b>hi</b>" becomes "&lt;b&gt;hi&lt;/b&gt;". Ampersands pass through
                    // unchanged.
                    strOutlookBody = strOutlookBody.Replace("<", "&lt;");
                    strOutlookBody = strOutlookBody.Replace(">", "&gt;");

                    StrInsert = strBodyStart + @"<Body>" + strOutlookBody + strBodyEnd;

                    fileContent = fileContent.Insert(iStart1, StrInsert);
                }
                catch
                {
                }

                try
                {
                    string StrInsert = string.Empty;

                    // The CC row is built only when there are CC recipients and goes before the
                    // first "</table>" in the content at this point. The attachment table inserted
                    // above also ends in "</table>", so the order of the sections decides which
                    // table receives the row.
                    if (tempMessage.CC.Count > 0)
                        StrInsert = @"<tr>";

                    //Fetching the Email CC Details
                    if (tempMessage.CC.Count > 0)
                    {
                        for (int ite = 0; ite < tempMessage.CC.Count; ite++)
                        {
                            // Each recipient gets one cell: the address, then the display name in
                            // bold blue, both HTML-encoded.
                            string strName = tempMessage.CC[ite].User;
                            string strAddress = tempMessage.CC[ite].Address;

                            StrInsert = StrInsert + @"<td>";
                            StrInsert = StrInsert + @"<p>" + WebUtility.HtmlEncode(strAddress) + @"</p>";
                            StrInsert = StrInsert + @"<p style=" + @"color:Blue;" + @">" + "<b>" + WebUtility.HtmlEncode(strName) + @"</b>" + @"</p>";
                            StrInsert = StrInsert + @"</td>";
                        }
                    }

                    if (tempMessage.CC.Count > 0)
                        StrInsert = StrInsert + @"</tr>";

                    //Inserting the Email CC Details
                    if (tempMessage.CC.Count > 0 && StrInsert.Length > 0)
                    {
                        string strPlaceHolder = "</table>";
                        int iStart1 = fileContent.IndexOf(strPlaceHolder, 0);

                        fileContent = fileContent.Insert(iStart1, StrInsert);
                    }
                }
                catch
                {
                }

                try
                {
                    // Unlike the CC row, the From row replaces a marked span. The text put back is
                    // the row followed by the end marker only, so the start marker is gone after
                    // this step.
                    string strPlaceHolder = "<From_Email_StartValues>";
                    string strPlaceHolder1 = "</From_Email_EndValues>";

                    int iStart1 = fileContent.IndexOf(strPlaceHolder, 0);

                    int iEnd1 = fileContent.IndexOf(strPlaceHolder1, iStart1);
                    iEnd1 += strPlaceHolder1.Length;

                    fileContent = fileContent.Remove(iStart1, iEnd1 - iStart1);

                    string StrInsert = @"<tr>";

                    for (int ite = 0; ite < tempMessage.From.Count; ite++)
                    {
                        string strName = tempMessage.From[ite].User;
                        string strAddress = tempMessage.From[ite].Address;

                        StrInsert = StrInsert + @"<td>";
                        StrInsert = StrInsert + @"<p>" + WebUtility.HtmlEncode(strAddress) + @"</p>";
                        StrInsert = StrInsert + @"<p style=" + @"color:Blue;" + @">" + "<b>" + WebUtility.HtmlEncode(strName) + @"</b>" + @"</p>";
                        StrInsert = StrInsert + @"</td>";
                    }

                    string StrInsert1 = StrInsert + strPlaceHolder1;

                    fileContent = fileContent.Insert(iStart1, StrInsert1);
                }
                catch
                {
                }

                try
                {
                    // Fills the To span the same way as the From span, also dropping the start
                    // marker.
                    string strFind = "<To_Email_StartValues>";
                    string strFind1 = "</To_Email_EndValues>";

                    int iStart1 = fileContent.IndexOf(strFind, 0);

                    int iEnd1 = fileContent.IndexOf(strFind1, iStart1);
                    iEnd1 += strFind1.Length;

                    fileContent = fileContent.Remove(iStart1, iEnd1 - iStart1);
                    string StrInsert = string.Empty;

                    StrInsert = @"<tr>";

                    for (int ite = 0; ite < tempMessage.To.Count; ite++)
                    {
                        string strName = tempMessage.To[ite].User;
                        string strAddress = tempMessage.To[ite].Address;

                        StrInsert = StrInsert + @"<td>";
                        StrInsert = StrInsert + @"<p>" + WebUtility.HtmlEncode(strAddress) + @"</p>";
                        StrInsert = StrInsert + @"<p style=" + @"color:Blue;" + @">" + "<b>" + WebUtility.HtmlEncode(strName) + @"</b>" + @"</p>";
                        StrInsert = StrInsert + @"</td>";
                    }

                    string StrInsert1 = StrInsert + strFind1;

                    fileContent = fileContent.Insert(iStart1, StrInsert1);
                }
                catch
                {
                }

                try
                {
                    string strStart = "<Email_Subject>";
                    string strEnd = "</Email_Subject>";

                    int iStart1 = fileContent.IndexOf(strStart, 0);

                    int iEnd1 = fileContent.IndexOf(strEnd, iStart1);
                    iEnd1 += strEnd.Length;

                    fileContent = fileContent.Remove(iStart1, iEnd1 - iStart1);
                    string StrInsert = string.Empty;

                    // The subject comes from the MAPI message and is HTML-encoded; both markers
                    // are put back around it.
                    StrInsert = strStart + @"<b>" + WebUtility.HtmlEncode(tempOutlookMessage.Subject) + strEnd;

                    fileContent = fileContent.Insert(iStart1, StrInsert);
                }
                catch
                {
                }

                try
                {
                    string strStart = "<GMT_Time_StartValues>";
                    string strEnd = "</GMT_Time_EndValues>";

                    int iStart1 = fileContent.IndexOf(strStart, 0);

                    int iEnd1 = fileContent.IndexOf(strEnd, iStart1);
                    iEnd1 += strEnd.Length;

                    fileContent = fileContent.Remove(iStart1, iEnd1 - iStart1);
                    string StrInsert = string.Empty;

                    // Shows year/month/day, four spaces, then hour:minute:second with no zero
                    // padding, so a minute value of 9 shows as "9".
                    string strTime = tempOutlookMessage.DeliveryTime.Year.ToString() + "/" + tempOutlookMessage.DeliveryTime.Month + "/" + tempOutlookMessage.DeliveryTime.Day.ToString() + "    " + tempOutlookMessage.DeliveryTime.Hour.ToString() + ":" + tempOutlookMessage.DeliveryTime.Minute.ToString() + ":" + tempOutlookMessage.DeliveryTime.Second.ToString();

                    StrInsert = strStart + @"<b>" + strTime + strEnd;

                    fileContent = fileContent.Insert(iStart1, StrInsert);
                }
                catch
                {
                }

                try
                {
                    // The start-time span is filled with the same delivery-time text as the GMT
                    // span, and so is the end-time span below.
                    string strStart = "<StartTime_StartValues>";
                    string strEnd = "</StartTime_EndValues>";

                    int iStart1 = fileContent.IndexOf(strStart, 0);

                    int iEnd1 = fileContent.IndexOf(strEnd, iStart1);
                    iEnd1 += strEnd.Length;

                    fileContent = fileContent.Remove(iStart1, iEnd1 - iStart1);
                    string StrInsert = string.Empty;

                    string strTime = tempOutlookMessage.DeliveryTime.Year.ToString() + "/" + tempOutlookMessage.DeliveryTime.Month + "/" + tempOutlookMessage.DeliveryTime.Day.ToString() + "    " + tempOutlookMessage.DeliveryTime.Hour.ToString() + ":" + tempOutlookMessage.DeliveryTime.Minute.ToString() + ":" + tempOutlookMessage.DeliveryTime.Second.ToString();

                    StrInsert = strStart + @"<b>" + strTime + strEnd;

                    fileContent = fileContent.Insert(iStart1, StrInsert);
                }
                catch
                {
                }

                try
                {
                    string strStart = "<EndTime_StartValues>";
                    string strEnd = "</EndTime_EndValues>";
                    int iStart1 = fileContent.IndexOf(strStart, 0);

                    int iEnd1 = fileContent.IndexOf(strEnd, iStart1);
                    iEnd1 += strEnd.Length;

                    fileContent = fileContent.Remove(iStart1, iEnd1 - iStart1);
                    string StrInsert = string.Empty;

                    string strTime = tempOutlookMessage.DeliveryTime.Year.ToString() + "/" + tempOutlookMessage.DeliveryTime.Month + "/" + tempOutlookMessage.DeliveryTime.Day.ToString() + "    " + tempOutlookMessage.DeliveryTime.Hour.ToString() + ":" + tempOutlookMessage.DeliveryTime.Minute.ToString() + ":" + tempOutlookMessage.DeliveryTime.Second.ToString();
                    StrInsert = strStart + @"<b>" + strTime + strEnd;

                    fileContent = fileContent.Insert(iStart1, StrInsert);
                }
                catch
                {
                }

                try
                {
                    // For HTML bodies the Encoded_body span, left alone by the body section, gets
                    // a fixed note. For other bodies the Unencoded_body span keeps the template's
                    // text.
                    if (tempOutlookMessage.BodyType == Aspose.Email.Mapi.BodyContentType.Html)
                    {
                        string strStart = "<Encoded_body>";
                        string strEnd = "</Encoded_body>";

                        int iStart1 = fileContent.IndexOf(strStart, 0);

                        int iEnd1 = fileContent.IndexOf(strEnd, iStart1);
                        iEnd1 += strEnd.Length;

                        fileContent = fileContent.Remove(iStart1, iEnd1 - iStart1);

                        string StrInsert = strStart + @"Email Body not encoded" + strEnd;

                        fileContent = fileContent.Insert(iStart1, StrInsert);
                    }
                }
                catch
                {
                }

                // GetBytes writes the UTF-8 text without a byte order mark.
                File.WriteAllBytes(strPath, Encoding.UTF8.GetBytes(fileContent));
            }
            catch (Exception ex)
            {
                // Only failures outside the section blocks, such as copying, reading or writing
                // the template, reach this message box.
                MessageBox.Show(ex.Message);
            }
        }

        private static bool IsPathInsideFolder(string strFolder, string strFilepath)
        {
            // The folder gets a trailing separator so that a sibling such as "C:\Images2\x" does
            // not pass as inside "C:\Images".
            string strFullFolder = Path.GetFullPath(strFolder);
            if (!strFullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                strFullFolder += Path.DirectorySeparatorChar;

            string strFullFile = Path.GetFullPath(strFilepath);
            // The test ignores case. The path must be strictly longer than the folder, so the
            // folder path itself is rejected.
            return strFullFile.StartsWith(strFullFolder, StringComparison.OrdinalIgnoreCase) && strFullFile.Length > strFullFolder.Length;
        }
    }
}
