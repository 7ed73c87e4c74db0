using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PSTConverterWizard
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Builds every control, with layout suspended until all children are added.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainWindow));
			this.mainTabControl = new TabControl();
			this.sourceTabPage = new TabPage();
			this.actionButton = new Button();
			this.treeImageList = new ImageList(this.components);
			this.previousStepButton = new Button();
			this.folderPanel = new Panel();
			this.exportPanel = new Panel();
			this.omitSubjectCheckBox = new CheckBox();
			this.omitBccCheckBox = new CheckBox();
			this.omitCcCheckBox = new CheckBox();
			this.omitToCheckBox = new CheckBox();
			this.omitFromCheckBox = new CheckBox();
			this.omitDateCheckBox = new CheckBox();
			this.omitHeadersCheckBox = new CheckBox();
			this.headerFoldersCheckBox = new CheckBox();
			this.encodingLabel = new Label();
			this.timeZoneLabel = new Label();
			this.sortLabel = new Label();
			this.languageLabel = new Label();
			this.charsetLabel = new Label();
			this.proFeatureCheckBox = new CheckBox();
			this.rasterizeCheckBox = new CheckBox();
			this.descriptionLabel = new Label();
			this.instructionLabel = new Label();
			this.confirmCheck = new CheckBox();
			this.charsetComboBox = new ComboBox();
			this.includeSubfoldersCheckBox = new CheckBox();
			this.includeAttachmentsCheckBox = new CheckBox();
			this.continueCheck = new CheckBox();
			this.dateFromTextBox = new TextBox();
			this.dateFromLabel = new Label();
			this.dateToTextBox = new TextBox();
			this.dateToLabel = new Label();
			this.exportCheck = new CheckBox();
			this.createFolderCheckBox = new CheckBox();
			this.firstCombo = new ComboBox();
			this.previewCheck = new CheckBox();
			this.overwriteCheckBox = new CheckBox();
			this.formatComboBox = new ComboBox();
			this.folderLabel2 = new Label();
			this.nameLabel = new Label();
			this.maxSizeTextBox = new TextBox();
			this.inputLabel = new Label();
			this.inputTextBox = new TextBox();
			this.browseButton = new Button();
			this.pathLabel = new Label();
			this.fileNameLabel = new Label();
			this.conversionModeComboBox = new ComboBox();
			this.pathTextBox = new TextBox();
			this.statusLabel3 = new Label();
			this.progressBar = new ProgressBar();
			this.connectionGroupBox = new GroupBox();
			this.cancelButton = new Button();
			this.statusLabel = new Label();
			this.connectProgressBar = new ProgressBar();
			this.exchangeLabel = new Label();
			this.browseFilesButton = new Button();
			this.browseSourceButton = new Button();
			this.folderPathTextBox = new TextBox();
			this.searchLabel = new Label();
			this.skipExistingCheck = new CheckBox();
			this.passwordLabel = new Label();
			this.folderTree = new TreeView();
			this.iconImageList = new ImageList(this.components);
			this.pstOptionRadioButton = new RadioButton();
			this.serverLabel = new Label();
			this.mboxOptionRadioButton = new RadioButton();
			this.infoRichTextBox = new RichTextBox();
			this.helpButton = new Button();
			this.sourcePanel = new Panel();
			this.sourceLabel = new Label();
			this.destinationPanel = new Panel();
			this.optionsPanel = new Panel();
			this.optionsLabel = new Label();
			this.filterPanel = new Panel();
			this.filterLabel = new Label();
			this.progressPanel = new Panel();
			this.progressLabel = new Label();
			this.titleLabel = new Label();
			this.logPanel = new Panel();
			this.loginButton = new Button();
			this.backButton = new Button();
			this.conversionPage = new TabPage();
			this.mappingPanel = new Panel();
			this.mappingButtonPanel = new Panel();
			this.addMappingButton = new Button();
			this.removeMappingButton = new Button();
			this.mappingGroupBox = new GroupBox();
			this.mailGrid = new DataGridView();
			this.completionTabPage = new TabPage();
			this.logoPictureBox = new PictureBox();
			this.thanksLabel = new Label();
			this.purchaseLinkLabel = new LinkLabel();
			this.completionTitleLabel = new Label();
			this.websiteLinkLabel = new LinkLabel();
			this.completionMessageLabel = new Label();
			this.supportLinkLabel = new LinkLabel();
			this.versionLabel = new Label();
			this.companyLabel = new Label();
			this.copyrightLabel = new Label();
			this.listImageList = new ImageList(this.components);
			this.headerPanel = new Panel();
			this.statusLabel2 = new Label();
			this.folderLabel = new Label();
			this.fileMenuItem = new ToolStripMenuItem();
			this.fileMenuSeparator = new ToolStripSeparator();
			this.openMenuItem = new ToolStripMenuItem();
			this.openMenuSeparator = new ToolStripSeparator();
			this.selectAllMenuItem = new ToolStripMenuItem();
			this.deselectAllMenuItem = new ToolStripMenuItem();
			this.exitMenuSeparator = new ToolStripSeparator();
			this.exitMenuItem = new ToolStripMenuItem();
			this.expandAllMenuItem = new ToolStripMenuItem();
			this.treeContextMenu = new ContextMenuStrip(this.components);
			this.folderBrowseDialog = new FolderBrowserDialog();
			this.outputFileDialog = new SaveFileDialog();
			this.openFileDialog = new OpenFileDialog();
			this.scanWorker = new BackgroundWorker();
			this.openFileDialog2 = new OpenFileDialog();
			this.sourceColumn = new DataGridViewTextBoxColumn();
			this.targetColumn = new DataGridViewTextBoxColumn();
			this.removeColumn = new DataGridViewButtonColumn();
			this.accountsMenu = new ContextMenuStrip(this.components);
			this.convertWorker = new BackgroundWorker();
			this.mainTabControl.SuspendLayout();
			this.sourceTabPage.SuspendLayout();
			this.folderPanel.SuspendLayout();
			this.exportPanel.SuspendLayout();
			this.connectionGroupBox.SuspendLayout();
			this.sourcePanel.SuspendLayout();
			this.logPanel.SuspendLayout();
			this.conversionPage.SuspendLayout();
			this.mappingPanel.SuspendLayout();
			this.mappingButtonPanel.SuspendLayout();
			this.mappingGroupBox.SuspendLayout();
			((ISupportInitialize)(this.mailGrid)).BeginInit();
			this.completionTabPage.SuspendLayout();
			((ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.headerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainTabControl
			// 
			this.mainTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.mainTabControl.Controls.Add(this.sourceTabPage);
			this.mainTabControl.Controls.Add(this.conversionPage);
			this.mainTabControl.Controls.Add(this.completionTabPage);
			this.mainTabControl.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.mainTabControl.ImageList = this.treeImageList;
			this.mainTabControl.ItemSize = new Size(94, 21);
			this.mainTabControl.Location = new Point(9, 122);
			this.mainTabControl.Margin = new Padding(4);
			this.mainTabControl.Multiline = true;
			this.mainTabControl.Name = Bootstrap.StringTable.Get(7497);
			this.mainTabControl.RightToLeft = RightToLeft.No;
			this.mainTabControl.SelectedIndex = 0;
			this.mainTabControl.ShowToolTips = true;
			this.mainTabControl.Size = new Size(910, 549);
			this.mainTabControl.TabIndex = 18;
			this.mainTabControl.SelectedIndexChanged += new EventHandler(this.Control_Changed);
			this.mainTabControl.Click += new EventHandler(this.MainTabControl_Click);
			// 
			// sourceTabPage
			// 
			this.sourceTabPage.Controls.Add(this.actionButton);
			this.sourceTabPage.Controls.Add(this.previousStepButton);
			this.sourceTabPage.Controls.Add(this.folderPanel);
			this.sourceTabPage.Controls.Add(this.infoRichTextBox);
			this.sourceTabPage.Controls.Add(this.helpButton);
			this.sourceTabPage.Controls.Add(this.sourcePanel);
			this.sourceTabPage.Controls.Add(this.titleLabel);
			this.sourceTabPage.Controls.Add(this.logPanel);
			this.sourceTabPage.ImageKey = Bootstrap.StringTable.Get(7510);
			this.sourceTabPage.Location = new Point(4, 25);
			this.sourceTabPage.Margin = new Padding(4);
			this.sourceTabPage.Name = Bootstrap.StringTable.Get(7523);
			this.sourceTabPage.Padding = new Padding(4);
			this.sourceTabPage.Size = new Size(902, 520);
			this.sourceTabPage.TabIndex = 0;
			this.sourceTabPage.Text = Bootstrap.StringTable.Get(6111);
			this.sourceTabPage.ToolTipText = Bootstrap.StringTable.Get(7542);
			this.sourceTabPage.UseVisualStyleBackColor = true;
			this.sourceTabPage.Click += new EventHandler(this.TabPage_Click);
			// 
			// actionButton
			// 
			this.actionButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.actionButton.BackColor = Color.Transparent;
			this.actionButton.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold);
			this.actionButton.ImageKey = Bootstrap.StringTable.Get(2653);
			this.actionButton.ImageList = this.treeImageList;
			this.actionButton.Location = new Point(754, 459);
			this.actionButton.Margin = new Padding(4);
			this.actionButton.Name = Bootstrap.StringTable.Get(2702);
			this.actionButton.Size = new Size(131, 39);
			this.actionButton.TabIndex = 7;
			this.actionButton.Text = Bootstrap.StringTable.Get(6155);
			this.actionButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.actionButton.UseVisualStyleBackColor = false;
			this.actionButton.Click += new EventHandler(this.NextButton_Click);
			// 
			// treeImageList
			// 
			this.treeImageList.ColorDepth = ColorDepth.Depth8Bit;
			this.treeImageList.ImageSize = new Size(16, 16);
			this.treeImageList.TransparentColor = Color.White;
			// 
			// previousStepButton
			// 
			this.previousStepButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.previousStepButton.BackColor = Color.Transparent;
			this.previousStepButton.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.previousStepButton.ForeColor = Color.Black;
			this.previousStepButton.ImageKey = Bootstrap.StringTable.Get(2653);
			this.previousStepButton.ImageList = this.treeImageList;
			this.previousStepButton.Location = new Point(611, 459);
			this.previousStepButton.Margin = new Padding(4);
			this.previousStepButton.Name = Bootstrap.StringTable.Get(2662);
			this.previousStepButton.Size = new Size(131, 39);
			this.previousStepButton.TabIndex = 23;
			this.previousStepButton.Text = Bootstrap.StringTable.Get(7599);
			this.previousStepButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.previousStepButton.UseVisualStyleBackColor = false;
			this.previousStepButton.Click += new EventHandler(this.BackButton_Click);
			// 
			// folderPanel
			// 
			this.folderPanel.BackColor = Color.White;
			this.folderPanel.Controls.Add(this.exportPanel);
			this.folderPanel.Controls.Add(this.connectionGroupBox);
			this.folderPanel.Controls.Add(this.exchangeLabel);
			this.folderPanel.Controls.Add(this.browseFilesButton);
			this.folderPanel.Controls.Add(this.browseSourceButton);
			this.folderPanel.Controls.Add(this.folderPathTextBox);
			this.folderPanel.Controls.Add(this.searchLabel);
			this.folderPanel.Controls.Add(this.skipExistingCheck);
			this.folderPanel.Controls.Add(this.passwordLabel);
			this.folderPanel.Controls.Add(this.folderTree);
			this.folderPanel.Controls.Add(this.pstOptionRadioButton);
			this.folderPanel.Controls.Add(this.serverLabel);
			this.folderPanel.Controls.Add(this.mboxOptionRadioButton);
			this.folderPanel.Dock = DockStyle.Fill;
			this.folderPanel.Location = new Point(4, 4);
			this.folderPanel.Margin = new Padding(4);
			this.folderPanel.Name = Bootstrap.StringTable.Get(7624);
			this.folderPanel.Size = new Size(894, 436);
			this.folderPanel.TabIndex = 22;
			this.folderPanel.Paint += new PaintEventHandler(this.Panel_Paint);
			// 
			// exportPanel
			// 
			this.exportPanel.BackColor = Color.White;
			this.exportPanel.Controls.Add(this.omitSubjectCheckBox);
			this.exportPanel.Controls.Add(this.omitBccCheckBox);
			this.exportPanel.Controls.Add(this.omitCcCheckBox);
			this.exportPanel.Controls.Add(this.omitToCheckBox);
			this.exportPanel.Controls.Add(this.omitFromCheckBox);
			this.exportPanel.Controls.Add(this.omitDateCheckBox);
			this.exportPanel.Controls.Add(this.omitHeadersCheckBox);
			this.exportPanel.Controls.Add(this.headerFoldersCheckBox);
			this.exportPanel.Controls.Add(this.encodingLabel);
			this.exportPanel.Controls.Add(this.timeZoneLabel);
			this.exportPanel.Controls.Add(this.sortLabel);
			this.exportPanel.Controls.Add(this.languageLabel);
			this.exportPanel.Controls.Add(this.charsetLabel);
			this.exportPanel.Controls.Add(this.proFeatureCheckBox);
			this.exportPanel.Controls.Add(this.rasterizeCheckBox);
			this.exportPanel.Controls.Add(this.descriptionLabel);
			this.exportPanel.Controls.Add(this.instructionLabel);
			this.exportPanel.Controls.Add(this.confirmCheck);
			this.exportPanel.Controls.Add(this.charsetComboBox);
			this.exportPanel.Controls.Add(this.includeSubfoldersCheckBox);
			this.exportPanel.Controls.Add(this.includeAttachmentsCheckBox);
			this.exportPanel.Controls.Add(this.continueCheck);
			this.exportPanel.Controls.Add(this.dateFromTextBox);
			this.exportPanel.Controls.Add(this.dateFromLabel);
			this.exportPanel.Controls.Add(this.dateToTextBox);
			this.exportPanel.Controls.Add(this.dateToLabel);
			this.exportPanel.Controls.Add(this.exportCheck);
			this.exportPanel.Controls.Add(this.createFolderCheckBox);
			this.exportPanel.Controls.Add(this.firstCombo);
			this.exportPanel.Controls.Add(this.previewCheck);
			this.exportPanel.Controls.Add(this.overwriteCheckBox);
			this.exportPanel.Controls.Add(this.formatComboBox);
			this.exportPanel.Controls.Add(this.folderLabel2);
			this.exportPanel.Controls.Add(this.nameLabel);
			this.exportPanel.Controls.Add(this.maxSizeTextBox);
			this.exportPanel.Controls.Add(this.inputLabel);
			this.exportPanel.Controls.Add(this.inputTextBox);
			this.exportPanel.Controls.Add(this.browseButton);
			this.exportPanel.Controls.Add(this.pathLabel);
			this.exportPanel.Controls.Add(this.fileNameLabel);
			this.exportPanel.Controls.Add(this.conversionModeComboBox);
			this.exportPanel.Controls.Add(this.pathTextBox);
			this.exportPanel.Controls.Add(this.statusLabel3);
			this.exportPanel.Controls.Add(this.progressBar);
			this.exportPanel.Dock = DockStyle.Fill;
			this.exportPanel.Location = new Point(0, 0);
			this.exportPanel.Margin = new Padding(4);
			this.exportPanel.Name = Bootstrap.StringTable.Get(7657);
			this.exportPanel.Size = new Size(894, 436);
			this.exportPanel.TabIndex = 91;
			// 
			// omitSubjectCheckBox
			// 
			this.omitSubjectCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.omitSubjectCheckBox.AutoSize = true;
			this.omitSubjectCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.omitSubjectCheckBox.ForeColor = Color.Black;
			this.omitSubjectCheckBox.Location = new Point(698, 153);
			this.omitSubjectCheckBox.Margin = new Padding(4);
			this.omitSubjectCheckBox.Name = Bootstrap.StringTable.Get(7680);
			this.omitSubjectCheckBox.Size = new Size(71, 24);
			this.omitSubjectCheckBox.TabIndex = 213;
			this.omitSubjectCheckBox.Text = Bootstrap.StringTable.Get(7735);
			this.omitSubjectCheckBox.UseVisualStyleBackColor = true;
			// 
			// omitBccCheckBox
			// 
			this.omitBccCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.omitBccCheckBox.AutoSize = true;
			this.omitBccCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.omitBccCheckBox.ForeColor = Color.Black;
			this.omitBccCheckBox.Location = new Point(547, 153);
			this.omitBccCheckBox.Margin = new Padding(4);
			this.omitBccCheckBox.Name = Bootstrap.StringTable.Get(7744);
			this.omitBccCheckBox.Size = new Size(97, 24);
			this.omitBccCheckBox.TabIndex = 212;
			this.omitBccCheckBox.Text = Bootstrap.StringTable.Get(7793);
			this.omitBccCheckBox.UseVisualStyleBackColor = true;
			// 
			// omitCcCheckBox
			// 
			this.omitCcCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.omitCcCheckBox.AutoSize = true;
			this.omitCcCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.omitCcCheckBox.ForeColor = Color.Black;
			this.omitCcCheckBox.Location = new Point(426, 153);
			this.omitCcCheckBox.Margin = new Padding(4);
			this.omitCcCheckBox.Name = Bootstrap.StringTable.Get(7808);
			this.omitCcCheckBox.Size = new Size(67, 24);
			this.omitCcCheckBox.TabIndex = 211;
			this.omitCcCheckBox.Text = Bootstrap.StringTable.Get(7855);
			this.omitCcCheckBox.UseVisualStyleBackColor = true;
			// 
			// omitToCheckBox
			// 
			this.omitToCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.omitToCheckBox.AutoSize = true;
			this.omitToCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.omitToCheckBox.ForeColor = Color.Black;
			this.omitToCheckBox.Location = new Point(317, 153);
			this.omitToCheckBox.Margin = new Padding(4);
			this.omitToCheckBox.Name = Bootstrap.StringTable.Get(7862);
			this.omitToCheckBox.Size = new Size(55, 24);
			this.omitToCheckBox.TabIndex = 210;
			this.omitToCheckBox.Text = Bootstrap.StringTable.Get(7907);
			this.omitToCheckBox.UseVisualStyleBackColor = true;
			// 
			// omitFromCheckBox
			// 
			this.omitFromCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.omitFromCheckBox.AutoSize = true;
			this.omitFromCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.omitFromCheckBox.ForeColor = Color.Black;
			this.omitFromCheckBox.Location = new Point(214, 153);
			this.omitFromCheckBox.Margin = new Padding(4);
			this.omitFromCheckBox.Name = Bootstrap.StringTable.Get(7912);
			this.omitFromCheckBox.Size = new Size(49, 24);
			this.omitFromCheckBox.TabIndex = 209;
			this.omitFromCheckBox.Text = Bootstrap.StringTable.Get(7957);
			this.omitFromCheckBox.UseVisualStyleBackColor = true;
			// 
			// omitDateCheckBox
			// 
			this.omitDateCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.omitDateCheckBox.AutoSize = true;
			this.omitDateCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.omitDateCheckBox.ForeColor = Color.Black;
			this.omitDateCheckBox.Location = new Point(85, 153);
			this.omitDateCheckBox.Margin = new Padding(4);
			this.omitDateCheckBox.Name = Bootstrap.StringTable.Get(7962);
			this.omitDateCheckBox.Size = new Size(75, 24);
			this.omitDateCheckBox.TabIndex = 208;
			this.omitDateCheckBox.Text = Bootstrap.StringTable.Get(8011);
			this.omitDateCheckBox.UseVisualStyleBackColor = true;
			// 
			// omitHeadersCheckBox
			// 
			this.omitHeadersCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.omitHeadersCheckBox.AutoSize = true;
			this.omitHeadersCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold);
			this.omitHeadersCheckBox.ForeColor = SystemColors.ControlText;
			this.omitHeadersCheckBox.Location = new Point(57, 124);
			this.omitHeadersCheckBox.Margin = new Padding(4);
			this.omitHeadersCheckBox.Name = Bootstrap.StringTable.Get(8020);
			this.omitHeadersCheckBox.Size = new Size(238, 24);
			this.omitHeadersCheckBox.TabIndex = 207;
			this.omitHeadersCheckBox.Text = Bootstrap.StringTable.Get(8073);
			this.omitHeadersCheckBox.UseVisualStyleBackColor = true;
			this.omitHeadersCheckBox.CheckedChanged += new EventHandler(this.OmitHeadersCheckBox_CheckedChanged);
			// 
			// headerFoldersCheckBox
			// 
			this.headerFoldersCheckBox.AutoSize = true;
			this.headerFoldersCheckBox.Cursor = Cursors.Hand;
			this.headerFoldersCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F);
			this.headerFoldersCheckBox.ForeColor = Color.Black;
			this.headerFoldersCheckBox.Location = new Point(251, 311);
			this.headerFoldersCheckBox.Margin = new Padding(3, 2, 3, 2);
			this.headerFoldersCheckBox.Name = Bootstrap.StringTable.Get(8114);
			this.headerFoldersCheckBox.Size = new Size(218, 24);
			this.headerFoldersCheckBox.TabIndex = 206;
			this.headerFoldersCheckBox.Text = Bootstrap.StringTable.Get(8153);
			this.headerFoldersCheckBox.UseVisualStyleBackColor = true;
			// 
			// encodingLabel
			// 
			this.encodingLabel.AutoSize = true;
			this.encodingLabel.BackColor = Color.Transparent;
			this.encodingLabel.Cursor = Cursors.Hand;
			this.encodingLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.encodingLabel.ForeColor = Color.Blue;
			this.encodingLabel.Location = new Point(753, 13);
			this.encodingLabel.Margin = new Padding(4, 0, 4, 0);
			this.encodingLabel.Name = Bootstrap.StringTable.Get(8196);
			this.encodingLabel.Size = new Size(46, 20);
			this.encodingLabel.TabIndex = 205;
			this.encodingLabel.Text = Bootstrap.StringTable.Get(8239);
			this.encodingLabel.Click += new EventHandler(this.Label_Click);
			// 
			// timeZoneLabel
			// 
			this.timeZoneLabel.AutoSize = true;
			this.timeZoneLabel.BackColor = Color.Transparent;
			this.timeZoneLabel.Cursor = Cursors.Hand;
			this.timeZoneLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.timeZoneLabel.ForeColor = Color.Blue;
			this.timeZoneLabel.Location = new Point(287, 70);
			this.timeZoneLabel.Margin = new Padding(4, 0, 4, 0);
			this.timeZoneLabel.Name = Bootstrap.StringTable.Get(8250);
			this.timeZoneLabel.Size = new Size(46, 20);
			this.timeZoneLabel.TabIndex = 204;
			this.timeZoneLabel.Text = Bootstrap.StringTable.Get(8239);
			this.timeZoneLabel.Click += new EventHandler(this.Label_Click);
			// 
			// sortLabel
			// 
			this.sortLabel.AutoSize = true;
			this.sortLabel.BackColor = Color.Transparent;
			this.sortLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.sortLabel.ForeColor = Color.Maroon;
			this.sortLabel.Location = new Point(365, 15);
			this.sortLabel.Margin = new Padding(4, 0, 4, 0);
			this.sortLabel.Name = Bootstrap.StringTable.Get(8283);
			this.sortLabel.Size = new Size(377, 20);
			this.sortLabel.TabIndex = 203;
			this.sortLabel.Text = Bootstrap.StringTable.Get(8298);
			// 
			// languageLabel
			// 
			this.languageLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.languageLabel.ForeColor = Color.FromArgb(64, 64, 64);
			this.languageLabel.Location = new Point(78, 91);
			this.languageLabel.Margin = new Padding(4, 0, 4, 0);
			this.languageLabel.Name = Bootstrap.StringTable.Get(8377);
			this.languageLabel.Size = new Size(731, 20);
			this.languageLabel.TabIndex = 202;
			this.languageLabel.Text = Bootstrap.StringTable.Get(8392);
			// 
			// charsetLabel
			// 
			this.charsetLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.charsetLabel.ForeColor = Color.FromArgb(64, 64, 64);
			this.charsetLabel.Location = new Point(78, 36);
			this.charsetLabel.Margin = new Padding(4, 0, 4, 0);
			this.charsetLabel.Name = Bootstrap.StringTable.Get(8538);
			this.charsetLabel.Size = new Size(752, 20);
			this.charsetLabel.TabIndex = 201;
			this.charsetLabel.Text = Bootstrap.StringTable.Get(8575);
			// 
			// proFeatureCheckBox
			// 
			this.proFeatureCheckBox.AutoSize = true;
			this.proFeatureCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.proFeatureCheckBox.Location = new Point(57, 15);
			this.proFeatureCheckBox.Margin = new Padding(4);
			this.proFeatureCheckBox.Name = Bootstrap.StringTable.Get(8739);
			this.proFeatureCheckBox.Size = new Size(302, 24);
			this.proFeatureCheckBox.TabIndex = 200;
			this.proFeatureCheckBox.Text = Bootstrap.StringTable.Get(8778);
			this.proFeatureCheckBox.UseVisualStyleBackColor = true;
			// 
			// rasterizeCheckBox
			// 
			this.rasterizeCheckBox.AutoSize = true;
			this.rasterizeCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.rasterizeCheckBox.Location = new Point(57, 70);
			this.rasterizeCheckBox.Margin = new Padding(4);
			this.rasterizeCheckBox.Name = Bootstrap.StringTable.Get(8831);
			this.rasterizeCheckBox.Size = new Size(222, 24);
			this.rasterizeCheckBox.TabIndex = 199;
			this.rasterizeCheckBox.Text = Bootstrap.StringTable.Get(8858);
			this.rasterizeCheckBox.UseVisualStyleBackColor = true;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.BackColor = Color.Transparent;
			this.descriptionLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.descriptionLabel.ForeColor = Color.Black;
			this.descriptionLabel.Location = new Point(44, 413);
			this.descriptionLabel.Margin = new Padding(4, 0, 4, 0);
			this.descriptionLabel.Name = Bootstrap.StringTable.Get(8897);
			this.descriptionLabel.Size = new Size(423, 18);
			this.descriptionLabel.TabIndex = 198;
			this.descriptionLabel.Text = Bootstrap.StringTable.Get(8926);
			this.descriptionLabel.Visible = false;
			// 
			// instructionLabel
			// 
			this.instructionLabel.Font = new Font(Bootstrap.StringTable.Get(9043), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.instructionLabel.ForeColor = Color.Black;
			this.instructionLabel.Location = new Point(857, 63);
			this.instructionLabel.Margin = new Padding(4, 0, 4, 0);
			this.instructionLabel.Name = Bootstrap.StringTable.Get(9056);
			this.instructionLabel.Size = new Size(27, 22);
			this.instructionLabel.TabIndex = 197;
			this.instructionLabel.Text = Bootstrap.StringTable.Get(9093);
			this.instructionLabel.Visible = false;
			// 
			// confirmCheck
			// 
			this.confirmCheck.Enabled = false;
			this.confirmCheck.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.confirmCheck.ForeColor = Color.Blue;
			this.confirmCheck.Location = new Point(8, 36);
			this.confirmCheck.Margin = new Padding(3, 2, 3, 2);
			this.confirmCheck.Name = Bootstrap.StringTable.Get(9237);
			this.confirmCheck.Size = new Size(31, 24);
			this.confirmCheck.TabIndex = 196;
			this.confirmCheck.Text = Bootstrap.StringTable.Get(9264);
			this.confirmCheck.UseVisualStyleBackColor = true;
			this.confirmCheck.Visible = false;
			this.confirmCheck.CheckedChanged += new EventHandler(this.ConfirmCheck_CheckedChanged);
			// 
			// charsetComboBox
			// 
			this.charsetComboBox.DisplayMember = Bootstrap.StringTable.Get(9285);
			this.charsetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.charsetComboBox.Enabled = false;
			this.charsetComboBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.charsetComboBox.FormattingEnabled = true;
			this.charsetComboBox.Items.AddRange(new object[] {
				Bootstrap.StringTable.Get(9288),
				Bootstrap.StringTable.Get(9299),
				Bootstrap.StringTable.Get(9312),
				Bootstrap.StringTable.Get(9325),
				Bootstrap.StringTable.Get(9340)});
			this.charsetComboBox.Location = new Point(0, 144);
			this.charsetComboBox.Name = Bootstrap.StringTable.Get(9355);
			this.charsetComboBox.Size = new Size(29, 26);
			this.charsetComboBox.TabIndex = 195;
			this.charsetComboBox.Visible = false;
			this.charsetComboBox.SelectedIndexChanged += new EventHandler(this.CharsetComboBox_SelectedIndexChanged);
			// 
			// includeSubfoldersCheckBox
			// 
			this.includeSubfoldersCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F);
			this.includeSubfoldersCheckBox.Location = new Point(3, 118);
			this.includeSubfoldersCheckBox.Name = Bootstrap.StringTable.Get(9388);
			this.includeSubfoldersCheckBox.Size = new Size(24, 24);
			this.includeSubfoldersCheckBox.TabIndex = 194;
			this.includeSubfoldersCheckBox.Text = Bootstrap.StringTable.Get(9421);
			this.includeSubfoldersCheckBox.UseVisualStyleBackColor = true;
			this.includeSubfoldersCheckBox.Visible = false;
			this.includeSubfoldersCheckBox.CheckedChanged += new EventHandler(this.IncludeSubfoldersCheckBox_CheckedChanged);
			// 
			// includeAttachmentsCheckBox
			// 
			this.includeAttachmentsCheckBox.Location = new Point(817, 3);
			this.includeAttachmentsCheckBox.Name = Bootstrap.StringTable.Get(9452);
			this.includeAttachmentsCheckBox.Size = new Size(64, 23);
			this.includeAttachmentsCheckBox.TabIndex = 187;
			this.includeAttachmentsCheckBox.Text = Bootstrap.StringTable.Get(9491);
			this.includeAttachmentsCheckBox.UseVisualStyleBackColor = true;
			this.includeAttachmentsCheckBox.Visible = false;
			// 
			// continueCheck
			// 
			this.continueCheck.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.continueCheck.ForeColor = Color.DarkGreen;
			this.continueCheck.Location = new Point(738, 39);
			this.continueCheck.Name = Bootstrap.StringTable.Get(9524);
			this.continueCheck.Size = new Size(38, 22);
			this.continueCheck.TabIndex = 147;
			this.continueCheck.Text = Bootstrap.StringTable.Get(9569);
			this.continueCheck.UseVisualStyleBackColor = true;
			this.continueCheck.Visible = false;
			// 
			// dateFromTextBox
			// 
			this.dateFromTextBox.BackColor = Color.White;
			this.dateFromTextBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dateFromTextBox.Location = new Point(806, 106);
			this.dateFromTextBox.Margin = new Padding(4);
			this.dateFromTextBox.Name = Bootstrap.StringTable.Get(9616);
			this.dateFromTextBox.Size = new Size(32, 27);
			this.dateFromTextBox.TabIndex = 144;
			this.dateFromTextBox.Text = Bootstrap.StringTable.Get(9643);
			this.dateFromTextBox.Visible = false;
			// 
			// dateFromLabel
			// 
			this.dateFromLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dateFromLabel.BackColor = Color.Transparent;
			this.dateFromLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 11.25F);
			this.dateFromLabel.ForeColor = Color.Black;
			this.dateFromLabel.Location = new Point(759, 89);
			this.dateFromLabel.Margin = new Padding(4, 0, 4, 0);
			this.dateFromLabel.Name = Bootstrap.StringTable.Get(9650);
			this.dateFromLabel.Size = new Size(38, 23);
			this.dateFromLabel.TabIndex = 146;
			this.dateFromLabel.Text = Bootstrap.StringTable.Get(9673);
			this.dateFromLabel.Visible = false;
			// 
			// dateToTextBox
			// 
			this.dateToTextBox.BackColor = Color.White;
			this.dateToTextBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dateToTextBox.Location = new Point(783, 58);
			this.dateToTextBox.Margin = new Padding(4);
			this.dateToTextBox.Name = Bootstrap.StringTable.Get(9702);
			this.dateToTextBox.Size = new Size(24, 27);
			this.dateToTextBox.TabIndex = 143;
			this.dateToTextBox.Visible = false;
			// 
			// dateToLabel
			// 
			this.dateToLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dateToLabel.BackColor = Color.Transparent;
			this.dateToLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 11.25F);
			this.dateToLabel.ForeColor = Color.Black;
			this.dateToLabel.Location = new Point(814, 58);
			this.dateToLabel.Margin = new Padding(4, 0, 4, 0);
			this.dateToLabel.Name = Bootstrap.StringTable.Get(9725);
			this.dateToLabel.Size = new Size(35, 23);
			this.dateToLabel.TabIndex = 145;
			this.dateToLabel.Text = Bootstrap.StringTable.Get(9744);
			this.dateToLabel.Visible = false;
			// 
			// exportCheck
			// 
			this.exportCheck.AutoSize = true;
			this.exportCheck.Location = new Point(782, 35);
			this.exportCheck.Margin = new Padding(3, 2, 3, 2);
			this.exportCheck.Name = Bootstrap.StringTable.Get(9767);
			this.exportCheck.Size = new Size(109, 24);
			this.exportCheck.TabIndex = 127;
			this.exportCheck.Text = Bootstrap.StringTable.Get(9794);
			this.exportCheck.UseVisualStyleBackColor = true;
			this.exportCheck.Visible = false;
			this.exportCheck.CheckedChanged += new EventHandler(this.ExportCheck_CheckedChanged);
			// 
			// createFolderCheckBox
			// 
			this.createFolderCheckBox.Enabled = false;
			this.createFolderCheckBox.Location = new Point(8, 90);
			this.createFolderCheckBox.Margin = new Padding(3, 2, 3, 2);
			this.createFolderCheckBox.Name = Bootstrap.StringTable.Get(9813);
			this.createFolderCheckBox.Size = new Size(22, 24);
			this.createFolderCheckBox.TabIndex = 126;
			this.createFolderCheckBox.Text = Bootstrap.StringTable.Get(9856);
			this.createFolderCheckBox.UseVisualStyleBackColor = true;
			this.createFolderCheckBox.Visible = false;
			// 
			// firstCombo
			// 
			this.firstCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.firstCombo.Enabled = false;
			this.firstCombo.FormattingEnabled = true;
			this.firstCombo.Items.AddRange(new object[] {
				Bootstrap.StringTable.Get(9919),
				Bootstrap.StringTable.Get(9928),
				Bootstrap.StringTable.Get(9937)});
			this.firstCombo.Location = new Point(801, 5);
			this.firstCombo.Margin = new Padding(3, 2, 3, 2);
			this.firstCombo.Name = Bootstrap.StringTable.Get(9948);
			this.firstCombo.Size = new Size(80, 26);
			this.firstCombo.TabIndex = 125;
			this.firstCombo.Visible = false;
			this.firstCombo.SelectedIndexChanged += new EventHandler(this.FirstCombo_SelectedIndexChanged);
			// 
			// previewCheck
			// 
			this.previewCheck.Location = new Point(8, 62);
			this.previewCheck.Margin = new Padding(3, 2, 3, 2);
			this.previewCheck.Name = Bootstrap.StringTable.Get(9983);
			this.previewCheck.Size = new Size(30, 24);
			this.previewCheck.TabIndex = 124;
			this.previewCheck.Text = Bootstrap.StringTable.Get(10006);
			this.previewCheck.UseVisualStyleBackColor = true;
			this.previewCheck.Visible = false;
			// 
			// overwriteCheckBox
			// 
			this.overwriteCheckBox.AutoSize = true;
			this.overwriteCheckBox.Cursor = Cursors.Hand;
			this.overwriteCheckBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.overwriteCheckBox.ForeColor = Color.DarkGreen;
			this.overwriteCheckBox.Location = new Point(251, 238);
			this.overwriteCheckBox.Margin = new Padding(3, 2, 3, 2);
			this.overwriteCheckBox.Name = Bootstrap.StringTable.Get(10049);
			this.overwriteCheckBox.Size = new Size(401, 22);
			this.overwriteCheckBox.TabIndex = 123;
			this.overwriteCheckBox.Text = Bootstrap.StringTable.Get(10086);
			this.overwriteCheckBox.UseVisualStyleBackColor = true;
			this.overwriteCheckBox.Visible = false;
			this.overwriteCheckBox.CheckedChanged += new EventHandler(this.HandleSourceOptionChanged);
			// 
			// formatComboBox
			// 
			this.formatComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.formatComboBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.formatComboBox.FormattingEnabled = true;
			this.formatComboBox.Items.AddRange(new object[] {
				Bootstrap.StringTable.Get(10177),
				Bootstrap.StringTable.Get(10232),
				Bootstrap.StringTable.Get(10301),
				Bootstrap.StringTable.Get(10370),
				Bootstrap.StringTable.Get(10439),
				Bootstrap.StringTable.Get(10526),
				Bootstrap.StringTable.Get(10571),
				Bootstrap.StringTable.Get(10628),
				Bootstrap.StringTable.Get(10697),
				Bootstrap.StringTable.Get(10766),
				Bootstrap.StringTable.Get(10819),
				Bootstrap.StringTable.Get(10872),
				Bootstrap.StringTable.Get(10915),
				Bootstrap.StringTable.Get(10962),
				Bootstrap.StringTable.Get(11009)});
			this.formatComboBox.Location = new Point(251, 277);
			this.formatComboBox.Margin = new Padding(4);
			this.formatComboBox.Name = Bootstrap.StringTable.Get(11038);
			this.formatComboBox.Size = new Size(587, 26);
			this.formatComboBox.TabIndex = 122;
			this.formatComboBox.SelectedIndexChanged += new EventHandler(this.FormatComboBox_SelectedIndexChanged);
			// 
			// folderLabel2
			// 
			this.folderLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.folderLabel2.AutoSize = true;
			this.folderLabel2.BackColor = Color.Transparent;
			this.folderLabel2.Font = new Font(Bootstrap.StringTable.Get(2327), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.folderLabel2.ForeColor = Color.Black;
			this.folderLabel2.Location = new Point(24, 280);
			this.folderLabel2.Margin = new Padding(4, 0, 4, 0);
			this.folderLabel2.Name = Bootstrap.StringTable.Get(11075);
			this.folderLabel2.Size = new Size(211, 23);
			this.folderLabel2.TabIndex = 121;
			this.folderLabel2.Text = Bootstrap.StringTable.Get(11106);
			// 
			// nameLabel
			// 
			this.nameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.nameLabel.BackColor = Color.Transparent;
			this.nameLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.nameLabel.ForeColor = Color.Black;
			this.nameLabel.Location = new Point(856, 85);
			this.nameLabel.Margin = new Padding(4, 0, 4, 0);
			this.nameLabel.Name = Bootstrap.StringTable.Get(11147);
			this.nameLabel.Size = new Size(34, 23);
			this.nameLabel.TabIndex = 120;
			this.nameLabel.Text = Bootstrap.StringTable.Get(11186);
			this.nameLabel.Visible = false;
			// 
			// maxSizeTextBox
			// 
			this.maxSizeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.maxSizeTextBox.BackColor = Color.White;
			this.maxSizeTextBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.maxSizeTextBox.Location = new Point(853, 106);
			this.maxSizeTextBox.Margin = new Padding(4);
			this.maxSizeTextBox.Name = Bootstrap.StringTable.Get(11225);
			this.maxSizeTextBox.Size = new Size(28, 27);
			this.maxSizeTextBox.TabIndex = 117;
			this.maxSizeTextBox.Visible = false;
			// 
			// inputLabel
			// 
			this.inputLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.inputLabel.BackColor = Color.Transparent;
			this.inputLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.inputLabel.ForeColor = Color.Black;
			this.inputLabel.Location = new Point(719, 0);
			this.inputLabel.Margin = new Padding(4, 0, 4, 0);
			this.inputLabel.Name = Bootstrap.StringTable.Get(11268);
			this.inputLabel.Size = new Size(36, 23);
			this.inputLabel.TabIndex = 118;
			this.inputLabel.Text = Bootstrap.StringTable.Get(11303);
			this.inputLabel.Visible = false;
			// 
			// inputTextBox
			// 
			this.inputTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.inputTextBox.BackColor = Color.White;
			this.inputTextBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.inputTextBox.Location = new Point(750, 2);
			this.inputTextBox.Margin = new Padding(4);
			this.inputTextBox.Name = Bootstrap.StringTable.Get(11324);
			this.inputTextBox.Size = new Size(45, 27);
			this.inputTextBox.TabIndex = 119;
			this.inputTextBox.UseSystemPasswordChar = true;
			this.inputTextBox.Visible = false;
			// 
			// browseButton
			// 
			this.browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.browseButton.BackColor = Color.Transparent;
			this.browseButton.FlatAppearance.BorderColor = Color.Black;
			this.browseButton.FlatAppearance.BorderSize = 0;
			this.browseButton.FlatStyle = FlatStyle.Flat;
			this.browseButton.Font = new Font(Bootstrap.StringTable.Get(11363), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.browseButton.ForeColor = Color.White;
			this.browseButton.Image = ((Image)(resources.GetObject(Bootstrap.StringTable.Get(11406))));
			this.browseButton.Location = new Point(850, 200);
			this.browseButton.Margin = new Padding(4);
			this.browseButton.Name = Bootstrap.StringTable.Get(11433);
			this.browseButton.Size = new Size(37, 36);
			this.browseButton.TabIndex = 116;
			this.browseButton.UseVisualStyleBackColor = false;
			this.browseButton.Click += new EventHandler(this.BrowseDestinationButton_Click);
			// 
			// pathLabel
			// 
			this.pathLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pathLabel.AutoSize = true;
			this.pathLabel.BackColor = Color.Transparent;
			this.pathLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pathLabel.ForeColor = Color.Black;
			this.pathLabel.Location = new Point(48, 207);
			this.pathLabel.Margin = new Padding(4, 0, 4, 0);
			this.pathLabel.Name = Bootstrap.StringTable.Get(11448);
			this.pathLabel.Size = new Size(183, 23);
			this.pathLabel.TabIndex = 115;
			this.pathLabel.Text = Bootstrap.StringTable.Get(11461);
			// 
			// fileNameLabel
			// 
			this.fileNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fileNameLabel.BackColor = Color.Transparent;
			this.fileNameLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.fileNameLabel.ForeColor = Color.Black;
			this.fileNameLabel.Location = new Point(4, 11);
			this.fileNameLabel.Margin = new Padding(4, 0, 4, 0);
			this.fileNameLabel.Name = Bootstrap.StringTable.Get(11498);
			this.fileNameLabel.Size = new Size(38, 23);
			this.fileNameLabel.TabIndex = 114;
			this.fileNameLabel.Text = Bootstrap.StringTable.Get(11511);
			this.fileNameLabel.Visible = false;
			// 
			// conversionModeComboBox
			// 
			this.conversionModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.conversionModeComboBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.conversionModeComboBox.FormattingEnabled = true;
			this.conversionModeComboBox.Items.AddRange(new object[] {
				Bootstrap.StringTable.Get(11558),
				Bootstrap.StringTable.Get(11565),
				Bootstrap.StringTable.Get(11572),
				Bootstrap.StringTable.Get(11579),
				Bootstrap.StringTable.Get(11588),
				Bootstrap.StringTable.Get(11595),
				Bootstrap.StringTable.Get(11604),
				Bootstrap.StringTable.Get(11613),
				Bootstrap.StringTable.Get(11620),
				Bootstrap.StringTable.Get(11627),
				Bootstrap.StringTable.Get(11634),
				Bootstrap.StringTable.Get(11641),
				Bootstrap.StringTable.Get(11676),
				Bootstrap.StringTable.Get(11683),
				Bootstrap.StringTable.Get(11694),
				Bootstrap.StringTable.Get(11717),
				Bootstrap.StringTable.Get(11728),
				Bootstrap.StringTable.Get(11735),
				Bootstrap.StringTable.Get(11758),
				Bootstrap.StringTable.Get(11771),
				Bootstrap.StringTable.Get(11786),
				Bootstrap.StringTable.Get(11809),
				Bootstrap.StringTable.Get(11868),
				Bootstrap.StringTable.Get(11899),
				Bootstrap.StringTable.Get(11942),
				Bootstrap.StringTable.Get(11963),
				Bootstrap.StringTable.Get(11994),
				Bootstrap.StringTable.Get(12039),
				Bootstrap.StringTable.Get(12048),
				Bootstrap.StringTable.Get(12063),
				Bootstrap.StringTable.Get(12082)});
			this.conversionModeComboBox.Location = new Point(763, 0);
			this.conversionModeComboBox.Margin = new Padding(4);
			this.conversionModeComboBox.Name = Bootstrap.StringTable.Get(12113);
			this.conversionModeComboBox.Size = new Size(44, 26);
			this.conversionModeComboBox.TabIndex = 113;
			this.conversionModeComboBox.Visible = false;
			this.conversionModeComboBox.SelectedIndexChanged += new EventHandler(this.ConversionModeComboBox_SelectedIndexChanged);
			// 
			// pathTextBox
			// 
			this.pathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pathTextBox.BackColor = Color.White;
			this.pathTextBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pathTextBox.Location = new Point(251, 205);
			this.pathTextBox.Margin = new Padding(4);
			this.pathTextBox.Name = Bootstrap.StringTable.Get(12150);
			this.pathTextBox.ReadOnly = true;
			this.pathTextBox.Size = new Size(587, 27);
			this.pathTextBox.TabIndex = 110;
			// 
			// statusLabel3
			// 
			this.statusLabel3.AutoSize = true;
			this.statusLabel3.BackColor = Color.Transparent;
			this.statusLabel3.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.statusLabel3.ForeColor = Color.Black;
			this.statusLabel3.Location = new Point(44, 378);
			this.statusLabel3.Margin = new Padding(4, 0, 4, 0);
			this.statusLabel3.Name = Bootstrap.StringTable.Get(12165);
			this.statusLabel3.Size = new Size(262, 18);
			this.statusLabel3.TabIndex = 112;
			this.statusLabel3.Text = Bootstrap.StringTable.Get(12204);
			this.statusLabel3.Visible = false;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.progressBar.BackColor = Color.Red;
			this.progressBar.ForeColor = Color.Red;
			this.progressBar.Location = new Point(45, 399);
			this.progressBar.Margin = new Padding(4);
			this.progressBar.Name = Bootstrap.StringTable.Get(12277);
			this.progressBar.Size = new Size(798, 10);
			this.progressBar.Step = 1;
			this.progressBar.Style = ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 111;
			this.progressBar.Visible = false;
			// 
			// connectionGroupBox
			// 
			this.connectionGroupBox.BackColor = Color.OldLace;
			this.connectionGroupBox.Controls.Add(this.cancelButton);
			this.connectionGroupBox.Controls.Add(this.statusLabel);
			this.connectionGroupBox.Controls.Add(this.connectProgressBar);
			this.connectionGroupBox.FlatStyle = FlatStyle.Popup;
			this.connectionGroupBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.connectionGroupBox.Location = new Point(103, 154);
			this.connectionGroupBox.Margin = new Padding(4);
			this.connectionGroupBox.Name = Bootstrap.StringTable.Get(12314);
			this.connectionGroupBox.Padding = new Padding(4);
			this.connectionGroupBox.Size = new Size(605, 139);
			this.connectionGroupBox.TabIndex = 93;
			this.connectionGroupBox.TabStop = false;
			this.connectionGroupBox.Text = Bootstrap.StringTable.Get(12333);
			this.connectionGroupBox.Visible = false;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cancelButton.BackColor = Color.FromArgb(56, 79, 117);
			this.cancelButton.Cursor = Cursors.Hand;
			this.cancelButton.FlatAppearance.BorderSize = 0;
			this.cancelButton.FlatStyle = FlatStyle.Flat;
			this.cancelButton.Font = new Font(Bootstrap.StringTable.Get(11363), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cancelButton.ForeColor = Color.White;
			this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
			this.cancelButton.Location = new Point(240, 94);
			this.cancelButton.Margin = new Padding(5);
			this.cancelButton.Name = Bootstrap.StringTable.Get(12400);
			this.cancelButton.Size = new Size(125, 37);
			this.cancelButton.TabIndex = 84;
			this.cancelButton.Text = Bootstrap.StringTable.Get(6705);
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Visible = false;
			this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
			// 
			// statusLabel
			// 
			this.statusLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.statusLabel.AutoSize = true;
			this.statusLabel.Font = new Font(Bootstrap.StringTable.Get(12421), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.statusLabel.Location = new Point(44, 31);
			this.statusLabel.Margin = new Padding(4, 0, 4, 0);
			this.statusLabel.Name = Bootstrap.StringTable.Get(12462);
			this.statusLabel.Size = new Size(73, 17);
			this.statusLabel.TabIndex = 83;
			this.statusLabel.Text = Bootstrap.StringTable.Get(12481);
			// 
			// connectProgressBar
			// 
			this.connectProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.connectProgressBar.BackColor = Color.Red;
			this.connectProgressBar.ForeColor = Color.Red;
			this.connectProgressBar.Location = new Point(45, 58);
			this.connectProgressBar.Margin = new Padding(4);
			this.connectProgressBar.Name = Bootstrap.StringTable.Get(12500);
			this.connectProgressBar.Size = new Size(504, 12);
			this.connectProgressBar.Step = 1;
			this.connectProgressBar.Style = ProgressBarStyle.Marquee;
			this.connectProgressBar.TabIndex = 60;
			// 
			// exchangeLabel
			// 
			this.exchangeLabel.AutoSize = true;
			this.exchangeLabel.Location = new Point(235, 181);
			this.exchangeLabel.Name = Bootstrap.StringTable.Get(12525);
			this.exchangeLabel.Size = new Size(26, 20);
			this.exchangeLabel.TabIndex = 90;
			this.exchangeLabel.Text = Bootstrap.StringTable.Get(12540);
			// 
			// browseFilesButton
			// 
			this.browseFilesButton.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.browseFilesButton.Image = ((Image)(resources.GetObject(Bootstrap.StringTable.Get(12545))));
			this.browseFilesButton.Location = new Point(34, 176);
			this.browseFilesButton.Margin = new Padding(3, 2, 3, 2);
			this.browseFilesButton.Name = Bootstrap.StringTable.Get(12580);
			this.browseFilesButton.Size = new Size(176, 34);
			this.browseFilesButton.TabIndex = 28;
			this.browseFilesButton.Text = Bootstrap.StringTable.Get(12603);
			this.browseFilesButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.browseFilesButton.UseVisualStyleBackColor = true;
			this.browseFilesButton.Click += new EventHandler(this.BrowseFilesButton_Click);
			// 
			// browseSourceButton
			// 
			this.browseSourceButton.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.browseSourceButton.Image = ((Image)(resources.GetObject(Bootstrap.StringTable.Get(12638))));
			this.browseSourceButton.Location = new Point(286, 176);
			this.browseSourceButton.Margin = new Padding(3, 2, 3, 2);
			this.browseSourceButton.Name = Bootstrap.StringTable.Get(12687);
			this.browseSourceButton.Size = new Size(205, 34);
			this.browseSourceButton.TabIndex = 27;
			this.browseSourceButton.Text = Bootstrap.StringTable.Get(12724);
			this.browseSourceButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.browseSourceButton.UseVisualStyleBackColor = true;
			this.browseSourceButton.Click += new EventHandler(this.BrowseSourceButton_Click);
			// 
			// folderPathTextBox
			// 
			this.folderPathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.folderPathTextBox.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.folderPathTextBox.Location = new Point(35, 220);
			this.folderPathTextBox.Margin = new Padding(4);
			this.folderPathTextBox.Multiline = true;
			this.folderPathTextBox.Name = Bootstrap.StringTable.Get(12763);
			this.folderPathTextBox.ReadOnly = true;
			this.folderPathTextBox.Size = new Size(830, 32);
			this.folderPathTextBox.TabIndex = 25;
			// 
			// searchLabel
			// 
			this.searchLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.searchLabel.AutoSize = true;
			this.searchLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.searchLabel.Location = new Point(34, 140);
			this.searchLabel.Margin = new Padding(4, 0, 4, 0);
			this.searchLabel.Name = Bootstrap.StringTable.Get(12798);
			this.searchLabel.Size = new Size(444, 20);
			this.searchLabel.TabIndex = 20;
			this.searchLabel.Text = Bootstrap.StringTable.Get(12823);
			this.searchLabel.Click += new EventHandler(this.Label_Click);
			// 
			// skipExistingCheck
			// 
			this.skipExistingCheck.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.skipExistingCheck.AutoSize = true;
			this.skipExistingCheck.ForeColor = Color.Navy;
			this.skipExistingCheck.Location = new Point(440, 43);
			this.skipExistingCheck.Margin = new Padding(3, 2, 3, 2);
			this.skipExistingCheck.Name = Bootstrap.StringTable.Get(12926);
			this.skipExistingCheck.Size = new Size(203, 24);
			this.skipExistingCheck.TabIndex = 130;
			this.skipExistingCheck.Text = Bootstrap.StringTable.Get(12957);
			this.skipExistingCheck.UseVisualStyleBackColor = true;
			this.skipExistingCheck.Visible = false;
			this.skipExistingCheck.CheckedChanged += new EventHandler(this.IgnoreEvent);
			// 
			// passwordLabel
			// 
			this.passwordLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.passwordLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.passwordLabel.ForeColor = Color.FromArgb(64, 64, 64);
			this.passwordLabel.Location = new Point(16, 67);
			this.passwordLabel.Margin = new Padding(4, 0, 4, 0);
			this.passwordLabel.Name = Bootstrap.StringTable.Get(12994);
			this.passwordLabel.Size = new Size(849, 48);
			this.passwordLabel.TabIndex = 131;
			this.passwordLabel.Text = Bootstrap.StringTable.Get(13029);
			this.passwordLabel.Visible = false;
			// 
			// folderTree
			// 
			this.folderTree.BorderStyle = BorderStyle.None;
			this.folderTree.CheckBoxes = true;
			this.folderTree.Dock = DockStyle.Fill;
			this.folderTree.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.folderTree.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.folderTree.FullRowSelect = true;
			this.folderTree.ImageIndex = 0;
			this.folderTree.ImageList = this.iconImageList;
			this.folderTree.ImeMode = ImeMode.On;
			this.folderTree.Indent = 15;
			this.folderTree.Location = new Point(0, 0);
			this.folderTree.Margin = new Padding(4);
			this.folderTree.Name = Bootstrap.StringTable.Get(13285);
			this.folderTree.SelectedImageIndex = 0;
			this.folderTree.Size = new Size(894, 436);
			this.folderTree.TabIndex = 24;
			this.folderTree.AfterCheck += new TreeViewEventHandler(this.FolderTree_AfterCheck);
			this.folderTree.BeforeExpand += new TreeViewCancelEventHandler(this.IgnoreEvent);
			this.folderTree.DrawNode += new DrawTreeNodeEventHandler(this.FolderTree_DrawNode);
			this.folderTree.AfterSelect += new TreeViewEventHandler(this.FolderTree_AfterSelect);
			// 
			// iconImageList
			// 
			this.iconImageList.ImageStream = ((ImageListStreamer)(resources.GetObject(Bootstrap.StringTable.Get(13310))));
			this.iconImageList.TransparentColor = Color.Transparent;
			this.iconImageList.Images.SetKeyName(0, Bootstrap.StringTable.Get(13355));
			this.iconImageList.Images.SetKeyName(1, Bootstrap.StringTable.Get(2252));
			this.iconImageList.Images.SetKeyName(2, Bootstrap.StringTable.Get(13374));
			this.iconImageList.Images.SetKeyName(3, Bootstrap.StringTable.Get(13399));
			this.iconImageList.Images.SetKeyName(4, Bootstrap.StringTable.Get(13422));
			this.iconImageList.Images.SetKeyName(5, Bootstrap.StringTable.Get(13455));
			this.iconImageList.Images.SetKeyName(6, Bootstrap.StringTable.Get(13476));
			this.iconImageList.Images.SetKeyName(7, Bootstrap.StringTable.Get(13497));
			this.iconImageList.Images.SetKeyName(8, Bootstrap.StringTable.Get(13518));
			this.iconImageList.Images.SetKeyName(9, Bootstrap.StringTable.Get(13537));
			this.iconImageList.Images.SetKeyName(10, Bootstrap.StringTable.Get(13560));
			this.iconImageList.Images.SetKeyName(11, Bootstrap.StringTable.Get(13577));
			this.iconImageList.Images.SetKeyName(12, Bootstrap.StringTable.Get(13594));
			this.iconImageList.Images.SetKeyName(13, Bootstrap.StringTable.Get(13621));
			this.iconImageList.Images.SetKeyName(14, Bootstrap.StringTable.Get(13640));
			this.iconImageList.Images.SetKeyName(15, Bootstrap.StringTable.Get(13661));
			this.iconImageList.Images.SetKeyName(16, Bootstrap.StringTable.Get(13684));
			this.iconImageList.Images.SetKeyName(17, Bootstrap.StringTable.Get(13705));
			this.iconImageList.Images.SetKeyName(18, Bootstrap.StringTable.Get(13734));
			this.iconImageList.Images.SetKeyName(19, Bootstrap.StringTable.Get(13753));
			this.iconImageList.Images.SetKeyName(20, Bootstrap.StringTable.Get(13774));
			this.iconImageList.Images.SetKeyName(21, Bootstrap.StringTable.Get(13795));
			this.iconImageList.Images.SetKeyName(22, Bootstrap.StringTable.Get(13820));
			this.iconImageList.Images.SetKeyName(23, Bootstrap.StringTable.Get(13845));
			this.iconImageList.Images.SetKeyName(24, Bootstrap.StringTable.Get(13878));
			// 
			// pstOptionRadioButton
			// 
			this.pstOptionRadioButton.AutoSize = true;
			this.pstOptionRadioButton.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.pstOptionRadioButton.Location = new Point(8, 11);
			this.pstOptionRadioButton.Name = Bootstrap.StringTable.Get(13897);
			this.pstOptionRadioButton.Size = new Size(423, 24);
			this.pstOptionRadioButton.TabIndex = 132;
			this.pstOptionRadioButton.Text = Bootstrap.StringTable.Get(13940);
			this.pstOptionRadioButton.UseVisualStyleBackColor = true;
			this.pstOptionRadioButton.Visible = false;
			// 
			// serverLabel
			// 
			this.serverLabel.AutoSize = true;
			this.serverLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.serverLabel.ForeColor = Color.Green;
			this.serverLabel.Location = new Point(453, 16);
			this.serverLabel.Name = Bootstrap.StringTable.Get(14019);
			this.serverLabel.Size = new Size(161, 20);
			this.serverLabel.TabIndex = 134;
			this.serverLabel.Text = Bootstrap.StringTable.Get(14036);
			this.serverLabel.Visible = false;
			// 
			// mboxOptionRadioButton
			// 
			this.mboxOptionRadioButton.AutoSize = true;
			this.mboxOptionRadioButton.Font = new Font(Bootstrap.StringTable.Get(2327), 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.mboxOptionRadioButton.Location = new Point(8, 41);
			this.mboxOptionRadioButton.Name = Bootstrap.StringTable.Get(14071);
			this.mboxOptionRadioButton.Size = new Size(403, 24);
			this.mboxOptionRadioButton.TabIndex = 133;
			this.mboxOptionRadioButton.Text = Bootstrap.StringTable.Get(14114);
			this.mboxOptionRadioButton.UseVisualStyleBackColor = true;
			this.mboxOptionRadioButton.Visible = false;
			// 
			// infoRichTextBox
			// 
			this.infoRichTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.infoRichTextBox.BackColor = SystemColors.Info;
			this.infoRichTextBox.BorderStyle = BorderStyle.None;
			this.infoRichTextBox.Font = new Font(Bootstrap.StringTable.Get(2327), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.infoRichTextBox.Location = new Point(21, 16);
			this.infoRichTextBox.Margin = new Padding(4);
			this.infoRichTextBox.Name = Bootstrap.StringTable.Get(14189);
			this.infoRichTextBox.ReadOnly = true;
			this.infoRichTextBox.Size = new Size(862, 319);
			this.infoRichTextBox.TabIndex = 21;
			this.infoRichTextBox.Text = "";
			this.infoRichTextBox.TextChanged += new EventHandler(this.Control_Changed);
			// 
			// helpButton
			// 
			this.helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.helpButton.BackColor = Color.Transparent;
			this.helpButton.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.helpButton.ImageKey = Bootstrap.StringTable.Get(7510);
			this.helpButton.ImageList = this.treeImageList;
			this.helpButton.Location = new Point(19, 459);
			this.helpButton.Margin = new Padding(4);
			this.helpButton.Name = Bootstrap.StringTable.Get(14214);
			this.helpButton.Size = new Size(56, 39);
			this.helpButton.TabIndex = 4;
			this.helpButton.Text = Bootstrap.StringTable.Get(14235);
			this.helpButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.helpButton.UseVisualStyleBackColor = false;
			this.helpButton.Click += new EventHandler(this.HelpButton_Click);
			// 
			// sourcePanel
			// 
			this.sourcePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.sourcePanel.BackColor = SystemColors.Info;
			this.sourcePanel.BorderStyle = BorderStyle.FixedSingle;
			this.sourcePanel.Controls.Add(this.sourceLabel);
			this.sourcePanel.Controls.Add(this.destinationPanel);
			this.sourcePanel.Controls.Add(this.optionsPanel);
			this.sourcePanel.Controls.Add(this.optionsLabel);
			this.sourcePanel.Controls.Add(this.filterPanel);
			this.sourcePanel.Controls.Add(this.filterLabel);
			this.sourcePanel.Controls.Add(this.progressPanel);
			this.sourcePanel.Controls.Add(this.progressLabel);
			this.sourcePanel.Location = new Point(875, 71);
			this.sourcePanel.Margin = new Padding(4);
			this.sourcePanel.Name = Bootstrap.StringTable.Get(14240);
			this.sourcePanel.Size = new Size(13, 348);
			this.sourcePanel.TabIndex = 16;
			this.sourcePanel.Visible = false;
			this.sourcePanel.Paint += new PaintEventHandler(this.Panel_Paint);
			// 
			// sourceLabel
			// 
			this.sourceLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.sourceLabel.AutoSize = true;
			this.sourceLabel.Location = new Point(33, 319);
			this.sourceLabel.Margin = new Padding(4, 0, 4, 0);
			this.sourceLabel.Name = Bootstrap.StringTable.Get(14257);
			this.sourceLabel.Size = new Size(90, 20);
			this.sourceLabel.TabIndex = 22;
			this.sourceLabel.Text = Bootstrap.StringTable.Get(14270);
			this.sourceLabel.Click += new EventHandler(this.Label_Click);
			// 
			// destinationPanel
			// 
			this.destinationPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.destinationPanel.BackColor = Color.Blue;
			this.destinationPanel.Location = new Point(11, 318);
			this.destinationPanel.Margin = new Padding(4);
			this.destinationPanel.Name = Bootstrap.StringTable.Get(14289);
			this.destinationPanel.Size = new Size(20, 18);
			this.destinationPanel.TabIndex = 21;
			this.destinationPanel.Paint += new PaintEventHandler(this.Panel_Paint);
			// 
			// optionsPanel
			// 
			this.optionsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.optionsPanel.BackColor = SystemColors.Control;
			this.optionsPanel.Location = new Point(11, 249);
			this.optionsPanel.Margin = new Padding(4);
			this.optionsPanel.Name = Bootstrap.StringTable.Get(14302);
			this.optionsPanel.Size = new Size(5, 2);
			this.optionsPanel.TabIndex = 18;
			this.optionsPanel.Paint += new PaintEventHandler(this.Panel_Paint);
			// 
			// optionsLabel
			// 
			this.optionsLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.optionsLabel.AutoSize = true;
			this.optionsLabel.Location = new Point(33, 291);
			this.optionsLabel.Margin = new Padding(4, 0, 4, 0);
			this.optionsLabel.Name = Bootstrap.StringTable.Get(14315);
			this.optionsLabel.Size = new Size(138, 20);
			this.optionsLabel.TabIndex = 20;
			this.optionsLabel.Text = Bootstrap.StringTable.Get(14330);
			this.optionsLabel.Click += new EventHandler(this.Label_Click);
			// 
			// filterPanel
			// 
			this.filterPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.filterPanel.BackColor = Color.Red;
			this.filterPanel.Location = new Point(11, 290);
			this.filterPanel.Margin = new Padding(4);
			this.filterPanel.Name = Bootstrap.StringTable.Get(14361);
			this.filterPanel.Size = new Size(20, 18);
			this.filterPanel.TabIndex = 19;
			this.filterPanel.Paint += new PaintEventHandler(this.Panel_Paint);
			// 
			// filterLabel
			// 
			this.filterLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.filterLabel.AutoSize = true;
			this.filterLabel.Location = new Point(32, 261);
			this.filterLabel.Margin = new Padding(4, 0, 4, 0);
			this.filterLabel.Name = Bootstrap.StringTable.Get(14374);
			this.filterLabel.Size = new Size(177, 20);
			this.filterLabel.TabIndex = 18;
			this.filterLabel.Text = Bootstrap.StringTable.Get(14389);
			this.filterLabel.Click += new EventHandler(this.Label_Click);
			// 
			// progressPanel
			// 
			this.progressPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.progressPanel.BackColor = Color.Gray;
			this.progressPanel.Location = new Point(11, 261);
			this.progressPanel.Margin = new Padding(4);
			this.progressPanel.Name = Bootstrap.StringTable.Get(14428);
			this.progressPanel.Size = new Size(20, 18);
			this.progressPanel.TabIndex = 17;
			this.progressPanel.Paint += new PaintEventHandler(this.Panel_Paint);
			// 
			// progressLabel
			// 
			this.progressLabel.AutoSize = true;
			this.progressLabel.Font = new Font(Bootstrap.StringTable.Get(12421), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.progressLabel.Location = new Point(5, 7);
			this.progressLabel.Margin = new Padding(4, 0, 4, 0);
			this.progressLabel.Name = Bootstrap.StringTable.Get(14441);
			this.progressLabel.Size = new Size(123, 17);
			this.progressLabel.TabIndex = 0;
			this.progressLabel.Text = Bootstrap.StringTable.Get(14456);
			this.progressLabel.Click += new EventHandler(this.Label_Click);
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new Point(13, 16);
			this.titleLabel.Margin = new Padding(4, 0, 4, 0);
			this.titleLabel.Name = Bootstrap.StringTable.Get(14489);
			this.titleLabel.Size = new Size(0, 20);
			this.titleLabel.TabIndex = 3;
			this.titleLabel.Click += new EventHandler(this.Label_Click);
			// 
			// logPanel
			// 
			this.logPanel.BackColor = Color.OldLace;
			this.logPanel.Controls.Add(this.loginButton);
			this.logPanel.Controls.Add(this.backButton);
			this.logPanel.Dock = DockStyle.Bottom;
			this.logPanel.Location = new Point(4, 440);
			this.logPanel.Margin = new Padding(4);
			this.logPanel.Name = Bootstrap.StringTable.Get(14518);
			this.logPanel.Size = new Size(894, 76);
			this.logPanel.TabIndex = 27;
			// 
			// loginButton
			// 
			this.loginButton.Image = ((Image)(resources.GetObject(Bootstrap.StringTable.Get(14531))));
			this.loginButton.Location = new Point(195, 20);
			this.loginButton.Margin = new Padding(3, 2, 3, 2);
			this.loginButton.Name = Bootstrap.StringTable.Get(14558);
			this.loginButton.Size = new Size(196, 38);
			this.loginButton.TabIndex = 29;
			this.loginButton.Text = Bootstrap.StringTable.Get(14573);
			this.loginButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.loginButton.UseVisualStyleBackColor = true;
			this.loginButton.Click += new EventHandler(this.LaunchViewerAndAwait);
			// 
			// backButton
			// 
			this.backButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.backButton.BackColor = Color.Transparent;
			this.backButton.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.backButton.ImageKey = Bootstrap.StringTable.Get(7510);
			this.backButton.Location = new Point(79, 20);
			this.backButton.Margin = new Padding(4);
			this.backButton.Name = Bootstrap.StringTable.Get(14608);
			this.backButton.Size = new Size(104, 39);
			this.backButton.TabIndex = 28;
			this.backButton.Text = Bootstrap.StringTable.Get(14623);
			this.backButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.backButton.UseVisualStyleBackColor = false;
			this.backButton.Click += new EventHandler(this.OpenProjectLink);
			// 
			// conversionPage
			// 
			this.conversionPage.Controls.Add(this.mappingPanel);
			this.conversionPage.Location = new Point(4, 25);
			this.conversionPage.Name = Bootstrap.StringTable.Get(14640);
			this.conversionPage.Padding = new Padding(3);
			this.conversionPage.Size = new Size(902, 520);
			this.conversionPage.TabIndex = 3;
			this.conversionPage.Text = Bootstrap.StringTable.Get(14673);
			this.conversionPage.UseVisualStyleBackColor = true;
			// 
			// mappingPanel
			// 
			this.mappingPanel.Controls.Add(this.mappingButtonPanel);
			this.mappingPanel.Controls.Add(this.mappingGroupBox);
			this.mappingPanel.Dock = DockStyle.Fill;
			this.mappingPanel.Location = new Point(3, 3);
			this.mappingPanel.Margin = new Padding(4);
			this.mappingPanel.Name = Bootstrap.StringTable.Get(14714);
			this.mappingPanel.Size = new Size(896, 514);
			this.mappingPanel.TabIndex = 30;
			// 
			// mappingButtonPanel
			// 
			this.mappingButtonPanel.BackColor = Color.OldLace;
			this.mappingButtonPanel.Controls.Add(this.addMappingButton);
			this.mappingButtonPanel.Controls.Add(this.removeMappingButton);
			this.mappingButtonPanel.Dock = DockStyle.Bottom;
			this.mappingButtonPanel.Location = new Point(0, 438);
			this.mappingButtonPanel.Margin = new Padding(4);
			this.mappingButtonPanel.Name = Bootstrap.StringTable.Get(14751);
			this.mappingButtonPanel.Size = new Size(896, 76);
			this.mappingButtonPanel.TabIndex = 31;
			// 
			// addMappingButton
			// 
			this.addMappingButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.addMappingButton.BackColor = Color.Transparent;
			this.addMappingButton.Enabled = false;
			this.addMappingButton.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Bold);
			this.addMappingButton.ImageKey = Bootstrap.StringTable.Get(2653);
			this.addMappingButton.ImageList = this.treeImageList;
			this.addMappingButton.Location = new Point(750, 17);
			this.addMappingButton.Margin = new Padding(4);
			this.addMappingButton.Name = Bootstrap.StringTable.Get(14764);
			this.addMappingButton.Size = new Size(131, 39);
			this.addMappingButton.TabIndex = 31;
			this.addMappingButton.Text = Bootstrap.StringTable.Get(14791);
			this.addMappingButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.addMappingButton.UseVisualStyleBackColor = false;
			this.addMappingButton.Click += new EventHandler(this.OnValidateRowsClick);
			// 
			// removeMappingButton
			// 
			this.removeMappingButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.removeMappingButton.BackColor = Color.Transparent;
			this.removeMappingButton.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.removeMappingButton.ForeColor = Color.Black;
			this.removeMappingButton.ImageKey = Bootstrap.StringTable.Get(2653);
			this.removeMappingButton.ImageList = this.treeImageList;
			this.removeMappingButton.Location = new Point(607, 17);
			this.removeMappingButton.Margin = new Padding(4);
			this.removeMappingButton.Name = Bootstrap.StringTable.Get(14806);
			this.removeMappingButton.Size = new Size(131, 39);
			this.removeMappingButton.TabIndex = 32;
			this.removeMappingButton.Text = Bootstrap.StringTable.Get(7599);
			this.removeMappingButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.removeMappingButton.UseVisualStyleBackColor = false;
			this.removeMappingButton.Click += new EventHandler(this.OnResetClick);
			// 
			// mappingGroupBox
			// 
			this.mappingGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.mappingGroupBox.Controls.Add(this.mailGrid);
			this.mappingGroupBox.Location = new Point(6, 36);
			this.mappingGroupBox.Margin = new Padding(4, 3, 4, 3);
			this.mappingGroupBox.Name = Bootstrap.StringTable.Get(14841);
			this.mappingGroupBox.Padding = new Padding(4, 3, 4, 3);
			this.mappingGroupBox.Size = new Size(885, 298);
			this.mappingGroupBox.TabIndex = 7;
			this.mappingGroupBox.TabStop = false;
			this.mappingGroupBox.Text = Bootstrap.StringTable.Get(14878);
			// 
			// mailGrid
			// 
			this.mailGrid.AllowUserToAddRows = false;
			this.mailGrid.AllowUserToDeleteRows = false;
			this.mailGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.mailGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.mailGrid.BackgroundColor = SystemColors.Control;
			this.mailGrid.BorderStyle = BorderStyle.None;
			this.mailGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mailGrid.Location = new Point(19, 27);
			this.mailGrid.Margin = new Padding(4, 3, 4, 3);
			this.mailGrid.MultiSelect = false;
			this.mailGrid.Name = Bootstrap.StringTable.Get(14951);
			this.mailGrid.ReadOnly = true;
			this.mailGrid.RowHeadersVisible = false;
			this.mailGrid.RowTemplate.Height = 23;
			this.mailGrid.RowTemplate.Resizable = DataGridViewTriState.False;
			this.mailGrid.Size = new Size(846, 256);
			this.mailGrid.TabIndex = 1;
			this.mailGrid.CellContentClick += new DataGridViewCellEventHandler(this.MailGrid_CellContentClick);
			// 
			// completionTabPage
			// 
			this.completionTabPage.Controls.Add(this.logoPictureBox);
			this.completionTabPage.Controls.Add(this.thanksLabel);
			this.completionTabPage.Controls.Add(this.purchaseLinkLabel);
			this.completionTabPage.Controls.Add(this.completionTitleLabel);
			this.completionTabPage.Controls.Add(this.websiteLinkLabel);
			this.completionTabPage.Controls.Add(this.completionMessageLabel);
			this.completionTabPage.Controls.Add(this.supportLinkLabel);
			this.completionTabPage.Controls.Add(this.versionLabel);
			this.completionTabPage.Controls.Add(this.companyLabel);
			this.completionTabPage.Controls.Add(this.copyrightLabel);
			this.completionTabPage.ImageKey = Bootstrap.StringTable.Get(14976);
			this.completionTabPage.Location = new Point(4, 25);
			this.completionTabPage.Margin = new Padding(4);
			this.completionTabPage.Name = Bootstrap.StringTable.Get(14985);
			this.completionTabPage.Size = new Size(902, 520);
			this.completionTabPage.TabIndex = 2;
			this.completionTabPage.Text = Bootstrap.StringTable.Get(15002);
			this.completionTabPage.ToolTipText = Bootstrap.StringTable.Get(15013);
			this.completionTabPage.UseVisualStyleBackColor = true;
			this.completionTabPage.Click += new EventHandler(this.TabPage_Click);
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((Image)(resources.GetObject(Bootstrap.StringTable.Get(15076))));
			this.logoPictureBox.Location = new Point(43, 46);
			this.logoPictureBox.Margin = new Padding(4);
			this.logoPictureBox.Name = Bootstrap.StringTable.Get(15111);
			this.logoPictureBox.Size = new Size(333, 74);
			this.logoPictureBox.TabIndex = 25;
			this.logoPictureBox.TabStop = false;
			// 
			// thanksLabel
			// 
			this.thanksLabel.AutoSize = true;
			this.thanksLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.thanksLabel.Location = new Point(39, 246);
			this.thanksLabel.Margin = new Padding(4, 0, 4, 0);
			this.thanksLabel.Name = Bootstrap.StringTable.Get(15134);
			this.thanksLabel.Size = new Size(68, 17);
			this.thanksLabel.TabIndex = 22;
			this.thanksLabel.Text = Bootstrap.StringTable.Get(15147);
			// 
			// purchaseLinkLabel
			// 
			this.purchaseLinkLabel.AutoSize = true;
			this.purchaseLinkLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.purchaseLinkLabel.Location = new Point(141, 245);
			this.purchaseLinkLabel.Margin = new Padding(4, 0, 4, 0);
			this.purchaseLinkLabel.Name = Bootstrap.StringTable.Get(15164);
			this.purchaseLinkLabel.Size = new Size(379, 18);
			this.purchaseLinkLabel.TabIndex = 21;
			this.purchaseLinkLabel.TabStop = true;
			this.purchaseLinkLabel.Text = Bootstrap.StringTable.Get(7364);
			this.purchaseLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.PurchaseLinkLabel_LinkClicked);
			// 
			// completionTitleLabel
			// 
			this.completionTitleLabel.AutoSize = true;
			this.completionTitleLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.completionTitleLabel.Location = new Point(39, 288);
			this.completionTitleLabel.Margin = new Padding(4, 0, 4, 0);
			this.completionTitleLabel.Name = Bootstrap.StringTable.Get(15185);
			this.completionTitleLabel.Size = new Size(87, 17);
			this.completionTitleLabel.TabIndex = 20;
			this.completionTitleLabel.Text = Bootstrap.StringTable.Get(15198);
			// 
			// websiteLinkLabel
			// 
			this.websiteLinkLabel.AutoSize = true;
			this.websiteLinkLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.websiteLinkLabel.Location = new Point(141, 287);
			this.websiteLinkLabel.Margin = new Padding(4, 0, 4, 0);
			this.websiteLinkLabel.Name = Bootstrap.StringTable.Get(15219);
			this.websiteLinkLabel.Size = new Size(191, 18);
			this.websiteLinkLabel.TabIndex = 19;
			this.websiteLinkLabel.TabStop = true;
			this.websiteLinkLabel.Text = Bootstrap.StringTable.Get(15240);
			this.websiteLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WebsiteLinkLabel_LinkClicked);
			// 
			// completionMessageLabel
			// 
			this.completionMessageLabel.AutoSize = true;
			this.completionMessageLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.completionMessageLabel.Location = new Point(39, 267);
			this.completionMessageLabel.Margin = new Padding(4, 0, 4, 0);
			this.completionMessageLabel.Name = Bootstrap.StringTable.Get(15285);
			this.completionMessageLabel.Size = new Size(86, 17);
			this.completionMessageLabel.TabIndex = 18;
			this.completionMessageLabel.Text = Bootstrap.StringTable.Get(15298);
			// 
			// supportLinkLabel
			// 
			this.supportLinkLabel.AutoSize = true;
			this.supportLinkLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.supportLinkLabel.Location = new Point(141, 266);
			this.supportLinkLabel.Margin = new Padding(4, 0, 4, 0);
			this.supportLinkLabel.Name = Bootstrap.StringTable.Get(15319);
			this.supportLinkLabel.Size = new Size(213, 18);
			this.supportLinkLabel.TabIndex = 15;
			this.supportLinkLabel.TabStop = true;
			this.supportLinkLabel.Text = Bootstrap.StringTable.Get(15340);
			this.supportLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.SupportLinkLabel_LinkClicked);
			// 
			// versionLabel
			// 
			this.versionLabel.AutoSize = true;
			this.versionLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.versionLabel.Location = new Point(36, 197);
			this.versionLabel.Margin = new Padding(4, 0, 4, 0);
			this.versionLabel.Name = Bootstrap.StringTable.Get(15391);
			this.versionLabel.Size = new Size(427, 20);
			this.versionLabel.TabIndex = 17;
			this.versionLabel.Text = Bootstrap.StringTable.Get(15404);
			// 
			// companyLabel
			// 
			this.companyLabel.AutoSize = true;
			this.companyLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.companyLabel.Location = new Point(37, 171);
			this.companyLabel.Margin = new Padding(4, 0, 4, 0);
			this.companyLabel.Name = Bootstrap.StringTable.Get(15497);
			this.companyLabel.Size = new Size(120, 20);
			this.companyLabel.TabIndex = 16;
			this.companyLabel.Text = Bootstrap.StringTable.Get(15510);
			this.companyLabel.Click += new EventHandler(this.Label_Click);
			// 
			// copyrightLabel
			// 
			this.copyrightLabel.AutoSize = true;
			this.copyrightLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.copyrightLabel.ForeColor = Color.FromArgb(56, 79, 117);
			this.copyrightLabel.Location = new Point(37, 144);
			this.copyrightLabel.Margin = new Padding(4, 0, 4, 0);
			this.copyrightLabel.Name = Bootstrap.StringTable.Get(15537);
			this.copyrightLabel.Size = new Size(382, 25);
			this.copyrightLabel.TabIndex = 14;
			this.copyrightLabel.Text = Bootstrap.StringTable.Get(5733);
			// 
			// listImageList
			// 
			this.listImageList.ImageStream = ((ImageListStreamer)(resources.GetObject(Bootstrap.StringTable.Get(15550))));
			this.listImageList.TransparentColor = Color.Transparent;
			this.listImageList.Images.SetKeyName(0, Bootstrap.StringTable.Get(13795));
			this.listImageList.Images.SetKeyName(1, Bootstrap.StringTable.Get(2252));
			this.listImageList.Images.SetKeyName(2, Bootstrap.StringTable.Get(13820));
			this.listImageList.Images.SetKeyName(3, Bootstrap.StringTable.Get(13399));
			this.listImageList.Images.SetKeyName(4, Bootstrap.StringTable.Get(13422));
			this.listImageList.Images.SetKeyName(5, Bootstrap.StringTable.Get(13455));
			this.listImageList.Images.SetKeyName(6, Bootstrap.StringTable.Get(13476));
			this.listImageList.Images.SetKeyName(7, Bootstrap.StringTable.Get(13497));
			this.listImageList.Images.SetKeyName(8, Bootstrap.StringTable.Get(13518));
			this.listImageList.Images.SetKeyName(9, Bootstrap.StringTable.Get(13537));
			this.listImageList.Images.SetKeyName(10, Bootstrap.StringTable.Get(13560));
			this.listImageList.Images.SetKeyName(11, Bootstrap.StringTable.Get(13577));
			this.listImageList.Images.SetKeyName(12, Bootstrap.StringTable.Get(13594));
			this.listImageList.Images.SetKeyName(13, Bootstrap.StringTable.Get(13621));
			this.listImageList.Images.SetKeyName(14, Bootstrap.StringTable.Get(13640));
			this.listImageList.Images.SetKeyName(15, Bootstrap.StringTable.Get(13661));
			this.listImageList.Images.SetKeyName(16, Bootstrap.StringTable.Get(13684));
			this.listImageList.Images.SetKeyName(17, Bootstrap.StringTable.Get(13705));
			this.listImageList.Images.SetKeyName(18, Bootstrap.StringTable.Get(13734));
			this.listImageList.Images.SetKeyName(19, Bootstrap.StringTable.Get(13753));
			this.listImageList.Images.SetKeyName(20, Bootstrap.StringTable.Get(13774));
			this.listImageList.Images.SetKeyName(21, "");
			this.listImageList.Images.SetKeyName(22, "");
			this.listImageList.Images.SetKeyName(23, Bootstrap.StringTable.Get(13820));
			this.listImageList.Images.SetKeyName(24, Bootstrap.StringTable.Get(13845));
			// 
			// headerPanel
			// 
			this.headerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.headerPanel.AutoSize = true;
			this.headerPanel.BackColor = Color.FromArgb(56, 79, 117);
			this.headerPanel.Controls.Add(this.statusLabel2);
			this.headerPanel.Controls.Add(this.folderLabel);
			this.headerPanel.Location = new Point(1, 2);
			this.headerPanel.Margin = new Padding(4);
			this.headerPanel.Name = Bootstrap.StringTable.Get(15601);
			this.headerPanel.Size = new Size(932, 112);
			this.headerPanel.TabIndex = 19;
			this.headerPanel.Paint += new PaintEventHandler(this.Panel_Paint);
			// 
			// statusLabel2
			// 
			this.statusLabel2.AutoSize = true;
			this.statusLabel2.Font = new Font(Bootstrap.StringTable.Get(2327), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.statusLabel2.ForeColor = Color.White;
			this.statusLabel2.Location = new Point(23, 64);
			this.statusLabel2.Margin = new Padding(4, 0, 4, 0);
			this.statusLabel2.Name = Bootstrap.StringTable.Get(15614);
			this.statusLabel2.Size = new Size(546, 20);
			this.statusLabel2.TabIndex = 1;
			this.statusLabel2.Text = Bootstrap.StringTable.Get(15629);
			// 
			// folderLabel
			// 
			this.folderLabel.AutoSize = true;
			this.folderLabel.Font = new Font(Bootstrap.StringTable.Get(2327), 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.folderLabel.ForeColor = Color.White;
			this.folderLabel.Location = new Point(17, 25);
			this.folderLabel.Margin = new Padding(4, 0, 4, 0);
			this.folderLabel.Name = Bootstrap.StringTable.Get(15752);
			this.folderLabel.Size = new Size(580, 41);
			this.folderLabel.TabIndex = 0;
			this.folderLabel.Text = Bootstrap.StringTable.Get(5733);
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.Name = Bootstrap.StringTable.Get(15767);
			this.fileMenuItem.Size = new Size(32, 19);
			this.fileMenuItem.Click += new EventHandler(this.MenuItem_Click);
			// 
			// fileMenuSeparator
			// 
			this.fileMenuSeparator.Name = Bootstrap.StringTable.Get(15814);
			this.fileMenuSeparator.Size = new Size(210, 6);
			this.fileMenuSeparator.Click += new EventHandler(this.MenuItem_Click);
			// 
			// openMenuItem
			// 
			this.openMenuItem.Name = Bootstrap.StringTable.Get(15853);
			this.openMenuItem.Size = new Size(32, 19);
			this.openMenuItem.Click += new EventHandler(this.MenuItem_Click);
			// 
			// openMenuSeparator
			// 
			this.openMenuSeparator.Name = Bootstrap.StringTable.Get(15894);
			this.openMenuSeparator.Size = new Size(210, 6);
			this.openMenuSeparator.Click += new EventHandler(this.MenuItem_Click);
			// 
			// selectAllMenuItem
			// 
			this.selectAllMenuItem.Name = Bootstrap.StringTable.Get(15933);
			this.selectAllMenuItem.Size = new Size(32, 19);
			this.selectAllMenuItem.Click += new EventHandler(this.MenuItem_Click);
			// 
			// deselectAllMenuItem
			// 
			this.deselectAllMenuItem.Name = Bootstrap.StringTable.Get(15998);
			this.deselectAllMenuItem.Size = new Size(32, 19);
			this.deselectAllMenuItem.Click += new EventHandler(this.MenuItem_Click);
			// 
			// exitMenuSeparator
			// 
			this.exitMenuSeparator.Name = Bootstrap.StringTable.Get(16091);
			this.exitMenuSeparator.Size = new Size(210, 6);
			this.exitMenuSeparator.Click += new EventHandler(this.MenuItem_Click);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Name = Bootstrap.StringTable.Get(16130);
			this.exitMenuItem.Size = new Size(32, 19);
			this.exitMenuItem.Click += new EventHandler(this.MenuItem_Click);
			// 
			// expandAllMenuItem
			// 
			this.expandAllMenuItem.Name = Bootstrap.StringTable.Get(16207);
			this.expandAllMenuItem.Size = new Size(32, 19);
			this.expandAllMenuItem.Click += new EventHandler(this.MenuItem_Click);
			// 
			// treeContextMenu
			// 
			this.treeContextMenu.Name = Bootstrap.StringTable.Get(16262);
			this.treeContextMenu.RenderMode = ToolStripRenderMode.System;
			this.treeContextMenu.ShowImageMargin = false;
			this.treeContextMenu.Size = new Size(36, 4);
			this.treeContextMenu.Opening += new CancelEventHandler(this.IgnoreEvent);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = Bootstrap.StringTable.Get(16308);
			// 
			// scanWorker
			// 
			this.scanWorker.DoWork += new DoWorkEventHandler(this.ScanWorker_DoWork);
			// 
			// openFileDialog2
			// 
			this.openFileDialog2.Multiselect = true;
			// 
			// sourceColumn
			// 
			this.sourceColumn.HeaderText = Bootstrap.StringTable.Get(16424);
			this.sourceColumn.Name = Bootstrap.StringTable.Get(16445);
			this.sourceColumn.ReadOnly = true;
			this.sourceColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.sourceColumn.Width = 180;
			// 
			// targetColumn
			// 
			this.targetColumn.HeaderText = Bootstrap.StringTable.Get(16464);
			this.targetColumn.Name = Bootstrap.StringTable.Get(16493);
			this.targetColumn.ReadOnly = true;
			this.targetColumn.Resizable = DataGridViewTriState.True;
			this.targetColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.targetColumn.Width = 450;
			// 
			// removeColumn
			// 
			this.removeColumn.HeaderText = Bootstrap.StringTable.Get(16516);
			this.removeColumn.Name = Bootstrap.StringTable.Get(16529);
			this.removeColumn.ReadOnly = true;
			this.removeColumn.Resizable = DataGridViewTriState.True;
			this.removeColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
			// 
			// accountsMenu
			// 
			this.accountsMenu.Name = Bootstrap.StringTable.Get(16554);
			this.accountsMenu.Size = new Size(61, 4);
			// 
			// convertWorker
			// 
			this.convertWorker.DoWork += new DoWorkEventHandler(this.ConvertWorker_DoWork);
			// 
			// MainWindow
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(928, 684);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.mainTabControl);
			this.Icon = ((Icon)(resources.GetObject(Bootstrap.StringTable.Get(3097))));
			this.Margin = new Padding(4);
			this.MinimumSize = new Size(946, 731);
			this.Name = Bootstrap.StringTable.Get(16587);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Bootstrap.StringTable.Get(15002);
			this.Activated += new EventHandler(this.MainWindow_Activated);
			this.FormClosing += new FormClosingEventHandler(this.frmMboxToPdfWizard_Closing);
			this.Load += new EventHandler(this.MainWindow_Load);
			this.ResizeBegin += new EventHandler(this.MainWindow_ResizeBegin);
			this.ResizeEnd += new EventHandler(this.MainWindow_ResizeEnd);
			this.SizeChanged += new EventHandler(this.MainWindow_SizeChanged);
			this.mainTabControl.ResumeLayout(false);
			this.sourceTabPage.ResumeLayout(false);
			this.sourceTabPage.PerformLayout();
			this.folderPanel.ResumeLayout(false);
			this.folderPanel.PerformLayout();
			this.exportPanel.ResumeLayout(false);
			this.exportPanel.PerformLayout();
			this.connectionGroupBox.ResumeLayout(false);
			this.connectionGroupBox.PerformLayout();
			this.sourcePanel.ResumeLayout(false);
			this.sourcePanel.PerformLayout();
			this.logPanel.ResumeLayout(false);
			this.conversionPage.ResumeLayout(false);
			this.mappingPanel.ResumeLayout(false);
			this.mappingButtonPanel.ResumeLayout(false);
			this.mappingGroupBox.ResumeLayout(false);
			((ISupportInitialize)(this.mailGrid)).EndInit();
			this.completionTabPage.ResumeLayout(false);
			this.completionTabPage.PerformLayout();
			((ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
