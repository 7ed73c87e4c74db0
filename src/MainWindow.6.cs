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
                if (c72814f419d3f6810299a09b0971e880f.InvokeRequired)
                {
                    cd56a05bad5c363c8343d7ab9bbaf8ed6 d = new cd56a05bad5c363c8343d7ab9bbaf8ed6(ResetUserInterface);

                    //Call the delegate through Invoke.
                    object result = Invoke(d, new object[] { });

                    return;
                }

                c8615c0355934f53280f85f25cdfe030d.Visible = false;
                c3ad77f6ca7260ab68b6a618793467bd0.Visible = false;
                c2990a2fc28ad0a7ac7739e0d5f335592 = false;
                cca2c0f900c7bf7b62040af8daa27ef5f = null;
                cd5de699809cb78046b4b81554983be1b.Enabled = true;
                cd69fbec032bd06332f5730647068e3d6.Visible = false;
                ca72fd148bb01da4f2891714d25c997cc.Visible = false;
                if (c9a58683cd0a119c2a4012ada8e2877b4 >= 4)
                {
                    cd5de699809cb78046b4b81554983be1b.Text = A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(6228);
                }
                else
                {
                    cd5de699809cb78046b4b81554983be1b.Text = A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(6155);
                }
                c90e5f560f606955ec6e874211d28f30f = false;

                c57912ff143dde68b247ddb4282ad3e45.Enabled = true;

                if (ca65dd74f1529ef90424fcadd22e38af7 == 24 || ca65dd74f1529ef90424fcadd22e38af7 == 25 || ca65dd74f1529ef90424fcadd22e38af7 == 26)
                {
                    if (c3a9c1c4aca46fc0cd9949f6e2f7e20b4.Checked)
                    {
                        cd5de699809cb78046b4b81554983be1b.Text = A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(6245);
                    }
                }

                cd865a622990b56642dd9187c41e40a53.Visible = true;
                c519a3a773552dec9b18153d8a00b56b2.Visible = true;


                cd865a622990b56642dd9187c41e40a53.Enabled = true;
                if (ca65dd74f1529ef90424fcadd22e38af7 == 13 || ca65dd74f1529ef90424fcadd22e38af7 == 14 || ca65dd74f1529ef90424fcadd22e38af7 == 15 || ca65dd74f1529ef90424fcadd22e38af7 == 24 || ca65dd74f1529ef90424fcadd22e38af7 == 25 || ca65dd74f1529ef90424fcadd22e38af7 == 26 || ca65dd74f1529ef90424fcadd22e38af7 == 27 || ca65dd74f1529ef90424fcadd22e38af7 == 28 || ca65dd74f1529ef90424fcadd22e38af7 == 29 || ca65dd74f1529ef90424fcadd22e38af7 == 30)
                {
                    Client = null;
                    c56840a9f36d2974f32e43d38b126928f = A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7112);

                    cd865a622990b56642dd9187c41e40a53.Enabled = false;
                    cd865a622990b56642dd9187c41e40a53.Visible = false;
                    c519a3a773552dec9b18153d8a00b56b2.Visible = false;

                    c303c5748e100ab8d615c09a1b211ac25.Visible = false;
                    c800b16478c4a7b0782af68dd506667ee.Visible = false;
                    c8c6f238d65fe09845c89e204596deb41.Visible = false;


                    cf65343e9f66dedefa3be2eb22345f0da.Visible = true;
                    cafd321cae95d89bb602d044937914ef5.Visible = true;
                    cdb7b65fbd6a93e6c0160443b160a783b.Visible = true;
                    c3075900b6d5c5fc07de0f9f99791abff.Visible = true;

                    cafd321cae95d89bb602d044937914ef5.Enabled = true;
                    c3075900b6d5c5fc07de0f9f99791abff.Enabled = true;
                    c59b2b4f58f8077719e13d0e8444d11a9.Enabled = true;
                    c082708f99a48a99701d67f4f38b777c7.Enabled = true;
                }
                c800b16478c4a7b0782af68dd506667ee.Enabled = true;
                c8c6f238d65fe09845c89e204596deb41.Enabled = true;
                cda6b70111139d0cdc1e7673b52162651.Enabled = true;
                c800b16478c4a7b0782af68dd506667ee.Text = "";
                c11d82926070b1df82f43a28e9a01a1ca = false;
                c8e37cc0edeb21cfc9c6b3416c7d45fc5 = 0;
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
            if (!(sender is ToolStripItem))
            {
                return;
            }

            ToolStripItem Item = ((ToolStripItem)sender);
            if (Item.Text == A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21826))
            {
                c6840b797ec53a17c2348581d1ef3693b.Rows[(int)c0ad3a4d0644499fdd835821edbadc57d.Tag].Cells[1].Value = "";
            }
            else
                c6840b797ec53a17c2348581d1ef3693b.Rows[(int)c0ad3a4d0644499fdd835821edbadc57d.Tag].Cells[1].Value = Item.Text;
        }
        /// <summary>
        /// Browses for destination folder
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event</param>
        private void BrowseDestinationButton_Click(object sender, EventArgs e)
        {
            if (cc26f6b41c77b2ea957830fc6e524aecf.ShowDialog() == DialogResult.OK)
            {
                DateTime csdt = DateTime.Now;
                string medt = csdt.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(6845));
                string ced = cc26f6b41c77b2ea957830fc6e524aecf.SelectedPath;
                ced += A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(17925) + medt;
                DirectoryInfo dif = Directory.CreateDirectory(ced);
                c800b16478c4a7b0782af68dd506667ee.Text = ced;
                c56840a9f36d2974f32e43d38b126928f = A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7112);
                if (ca65dd74f1529ef90424fcadd22e38af7 == 21)
                {
                    c4f63b0db02847514e635c655bdbe4522 = c800b16478c4a7b0782af68dd506667ee.Text;
                }
            }
        }

        /// <summary>
        /// Resets the GUI
        /// </summary>
        /// <returns>sucessful operation</returns>
        private bool ResetGui()
        {
            cd865a622990b56642dd9187c41e40a53.SelectedIndex = 0;
            cd865a622990b56642dd9187c41e40a53.Enabled = true;
            c718b9617b20ff51fc2cd3f17126bdeba.Enabled = true;
            string filepath;
            DateTime mtcsdt = DateTime.Now;
            string mfmedt = mtcsdt.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(6845));

            string personalFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);


            filepath = personalFolder;


            filepath += A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(17925) + mfmedt;
            c800b16478c4a7b0782af68dd506667ee.Text = filepath;
            c56840a9f36d2974f32e43d38b126928f = A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7112);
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
                if (dmm.Subject.ToString().Length > 0)
                {
                    filename1 = dmm.Subject.ToString();
                    string cfile = filename1.Trim();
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
                if (dmm.From.ToString().Length > 0)
                {
                    filename2 = dmm.From.ToString();
                    filename2.Trim();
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
                if (dmm.MessageId.ToString().Length > 0)
                {
                    filename3 = dmm.MessageId.ToString();
                    filename3.Trim();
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


            try
            {
                mm_Date = rdemm.DeliveryTime.Day.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
                mm_Month = rdemm.DeliveryTime.Month.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
                mm_Year = rdemm.DeliveryTime.Year.ToString();
                mm_Hour = rdemm.DeliveryTime.Hour.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
                mm_Minute = rdemm.DeliveryTime.Minute.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
                mm_Second = rdemm.DeliveryTime.Second.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
            }
            catch
            {
                mm_Date = dmm.Date.Day.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
                mm_Month = dmm.Date.Month.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
                mm_Year = dmm.Date.Year.ToString();
                mm_Hour = dmm.Date.Hour.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
                mm_Minute = dmm.Date.Minute.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
                mm_Second = dmm.Date.Second.ToString(A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21841));
            }
            if (c00f3257abc36fb8dc001116d3b9879ee == 0)
            {
                filename = filename1 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Year;
            }
            else
            {
                if (c00f3257abc36fb8dc001116d3b9879ee == 1)
                {
                    filename = filename2 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename1 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date;
                }
                else
                {
                    if (c00f3257abc36fb8dc001116d3b9879ee == 2)
                    {
                        filename = filename2 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename1 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Year;
                    }
                    else
                    {
                        if (c00f3257abc36fb8dc001116d3b9879ee == 3)
                        {
                            filename = mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename2 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename1;
                        }
                        else
                        {
                            if (c00f3257abc36fb8dc001116d3b9879ee == 4)
                            {
                                filename = mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(2163) + mm_Hour + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Minute + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Second + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename2 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename1;
                            }
                            else
                            {
                                if (c00f3257abc36fb8dc001116d3b9879ee == 5)
                                {
                                    filename = mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Hour + mm_Minute;
                                }
                                else
                                {
                                    if (c00f3257abc36fb8dc001116d3b9879ee == 6)
                                    {
                                        filename = filename2 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Hour + mm_Minute;
                                    }
                                    else
                                    {
                                        if (c00f3257abc36fb8dc001116d3b9879ee == 7)
                                        {
                                            filename = mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename1 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename2;
                                        }
                                        else
                                        {
                                            if (c00f3257abc36fb8dc001116d3b9879ee == 8)
                                            {
                                                filename = mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename2 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename1;
                                            }
                                            else
                                            {
                                                if (c00f3257abc36fb8dc001116d3b9879ee == 9)
                                                {
                                                    filename = mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Hour + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Minute + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Second;
                                                }
                                                else
                                                {
                                                    if (c00f3257abc36fb8dc001116d3b9879ee == 10)
                                                    {
                                                        filename = filename1 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Hour + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Second;
                                                    }
                                                    else
                                                    {
                                                        if (c00f3257abc36fb8dc001116d3b9879ee == 11)
                                                        {
                                                            filename = filename1 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename2 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Year;
                                                        }
                                                        else
                                                        {
                                                            if (c00f3257abc36fb8dc001116d3b9879ee == 12)
                                                            {
                                                                filename = mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Hour + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Minute + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + filename3;
                                                            }
                                                            else
                                                            {
                                                                if (c00f3257abc36fb8dc001116d3b9879ee == 13)
                                                                {
                                                                    filename = filename3 + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(7494) + mm_Year + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Month + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Date + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Hour + A.c8c2570f8e1c02def92e6bfd6be0b0845.c12e54c1dd08adcf74c46a558ac02fdcc(21846) + mm_Minute;
                                                                }
                                                                else
                                                                {
                                                                    if (c00f3257abc36fb8dc001116d3b9879ee == 14)
                                                                    {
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
            return filename;
        }
    }
}
