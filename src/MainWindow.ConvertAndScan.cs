/*
 * Runs the batch PDF conversion over the selected mbox sources and builds the folder tree that
 * shows which files and folders hold mail. RunConversion sets up the PDF engines and picks an
 * output folder for each source. It hands each source to ReadFolderStructure, then logs, resets
 * the UI, reports and opens the output in Explorer. FillTree starts the tree: it adds a machine
 * node and a source node, then walks a directory with AddFolderNodes or lists the files picked in
 * openFileDialog2. Nodes are added on the UI thread through folderTree.Invoke, and the new node is
 * read back from the shared currentNode field right after each Invoke.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using Aspose.Email;
using Aspose.Email.Storage.Pst;
using Aspose.Words;
using SautinSoft;
using Document = Aspose.Words.Document;
using NReco.PdfGenerator;
namespace PSTConverterWizard
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		private void RunConversion()
		{
			// The counters and error flag are reset at the start of each run, so values from an
			// earlier run do not carry over.
			processedCount2 = 0;
			bError = false;
			try
			{

				// The PdfFocus engine is created only when rasterizing is checked. A failure while
				// creating it or the PdfVision engine is swallowed, and the run goes on.
				if (rasterizeCheckBox.Checked)
				{
					try
					{
						// Initialize the engine.
						pdfFocusEngine = new PdfFocus();
                        pdfFocusEngine.Serial = "YOUR-PDFFOCUS-SERIAL";
					}
					catch { }
				}

				try
				{
					pdfVisionEngine = new PdfVision();
                    pdfVisionEngine.Serial = "YOUR-PDFVISION-SERIAL";
                }
				catch { }

				for (int i = 0; i < srcMboxFiles.Count; i++)
				{
					// Cancel is checked once before each source, so a stop request takes effect
					// between sources, not inside the one being read.
					if (isCancelRequested == true)
					{
						break;
					}

					string strFileName = string.Empty;
					// The name is the text after the last backslash, so "C:\mail\inbox.mbox" gives
					// "inbox.mbox". A path with no backslash leaves it empty.
					int intIndex = srcMboxFiles[i].ToString().LastIndexOf('\\');
					if (intIndex != -1)
					{
						strFileName = srcMboxFiles[i].ToString().Substring(intIndex + 1);
					}

					string outputpath = string.Empty;

					// When checked, every source writes straight into the chosen folder. Otherwise
					// each source gets its own subfolder named after the file, such as
					// "D:\out\inbox.mbox", which is created here.
					if (createFolderCheckBox.Checked)
					{
						outputpath = pathTextBox.Text;
					}
					else
					{
						outputpath = pathTextBox.Text + @"\" + strFileName;
						System.IO.Directory.CreateDirectory(outputpath);
					}

					ReadFolderStructure((int)SavingType.PDF, null, outputpath, srcMboxFiles[i].ToString(), "", null, null);
				}

				string strMessage;
				if (isCancelRequested)
					strMessage = "conversion has been stopped";
				else
					strMessage = "all mbox(s) have been converted";

				strMessage += string.Concat("\r\nOutput folder: ", pathTextBox.Text.Trim());

				try
				{
					string strLog = "Output folder: " + pathTextBox.Text.Trim();
					// Logging failures are swallowed, so the summary is still shown.
					writeToLogFile(strLog);

					if (isCancelRequested)
						writeToLogFile("Conversion stopped by user");
					else
						writeToLogFile("Conversion completed");
				}
				catch { }

				// The folder is read before ResetUserInterface runs, and this value is what
				// Explorer opens below.
				string outputFolder = pathTextBox.Text;
				ResetUserInterface();

				TopMostMessageBox.Show(strMessage, messageCaption);

				if (isLicenseChecked)
				{
					strMessage = "Wizard is going to close";
					TopMostMessageBox.Show(strMessage, messageCaption);
				}

				string file_path = dataFolderPath + ".pdf";

				// The PDF path is dataFolderPath with ".pdf" appended, and it is opened only if
				// such a file exists.
				if (File.Exists(file_path))
					Process.Start("explorer.exe", file_path);

				if (System.IO.Directory.Exists(outputFolder))
				{
					Process.Start("explorer.exe", outputFolder);
				}
			}
			catch (System.Exception ex)
			{
				// Any exception ends the run with its message shown, so the UI reset, summary and
				// Explorer steps are skipped.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Cuts at the last backslash, so "C:\a\b" gives "C:\a" and "C:\a\" gives "C:\a". A path
		/// with no backslash comes back unchanged.
		/// </summary>
		private string GetParentFolder(string folderPath)
		{
			string strParent;
			int intIndex = folderPath.LastIndexOf(@"\");
			strParent = intIndex != -1 ? folderPath.Substring(0, intIndex) : folderPath;
			return strParent;
		}

		private void frmMboxToPdfWizard_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// While a worker thread is set, closing is always cancelled. The worker is paused
				// while the warning is up and then resumed.
				if (workerThread != null)
				{
					string strMessage = "Wizard is running. Please stop conversion process first, to close application";
					MessageBoxButtons btn = MessageBoxButtons.OK;

					if (workerThread != null)
						workerThread.Suspend();
                    MessageBox.Show(strMessage, messageCaption, btn, MessageBoxIcon.Exclamation);
					if (workerThread != null)
						workerThread.Resume();

					e.Cancel = true;
					return;
				}

				string strMessage1 = "Do you really want to close?";
				MessageBoxButtons btn1 = MessageBoxButtons.YesNo;

				DialogResult dlg = MessageBox.Show(strMessage1, messageCaption, btn1, MessageBoxIcon.Question);

				// On Yes the temp folder is removed recursively, ignoring failure, and the process
				// is killed, so the form's normal close does not finish. Any other answer cancels
				// the close.
				if (dlg == DialogResult.Yes)
				{
					try
					{
						System.IO.Directory.Delete(tempDirectory, true);
					}
					catch { }
					System.Diagnostics.Process.GetCurrentProcess().Kill();
				}
				else
				{
					e.Cancel = true;
				}
			}
			catch { }
		}

		private void MainWindow_ResizeBegin(object sender, System.EventArgs e)
		{

		}

		private void MainWindow_ResizeEnd(object sender, System.EventArgs e)
		{
		}

		private void MainWindow_SizeChanged(object sender, System.EventArgs e)
		{
		}

		private void HandleSourceOptionChanged(object sender, System.EventArgs e)
		{
			// Acts only while the overwrite option is shown. Both branches clear
			// selectedExportFormat.
			if (overwriteCheckBox.Visible)
			{
				if (overwriteCheckBox.Checked)
				{
					// The output goes next to the source, so "C:\mail\box" gives "C:\mail", and
					// browsing is disabled so the path stays tied to the source.
					int intIndex = strSourceDirectory.LastIndexOf('\\');
					if (intIndex != -1)
					{
						pathTextBox.Text = strSourceDirectory.Substring(0, intIndex);
					}
					else
							pathTextBox.Text = strSourceDirectory;

					selectedExportFormat = "";

					browseButton.Enabled = false;

				}
				else
				{
					// A new desktop folder name is stamped to the second, so toggling in different
					// seconds yields different names.
					string strDateTime = DateTime.Now.ToString("MMddyyyyHHmmss");
					string startup = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					startup = startup + @"\wizard_application_" + strDateTime;
					pathTextBox.Text = startup;

					selectedExportFormat = "";
					browseButton.Enabled = true;
				}
			}
		}

		private void LaunchViewerAndAwait(object sender, System.EventArgs e)
		{
			// The external program runs only if it exists at that fixed path, with pendingPdfPath
			// as its argument. The handler blocks until it exits, then runs CheckLicense and
			// DeleteTempFile.
			if (File.Exists(@"C:\PST_Database\MBOX_MBOX_MBOXTOPDF_WIZARD\MBoxToPDFWizard\DorsaNorPdfWizard\ShutDown\ShutDown.exe"))
			{
				Process a = Process.Start(@"C:\PST_Database\MBOX_MBOX_MBOXTOPDF_WIZARD\MBoxToPDFWizard\DorsaNorPdfWizard\ShutDown\ShutDown.exe", pendingPdfPath);
				a.WaitForExit();
				bool chkBool = CheckLicense();
				bool chkResult = DeleteTempFile();
			}
		}
		private void OpenProjectLink(object sender, System.EventArgs e)
		{
			String targetURL = @"";
			Process.Start(new ProcessStartInfo(targetURL));
		}

		public void AddTreeNode(TreeNode parentNode, String strSource, int iImage, int iSelectedImage)
		{
			statusLabel.Text = strSource + " is added";

			// The first node added becomes the root, selected and checked; parentNode is not used
			// then, which is why FillTree passes null.
			if (folderTree.Nodes.Count == 0)
			{
				currentNode = folderTree.Nodes.Add(strSource, strSource, iImage, iSelectedImage);
				folderTree.SelectedNode = folderTree.Nodes[0];
				currentNode.Checked = true;
				folderTree.Focus();
			}
			else
			{
				// AddTreeNode runs on the UI thread through folderTree.Invoke, which waits for it to
				// return. That is why callers can read currentNode right after the Invoke and get
				// the node just added. The node key equals its text, so AddPathNodes can find it
				// again with ContainsKey.
				currentNode = parentNode.Nodes.Add(strSource, strSource, iImage, iSelectedImage);

				// The strAllFiles node is left unchecked, while every other child is checked when
				// added.
				if ((strSource != strAllFiles))
				{
					currentNode.Checked = true;
				}
			}
		}

		/// <summary>
		/// Scans one directory and adds its files first, then recurses into subfolders. Errors end
		/// only this call, since the recursive call catches its own, so the parent's scan
		/// continues.
		/// </summary>
		private void AddFolderNodes(System.String strDirectory, TreeNode parentNode)
		{
			try
			{
				// Get Msg/Eml/Mht Files from Directory
				string strPath = string.Empty;
				String[] files = BackslashPaths(System.IO.Directory.GetFiles(strDirectory, "*", System.IO.SearchOption.TopDirectoryOnly));

				int fileindex = files.GetLength(0);

				for (int y = 0; y < fileindex; ++y)
				{
					// Setting confirmed stops the file pass of this folder, but the subfolder pass
					// below does not check it.
					if (confirmed == true)
					{
						break;
					}

					strPath = files[y];

					// Here if fileName is msg, eml or mht then Start Processing
					if (strPath.ToLower().EndsWith(".msg") || strPath.ToLower().EndsWith(".eml") || strPath.ToLower().EndsWith(".mht")
						|| strPath.ToLower().StartsWith(".msg"))
					{
						// Get File name only without directory
						string strFileName = string.Empty;
						int intIndex = strPath.LastIndexOf('\\');
						if (intIndex != -1)
						{
							strFileName = strPath.Substring(intIndex + 1);
						}

						// Add MailMessage File to TreeNode
						folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), parentNode, strFileName, 23, 23);
						// currentNode holds the node just added because Invoke waits for
						// AddTreeNode to return.
						TreeNode fileNode = currentNode;
						bool blnFound = ExpandNode(fileNode, strPath, true);
						// Only when ExpandNode reports content does the file get its icon and an
						// strAllFiles child.
						if (blnFound == true)
						{
							SetTreeNodeIcon(fileNode);
							AddPathNodes(strAllFiles, fileNode);

						}
					}
					else
					{
						// Here Find For MBox File type
						// Declare variable
						bool bFlag = false;

						// Catch If File cannot read.
						try
						{
							// Declare StreamReader
							System.IO.StreamReader objReader = null;
							// Create object for file (mbox content file)
							objReader = new System.IO.StreamReader(strPath);

							// Cdheck for nullreference
							if (objReader != null)
							{
								// read line
								string line = objReader.ReadLine();

								// mbox filter: check how the first line starts
								if (line != null && (line.IndexOf(mbox_File_start_Searach) == 0 || line.IndexOf(mbox_File_end_Search) == 0))
								{
									bFlag = true;
								}

								// Close stream object
								objReader.Close();
							}
						}
						catch { }

						if (bFlag == true)
						{

							// Get File name only without directory
							string strFileName = string.Empty;
							int intIndex = strPath.LastIndexOf('\\');
							if (intIndex != -1)
							{
								strFileName = strPath.Substring(intIndex + 1);
							}

							// Mbox add file to Actual TreeNode
							folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), parentNode, strFileName, 23, 23);
							TreeNode fileNode = currentNode;
							bool blnFound = ExpandNode(fileNode, strPath, true);
							if (blnFound == true)
							{
								SetTreeNodeIcon(fileNode);
								AddPathNodes(strAllFiles, fileNode);
							}
						}
					}
				}

				// Get Directory from Current Directory
				strPath = string.Empty;
				String[] dirs = BackslashPaths(System.IO.Directory.GetDirectories(strDirectory, "*", System.IO.SearchOption.TopDirectoryOnly));

				for (int x = 0; x < dirs.Length; ++x)
				{
					strPath = dirs[x];

					//Get File name only without directory
					string strFileName = string.Empty;
					int intIndex = strPath.LastIndexOf('\\');
					if (intIndex != -1)
					{
						strFileName = strPath.Substring(intIndex + 1);
					}

					//Get File from DIrectory
					try
					{
						// The search covers all levels below, so a folder whose mail sits only in
						// deep subfolders still appears.
						files = System.IO.Directory.GetFiles(strPath, "*", System.IO.SearchOption.AllDirectories);
					}
					catch
					{
						// A folder below it cannot be read: the subfolder's own files decide, and
						// one that cannot be read at all is left out. Its siblings are still scanned.
						try
						{
							files = System.IO.Directory.GetFiles(strPath, "*", System.IO.SearchOption.TopDirectoryOnly);
						}
						catch
						{
							continue;
						}
					}

					if (files.Length > 0)
					{
						// Declare variable
						bool FlagIsMboxOrMailMessageFile = false;
						// Get File from Directory
						for (int y = 0; y < files.Length; ++y)
						{
							string strFile = files[y];

							//Check extension. If above extension matches then set variable to true stop look up process 
							if (strFile.ToLower().EndsWith(".msg") || strFile.ToLower().EndsWith(".eml") || strFile.ToLower().EndsWith(".mht")
								|| strFile.ToLower().StartsWith(".msg"))
							{
								FlagIsMboxOrMailMessageFile = true;
								break;
							}

							bool bFlag = false;

							// Catch If File cannot read.
							try
							{
								// Declare variable
								System.IO.StreamReader objReader = null;

								// Create object for file (mbox content file)
								objReader = new System.IO.StreamReader(strFile);

								// check for nullreference
								if (objReader != null)
								{
									string line = objReader.ReadLine();

									// mbox filter: check how the first line starts
									if (line != null && (line.IndexOf(mbox_File_start_Searach) == 0 || line.IndexOf(mbox_File_end_Search) == 0))
									{
										bFlag = true;
									}

									// Close stream object
									objReader.Close();
								}
							}
							catch {}

							if (bFlag == true)
							{
								FlagIsMboxOrMailMessageFile = true;
								break;
							}
						}

						// Mbox add file to treeview
						if (FlagIsMboxOrMailMessageFile == true)
						{
							folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), parentNode, strFileName, 22, 22);
							TreeNode folderNode = currentNode;
							// Recursing with the new folder node builds the subtree, which then
							// lists the matching files and folders of that subfolder.
							AddFolderNodes(strPath, folderNode);
						}
					}

				}
			}
			catch {}
		}

		/// <summary>
		/// Splits strSource on '/' and places one level per call. For example, "Inbox/Work" adds or
		/// reuses "Inbox" under treeNode, then recurses with "Work" under that node.
		/// </summary>
		private void AddPathNodes(string strSource, TreeNode treeNode)
		{
			try
			{
				string strPart = string.Empty;
				bool blnMore = true;

				while (blnMore)
				{
					int intIndex = strSource.IndexOf('/', 0);
					if (intIndex != -1)
					{
						blnMore = true;
						strPart = strSource.Substring(0, intIndex);
					}
					else
					{
						blnMore = false;
						strPart = strSource;
					}

					string strName = strPart;
					int iImage = 22;
					string strLower = strName.ToLower().Trim();

					// Pick the icon of the folder by its name
					if (strLower.Contains(strIconKey3a) || strLower.Contains(strIconKey3b) || strLower.Contains(strIconKey3c) || strLower.Contains(strIconKey3d))
						iImage = 3;
					else if (strLower.Contains(strIconKey2))
						iImage = 2;
					else if (strLower.Contains(strIconKey4))
						iImage = 4;
					else if (strLower.Contains(strIconKey5))
						iImage = 5;
					else if (strLower.Contains(strIconKey8))
						iImage = 8;
					else if (strLower.Contains(strIconKey17))
						iImage = 17;
					else if (strLower.Contains(strIconKey13))
						iImage = 13;
					else if (strLower.Contains(strIconKey18))
						iImage = 18;

					TreeNode childNode = null;

					// Mbox add file to Actual TreeNode
					if (!treeNode.Nodes.ContainsKey(strName))
					{
						folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), treeNode, strName, iImage, iImage);

						childNode = currentNode;

						if ((strName != strAllFiles))
						{
							ExpandTreeNode(treeNode);
						}
					}
					else
						childNode = treeNode.Nodes[strName];

					if (blnMore)
					{
						// For "Inbox/Work", intIndex is 5 and the remainder is "Work". A trailing
						// slash leaves an empty remainder and ends the loop without a blank node.
						strPart = strSource.Remove(0, intIndex + 1);
						if (strPart.Length > 0)
						{
							AddPathNodes(strPart, childNode);
							return;
						}
						blnMore = false;
					}
				}
			}
			catch { }
		}

		public void FillTree()
		{
			// Define directory path
			string strFolderPath = tempDirectory;
			// ExtractedFiles under the temp folder is recreated empty on every fill. A failure
			// here is ignored, and the tree is still built.
			strFolderPath += @"\Documents\ExtractedFiles";

			try
			{
				if (!System.IO.Directory.Exists(strFolderPath))
					System.IO.Directory.CreateDirectory(strFolderPath);
				else
				{
					System.IO.Directory.Delete(strFolderPath, true);
					System.IO.Directory.CreateDirectory(strFolderPath);
				}
			}
			catch {}

			try
			{
				allNodes.Clear();
				// The directory mode walks folderPathTextBox.Text; otherwise the files picked in
				// the dialog are listed under their common folder.
				if ((fileSelected == false))
				{
					//add base node
					folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), null, Environment.MachineName, 21, 21);
					TreeNode parentNode = currentNode;
						
					folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), parentNode, strSourceDirectory, 0, 0);
					parentNode = currentNode;

					//add childnodestoparent
					AddFolderNodes(folderPathTextBox.Text, parentNode);

					SortAndExpandTree();

				}
				else
				{
					string strFile = string.Empty;
					string[] fileNames = BackslashPaths(openFileDialog2.FileNames);
					int length = fileNames.Length;

					if (fileNames.Length > 0)
					{
						// 1. add parent node.
						int intIndex = fileNames[0].LastIndexOf('\\');
						if (intIndex != -1)
						{
							strSourceDirectory = fileNames[0].Substring(0, intIndex);
							folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), null, Environment.MachineName, 21, 21);
							TreeNode parentNode = currentNode;

							// 2. Add parent node itself.
							folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), parentNode, strSourceDirectory, 0, 0);
							parentNode = currentNode;

							// 3. add File List.
							for (int i = 0; i < length; i++)
							{
								strFile = fileNames[i];
								string strFileName = string.Empty;
								int fileIndex = strFile.LastIndexOf('\\');
								if (fileIndex != -1)
								{
									strFileName = strFile.Substring(fileIndex + 1);
								}

								// Each picked file gets a node, but only files that ExpandNode
								// finds content in get an icon and an strAllFiles child.
								folderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), parentNode, strFileName, 23, 23);
								TreeNode treeNode = currentNode;
								bool blnFound = ExpandNode(treeNode, strFile, true);
								if (blnFound == true)
								{
									SetTreeNodeIcon(treeNode);
									AddPathNodes(strAllFiles, treeNode);
								}
							}
						}

						firstSelectedPath = fileNames[0];
						SortAndExpandTree();
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
