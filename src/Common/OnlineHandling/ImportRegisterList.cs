/*
 * Turns register lists from a chosen file, or from clipboard text, into FreeRegType arrays.
 * ReadRegisterList and PasteRegisterList only gather the lines and hand them to GetFreeRegLines.
 * That method splits each line into words, takes the first unsigned 16-bit number as the register,
 * and maps type words through OnlineDataFormatHandling.GetVirtualFromTxtFile. Each public method
 * returns an empty collection rather than null on cancel or after logging an error.
 * ReadRegisterList also stores the chosen file in App.LastRegListOpen for the next dialog.
 */
using Microsoft.Win32;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace Dorderex.InstrumentLink.Common.OnlineHandling
{
    public static class ImportRegisterList
    {
        //----------
        // Get the register List from a text or csv file.
        //----------
        public static FreeRegType[] ReadRegisterList()
        {
            List<FreeRegType> FreeRegList;
            string[] lines;
            try
            {
                var openFileDialog = new OpenFileDialog();
                openFileDialog.Title = CompanyNameOEM.OEMProductName;
                openFileDialog.Multiselect = true;
                openFileDialog.Filter = "CSV files (*.csv)|*.csv|Text files (*.txt)|*.txt";

                //------
                // Display the last opened file path if this file is available.
                //------
                
                if (string.IsNullOrEmpty(global::InstrumentLink.App.LastRegListOpen))
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); ;
                }
                else
                {
                    openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(global::InstrumentLink.App.LastRegListOpen));
                    openFileDialog.FileName = System.IO.Path.GetFileName(global::InstrumentLink.App.LastRegListOpen);
                }

                var result = openFileDialog.ShowDialog();

                // ShowDialog returns a nullable bool; only an explicit true reads a file, and a
                // cancel yields an empty array.
                if (result.HasValue && result.Value == true)
                {
                    var filePath = Path.GetFullPath(openFileDialog.FileName);
                    //------
                    // Always save the current path in prefrence.
                    //------
                    global::InstrumentLink.App.LastRegListOpen = filePath;

                    //------
                    // Get the Curent Extensin to save in Right format.
                    //------
                    var currentExtension = Path.GetExtension(filePath).ToUpper();

                    if (currentExtension.Contains("CSV"))
                    {
                        //------
                        //Cause of error " This file is already opened in excel or error of success."
                        //------
                        var regLines = new List<string>();
                        try
                        {
                            // If opening or reading fails, the catch below logs it, warns that the
                            // file is locked and keeps whatever lines were read so far, often
                            // none.
                            using (StreamReader outputFile = new StreamReader(File.OpenRead(filePath)))
                            {
                                while (!outputFile.EndOfStream)
                                {
                                    regLines.Add(outputFile.ReadLine());
                                }
                            }
                            lines = regLines.ToArray();
                        }
                        catch (Exception e)
                        {
                            ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ReadRegisterList and func. ReadRegisterList()", e.Message);

                            var window = new MessageBoxSimpleNoEventWindow(CompanyNameOEM.OEMLanguageString("Global_Error_File_Open_Locked"), CompanyNameOEM.OEMProductName, ErrorType.Warning);
                            window.Focus();
                            window.Topmost = true;
                            window.BringIntoView();
                            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            window.ShowDialog();

                            lines = regLines.ToArray();
                        } 
                       
                    }
                    else
                    {
                        // Text files are read in one call; a failure here reaches the outer catch
                        // and returns an empty array without a warning.
                        lines = File.ReadAllLines(filePath);
                    }
                    FreeRegList = GetFreeRegLines(lines);   
                }
                else
                {
                    FreeRegList = new List<FreeRegType>();
                }
                return FreeRegList.ToArray();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportRegisterList and func. ReadRegisterList()", ex.Message);
                FreeRegList = new List<FreeRegType>();
                return FreeRegList.ToArray();
            }
        }

        //----------
        // Get the register List from the clipboard.
        //----------
        public static FreeRegType[] PasteRegisterList(string txtClipBoard)
        {
            List<FreeRegType> FreeRegList;
            try
            {
                string[] lines;
                // Splitting only on '\n' leaves a trailing '\r' on Windows line ends, which
                // GetFreeRegLines drops because '\r' is one of its separators. Null text throws,
                // and the catch then returns an empty array.
                lines = txtClipBoard.Split('\n');
                FreeRegList = GetFreeRegLines(lines);
                return FreeRegList.ToArray();
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportRegisterList and func. PasteRegisterList()", e.Message);
                FreeRegList = new List<FreeRegType>();
                return FreeRegList.ToArray();
            }
        }

        //----------
        // Get the Free Register Line from the file.
        //----------
        public static List<FreeRegType> GetFreeRegLines(string[] lines)
        {
            var freeRegList = new List<FreeRegType>();
            // The period is also a separator, so "100.5" yields the words "100" and "5".
            // Characters such as '{' and '|' are not separators, so "F32{LOW}" stays one word.
            var separators = new string[] { ",", ".", "!", "?", ";", ":", " ", "\t", "\r" };
            try
            {
                foreach (var line in lines)
                {
                    var words = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    var isStr = false;
                    if (words.Count() > 0)
                    {
                        // The placeholder starts invalid, with -1 and UInt16. A line with type
                        // words but no register number is therefore dropped, and a line with no
                        // type word defaults to UInt16.
                        FreeRegType freeReg = new FreeRegType(-1, DeviceValueVirtualDataType.UInt16, false, "");
                        //------
                        // In this case the string will only support UInt16 because of the string 18, 20, 32, 40 show different than STR.
                        //------
                        if (line.Contains("STR"))
                        {
                            isStr = true;
                        }

                        foreach (var word in words)
                        {
                            ushort tempRegStart;
                            // Only the first number from 0 to 65535 becomes the register. Later
                            // numbers, and values such as "-1" or "70000", go to the type branch,
                            // where GetVirtualFromTxtFile returns null for them and nothing
                            // changes.
                            if (ushort.TryParse(word, out tempRegStart) == true && freeReg.IsValidReg == false)
                            {
                                freeReg.StartReg = int.Parse(tempRegStart.ToString());
                                freeReg.IsValidReg = true;
                            }
                            else
                            {
                                //------
                                // The type always in the last letter.
                                //------
                                var newReg = word.Trim().ToUpper();

                                //------
                                // Make probable that the type is not only one word.
                                //------
                                if (isStr == true)
                                {
                                    if (newReg == "STR")
                                    {
                                        // Example "100;STR 18": the words are "100", "STR" and
                                        // "18". "100" becomes the register, and "STR" joins with
                                        // "18" to form "STR18", which gives String18. "18" itself
                                        // is then read as a type word and ignored. Array.IndexOf
                                        // finds the first "STR", so the join always uses the word
                                        // after it.
                                        int indexWord = Array.IndexOf(words, word);
                                        if (words.Count() > indexWord + 1)
                                        {
                                            newReg += words[indexWord + 1].Trim().ToUpper();
                                            isStr = false;
                                        }
                                    }
                                }

                                try
                                {
                                    // Each recognised type word overwrites the previous one, so
                                    // for "100 U16 F32" the last word, F32, wins.
                                    var regType = OnlineDataFormatHandling.GetVirtualFromTxtFile(newReg);
                                    if(regType != null)
                                    { 
                                        freeReg.RegDataType = regType.Value;
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }

                        if (freeReg.IsValidReg == true)
                        {
                            // A new instance is built so that its constructor sets IsRestrictedReg
                            // from the parsed register, since the placeholder was checked with -1.
                            // Names are not imported.
                            freeRegList.Add(new FreeRegType(freeReg.StartReg, freeReg.RegDataType, true, ""));
                        }
                    }
                }

                return freeRegList;
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ImportRegisterList and func. GetFreeRegLines()", e.Message);
                return new List<FreeRegType>();
            }
        }
    }
}
