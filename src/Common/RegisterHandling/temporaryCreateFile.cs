/*
 * Helpers that write program data to text and CSV files, mostly at a path the user picks in a save
 * dialog that opens on the desktop. One regroups a desktop text file into blocks that start at
 * each line containing "DVDInit". Another dumps a byte array as decimal numbers, a third writes a
 * semicolon-separated register list under localized headers, and the last lists each given enum
 * type with its raw values and UI texts. The methods share no state and can be called in any
 * order. The register and enum exports log exceptions to the program log instead of throwing them.
 */
using Microsoft.Win32;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
    /// <summary>
    /// saves .txt to verify successfull DVD-Init sequence
    /// saves .txt for each enum type and the related values
    /// saves .csv file of the current ddi file for public view
    /// </summary>
    public static class temporaryCreateFile
    {
        /// <summary>
        /// Reads textCompare.txt from the desktop, joins its lines into blocks and writes one block
        /// per line to the file the user chooses.
        /// </summary>
        public static void SaveDVDINit()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\textCompare.txt";
            List<string> dvdInitBlocks = new List<string>();
            string[] lines = File.ReadAllLines(path);
            string block = "";

            // group the lines, a new block starts at each DVDInit line
            foreach (string line in lines)
            {
                // Lines are joined with no separator. The block built so far is pushed before a
                // DVDInit line starts the next one, so the first entry holds whatever came before
                // the first DVDInit, and it is empty if the file begins with one. Example: the
                // lines "DVDInit A", "x", "DVDInit B", "y" give "", "DVDInit Ax" and "DVDInit By".
                if (line.Contains("DVDInit"))
                {
                    dvdInitBlocks.Add(block);
                    block = line;
                }
                else
                {
                    block += line;
                }
            }
            // The last open block is added only if some DVDInit line was seen. With none, the list
            // stays empty, so a saved file is created empty and all lines read are dropped.
            if (dvdInitBlocks.Count > 0)
            {
                dvdInitBlocks.Add(block);
            }

            SaveFileDialog savefileDialog = new SaveFileDialog();
            savefileDialog.DefaultExt = "";
            savefileDialog.Filter = "Text files (*.txt)|*.txt";
            savefileDialog.FileName = "namesRst";
            savefileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            savefileDialog.OverwritePrompt = true;

            // ShowDialog returns a nullable bool, so comparing to true treats both cancel and null
            // as no save.
            if (savefileDialog.ShowDialog() == true)
            {
                string fullPath = savefileDialog.FileName;
                string fileName = System.IO.Path.GetFileName(fullPath);

                // File.CreateText replaces any existing file at that path; the dialog's
                // OverwritePrompt has already asked the user about that.
                using (StreamWriter writer = File.CreateText(fullPath))
                {
                    foreach (string dvdInitBlock in dvdInitBlocks)
                    {
                        writer.WriteLine(dvdInitBlock);
                    }
                }
            }
        }
        public static void SavebyteFW(byte[] data)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\checkFirmware.txt";
            using (StreamWriter writer = File.CreateText(path))
            {
                // write each byte
                foreach (byte c in data)
                {
                    writer.WriteLine((Int32)c);
                }
            }
        }

        /// <summary>
        /// write a csv file
        /// </summary>
        /// <param name="RegisterDataList"></param>
        public static void SaveRegisterListCSV(RegisterListGralType[] RegisterDataList)
        {
            // Any failure in the dialog or the file write is caught and logged, so the caller
            // never sees an exception and may be left with a partly written file.
            try
            {
                SaveFileDialog savefileDialog = new SaveFileDialog();
                savefileDialog.DefaultExt = "";
                savefileDialog.Filter = "CSV files (*.csv)|*.csv";
                savefileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

                savefileDialog.FileName = "RegisterListFromMyConnectLink";
                savefileDialog.OverwritePrompt = true;

                if (savefileDialog.ShowDialog() == true)
                {
                    string fullPath = savefileDialog.FileName;
                    string fileName = System.IO.Path.GetFileName(fullPath);

                    int nr = 1;
                    string extension = System.IO.Path.GetExtension(fullPath).ToUpper();

                    using (StreamWriter writer = File.CreateText(fullPath))
                    {
                        ////Write Register Information              
                        writer.WriteLine(CompanyNameOEM.OEMLanguageString("Global_Register_Address") + ";" 
                                    + CompanyNameOEM.OEMLanguageString("Global_Data_Format") + ";" 
                                    + CompanyNameOEM.OEMLanguageString("Global_Name"));

                        // One row per register in array order; an empty array yields a file with
                        // only the header line.
                        foreach (RegisterListGralType Reg in RegisterDataList)
                        {
                            // ask for enumType and save it into string mapperName
                            string mapperName = "";
                            // Registers without an enum type get an empty mapper column.
                            if (Reg.RegisterDeviceValueDesc.EnumType != null)
                            {
                                mapperName = Reg.RegisterDeviceValueDesc.EnumType.ToString();
                            }

                            // if there is a convert of hex to a user friendly string, make string ready and translate into string virtName
                            // if no convert, set virtName = ""
                            string virtName = Reg.RegisterDeviceValueDesc.ValueVirtualizer.ToString();
                            // A register that uses the default virtualizer gets an empty column.
                            // The test depends on ToString returning the full type name, which is
                            // what object.ToString does unless the virtualizer overrides it.
                            if (virtName == "Dorderex.InstrumentLink.DeviceInfo.DefaultValueVirtualizer")
                            { virtName = ""; }

                            // Row fields in order: Id, start register, data type, virtual type,
                            // virtualizer name, enum type name, register name.
                            writer.WriteLine(Reg.RegisterDeviceValueDesc.Id + ";" 
                                    + Reg.RegisterDeviceValueDesc.StartRegister +  ";" 
                                    + Reg.RegisterDeviceValueDesc.DataType + ";" 
                                    + Reg.RegVirtualType + ";" 
                                    + virtName + ";" 
                                    + mapperName + ";" 
                                    + Reg.RegisterNameGral);
                            nr++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ExportRegisterList and func. SaveRegisterList()", ex.Message);
            }
        }
        /// <summary>
        /// For each enum type in the list, writes its name, one "raw : UI text" line per value and
        /// a dashed separator line; other types are skipped.
        /// </summary>
        public static void SaveEnumTypeValues(Type[] enumList)
        {
            try
            {
                SaveFileDialog savefileDialog = new SaveFileDialog();
                savefileDialog.DefaultExt = "";
                savefileDialog.Filter = "Text files (*.txt)|*.txt";
                savefileDialog.FileName = "enumRst";
                savefileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                savefileDialog.OverwritePrompt = true;

                if (savefileDialog.ShowDialog() == true)
                {
                    string fullPathAndFilename = savefileDialog.FileName;
                    string path = System.IO.Path.GetFileName(fullPathAndFilename);

                    using (StreamWriter writer = File.CreateText(fullPathAndFilename))
                    {
                        ////Write UI_Enum information
                        foreach (Type enu in enumList)
                        {
                            // Comparing the base type's name to "Enum" selects types derived from
                            // System.Enum. A type whose BaseType is null, such as an interface,
                            // throws here; the catch logs it, and nothing after that type is
                            // written.
                            if (enu.BaseType.Name == "Enum")
                            {
                                writer.WriteLine(enu.Name);
                                EnumValueWithRawValue[] uiValue = EnumHelper.GetAllValues(enu);

                                foreach (EnumValueWithRawValue enumValue in uiValue)
                                {
                                    // Each value is printed as its raw number, then the text
                                    // EnumResolver supplies for the UI.
                                    writer.WriteLine(enumValue.RawValue + " : " + EnumResolver.GetUIText(enumValue.EnumValue));
                                }

                                writer.WriteLine("-----------------------------------------------------------------------");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CompareItem and func. GetValueFormat", ex.Message);
            }
        }
    }
}
