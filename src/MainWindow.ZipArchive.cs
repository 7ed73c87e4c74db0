using System;
using System.Drawing;
using System.Windows.Forms;

namespace PSTConverterWizard
{
    partial class MainWindow
    {
        private void CreateZipArchive(string sourceFolder, string zipPath)
        {
            System.IO.FileStream zipStream = null;
            try
            {
                //Offsets of the local file headers
                System.Collections.Generic.List<long> headerOffsets = new System.Collections.Generic.List<long>();

                //The entries whose local records were written whole, in the order of headerOffsets
                System.Collections.Generic.List<string> zippedEntries = new System.Collections.Generic.List<string>();

                string entryName = string.Empty;

                //Get the files and folders
                string[] entries = System.IO.Directory.GetFileSystemEntries(
                    sourceFolder, "*", System.IO.SearchOption.AllDirectories);

                zipStream = System.IO.File.Create(zipPath);

                //Local File Header
                byte[] localHeader = new byte[]
                {
                    0x50, //'P'	//local file header signature
                    0x4B, //'K'
                    0x03,
                    0x04,
                    0x2D, //'-'	//version required to extract
                    0x00,
                    0x00, //general purpose flags
                    0x08,
                    0x00, //compression method: stored
                    0x00,
                };

                foreach (string entryPath in entries)
                {
                    try
                    {
                        //Get info about the file or folder.
                        System.IO.FileInfo entryInfo = new System.IO.FileInfo(entryPath);

                        entryName = string.Empty;

                        //Trim the base path of the zip so that it is not included in the zip.
                        entryName = entryPath.Remove(0, sourceFolder.Length + 1);

                        //Zip entry names use forward slashes.
                        entryName = entryName.Replace("\\", "/");

                        //If the entry is a folder, add a / at the end as well
                        if ((entryInfo.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                        {
                            entryName = string.Concat(entryName, "/");
                        }

                        //Storing Offset for use when making the central directory
                        headerOffsets.Add(zipStream.Position);

                        //Writing the common portion of the local records
                        zipStream.Write(localHeader, 0, 10);

                        try
                        {
                            byte[] timestamp = new byte[]
                            {
                                //Last Mod File Time and Date
                                0x23,
                                0x3E,
                                0xA7,
                                0x4C,
                            };
                            zipStream.Write(timestamp, 0, 4);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }

                        //Current file size
                        long fileSize = 0;
                        try
                        {
                            if (!((entryInfo.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory))
                            {
                                uint crc;
                                using (System.IO.FileStream fileStream = System.IO.File.OpenRead(entryPath))
                                    crc = Bootstrap.Crc32.Compute(fileStream);

                                byte[] crcBytes = new byte[4];
                                crcBytes[3] = (byte)((crc >> 24) & 0xFF);
                                crcBytes[2] = (byte)((crc >> 16) & 0xFF);
                                crcBytes[1] = (byte)((crc >> 8) & 0xFF);
                                crcBytes[0] = (byte)(crc & 0xFF);

                                //Writing CRC Value
                                zipStream.Write(crcBytes, 0, 4);

                                fileSize = entryInfo.Length;
                            }
                            else
                            {
                                //Local File CRC for folder
                                byte[] folderCrc = new byte[4];
                                zipStream.Write(folderCrc, 0, 4);
                            }
                        }
                        catch
                        {
                            //The file could not be read: its CRC field is kept, empty
                            zipStream.Write(new byte[4], 0, 4);
                        }

                        byte[] sizeMarkers = new byte[]
                        {
                            //Local File Compressed Size
                            0xFF,
                            0xFF,
                            0xFF,
                            0xFF,

                            //Local File Uncompressed Size
                            0xFF,
                            0xFF,
                            0xFF,
                            0xFF,
                        };

                        //Writing Local Filesize Header
                        zipStream.Write(sizeMarkers, 0, 8);

                        //File Name Length
                        byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(entryName);
                        short nameLength = (short)nameBytes.Length;

                        byte nameLengthLow = (byte)(nameLength);
                        zipStream.WriteByte(nameLengthLow);

                        byte nameLengthHigh = (byte)((nameLength) >> 8);
                        zipStream.WriteByte(nameLengthHigh);

                        //Extra Field Length
                        byte[] extraFieldLength = new byte[]
                        {
                            0x14,
                            0x00,
                        };
                        zipStream.Write(extraFieldLength, 0, 2);

                        //File Name
                        zipStream.Write(nameBytes, 0, nameBytes.Length);

                        byte[] extraFieldHeader = new byte[]
                        {
                            //ZIP64 Extra Field
                            0x01, //Tag for this "extra" block type
                            0x00,
                            0x10, //the size of this "extra" block
                            0x00,
                        };
                        zipStream.Write(extraFieldHeader, 0, 4);

                        //Write file size
                        byte[] sizeBytes = new byte[4];
                        sizeBytes[3] = (byte)((fileSize >> 24) & 0xFF);
                        sizeBytes[2] = (byte)((fileSize >> 16) & 0xFF);
                        sizeBytes[1] = (byte)((fileSize >> 8) & 0xFF);
                        sizeBytes[0] = (byte)(fileSize & 0xFF);
                        zipStream.Write(sizeBytes, 0, 4);

                        byte[] upperSizeBytes = new byte[4];
                        upperSizeBytes[3] = (byte)((fileSize >> 56) & 0xFF);
                        upperSizeBytes[2] = (byte)((fileSize >> 48) & 0xFF);
                        upperSizeBytes[1] = (byte)((fileSize >> 40) & 0xFF);
                        upperSizeBytes[0] = (byte)((fileSize >> 32) & 0xFF);
                        zipStream.Write(upperSizeBytes, 0, 4);
                        zipStream.Write(sizeBytes, 0, 4);
                        zipStream.Write(upperSizeBytes, 0, 4);

                        //Write the file data
                        if (!((entryInfo.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory))
                        {
                            using (System.IO.FileStream fileData = System.IO.File.OpenRead(entryPath))
                                fileData.CopyTo(zipStream);
                        }
                        zippedEntries.Add(entryPath);
                    }
                    catch
                    {
                        //A record that failed after its offset was stored is cut off again
                        if (headerOffsets.Count > zippedEntries.Count)
                        {
                            zipStream.Position = headerOffsets[headerOffsets.Count - 1];
                            zipStream.SetLength(zipStream.Position);
                            headerOffsets.RemoveAt(headerOffsets.Count - 1);
                        }
                    }
                }

                long centralDirectoryStart = zipStream.Position;
                byte[] centralHeader = new byte[]
                {
                    //Central Directory
                    0x50, //'P'
                    0x4B, //'K'
                    0x01,
                    0x02,
                    0x2D, //version made by
                    0x00,
                    0x0A, //version needed to extract
                    0x00,
                    0x00, //general purpose flags
                    0x08,
                    0x00, //compression method: stored
                    0x00,
                };
                int headerIndex = 0;
                foreach (string entryPath in zippedEntries)
                {
                    try
                    {
                        System.IO.FileInfo entryInfo = new System.IO.FileInfo(entryPath);

                        entryName = string.Empty;

                        //Trim the base path of the zip so that it is not included in the zip.
                        entryName = entryPath.Remove(0, sourceFolder.Length + 1);

                        //Zip entry names use forward slashes.
                        entryName = entryName.Replace("\\", "/");

                        //If the entry is a folder, add a / at the end as well
                        if ((entryInfo.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                            entryName = string.Concat(entryName, "/");

                        //Writing the common part of the central directory
                        zipStream.Write(centralHeader, 0, 12);

                        try
                        {
                            byte[] timestamp = new byte[]
                            {
                                //Last Mod File Time and Date
                                0x23,
                                0x3E,
                                0xA7,
                                0x4C,
                            };
                            zipStream.Write(timestamp, 0, 4);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }

                        //Current file size
                        long fileSize = 0;
                        try
                        {
                            if (!((entryInfo.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory))
                            {
                                uint crc;
                                using (System.IO.FileStream fileStream = System.IO.File.OpenRead(entryPath))
                                    crc = Bootstrap.Crc32.Compute(fileStream);

                                byte[] crcBytes = new byte[4];
                                crcBytes[3] = (byte)((crc >> 24) & 0xFF);
                                crcBytes[2] = (byte)((crc >> 16) & 0xFF);
                                crcBytes[1] = (byte)((crc >> 8) & 0xFF);
                                crcBytes[0] = (byte)(crc & 0xFF);

                                //Write CRC32
                                zipStream.Write(crcBytes, 0, 4);

                                fileSize = entryInfo.Length;
                            }
                            else
                            {
                                //CRC for folder
                                byte[] folderCrc = new byte[4];
                                zipStream.Write(folderCrc, 0, 4);
                            }
                        }
                        catch
                        {
                            //The file could not be read: its CRC field is kept, empty
                            zipStream.Write(new byte[4], 0, 4);
                        }

                        byte[] sizeMarkers = new byte[]
                        {
                            //Compressed Size
                            0xFF,
                            0xFF,
                            0xFF,
                            0xFF,

                            //Uncompressed Size
                            0xFF,
                            0xFF,
                            0xFF,
                            0xFF,
                        };
                        zipStream.Write(sizeMarkers, 0, 8);

                        //File Name Length
                        byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(entryName);
                        short nameLength = (short)nameBytes.Length;

                        byte nameLengthLow = (byte)(nameLength);
                        zipStream.WriteByte(nameLengthLow);

                        byte nameLengthHigh = (byte)((nameLength) >> 8);
                        zipStream.WriteByte(nameLengthHigh);

                        //Extra Field Length
                        byte[] extraFieldLength = new byte[]
                        {
                            0x1C,
                            0x00,
                        };
                        zipStream.Write(extraFieldLength, 0, 2);

                        //Comment length, disk number start, internal attributes, low part of external attributes
                        byte[] emptyFields = new byte[8];
                        zipStream.Write(emptyFields, 0, 8);

                        byte[] attributesAndOffset = new byte[]
                        {
                            //High part of external attributes
                            0xED,
                            0x41,
                            //Local header offset, stored in the extra field
                            0xFF,
                            0xFF,
                            0xFF,
                            0xFF,
                        };
                        zipStream.Write(attributesAndOffset, 0, 6);

                        //Write File Name
                        zipStream.Write(nameBytes, 0, nameBytes.Length);

                        byte[] extraFieldHeader = new byte[]
                        {
                            //ZIP64 Extra Field
                            0x01, //tag for this "extra" block type
                            0x00,
                            0x18, //size of this "extra" block
                            0x00,
                        };
                        zipStream.Write(extraFieldHeader, 0, 4);

                        //Write file size
                        byte[] sizeBytes = new byte[4];
                        sizeBytes[3] = (byte)((fileSize >> 24) & 0xFF);
                        sizeBytes[2] = (byte)((fileSize >> 16) & 0xFF);
                        sizeBytes[1] = (byte)((fileSize >> 8) & 0xFF);
                        sizeBytes[0] = (byte)(fileSize & 0xFF);
                        zipStream.Write(sizeBytes, 0, 4);

                        byte[] upperSizeBytes = new byte[4];
                        upperSizeBytes[3] = (byte)((fileSize >> 56) & 0xFF);
                        upperSizeBytes[2] = (byte)((fileSize >> 48) & 0xFF);
                        upperSizeBytes[1] = (byte)((fileSize >> 40) & 0xFF);
                        upperSizeBytes[0] = (byte)((fileSize >> 32) & 0xFF);
                        zipStream.Write(upperSizeBytes, 0, 4);
                        zipStream.Write(sizeBytes, 0, 4);
                        zipStream.Write(upperSizeBytes, 0, 4);

                        //Write header offset
                        byte[] offsetBytes = new byte[8];
                        offsetBytes[7] = (byte)((headerOffsets[headerIndex] >> 56) & 0xFF);
                        offsetBytes[6] = (byte)((headerOffsets[headerIndex] >> 48) & 0xFF);
                        offsetBytes[5] = (byte)((headerOffsets[headerIndex] >> 40) & 0xFF);
                        offsetBytes[4] = (byte)((headerOffsets[headerIndex] >> 32) & 0xFF);
                        offsetBytes[3] = (byte)((headerOffsets[headerIndex] >> 24) & 0xFF);
                        offsetBytes[2] = (byte)((headerOffsets[headerIndex] >> 16) & 0xFF);
                        offsetBytes[1] = (byte)((headerOffsets[headerIndex] >> 8) & 0xFF);
                        offsetBytes[0] = (byte)(headerOffsets[headerIndex] & 0xFF);
                        zipStream.Write(offsetBytes, 0, 8);

                        headerIndex++;
                    }
                    catch
                    {
                    }
                }

                long centralDirectoryEnd = zipStream.Position;
                byte[] zip64EndRecord = new byte[]
                {
                    //Zip64 End of central Directory Record
                    0x50, //'P'
                    0x4B, //'K'
                    0x06,
                    0x06,

                    //size of the record
                    0x2C,
                    0x00,
                    0x00,
                    0x00,
                    0x00,
                    0x00,
                    0x00,
                    0x00,

                    0x2D, //version made by
                    0x00,
                    0x0A, //version needed to extract
                    0x00,
                };

                //writing Zip64 End of central Directory Record
                try
                {
                    zipStream.Write(zip64EndRecord, 0, zip64EndRecord.Length);
                }
                catch
                {
                }

                //Number of this disk and of the disk with the central directory
                byte[] zeros = new byte[8];
                zipStream.Write(zeros, 0, 8);

                //Writing number of files
                byte[] entryCount = new byte[4];
                entryCount[3] = (byte)((headerOffsets.Count >> 24) & 0xFF);
                entryCount[2] = (byte)((headerOffsets.Count >> 16) & 0xFF);
                entryCount[1] = (byte)((headerOffsets.Count >> 8) & 0xFF);
                entryCount[0] = (byte)((headerOffsets.Count) & 0xFF);
                zipStream.Write(entryCount, 0, 4);
                zipStream.Write(zeros, 0, 4);
                zipStream.Write(entryCount, 0, 4);
                zipStream.Write(zeros, 0, 4);

                //Central Directory length
                long centralDirectoryLength = centralDirectoryEnd - centralDirectoryStart;
                byte[] lengthBytes = new byte[8];
                lengthBytes[7] = (byte)((centralDirectoryLength >> 56) & 0xFF);
                lengthBytes[6] = (byte)((centralDirectoryLength >> 48) & 0xFF);
                lengthBytes[5] = (byte)((centralDirectoryLength >> 40) & 0xFF);
                lengthBytes[4] = (byte)((centralDirectoryLength >> 32) & 0xFF);
                lengthBytes[3] = (byte)((centralDirectoryLength >> 24) & 0xFF);
                lengthBytes[2] = (byte)((centralDirectoryLength >> 16) & 0xFF);
                lengthBytes[1] = (byte)((centralDirectoryLength >> 8) & 0xFF);
                lengthBytes[0] = (byte)(centralDirectoryLength & 0xFF);
                zipStream.Write(lengthBytes, 0, 8);

                //Offset of start of central directory
                byte[] positionBytes = new byte[8];
                positionBytes[7] = (byte)((centralDirectoryStart >> 56) & 0xFF);
                positionBytes[6] = (byte)((centralDirectoryStart >> 48) & 0xFF);
                positionBytes[5] = (byte)((centralDirectoryStart >> 40) & 0xFF);
                positionBytes[4] = (byte)((centralDirectoryStart >> 32) & 0xFF);
                positionBytes[3] = (byte)((centralDirectoryStart >> 24) & 0xFF);
                positionBytes[2] = (byte)((centralDirectoryStart >> 16) & 0xFF);
                positionBytes[1] = (byte)((centralDirectoryStart >> 8) & 0xFF);
                positionBytes[0] = (byte)(centralDirectoryStart & 0xFF);
                zipStream.Write(positionBytes, 0, 8);

                //writing Zip64 end of central Directory locator
                byte[] locatorSignature = new byte[]
                {
                    0x50, //'P'
                    0x4B, //'K'
                    0x06,
                    0x07,
                };

                try
                {
                    zipStream.Write(locatorSignature, 0, locatorSignature.Length);
                }
                catch
                {
                }

                //Disk holding the Zip64 end of central directory record
                zipStream.Write(zeros, 0, 4);

                //Offset of the Zip64 end of central directory record
                positionBytes[7] = (byte)((centralDirectoryEnd >> 56) & 0xFF);
                positionBytes[6] = (byte)((centralDirectoryEnd >> 48) & 0xFF);
                positionBytes[5] = (byte)((centralDirectoryEnd >> 40) & 0xFF);
                positionBytes[4] = (byte)((centralDirectoryEnd >> 32) & 0xFF);
                positionBytes[3] = (byte)((centralDirectoryEnd >> 24) & 0xFF);
                positionBytes[2] = (byte)((centralDirectoryEnd >> 16) & 0xFF);
                positionBytes[1] = (byte)((centralDirectoryEnd >> 8) & 0xFF);
                positionBytes[0] = (byte)(centralDirectoryEnd & 0xFF);
                zipStream.Write(positionBytes, 0, 8);

                //write total number of disks
                zipStream.WriteByte(1);
                zipStream.Write(zeros, 0, 3);

                byte[] endSignature = new byte[]
                {
                    //End of Central Directory - No ZIP Comment
                    0x50, //'P'
                    0x4B, //'K'
                    0x05,
                    0x06,
                };
                try
                {
                    zipStream.Write(endSignature, 0, endSignature.Length);
                }
                catch
                {
                }

                byte[] endRecord = new byte[]
                {
                    //Disk numbers, entry counts, central directory size and offset, all kept in the Zip64 records
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,
                    0xFF,

                    //zip comment length
                    0x00,
                    0x00,
                };

                //Write end of central directory
                try
                {
                    zipStream.Write(endRecord, 0, endRecord.Length);
                }
                catch
                {
                }

                zipStream.Close();
            }
            catch (System.Exception ex)
            {
                if (zipStream != null)
                    zipStream.Close();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
