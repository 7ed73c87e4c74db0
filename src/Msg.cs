namespace GlobalUtility
{
    /// <summary>
    /// The wizard's message and caption texts.
    /// </summary>
    public static class Msg
    {
        public static readonly string Upload_Files_From_Mail_Client = "Terms and Agreement";
        public static readonly string Welcome_To_OST_To_PST_File_Wizard = "Select Source";
        public static readonly string Select_Destination_File_Location = "Select Mailboxes";
        public static readonly string Conversion_Report = "Select Destination";
        public static readonly string Next = "Next >";
        public static readonly string Convert_Button_Text = "Convert";
        public static readonly string Open_Log_File_Button_Text = "Open Log File";
        public static readonly string Conversion_Button_Stop_text = "Stop";
        public static readonly string BrowseBtn2 = "Please select a folder or mailbox files first.";
        public static readonly string EDB_PST_EnumeratingFiles = "Please wait while the mailbox is being loaded.";
        public static readonly string NoFileSelectedForConversion = "Please select at least one mailbox to convert.";
        public static readonly string NoDestinationDirectory = "Please select a destination folder.";
        public static readonly string Cancel_Conversion = "Do you want to stop the conversion?";
        public static readonly string BtnWaitText = "Please wait until the conversion has finished.";
        public static readonly string BtnBackText = "Do you want to go back to the previous step?";
        public static readonly string WindowsLiveMailLink = "http://www.converter-vendor.example/awizardform.htm";

        /// <summary>
        /// What marks a chosen export destination: the same value that
        /// ConversionModeComboBox_SelectedIndexChanged and BrowseDestinationButton_Click store in
        /// selectedExportFormat.
        /// </summary>
        public static readonly string Selected_Export_Format = Bootstrap.StringTable.Get(7112);
    }
}
