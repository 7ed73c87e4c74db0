/*
 * Fills an HTML contact template with values from a MAPI contact and writes or appends the result
 * to a file. It also copies one file into another between an HTML header and footer, then deletes
 * the original. WriteContactTemplate loads ContactHtml.html from the installation's Wizard folder,
 * replaces the content of each div named by an id with a field value, then saves the result and
 * increments savedCount. FMove reads savedCount for the number in its header, so that number is
 * the count at the time of the call. CreateRandomLetters draws from the shared random field and
 * takes no part in the other two.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text;
using Aspose.Email.Mapi;

namespace PSTConverterWizard
{
    /// <summary>
    /// Main GUI Window for PST Converter Wizard Tool
    /// </summary>
    ///

    public partial class MainWindow : Form
    {
        /// <summary>
        /// Builds a string of lenghtz capital letters from A to Z. A length of zero or less skips
        /// the loop and returns an empty string.
        /// </summary>
        string CreateRandomLetters(int lenghtz)
        {

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < lenghtz; i++)
            {
                // NextDouble lies in [0, 1), so 26 times it plus 65 lies in [65, 91), and the
                // floor is a code from 65 ('A') to 90 ('Z'). For example, 0.5 gives 78, which is
                // 'N'.
                char ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }
            return builder.ToString().ToUpper();
        }

        /// <summary>
        /// Copies source into destination, replacing any existing destination file, with a bold red
        /// header before the raw bytes and a rule footer after them, then deletes source.
        /// </summary>
        public void FMove(string source, string destination)
        {
            // The chunk buffer and both stream buffers are 2^19 = 524288 bytes, so a larger file
            // is copied in several passes of the loop below.
            int MaxChunk = (int)Math.Pow(2, 19);
            byte[] chunk = new byte[MaxChunk];

            // Both files are opened with FileShare.None, so another open handle on either one
            // makes a constructor throw, and then nothing is copied or deleted.
            using (FileStream fileStreamRead = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.None, MaxChunk))
            using (BinaryReader reader = new BinaryReader(fileStreamRead))
            using (FileStream fileStreamWrite = new FileStream(destination, FileMode.Create, FileAccess.Write, FileShare.None, MaxChunk))
            using (BinaryWriter writer = new BinaryWriter(fileStreamWrite))
            {
                string head = "\n\n<b style = \"color : Red\"> File : " + savedCount + "</b>" + "\n";
                // BinaryWriter.Write(byte[]) writes the bytes with no length prefix, so the header
                // appears as plain UTF-8 text ahead of the copied content.
                writer.Write(Encoding.UTF8.GetBytes(head));

                int readBytes;
                // Read returns 0 only at end of stream. Each pass writes exactly the readBytes
                // that were filled, so a short final chunk adds no leftover bytes from the
                // previous pass.
                while (0 != (readBytes = reader.Read(chunk, 0, MaxChunk)))
                    writer.Write(chunk, 0, readBytes);
                // The footer is written after the last chunk, so each copied block ends with a
                // horizontal rule and blank lines.
                string foot = "\n\n<hr style = \"solid black\"><BR>\n\n";
                writer.Write(Encoding.UTF8.GetBytes(foot));
            }

            // Runs only after the using blocks have closed all four streams, since the source
            // stays open with FileShare.None until then. An exception during the copy skips this
            // delete and leaves the source in place.
            File.Delete(source);
        }

        #region Function for Parsing Contacts Data by replacing the Defined Variables.

        /// <summary>
        /// Each field block below follows one pattern: encode the value, turn newlines into &lt;BR
        /// /&gt;, find the opening div with that id, cut from it through the first following
        /// &lt;/div&gt;, and insert the opening tag, a &lt;BR&gt;, the value and a closing tag at
        /// the same index. For example, &lt;div id = "City"&gt;&lt;/div&gt; with City "Oslo"
        /// becomes &lt;div id = "City"&gt;&lt;BR&gt;Oslo&lt;/div&gt;. Only the first div with each
        /// id is changed, and an empty value leaves that div as the template has it.
        /// </summary>
        private void WriteContactTemplate(MapiContact c, string filename)
        {
            // The outer catch covers reading the template. If ContactHtml.html cannot be read, the
            // message is shown and no file is written for this contact.
            try
            {
                //Open Contact Html.

                string folder = strInstallationPath + "\\Wizard\\", get = "ContactHtml.html";

                byte[] readbyte = File.ReadAllBytes(folder + get);

                string data = Encoding.UTF8.GetString(readbyte);

                // The HTML-body step and the plain-body step share this try, so an exception in
                // the HTML-body step skips the plain-body step as well.
                try
                {
                    string starter, ender, data1;

                    starter = string.Empty;
                    ender = string.Empty;

                    #region Formatted and Non-Formatted Body

                    // Only a contact whose body type is HTML fills DeskTopFormattedBody. Its raw
                    // HTML is inserted without encoding, so the markup renders.
                    if (c.BodyType == BodyContentType.Html)
                    {
                        data1 = c.BodyHtml;

                        // An empty HTML body leaves the template's DeskTopFormattedBody content in
                        // place.
                        if (data1.Length > 0)
                        {
                            // Newlines inside the HTML are also turned into <BR />, so line breaks
                            // in the source markup show as visible breaks.
                            data1 = data1.Replace("\n", "<BR />");

                            starter = "<div id = \"DeskTopFormattedBody\">";
                            ender = "</div>";

                            int iStart = data.IndexOf(starter, 0);
                            // The search for the closing tag starts at the opening tag, so the
                            // first </div> after it ends the cut. If the opening tag is absent,
                            // IndexOf gives -1, the next calls throw, and the catch skips this
                            // step.
                            int iEnd = data.IndexOf(ender, iStart);
                            iEnd = iEnd + ender.Length;

                            // Remove takes a start and a count, so iEnd - iStart spans the opening
                            // tag, the old content and the closing tag.
                            data = data.Remove(iStart, iEnd - iStart);

                            string replace = string.Empty;
                            // Only the uppercase opening tags <HTML> and <BODY> are removed. The
                            // match is case-sensitive, and closing tags stay in the text.
                            data1 = data1.Replace("<HTML>", "");
                            data1 = data1.Replace("<BODY>", "");

                            replace = starter + "<BR>" + data1 + ender;
                            // Inserting at the same index puts the new div where the old one was,
                            // so the divs keep their template order.
                            data = data.Insert(iStart, replace);
                        }
                    }

                    try
                    {

                        // The plain body is filled for every body type. It is HTML-encoded, so
                        // characters such as < and & show as text rather than markup.
                        data1 = WebUtility.HtmlEncode(c.Body);

                        if (data1.Length > 0)
                        {
                            data1 = data1.Replace("\n", "<BR />");

                            starter = "<div id = \"DeskTopBody\">";
                            ender = "</div>";

                            int iStart = data.IndexOf(starter, 0);
                            int iEnd = data.IndexOf(ender, iStart);
                            iEnd = iEnd + ender.Length;

                            data = data.Remove(iStart, iEnd - iStart);

                            string replace = string.Empty;
                            data1 = data1.Replace("<HTML>", "");
                            data1 = data1.Replace("<BODY>", "");

                            replace = starter + "<BR>" + data1 + ender;
                            data = data.Insert(iStart, replace);
                        }


                    }
                    catch { }
                }
                catch { }

                #endregion

                #region City

                // From here on each field has its own try with an empty catch. A missing template
                // div, or a null object on the property path, skips only that field, and the later
                // fields are still filled.
                try
                {
                    string data1 = WebUtility.HtmlEncode(c.PhysicalAddresses.WorkAddress.City);
                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"City\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region BusinessCompany

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.ProfessionalInfo.CompanyName);
                    if (data1.Length > 0)
                    {
                        data1 = data1.Replace("\n", "<BR />");
                        string starter = "<div id = \"BusinessCompany\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region BusinessCounty

                try
                {
                    // The work address's Country goes into the div with the id BusinessCounty.
                    string data1 = WebUtility.HtmlEncode(c.PhysicalAddresses.WorkAddress.Country);
                    if (data1.Length > 0)
                    {
                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"BusinessCounty\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region BusinessFax

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.ElectronicAddresses.BusinessFax.FaxNumber);
                    if (data1.Length > 0)
                    {
                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"BusinessFax\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region BusinessHomePage

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.PersonalInfo.BusinessHomePage);

                    if (data1.Length > 0)
                    {
                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"BusinessHomePage\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region BusinessTelephoneNumber

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.Telephones.BusinessTelephoneNumber);

                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"BusinessTelephoneNumber\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region StateOrProvince

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.PhysicalAddresses.WorkAddress.StateOrProvince);
                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"StateOrProvince\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region FullAddress

                try
                {
                    // FullAddress takes only the work street. City, state and country go into
                    // their own divs above.
                    string data1 = WebUtility.HtmlEncode(c.PhysicalAddresses.WorkAddress.Street);
                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"FullAddress\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region JobTitle

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.ProfessionalInfo.Title);
                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");
                        string starter = "<div id = \"JobTitle\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region UserEmail

                try
                {
                    // The address is HTML-encoded before it goes into the href, so a double quote
                    // in it becomes &quot; and cannot end the attribute early.
                    string data1 = WebUtility.HtmlEncode(c.ElectronicAddresses.Email1.EmailAddress);
                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");
                        string starter = "<div id = \"UserEmail\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        // Unlike the other fields, the address is not shown as text. The div holds
                        // a mailto link whose visible label is always Send E-mail.
                        string replace = "<div id = \"UserEmail\">";
                        string address = data1;
                        replace += "<BR>";
                        replace = replace + "<a href=" + "\"" + "mailto:" + address + "\"" + ">";
                        replace += "Send E-mail";
                        replace += "</a>";
                        replace += ender;

                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region UserFirstName

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.NameInfo.GivenName);

                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");
                        string starter = "<div id = \"UserFirstName\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region UserHomeFax

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.ElectronicAddresses.HomeFax.FaxNumber);
                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"UserHomeFax\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region UserHomePhone

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.Telephones.HomeTelephoneNumber);

                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");

                        string starter = "<div id = \"UserHomePhone\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);
                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);
                    }
                }
                catch
                {
                }

                #endregion

                #region UserLastName

                try
                {
                    string data1 = WebUtility.HtmlEncode(c.NameInfo.Surname);
                    if (data1.Length > 0)
                    {

                        data1 = data1.Replace("\n", "<BR />");
                        string starter = "<div id = \"UserLastName\">", ender = "</div>";

                        int iStart = data.IndexOf(starter, 0);

                        int iEnd = data.IndexOf(ender, iStart);
                        iEnd = iEnd + ender.Length;

                        data = data.Remove(iStart, iEnd - iStart);

                        string replace = string.Empty;

                        replace = starter + "<BR>" + data1 + ender;
                        data = data.Insert(iStart, replace);

                    }
                }
                catch
                {
                }

                #endregion

                #region Save The Contacts

                try
                {
                    // A new file gets the whole filled template. An existing file has the next
                    // filled template appended, so several contacts saved under one name end up as
                    // consecutive complete HTML documents in that file.
                    if (!File.Exists(filename))
                    {
                        File.WriteAllBytes(filename, Encoding.UTF8.GetBytes(data));

                        savedCount++;
                    }
                    else
                    {
                        // AppendAllText without an encoding argument writes UTF-8 with no byte
                        // order mark, which matches the bytes WriteAllBytes writes above.
                        File.AppendAllText(filename, data);

                        // savedCount grows only after a successful write or append. A failure goes
                        // to the catch below and leaves it unchanged.
                        savedCount++;
                    }

                }
                catch (Exception ex)
                {
                    // Write errors are shown in a message box and not rethrown, so the method
                    // returns normally to its caller either way.
                    MessageBox.Show(ex.Message);
                }

                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
