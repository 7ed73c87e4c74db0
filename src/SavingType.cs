using System.IO;

namespace PSTConverterWizard
{
    /// <summary>
    /// What ReadFolderStructure writes each message to. RunConversion passes PDF.
    /// </summary>
    public enum SavingType
    {
        MBOX = 1,
        SAVE_MBOX = 2,
        SAVE_OPIM_MBOX = 3,
        PDF = 5
    }

    public enum OPIMType
    {
        MBox
    }

    public static class OpimExporter
    {
        /// <summary>
        /// Starts an empty mailbox file of the given kind at the given path.
        /// </summary>
        public static void WriteOPIM(string strPath, OPIMType type)
        {
            File.Create(strPath).Close();
        }
    }
}
