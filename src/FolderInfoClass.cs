namespace PSTConverterWizard
{
    /// <summary>
    /// A folder read from a mail store: its name and the full path of its parent.
    /// </summary>
    public class FolderInfoClass
    {
        public string FolderName;
        public string Parent;
    }
}
