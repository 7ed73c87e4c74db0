using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PSTConverterWizard
{
    public static class StaticMembers
    {
        public static string WatermarkText = "Trial version";
    }

    public static class ExtensionMethods
    {
        /// <summary>
        /// The text of the embedded resource of that name, or an empty string when there is none.
        /// </summary>
        public static string GetControlResourceValue(string strName)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(strName))
            {
                if (stream == null)
                    return string.Empty;
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }

    public static class TopMostMessageBox
    {
        /// <summary>
        /// Shows the message above every other window, on the UI thread whichever thread calls.
        /// </summary>
        public static DialogResult Show(string strMessage, string strCaption)
        {
            Form mainForm = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (mainForm != null && mainForm.InvokeRequired)
                return (DialogResult)mainForm.Invoke(new Func<DialogResult>(() => Show(strMessage, strCaption)));
            using (Form topMostForm = new Form())
            {
                topMostForm.TopMost = true;
                topMostForm.ShowInTaskbar = false;
                topMostForm.StartPosition = FormStartPosition.Manual;
                topMostForm.Location = new Point(-2000, -2000);
                topMostForm.Size = new Size(1, 1);
                topMostForm.Show();
                return MessageBox.Show(topMostForm, strMessage, strCaption);
            }
        }
    }

    /// <summary>
    /// The contact search dialog: it returns the chosen user names and their accounts.
    /// </summary>
    public class SearchMails : Form
    {
        public string strMessageBoxCaption;
        public int iListViewSelectedIndex;
        public int iButtonPressed;
        public System.Collections.Generic.List<string> strUserName = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> strAccountsSelected = new System.Collections.Generic.List<string>();

        public SearchMails(Aspose.Email.PersonalInfo.Contact[] contacts, int iListViewSelectedIndex)
        {
            this.iListViewSelectedIndex = iListViewSelectedIndex;
        }
    }
}
