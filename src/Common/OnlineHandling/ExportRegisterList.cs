/*
 * Saves a register list to a file the user picks. When the chosen extension contains "CSV" it
 * writes a semicolon-separated file; otherwise it writes a fixed-width text table with a position
 * label on each row. The dialog opens at the last saved path in App.LastRegListSaved, or at the
 * desktop with a default name, and the chosen path is stored back there. Each row's data type goes
 * from its virtual type through GetOnlineFromVirtualDataType to a UI text. Rows whose StartReg is
 * not a valid unsigned 16-bit value are left out. Any exception is logged, and the method returns
 * without rethrowing.
 */
using Microsoft.Win32;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using System;
using System.IO;
using System.Linq;

namespace Dorderex.InstrumentLink.Common.OnlineHandling
{
    public static class ExportRegisterList
    {
        //----------
        // Create a text or csv file to export.
        //----------
        public static void SaveRegisterListCSV(FreeRegType[] LiveRegisterData)
        {
            try
            {
                //------
                // Create a text file to save to or load to.
                //------
                SaveFileDialog saveFileDialog;
                saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "";
                saveFileDialog.Filter = "CSV files (*.csv)|*.csv|Text files (*.txt)|*.txt";
              
                //------
                // Save the File Name in prefrence.
                //------
                if (string.IsNullOrEmpty(global::InstrumentLink.App.LastRegListSaved))
                {
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    saveFileDialog.FileName = "OnlineRegisterList";
                }
                else
                {
                    // GetFullPath resolves a relative stored path against the current directory
                    // before the folder and the file name are split apart.
                    saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(global::InstrumentLink.App.LastRegListSaved));
                    saveFileDialog.FileName = System.IO.Path.GetFileName(global::InstrumentLink.App.LastRegListSaved);
                }

                //------
                // Ask the user if they want to overriding the file they will save to ?.
                //------
                saveFileDialog.OverwritePrompt = true;

                if (saveFileDialog.ShowDialog() == true)
                {
                    string filePath = saveFileDialog.FileName;
                    string fileName = Path.GetFileName(filePath);
                    int regposNB = 1;

                    //------
                    // Always save the current path in prefrence.
                    //------
                    global::InstrumentLink.App.LastRegListSaved = filePath;

                    //------
                    // Get the Curent Extensin to save in Right format.
                    //------
                    var currentExtension = Path.GetExtension(filePath).ToUpper();

                    if (currentExtension.Contains("CSV"))
                    {
                        // File.CreateText replaces an existing file, after the dialog has already
                        // asked about overwriting.
                        using (StreamWriter outputFile = File.CreateText(filePath))
                        {
                            outputFile.WriteLine(CompanyNameOEM.OEMLanguageString("Global_Register_Address") + ";" + CompanyNameOEM.OEMLanguageString("Global_Data_Format") + ";" + CompanyNameOEM.OEMLanguageString("Global_Name"));
                            foreach (var register in LiveRegisterData)
                            {  //----------
                                // Use ushort because of UInt32 to UInt64 values are not in the register.
                                //----------
                                ushort registerresult = 0;
                                // Rows outside 0 to 65535 fail this parse and are skipped,
                                // including the -1 used for empty FreeRegType entries.
                                if (ushort.TryParse(register.StartReg.ToString(), out registerresult))
                                {
                                    var strRegType = EnumResolver.GetUIText(OnlineDataFormatHandling.GetOnlineFromVirtualDataType(register.RegDataType));
                                    outputFile.WriteLine(register.StartReg + ";" + strRegType + ";" + register.RegDataName);
                                    regposNB++;
                                }
                            }
                        }
                    }
                    else
                    {
                        using (StreamWriter outputFile = File.CreateText(filePath))
                        {
                            //------
                            // Header.
                            //------
                            outputFile.WriteLine(string.Format("{0, -10}|{1, -18}|{2, -15}| ", CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation"), CompanyNameOEM.OEMLanguageString("Global_Register_Address"), CompanyNameOEM.OEMLanguageString("Global_Data_Format")));
                            // The separator widths follow the header columns: 10 and 18 dashes,
                            // each closed by a pipe, then 16 dashes.
                            outputFile.Write("----------|");
                            outputFile.Write("------------------|");
                            outputFile.WriteLine("----------------");

                            //------
                            // Data.
                            //------
                            foreach (var register in LiveRegisterData)
                            {
                                ushort registerresult = 0;
                                if (ushort.TryParse(register.StartReg.ToString(), out registerresult))
                                {
                                    //------
                                    // Always Create the right name.
                                    //------
                                    var strRegType = EnumResolver.GetUIText(OnlineDataFormatHandling.GetOnlineFromVirtualDataType(register.RegDataType));
                                    // Each data cell starts with a space and is one character
                                    // narrower than its header column (17 against 18, 14 against
                                    // 15), so the pipes line up with the header row. Positions
                                    // count only the rows actually written, so the labels run 1,
                                    // 2, 3 without gaps.
                                    outputFile.WriteLine(string.Format("{0, -10}| {1, -17}| {2, -14}|", CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation") + "_" + regposNB,
                                                   register.StartReg, strRegType));
                                    regposNB++;
                                }
                            }

                            //------
                            // End.
                            //------
                            outputFile.Write("-----------");
                            // Together with the 11 dashes above and the 16 below, this makes 46
                            // characters, the same length as the separator under the header.
                            outputFile.Write("-------------------");
                            outputFile.WriteLine("----------------");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and nothing is shown to the user.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportRegisterList and func. SaveRegisterList()", ex.Message);
            }
        }
    }
}
