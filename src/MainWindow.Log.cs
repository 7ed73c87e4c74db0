/*
 * Appends one line of text to Logs.txt in dataFolderPath, creating the file on first use. Any
 * exception while opening or writing is caught and dropped, so a logging failure does not reach
 * the caller.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Net.NetworkInformation;
using System.IO;
namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        private void Log(string text)
        {
            try
            {
                StreamWriter Sr;
                FileStream fs = null;
                FileInfo fe;
                string fileName = dataFolderPath + "\\Logs.txt";

                fe = new System.IO.FileInfo(fileName);
                if (!fe.Exists)
                {
                    fs = fe.Create();
                }
                else
                {
                    fs =new FileStream(fileName,FileMode.Append);
                }
                // Closing the writer also closes the FileStream under it, so the file is released
                // even when WriteLine throws.
                Sr = new StreamWriter(fs);
                try
                {
                    Sr.WriteLine(text);
                }
                finally
                {
                    Sr.Close();
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
