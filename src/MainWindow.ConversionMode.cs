/*
 * Reshapes the conversion form each time the user picks a conversion mode, and records the
 * file-name pattern when the format choice changes. The mode handler first hides or resets the
 * controls that only some modes use and removes the conversion tab. It then copies the selected
 * index into conversionMode and branches on it. Depending on the mode, it shows a browsable output
 * path with a timestamped default name, hides the path in favour of name, size and input fields,
 * or looks for an Outlook data file in the user's profile. The branches set the shared fields
 * selectedExportFormat, hasDefaultPath and defaultPath along with the controls.
 */
using System;
using System.IO;
using Bootstrap;

namespace PSTConverterWizard{
	public partial class MainWindow{
		private void ConversionModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This reset gives every mode the same starting point, so controls that one mode
			// turned on don't stay visible after switching to another; each branch below turns
			// back on only what it needs.
			actionButton.Text="Convert"; 
			dateToLabel.Visible=false; 
			dateToTextBox.Visible=false; 
			dateFromLabel.Visible=false; 
			dateFromTextBox.Visible=false; 
			instructionLabel.Visible=false; 
			confirmCheck.Visible=false; 
			pathTextBox.Text=""; 
			browseButton.Enabled=true; 

			// Each mode change starts with the overwrite option cleared and the path box empty,
			// set at the line above.
			overwriteCheckBox.Checked=false; 
			continueCheck.Visible=false; 
			includeAttachmentsCheckBox.Visible=false; 
			mainTabControl.TabPages.Remove(conversionPage);			
				
			// The numbers tested below are list positions in conversionModeComboBox, so reordering its
			// items changes which branch runs. With nothing selected the index is -1, which
			// matches no mode and falls to the last else branch.
			conversionMode=conversionModeComboBox.SelectedIndex; 

			// Mode 0 is the only mode that enables the preview, export and first-combo options;
			// every other mode disables them in the else branch. Its default path is the desktop
			// folder plus MailStore-<timestamp>.mdb.
			if (conversionMode==0)
			{
				pathLabel.Visible=true; 
				pathTextBox.Visible=true; 
				browseButton.Visible=true; 
				nameLabel.Visible=false; 
				maxSizeTextBox.Visible=false; 
				inputLabel.Visible=false; 
				inputTextBox.Visible=false; 
				dateToLabel.Visible=false; 
				dateFromLabel.Visible=false; 
				dateToTextBox.Visible=false; 
				dateFromTextBox.Visible=false; 
				overwriteCheckBox.Visible=false; 
				formatComboBox.Enabled=false; 
				formatComboBox.Visible=false; 
				folderLabel2.Visible=false; 
				pathTextBox.Text=System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop); 
				outputFileDialog.InitialDirectory=pathTextBox.Text; 
				selectedExportFormat=StringTable.Get(16667); 
				outputFileDialog.Filter="PST Files|*.pst| MSG Files|*.msg| EML Files|*.eml| ICS Files|*.ics| VCF Files|*.vcf| MBOX Files|*.mbox"; 
				System.DateTime CurrentDateTime=System.DateTime.Now;
				// The format MM-dd-yyyy@HH-mm gives month, day, four-digit year, then 24-hour hour
				// and minute, using no slash or colon, so the result can sit inside a file name.
				string strDateTime=CurrentDateTime.ToString("MM-dd-yyyy@HH-mm");
				string strDateName="MailStore-"+strDateTime; 
				// The dialog gets the bare timestamped name, while the text box gets the full
				// desktop path with the .mdb extension added.
				outputFileDialog.FileName=strDateName; 
				pathTextBox.Text=pathTextBox.Text+"\\"+strDateName+".mdb"; 
				previewCheck.Enabled=true; 
				exportCheck.Enabled=true; 
				firstCombo.Enabled=true; 
				createFolderCheckBox.Enabled=false; 
			} 
			else 
			{
				// These settings are the starting point for every non-zero mode; the inner
				// branches hide the format selector again where it does not apply.
				formatComboBox.Visible=true;
				folderLabel2.Visible=true;
				createFolderCheckBox.Enabled=true;
				previewCheck.Enabled=false; 
				exportCheck.Enabled=false; 
				firstCombo.Enabled=false;

				// These modes each write one combined output file, so the path and browse controls
				// are hidden and the name, size and input fields are shown instead.
				if (conversionMode==13 || conversionMode==14 || conversionMode==15 || 
					conversionMode==24 || conversionMode==25 || conversionMode==26 || conversionMode==27 ||
					conversionMode==28 || conversionMode==29 || conversionMode==30)
				{
					if (conversionMode==13)
					{
						nameLabel.Text="Save Outlook items into a single XLSX file."; 
						continueCheck.Visible=true;
					}
					else if (conversionMode==14)
					{
						nameLabel.Text="Save Outlook emails into a single HTML file."; 
					}
					else if (conversionMode==15)
					{
						nameLabel.Text="Save all contacts into a single XLSX file."; 
						continueCheck.Visible=true;
					}
					else if (conversionMode==24)
					{
						conversionPage.Text=StringTable.Get(16806); 
						mappingGroupBox.Text=StringTable.Get(16837); 
						nameLabel.Text=StringTable.Get(16886); 
						continueCheck.Visible=true; 
						confirmCheck.Visible=true; 
						instructionLabel.Visible=true; 
						instructionLabel.Text=StringTable.Get(16931); 
						// actionButton was reset to "Convert" at the top, so the other caption
						// appears only if the confirm box was already checked when the mode
						// changed.
						if (confirmCheck.Checked)
							actionButton.Text=StringTable.Get(6245); 
					}
					else if (conversionMode==25)
					{
						conversionPage.Text=StringTable.Get(16806); 
						mappingGroupBox.Text=StringTable.Get(16837); 
						nameLabel.Text=StringTable.Get(17065); 
						continueCheck.Visible=true; 
						confirmCheck.Visible=true; 
						instructionLabel.Visible=true; 
						instructionLabel.Text=StringTable.Get(9093); 
						if (confirmCheck.Checked)
							actionButton.Text=StringTable.Get(6245); 
					}
					else if (conversionMode==26)
					{
						conversionPage.Text=StringTable.Get(16806); 
						mappingGroupBox.Text=StringTable.Get(16837); 
						nameLabel.Text=StringTable.Get(17102); 
						continueCheck.Visible=true; 
						confirmCheck.Visible=true; 
						instructionLabel.Visible=true; 
						instructionLabel.Text=StringTable.Get(9093); 
						if (confirmCheck.Checked)
							actionButton.Text=StringTable.Get(6245); 
					}
					else if (conversionMode==27)
					{
						nameLabel.Text="Save Outlook Items into a single CSV file."; 
						continueCheck.Visible=true;
					}
					else if (conversionMode==28)
					{
						nameLabel.Text="Save Outlook Items (email + attach) into a single CSV file."; 
						continueCheck.Visible=true;
					}
					else if (conversionMode==29)
					{
						nameLabel.Text="Save Outlook Items (email + attach) into a single PDF file."; 
						continueCheck.Visible=true;
					}
					else if (conversionMode==30)
					{
						nameLabel.Text="Save Outlook emails into a single TXT file."; 
						continueCheck.Visible=true;
					}

					selectedExportFormat=StringTable.Get(7112); 
					overwriteCheckBox.Visible=false; 
					formatComboBox.Enabled=false; 
					formatComboBox.Visible=false; 
					folderLabel2.Visible=false; 
					// Modes 14 and 24 to 26 hide the attachments option; the other single-file
					// modes show it.
					if (conversionMode!=14 && conversionMode!=24 && conversionMode!=25 && conversionMode!=26)
						includeAttachmentsCheckBox.Visible=true; 
					else
						includeAttachmentsCheckBox.Visible=false; 
					pathLabel.Visible=false; 
					pathTextBox.Visible=false; 
					browseButton.Visible=false; 
					nameLabel.Visible=true; 
					maxSizeTextBox.Visible=true; 
					inputLabel.Visible=true; 
					inputTextBox.Visible=true; 

					System.DateTime CurrentDateTime=System.DateTime.Now;
					// The path box is hidden in these modes, so it holds only the timestamp, with
					// no folder or extension.
					pathTextBox.Text=CurrentDateTime.ToString("MM-dd-yyyy@HH-mm"); 

					// Date fields by mode: 24 shows none but enables confirmation, 25 and 26 show
					// only the "to" field, 27 shows both, and the rest hide all four controls.
					if (conversionMode==24)
					{
						confirmCheck.Enabled=true; 
					}
					else if (conversionMode==25 || conversionMode==26)
					{
						dateToLabel.Visible=true; 
						dateToLabel.Text=StringTable.Get(17327); 
						dateToTextBox.Visible=true; 
						dateFromLabel.Visible=false; 
						dateFromTextBox.Visible=false; 
						confirmCheck.Enabled=true; 
					}
					else if (conversionMode==27)
					{
						dateToLabel.Visible=true; 
						dateToLabel.Text=StringTable.Get(17354); 
						dateFromLabel.Visible=true; 
						dateToTextBox.Visible=true; 
						dateFromTextBox.Visible=true; 
					}
					else
					{
						dateToLabel.Visible=false; 
						dateFromLabel.Visible=false; 
						dateToTextBox.Visible=false; 
						dateFromTextBox.Visible=false; 
					}
				}
				else if (conversionMode==17)
				{
					// Mode 17 works like mode 0, but the dialog filter offers only PST and the
					// default name ends in .pst. The format selector is disabled here but keeps
					// the visibility set at the start of the else branch.
					pathLabel.Visible=true; 
					pathTextBox.Visible=true; 
					browseButton.Visible=true; 
					nameLabel.Visible=false; 
					maxSizeTextBox.Visible=false; 
					inputLabel.Visible=false; 
					inputTextBox.Visible=false; 
					dateToLabel.Visible=false; 
					dateFromLabel.Visible=false; 
					dateToTextBox.Visible=false; 
					dateFromTextBox.Visible=false; 
					overwriteCheckBox.Visible=false; 
					formatComboBox.Enabled=false; 
					pathTextBox.Text=System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop); 
					outputFileDialog.InitialDirectory=pathTextBox.Text; 
					selectedExportFormat=StringTable.Get(16667); 
					System.DateTime CurrentDateTime=System.DateTime.Now;
					string strDateTime=CurrentDateTime.ToString("MM-dd-yyyy@HH-mm");
					string strFileName="MailStore-"+strDateTime; 
					outputFileDialog.FileName=strFileName; 
					outputFileDialog.Filter="PST Files|*.pst"; 
					pathTextBox.Text=pathTextBox.Text+"\\"+strFileName+".pst"; 
				}
				else 
				{
					formatComboBox.Enabled=true; 
					formatComboBox.Visible=true;
					folderLabel2.Visible=true; 
					pathLabel.Visible=true; 
					pathTextBox.Visible=true; 
					browseButton.Visible=true; 
					nameLabel.Visible=false; 
					maxSizeTextBox.Visible=false; 
					inputLabel.Visible=false; 
					inputTextBox.Visible=false; 
					dateToLabel.Visible=false; 
					dateFromLabel.Visible=false; 
					dateToTextBox.Visible=false; 
					dateFromTextBox.Visible=false; 
					// Modes 20 and 21 read the output path from the user profile instead of
					// offering browsing, so hasDefaultPath starts false and becomes true only when
					// a location is found.
					if (conversionMode==20)
					{
						overwriteCheckBox.Visible=false;
						hasDefaultPath=false; 
						browseButton.Visible=false; 
						formatComboBox.Enabled=false; 
						formatComboBox.Visible=false; 
						folderLabel2.Visible=false; 
						string strAppData=System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
						strAppData=strAppData+"\\Microsoft\\Outlook";
						// Returning here leaves hasDefaultPath false and selectedExportFormat as it
						// was, while the controls hidden above stay hidden.
						if (!Directory.Exists(strAppData)) 
						{
							string strMessage="Default Outlook data file directory not found. Select the Source File option to locate the Outlook data file you want to convert.";
	                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;

	                        // Displays the MessageBox.
	                        System.Windows.Forms.MessageBox.Show(strMessage, messageCaption, buttons,
		                                                System.Windows.Forms.MessageBoxIcon.Warning);
							return; 					
						}
						selectedExportFormat=StringTable.Get(7112);
						DirectoryInfo dir= new DirectoryInfo(strAppData);
						string strDataFilePath=string.Empty; 
						// Takes the first enumerated subfolder whose name ends in ".pst.files" and
						// assumes Outlook.pst lies inside it. For example, a folder named
						// box.pst.files yields ...\Microsoft\Outlook\box.pst.files\Outlook.pst.
						foreach (DirectoryInfo subdir in dir.EnumerateDirectories())
						{
							if (subdir.Name.EndsWith(".pst.files"))
							{
								strDataFilePath=subdir.FullName; 
								break; 
							}
						}
						// The length is non-zero only if the loop found a match; otherwise the
						// path box stays empty and a warning is shown, but the handler goes on.
						if (strDataFilePath.Length>0)
						{
							hasDefaultPath=true; 
							strDataFilePath+="\\Outlook.pst"; 
							defaultPath=strDataFilePath; 
							pathTextBox.Text=defaultPath;
						}
						else
						{
							string strMessage="No Outlook data file found. Select Source File to locate your Outlook data file to convert.";
	                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;

	                        // Displays the MessageBox.
	                        System.Windows.Forms.MessageBox.Show(strMessage, messageCaption, buttons,
		                                                System.Windows.Forms.MessageBoxIcon.Warning);
						}
					}
					else if (conversionMode==21)
					{
						overwriteCheckBox.Visible=false; 
						hasDefaultPath=false; 
						formatComboBox.Enabled=false; 
						formatComboBox.Visible=false; 
						folderLabel2.Visible=false; 
						// The data file counts as found only when both the folder and Outlook.pst
						// inside it exist. If the folder exists but the file does not,
						// selectedExportFormat is still set, while the path box stays empty and no
						// message is shown.
						string strAppData= System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
						strAppData=strAppData+StringTable.Get(17880);
						if (Directory.Exists(strAppData)) 
						{
							selectedExportFormat=StringTable.Get(7112);
							strAppData+="\\Outlook.pst"; 
							if (File.Exists(strAppData))
							{
								hasDefaultPath=true; 
								defaultPath=strAppData; 
								pathTextBox.Text=defaultPath;
							}
						}
					}
					else 
					{
						// The listed modes hide the format and overwrite options; every other mode
						// reaching this branch shows them.
						if (conversionMode==5 || conversionMode==12 || conversionMode==18 || conversionMode==20 || conversionMode==21)
						{
							formatComboBox.Enabled=false; 
							formatComboBox.Visible=false; 
							folderLabel2.Visible=false; 
							overwriteCheckBox.Visible=false; 
						}
						else
						{
							formatComboBox.Enabled=true; 
							formatComboBox.Visible=true; 
							folderLabel2.Visible=true; 
							overwriteCheckBox.Visible=true; 
						}
						// Mode 19 keeps the format selector but never offers overwriting.
						if (conversionMode==19)
							overwriteCheckBox.Visible=false; 

						if (overwriteCheckBox.Checked==true)
						{
							// When overwriting, the output goes to the source's own folder:
							// everything before the last backslash is kept, so Mail\box.pst gives
							// Mail. A value with no backslash is used whole, and browsing is
							// disabled because the folder is fixed.
							int nLastSlash=strSourceDirectory.LastIndexOf('\\'); 
							if (nLastSlash!=-1)
								pathTextBox.Text=strSourceDirectory.Substring(0, nLastSlash); 
							else pathTextBox.Text=strSourceDirectory; 
							selectedExportFormat=StringTable.Get(7112); 
							browseButton.Enabled=false; 
						}
						else
						{
						// Otherwise the default output is a timestamped name on the desktop. The
						// text around the timestamp comes from the string table, and mode 22 adds
						// a second table string after the timestamp.
						System.DateTime CurrentDateTime=System.DateTime.Now;
						string strDateTime=CurrentDateTime.ToString("MM-dd-yyyy@HH-mm");
						string strSource=System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
						if (conversionMode==22)
							strSource+=StringTable.Get(17889)+strDateTime+StringTable.Get(17916); 
						else strSource+=StringTable.Get(17925)+strDateTime; 
						pathTextBox.Text=strSource; 
						selectedExportFormat=StringTable.Get(7112);
						}
					}
				}
			}
		}
		private void FormatComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is stored as it stands, so it is -1 when no format is selected.
			fileNamePatternIndex=formatComboBox.SelectedIndex; 

		}
	}
}
