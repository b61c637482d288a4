/*
 * Exports language string tables to an Excel worksheet and imports them back. Export builds a
 * header of key, English, each language selected by a bit mask, and comments, then fills one
 * column per header from StringsFileHandling. Import checks the first two headers and turns each
 * later column named after a LanguagesAQV value into an XElement stored for that language. It also
 * flags when the caller's current language was among the imported columns. Both show a wait cursor
 * while they run and log exceptions instead of throwing.
 */
using Dorderex.InstrumentLink.Base;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.Common.Reflection;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.ExcelOperations;
using Dorderex.InstrumentLink.Common.UserDirectories;
using System.Windows;
using Dorderex.InstrumentLink.SavedConfig;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    public class LanguageExcelData
    {


        public LanguageExcelData()
        {
        }


        /// <summary>
        /// Reset to false at the start of each import and set true when a column for the current
        /// language is imported. Callers read it after ImportIxrozoFromExcel returns.
        /// </summary>
        private bool reloadCurrentLanguage;

        public bool ReloadCurrentlanguage
        {
            get => reloadCurrentLanguage;
            set => reloadCurrentLanguage = value;
        }

        /// <summary>
        /// languagesToExport is a bit mask in which bit n selects the language with raw value n.
        /// For example, 0b110 selects raw values 1 and 2. English is always added as the first
        /// language column, whatever the mask holds.
        /// </summary>
        public void IxrozoExcelExportData(ulong languagesToExport, string filename)
        {

            try
            {
                WaitCursor w = new WaitCursor();
                w.Start();
                ulong temp_value;
                ulong temps;
                EnumValueWithRawValue[] all_settings = EnumHelper.GetAllValues(typeof(LanguagesAQV));
                List<string> header = new List<string>();
                List<LanguagesAQV> languageIds = new List<LanguagesAQV>();
                header.Add(CompanyNameOEM.OEMLanguageString("Global_Key"));
                header.Add(LanguagesAQV._En.ToString());       //First add English manually
                languageIds.Add(LanguagesAQV._En);

                foreach (var choice in all_settings)
                {
                    double temp = Math.Pow(2, choice.RawValue);
                    // A power of two that does not parse as a ulong is skipped, so that language
                    // cannot be exported.
                    if (ulong.TryParse(temp.ToString(), out temp_value))
                    {
                        temps = temp_value & languagesToExport;
                        if (temps != 0)
                        {
                            languageIds.Add((LanguagesAQV)choice.EnumValue);
                            header.Add(choice.EnumValue.ToString());
                        }
                    }
                }
                //Ver 51.6.26.3


                header.Add(CompanyNameOEM.OEMLanguageString("Global_Comments"));
                // Column layout, 1-based: column 1 holds keys, column 2 English, column i + 2 the
                // language languageIdsArray[i], and the last column, at index
                // outputHeaders.Count(), holds comments.
                string[] outputHeaders = header.ToArray();
                LanguagesAQV[] languageIdsArray = languageIds.ToArray();

                ExportToExcel Xls = new ExportToExcel();
                Xls.ExportDirectoryNameXLS = Dorderex.InstrumentLink.Common.UserDirectories.UserVariable.AQVSelectedDirectory;
                Xls.ExportDirectoryTypeXLS = "AQVSelectedDirectory";
                Xls.ExportFilenameXLS = "Ixrozo Languages";
                Xls.ExportWorkSheetNamenameXLS = "Languages";
                Xls.CreateWorkBookAllSheets(0);
                Worksheet aVinstrumentControlWorksheet = Xls.CreateWorkSheet();
                Xls.SetWorkSheetHeader(aVinstrumentControlWorksheet, outputHeaders);

                // Every language and comment column is filled in this key order, so its rows line
                // up with the keys.
                string[] keyColumn = StringsFileHandling.KeyValues();
                Xls.SetWorkSheetData(aVinstrumentControlWorksheet, 1, keyColumn, false);

                for (int i = 0; i < languageIdsArray.Count(); i++)
                {
                    string[] text = StringsFileHandling.LanguagesExportValues(filename, languageIdsArray[i],keyColumn);
                    //Ver 51.5.57.4
                    Xls.SetWorkSheetData(aVinstrumentControlWorksheet, i + 2, text, true);

                }

                string[] comments = StringsFileHandling.CommentValue(keyColumn);
                Xls.SetWorkSheetData(aVinstrumentControlWorksheet, outputHeaders.Count(), comments, false);
                Xls.SetWorkSheeAutoFit(aVinstrumentControlWorksheet);
                w.Stop();
                Xls.SaveWokSheet(DocType.Excel);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in LanguageExcelData and func. IxrozoExcelExportData()", ex.Message);
            }
        }

        /// <summary>
        /// The workbook is chosen by ImportFromExcel. filename names the strings store being
        /// written, and currentLanguage is compared against the imported columns.
        /// </summary>
        public void ImportIxrozoFromExcel(ushort currentLanguage, string filename)
        {
            // Created outside the try block, so a failure in this constructor reaches the caller
            // and is not logged here.
            ImportFromExcel objXLimport = new ImportFromExcel(UserVariable.AQVSelectedDirectory, "AQVSelectedDirectory");
            try
            {
                ReloadCurrentlanguage = false;
                if (objXLimport.IsFileGotten == true)
                {
                    //Ver 51.5.53.4
                    WaitCursor w = new WaitCursor();
                    w.Start();

                    // Only a value defined in LanguagesAQV can set the reload flag.
                    bool IsCurrentlanguage = Enum.IsDefined(typeof(LanguagesAQV), (int)currentLanguage);

                    List<string> keyNames;
                    //Ver 51.5.55.1
                    string[] headers = objXLimport.GetHeaders();
                    // A sheet whose first two headers are not key and English is skipped entirely,
                    // but its workbook is still closed.
                    if (headers[0] == CompanyNameOEM.OEMLanguageString("Global_Key") && headers[1] == LanguagesAQV._En.ToString())
                    {
                        ISavedContentManager manager = SavedContentManagerFactory.GetManager(SavedContentType.ConnectConfiguration);
                        keyNames = objXLimport.getDataKeyColumn(1);
                        //This if statement makes allowance for double columns. If column title contain No such function as Enum Try parse this prevent a crash when importing Aqv file. Ver 51.6.42.4
                        for (int i = 2; i < headers.Count(); i++)
                        {
                            LanguagesAQV language;
                            if (Enum.TryParse(headers[i], out language))
                            {
                                if (IsCurrentlanguage && (int)language == currentLanguage)
                                {
                                    ReloadCurrentlanguage = true;
                                }
                                // Reads as many rows as there are keys, so each value pairs with
                                // the key in the same row.
                                List<string> columnData = objXLimport.getDataColumn(i + 1, keyNames.Count(),"");
                                XElement persistantString = StringsFileHandling.ToPersistanceImportString(keyNames.ToArray(), columnData.ToArray()); //Ver 51.5.54.3
                                StringsFileHandling.LanguagesImportValues(filename, language, persistantString);
                            }
                        }
                    }
                    objXLimport.CloseWorkbook();

                    w.Stop();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in MCCExcelData and func. MCCExcelImporttData()", ex.Message); //Ver 51.6.15.11
                // Closes the workbook on failure as well, so it is not left open after an
                // exception.
                objXLimport.CloseWorkbook();//Ver 51.5.55.2

            }
        }

    }
}
