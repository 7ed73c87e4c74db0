/*
 * Holds the state and controls of a mail conversion wizard form, with fields for source and
 * destination paths, IMAP and EWS clients, PST and MBOX storage and export options. The
 * constructor builds the controls, loads an RTF terms text into the rich text box, shows the
 * starting step and then adds the grid's three mapping columns. CheckLicense reads the current
 * user's registry under a key path that GetBytes helps build from an embedded resource string.
 * From the values it finds, it sets the edition flags, the window title and which buttons and pro
 * options are available.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Security;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        private int charsetComboIndex;
        private Aspose.Email.PersonalInfo.Contact[] contacts;
        private Aspose.Email.Clients.Imap.ImapClient imapClient;
        private TreeNode currentNode;
        private int firstComboIndex;

        // This class represents the Information of folder in storage
        private Aspose.Email.Storage.Pst.FolderInfo selectedFolder;

        private bool isExporting;
        private string sourceFilePath;
        private string destinationFilePath;
        private string mailboxAddress;
        private string serverUrl;
        private string accountPassword;
        private string selectedFolderName;
        private string exportFormat;
        private Aspose.Email.Clients.Exchange.ExchangeMailboxInfo primaryMailbox;
        private Aspose.Email.Clients.Exchange.ExchangeMailboxInfo archiveMailbox;
        private Aspose.Email.Clients.Exchange.ExchangeFolderInfo exchangeFolder;
        public List<string> ListSelectedPath;
        private int fileNamePatternIndex;
        private int conversionMode;
        public string strSourceDirectory;
        private bool isCancelRequested;
        private Thread workerThread;
        private string currentStatusText;
        private Thread scanThread;
        private TreeNode rootNode;
        /// <summary>
        /// Set true at the start of CheckLicense and cleared only when the second registry key
        /// holds a non-empty value; while it stays true the window title has no unlicensed suffix
        /// and the back and login buttons are left as they are.
        /// </summary>
        private bool isLicenseChecked;
        /// <summary>
        /// Decides whether proFeatureCheckBox is usable; CheckLicense sets it from which of three
        /// resource strings the registry key value equals, and leaves it false when none match.
        /// </summary>
        private bool isProEdition;

        private TabControl mainTabControl;
        private TabPage sourceTabPage;
        private Button previousStepButton;
        private ImageList treeImageList;
        private ImageList listImageList;
        private RichTextBox infoRichTextBox;
        private Button helpButton;
        private Panel sourcePanel;
        private Label sourceLabel;
        private Panel destinationPanel;
        private Panel optionsPanel;
        private Label optionsLabel;
        private Panel filterPanel;
        private Label filterLabel;
        private Panel progressPanel;
        private Label progressLabel;
        private Button actionButton;
        private Label titleLabel;
        private Panel headerPanel;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripSeparator fileMenuSeparator;
        private ToolStripMenuItem openMenuItem;
        private ToolStripSeparator openMenuSeparator;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem deselectAllMenuItem;
        private ToolStripSeparator exitMenuSeparator;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem expandAllMenuItem;
        private ContextMenuStrip treeContextMenu;
        private TabPage completionTabPage;
        private Label completionTitleLabel;
        private LinkLabel websiteLinkLabel;
        private Label completionMessageLabel;
        private LinkLabel supportLinkLabel;
        private Label versionLabel;
        private Label companyLabel;
        private Label copyrightLabel;
        private Label thanksLabel;
        private LinkLabel purchaseLinkLabel;
        private FolderBrowserDialog folderBrowseDialog;
        private SaveFileDialog outputFileDialog;
        private OpenFileDialog openFileDialog;
        private Panel exportPanel;
        private Label statusLabel3;
        private ProgressBar progressBar;
        private Panel logPanel;
        private Panel folderPanel;
        private TextBox folderPathTextBox;
        private TreeView folderTree;
        private Label searchLabel;
        private Label folderLabel;
        private Label statusLabel2;
        private Button backButton;
        private Button loginButton;
        private Button browseSourceButton;
        private BackgroundWorker scanWorker;
        private Button browseFilesButton;
        private ImageList iconImageList;
        private OpenFileDialog openFileDialog2;
        private Label exchangeLabel;
        private GroupBox connectionGroupBox;
        private Button cancelButton;
        private Label statusLabel;
        private ProgressBar connectProgressBar;
        private CheckBox skipExistingCheck;
        private Label passwordLabel;
        private Label serverLabel;
        private RadioButton pstOptionRadioButton;
        private RadioButton mboxOptionRadioButton;
        private TabPage conversionPage;
        private DataGridViewTextBoxColumn sourceColumn;
        private DataGridViewTextBoxColumn targetColumn;
        private DataGridViewButtonColumn removeColumn;
        private ContextMenuStrip accountsMenu;
        private Panel mappingPanel;
        private Panel mappingButtonPanel;
        private Button addMappingButton;
        private Button removeMappingButton;
        private GroupBox mappingGroupBox;
        private DataGridView mailGrid;
        private BackgroundWorker convertWorker;
        private PictureBox logoPictureBox;
        private Label descriptionLabel;
        private Label instructionLabel;
        private CheckBox confirmCheck;
        private ComboBox charsetComboBox;
        private CheckBox includeSubfoldersCheckBox;
        private CheckBox includeAttachmentsCheckBox;
        private CheckBox continueCheck;
        private TextBox dateFromTextBox;
        private Label dateFromLabel;
        private TextBox dateToTextBox;
        private Label dateToLabel;
        private CheckBox exportCheck;
        private CheckBox createFolderCheckBox;
        private ComboBox firstCombo;
        private CheckBox previewCheck;
        private CheckBox overwriteCheckBox;
        private ComboBox formatComboBox;
        private Label folderLabel2;
        private Label nameLabel;
        private TextBox maxSizeTextBox;
        private Label inputLabel;
        private TextBox inputTextBox;
        private Button browseButton;
        private Label pathLabel;
        private Label fileNameLabel;
        private ComboBox conversionModeComboBox;
        private TextBox pathTextBox;
        private Label encodingLabel;
        private Label timeZoneLabel;
        private Label sortLabel;
        private Label languageLabel;
        private Label charsetLabel;
        private CheckBox proFeatureCheckBox;
        private CheckBox rasterizeCheckBox;
        private CheckBox headerFoldersCheckBox;
        private CheckBox omitSubjectCheckBox;
        private CheckBox omitBccCheckBox;
        private CheckBox omitCcCheckBox;
        private CheckBox omitToCheckBox;
        private CheckBox omitFromCheckBox;
        private CheckBox omitDateCheckBox;
        private CheckBox omitHeadersCheckBox;

        private Aspose.Email.Clients.Exchange.WebService.IEWSClient ewsClient;

        private static RemoteCertificateValidationCallback certificateCallback;

        private string tempDirectory = string.Empty;
        private int currentPageNumber = 0;

        /// <summary>
        /// To Check Particular Alternate Directory
        /// </summary>
        private string dataFolderPath = string.Empty;

        private bool isFirstRun = true;

        SautinSoft.PdfFocus pdfFocusEngine = null;
        SautinSoft.PdfVision pdfVisionEngine = null;

        private int processedCount2 = 0;
        private int currentStep = -1;
        TreeNode hoverNode = null;
        List<TreeNode> allNodes = new List<TreeNode>();
        Aspose.Email.Storage.Mbox.MboxrdStorageWriter mboxWriter = null;
        /// <summary>
        /// Destination names, one grid row each, in this order. Row i of mailGrid is assumed to
        /// hold selectedMailboxNames[i].
        /// </summary>
        private List<string> selectedMailboxNames = new List<string>();
        private List<string> displayEntries = new List<string>();
        private bool isSearching = false;
        private bool isConnected = false;
        private string lastErrorMessage = string.Empty;
        private int savedCount = 0;
        private Random random = new Random();
        private bool isPasswordVisible = false;

        /// <summary>
        /// To Store the Tool Installation Path in String
        /// </summary>
        public string strInstallationPath = string.Empty;

        private string pstDefaultFolder = string.Empty;
        private string defaultOutputFolder = string.Empty;
        /// <summary>
        /// Holds 993, the standard port for IMAP over implicit TLS.
        /// </summary>
        private int imapSslPort = 993;
        private string exchangeServerUrl = string.Empty;
        private string exchangeUserName = string.Empty;
        private string exchangeDomain = string.Empty;
        private string imapUserName = string.Empty;
        private string imapPassword = string.Empty;
        private string licenseKey = null;
        private string firstSelectedPath = string.Empty;
        private List<FolderInfoClass> folderInfoList = new List<FolderInfoClass>();
        private bool fileSelected = false;
        private int scannedItemCount = 0;
        private Aspose.Email.Storage.Pst.PersonalStorage pstStorage = null;
        private string pstFilePath = string.Empty;
        public ArrayList srcMboxFiles = new ArrayList();
        private bool hasDefaultPath = false;
        private string defaultPath = string.Empty;
        private string exportRootPath = string.Empty;
        private string convertingSource = string.Empty;
        private string selectedExportFormat = string.Empty;
        /// <summary>
        /// True unless CheckLicense finds a non-empty key value; after that only a match with the
        /// third resource string sets it true again.
        /// </summary>
        private bool isTrialVersion = false;
        private bool confirmed = false;
        /// <summary>
        /// Chosen by CheckLicense from the edition flags and copied into the form's Text.
        /// </summary>
        private string windowTitle = string.Empty;
        /// <summary>
        /// CheckLicense stores the current-user registry subkey path here, and the second lookup
        /// appends it to another resource string to form its own path.
        /// </summary>
        private string pendingPdfPath = string.Empty;
        /// <summary>
        /// CheckLicense gives this the same text in both branches, so it does not depend on the
        /// license result.
        /// </summary>
        private string messageCaption = string.Empty;
        /// <summary>
        /// Passed to ShowStep by the constructor, so the form opens at step 1.
        /// </summary>
        private int defaultTabIndex = 1;
        private Stopwatch elapsedTimer = new Stopwatch();
        private IContainer components = null;

        /// <summary>
        /// Creating Constructor
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // The text comes from an embedded resource looked up by name; the Rtf setter expects
            // RTF markup and throws ArgumentException when the text is not valid RTF.
            infoRichTextBox.Rtf = ExtensionMethods.GetControlResourceValue(@"KindleConverterWizard.TermsAndAgreement.rtf");
            // This runs before the grid columns below are added, so whatever ShowStep does happens
            // while mailGrid still lacks the source, target and remove columns.
            ShowStep(defaultTabIndex);
            // AddRange keeps the given order, so the source column comes first, then the target
            // column, then the remove button column.
            this.mailGrid.Columns.AddRange(this.sourceColumn, this.targetColumn, this.removeColumn);
        }

        /// <summary>
        /// Exposes the EWS client with no checks, so any caller can replace it or set it to null.
        /// </summary>
        public Aspose.Email.Clients.Exchange.WebService.IEWSClient Client
        {
            get { return ewsClient; }
            set { ewsClient = value; }
        }

        /// <summary>
        /// To Check the Status [Desktop OR Server]
        /// </summary>
        bool CheckLicense()
        {
            // All three flags start true, and these are the values that remain whenever a registry
            // key or value is missing or a lookup throws.
            isLicenseChecked = true;
            isProEdition = true;
            isTrialVersion = true;

            string strProduct = ExtensionMethods.GetControlResourceValue(@"KindleConverterWizard.PSTConverter_License.dll");
            // The key path is built by turning the resource text into UTF-8 bytes, XORing each
            // byte with 10 and decoding the result. For example, a byte of 65 becomes 75. The same
            // resource text is then put in front of the decoded part.
            byte[] strConvertProduct = System.Text.Encoding.UTF8.GetBytes(strProduct);
            byte[] strProductKeyDecrp = GetBytes(strConvertProduct, 10);
            pendingPdfPath = System.Text.Encoding.UTF8.GetString(strProductKeyDecrp);
            pendingPdfPath = ExtensionMethods.GetControlResourceValue(@"KindleConverterWizard.PSTConverter_License.dll") + pendingPdfPath;

            try
            {
                // OpenSubKey returns null when the subkey is absent, and that case skips every
                // lookup below and keeps the defaults.
                RegistryKey localKey = Registry.CurrentUser.OpenSubKey(pendingPdfPath);
                if (localKey != null)
                {
                    Object objResult = null;
                    try
                    {
                        // Each value is read in its own try block, so a failure reading the
                        // installation path does not stop the data folder and license reads that
                        // follow.
                        objResult = localKey.GetValue(ExtensionMethods.GetControlResourceValue(@"KindleConverterWizard.PSTConverterPath.dll"));
                        if (objResult != null && objResult.ToString() != @"")
                        {
                            strInstallationPath = objResult.ToString();
                        }
                    }
                    catch { }

                    try
                    {
                        objResult = localKey.GetValue(ExtensionMethods.GetControlResourceValue(@"KindleConverterWizard.PSTConverterLogs.dll"));
                        if (objResult != null && objResult.ToString() != @"")
                        {
                            dataFolderPath = objResult.ToString();
                            // The folder named in the registry is created if it does not exist. A
                            // failure to create it is swallowed, but dataFolderPath has already
                            // been assigned by then.
                            if (!Directory.Exists(dataFolderPath))
                            {
                                Directory.CreateDirectory(dataFolderPath);
                            }
                        }
                    }
                    catch { }

                    try
                    {
                        // If the registry gave no data folder, the installation path is used
                        // instead, and it may itself still be empty.
                        if (dataFolderPath.Length == 0)
                        {
                            dataFolderPath = strInstallationPath;
                        }
                    }
                    catch { }

                    // The second lookup runs only when this product value is present and
                    // non-empty; otherwise the flags keep their starting true values.
                    Object oResult = localKey.GetValue(ExtensionMethods.GetControlResourceValue(@"KindleConverterWizard.PSTConverterProductLicense.dll"));
                    if (oResult != null && oResult.ToString() != @"")
                    {
                        // The second subkey path is another resource string followed by the path
                        // built above, and localKey is reassigned to that key.
                        localKey = Registry.CurrentUser.OpenSubKey(ExtensionMethods.GetControlResourceValue(@"KindleConverterWizard.PSTConverterProductLicenseStatus.dll") + pendingPdfPath);
                        if (localKey != null)
                        {
                            oResult = localKey.GetValue(ExtensionMethods.GetControlResourceValue(@"KindleConverterWizard.PSTConverterKey.dll"));
                            if (oResult != null && oResult.ToString() != @"")
                            {
                                // A non-empty key value clears all three flags first, so a value
                                // that matches none of the three strings below leaves the copy
                                // non-pro and not trial.
                                isLicenseChecked = false;
                                isProEdition = false;
                                isTrialVersion = false;
                                string strProductR = string.Empty;
                                strProductR = oResult.ToString();
                                // Only exact, case-sensitive string equality is tested: the first
                                // string gives non-pro, the second gives pro, and the third gives
                                // pro plus trial.
                                if (strProductR == ExtensionMethods.GetControlResourceValue(@"MboxToPDFWizard.ss.dll"))
                                    isProEdition = false;
                                else if (strProductR == ExtensionMethods.GetControlResourceValue(@"MboxToPDFWizard.sss.dll"))
                                    isProEdition = true;
                                else if (strProductR == ExtensionMethods.GetControlResourceValue(@"MboxToPDFWizard.ssss.dll"))
                                {
                                    isProEdition = true;
                                    isTrialVersion = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            // Example: if the value matched the second string, isLicenseChecked is false and
            // isProEdition is true, so the title becomes the 2007 text with the unlicensed suffix
            // and the back and login buttons are hidden.
            if (isLicenseChecked)
            {
                messageCaption = (@"Open Outlook 2003 PST");
                windowTitle = (@"Open Outlook 2010 PST");
            }
            else
            {
                messageCaption = (@"Open Outlook 2003 PST");
                if (isProEdition)
                    windowTitle = (@"Open Outlook 2007 PST (Unlicensed Copy)");
                else
                    windowTitle = (@"Open Outlook 2010 PST (Unlicensed Copy)");
                // These two buttons are hidden only in this branch. When isLicenseChecked stays
                // true they keep whatever visibility they already had.
                this.backButton.Visible = false;
                this.loginButton.Visible = false;
            }
            this.Text = windowTitle;

            // When the edition is not pro, the box is also unchecked, so a tick set earlier cannot
            // remain active while the box is disabled.
            if (isProEdition)
            {
                this.proFeatureCheckBox.Enabled = true;
            }
            else
            {
                this.proFeatureCheckBox.Enabled = false;
                this.proFeatureCheckBox.Checked = false;
            }
            // The result is true on every path, including when the registry reads fail.
            return true;
        }

        /// <summary>
        /// To XOR Each Byte With the Given Value and Return the Result
        /// </summary>
        public byte[] GetBytes(byte[] szData, int iValue)
        {
            // The output is a new array of the same length and the input is left unchanged. An
            // empty input returns an empty array, and a null input throws when its Length is read.
            byte[] szReturn = new byte[szData.Length];

            for (int i = 0; i < szData.Length; i++)
            {
                // The XOR is done on ints, and Convert.ToByte throws OverflowException when the
                // result falls outside 0–255. With a byte input and iValue between 0 and 255 the
                // result always fits, but a negative or larger iValue fails. XORing twice with the
                // same value gives back the original bytes.
                szReturn[i] = Convert.ToByte(szData[i] ^ iValue);
            }

            return szReturn;
        }
    }
}
