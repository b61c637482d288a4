/*
 * Collects, when the object is built, every value needed to write an .ATF configuration text:
 * fixed section text blocks plus one formatted string per parameter, MCC entry, report point,
 * trend point, picture point and remote-control machine. Most data is read from the
 * IDeviceValueSupplier by building a DeviceValueId name such as "WGDSignal3MinValue" and parsing
 * it with EnumHelper.Parse. MCC data is read instead from the static MCCList.MCC_ValuesList. The
 * constructor stores the supplier first and then runs the getters in a fixed order, and each
 * getter fills its own public array properties. Some arrays hold DeviceValueId names rather than
 * values, so a consumer must resolve them.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.RegisterFormat;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates
{
    /// <summary>
    /// Holds the fixed text blocks and the per-section arrays that make up one .ATF file. Apart
    /// from the menu arrays, all getter results are filled once by the constructor and can be
    /// rebuilt by calling a getter again.
    /// </summary>
    public class ATFData
    {
        #region variable declaration

        /// <summary>
        /// Assigned only in the constructor and read by every getter except GetMCCData. It must be
        /// set before any getter runs.
        /// </summary>
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Fill in lines "Fixed lines" 
        /// </summary>
        /// 
        public string[] atfFixedLines =
        {
              "; Unique id ",
              "; Title ",
              "; SubTitle ",
              "; TrendTest 30",
              ";-----------------------------------------------------------------------------",
              "; Revision: MyConnect Link \tContoso",
              "; IxroZo configuration - Created with MyConnect Link",
              ";-----------------------------------------------------------------------------",
              ";",
              ";\tDO NOT CHANGE OR REMOVE THIS HEADER!\t\t$20000/MSTW/C32S$",
              ";",
              "; {AQVF:} 0000.0000 0000.0000 0000.0000 0000.0000",
              ";-----------------------------------------------------------------------------",
              "; Station number and name: ",
              ";-----------------------------------------------------------------------------",
              "",
              "@ \""
        };

        /// <summary>
        /// Fixed text for the MCC section header. Lines starting with ";" are comment lines, and
        /// empty strings become blank lines. The literal "100" sits between two comment blocks as a
        /// value line.
        /// </summary>
        public string[] atfMCCFixedLines =
        {
              ";-----------------------------------------------------------------------------",
              ";",
              "; Type of controler",
              ";\t\t      100, 100, 100 = Build with MyConnect Link",
              ";-----------------------------------------------------------------------------",
              "",
              "100",
              "",
              ";-----------------------------------------------------------------------------",
              "; Number of channels for setup (0-199)",
              ";-----------------------------------------------------------------------------"
        };

        /// <summary>
        /// Fixed header that sits above the MCC data lines. It ends with two empty strings, which
        /// give blank lines before the data.
        /// </summary>
        public string[] atfMCC2FixedLines =
        {
              ";-----------------------------------------------------------------------------",
              "; Data for setup",
              ";",
              "; Channel Type (A/B/C/D/S/T/I/n) Min Max Text Setpoint Time",
              "; \"; Gname\" defines a group header",
              ";-----------------------------------------------------------------------------",
              "",
              ""
        };

        /// <summary>
        /// Fixed text for the input and report sections. It includes a literal "0" value line for
        /// the input count and ends at the header that asks for the number of report points.
        /// </summary>
        public string[] WGDSignalFixedLines =
            {
              ";-----------------------------------------------------------------------------",
              "; Number of inputs on MAS (Only used with station type 6, 100 and 101)",
              ";-----------------------------------------------------------------------------",
              "",
              "0",
              "",
              ";-----------------------------------------------------------------------------",
              "; Input Dummy(0) Min Max Text High Low Hystereses Decimals",
              "; The dummy must always be 0 with station type 100 and 101",
              ";-----------------------------------------------------------------------------",
              "",
              "",
              ";-----------------------------------------------------------------------------",
              "; Number of points in Report",
              ";-----------------------------------------------------------------------------",
              ""
            };

        /// <summary>
        /// Column header that sits above the report point lines built by GetWGDData.
        /// </summary>
        public string[] WGDWGHSignal2FixedLines =
        {
              ";-----------------------------------------------------------------------------",
              "; Point Text_number Wagon Min Max Max_input_value",
              "; Text number < 1000 located in RAPPTEXT.CFG",
              "; Text number >=1000 located in ANL????.RFG",
              ";-----------------------------------------------------------------------------",
              ""
        };

        /// <summary>
        /// Header that sits above the trend point count and the trend lines built by GetWGHData.
        /// </summary>
        public string[] WGHLogChannelFixedLines =
        {
              ";-----------------------------------------------------------------------------",
              "; Number of points for Historical trend",
              ";-----------------------------------------------------------------------------",
              ""
        };
        /// <summary>
        /// Header that sits above the picture count. The per-picture header lines come from
        /// GetWGSHeader.
        /// </summary>
        public string[] WGSFixedLines =
        {
              ";-----------------------------------------------------------------------------",
              "; Number of pictures for monitor (status)",
              ";-----------------------------------------------------------------------------",
              ""
        };
        /// <summary>
        /// Column header that sits above the picture point lines. Its "-20 = Dyntext" note matches
        /// the constant "-20" that GetWGSDataPage puts into every point line.
        /// </summary>
        public string[] WGSFixed2Lines =
        {
              ";-----------------------------------------------------------------------------",
              "; Picture type of picture No of points file_name_static file_name_dynamic",
              ";",
              "; Must be entered for every picture to the plant",
              "; For every picture following must be given",
              ";",
              "; The status items are only used by AquaWork, in IxroZo all status",
              "; definitions are located in the picture (.aqd)",
              ";",
              "; Point Text number Wagon Min Max Input_value Row(x) Col(y) Extra",
              "; Text numbers",
              ";   -20 = Dyntext",
              ";-----------------------------------------------------------------------------",
              "",
              ""
        };

        /// <summary>
        /// Header that sits above the count of remote-controlled machines.
        /// </summary>
        public string[] RemoteControlFixedLines =
        {
              ";-----------------------------------------------------------------------------",
              "; Number of machines to control (remote control)",
              ";-----------------------------------------------------------------------------",
              ""
        };

        /// <summary>
        /// Column header that sits above the remote-control machine lines.
        /// </summary>
        public string[] RemoteControlFixed2Lines =
        {
              ";-----------------------------------------------------------------------------",
              "; Machine number \"Name\" Forward Reverse {Field1(F),Field2(B),Field3(N),Field4(M}",
              ";-----------------------------------------------------------------------------",
              ""
        };

        /// <summary>
        /// Header that sits above the alarm code lines.
        /// </summary>
        public string[] AlarmCodeFixedLines =
{
              ";-----------------------------------------------------------------------------",
              "; Alarmcode Initial_Priority",
              ";-----------------------------------------------------------------------------",
              ""
        };

        /// <summary>
        /// Closing block that marks the end of the file.
        /// </summary>
        public string[] EndLines =
        {
              ";-----------------------------------------------------------------------------",
              "; End Of File",
              ";-----------------------------------------------------------------------------",
              ""
        };


        /// <summary>
        /// [01] from ; $PARM[01], Info: PRA-E, same value as DeviceValueEnum "Middle"
        /// you will find the value in DeviceValueEnumsAqT, call DeviceValueEnumsAqT.IxrozoMCCParameterType.Parm[parameterNumber]
        /// write "; $" + result/value + PARM" + number in the ATF Session
        /// </summary>
        public string[] ParameterNumber { get; set; }
        /// <summary>
        /// field in the mdf
        /// </summary>
        public string[] ParameterTextId { get; set; }
        /// <summary>
        /// The MCC arrays from PosMCC through NumberOfMenus are parallel. Index i in each belongs
        /// to entry i of MCCList.MCC_ValuesList, and all of them are assigned together at the end
        /// of GetMCCData.
        /// </summary>
        public string[] PosMCC { get; set; }
        public string[] ChannelTypeMCC { get; set; }
        public string[] MinValueMCC { get; set; }
        public string[] MaxValueMCC { get; set; }
        public string[] DefaultValueMCC { get; set; }
        /// <summary>
        /// fixed Lines at each column
        /// </summary>
        public string[] FixedZerosMCC { get; set; }
        /// <summary>
        /// Actual value of the MCC that write into the ATF, field in the mdf, used also for the CSA generation
        /// </summary>
        public string[] CSAMCCid { get; set; }
        /// <summary>
        /// fixed Value for each menu
        /// </summary>
        public string[] MinMenuValueMCC { get; set; }
        public string[] MaxMenuValueMCC { get; set; }
        public string[] DefaultMenuValueMCC { get; set; }

        /// <summary>
        /// Stays 0 for every entry except the IntegerMenu type, where it takes the entry's own
        /// NumberOfMenus.
        /// </summary>
        public ushort[] NumberOfMenus { get; set; }
        /// <summary>
        /// Dimensions are [MCC entry count, 16]. Each cell holds a DeviceValueId name, not a value:
        /// for example, entry 0, column 2 holds "MCCData1Menu3".
        /// </summary>
        public string[,] AllMenu { get; set; }

        public string[] Menu1 { get; set; }
        public string[] Menu2 { get; set; }
        public string[] Menu3 { get; set; }
        public string[] Menu4 { get; set; }
        public string[] Menu5 { get; set; }
        public string[] Menu6 { get; set; }
        public string[] Menu7 { get; set; }
        public string[] Menu8 { get; set; }
        public string[] Menu9 { get; set; }
        public string[] Menu10 { get; set; }
        public string[] Menu11 { get; set; }
        public string[] Menu12 { get; set; }
        public string[] Menu13 { get; set; }
        public string[] Menu14 { get; set; }
        public string[] Menu15 { get; set; }
        public string[] Menu16 { get; set; }

        /// <summary>
        /// Each array has one fully formatted line per point, built by GetWGDData and GetWGHData.
        /// </summary>
        public string[] WGDdata { get; set; }
        public string[] WGHdata { get; set; }

        /// <summary>
        /// Each header array has two lines: a comment line and the picture definition line. The
        /// data arrays have one line per point of that page.
        /// </summary>
        public string[] WGSHeaderPage1 { get; set; }
        public string[] WGSHeaderPage2 { get; set; }
        public string[] WGSDataPage1 { get; set; }
        public string[] WGSDataPage2 { get; set; }

        /// <summary>
        /// These arrays are parallel by machine index. The Name and Field arrays hold DeviceValueId
        /// name strings, while the Source arrays hold the ToString text of values read from the
        /// supplier.
        /// </summary>
        public string[] RemoteControlName { get; set; }
        public string[] RemoteControlSource { get; set; }
        public string[] RemoteControlSourceNr { get; set; }
        public string[] RemoteControlField1 { get; set; }
        public string[] RemoteControlField2 { get; set; }
        public string[] RemoteControlField3 { get; set; }
        public string[] RemoteControlField4 { get; set; }

        /// <summary>
        /// Maps the MCC data type to the channel-type column text. Float types map to their number
        /// of decimals, for example Float_numberDecimals_2 gives "2", and integer types map to a
        /// letter. Both time types give "S". Analog and Group map to an empty string, and
        /// GetMCCData sets ParmType to "" for Group anyway.
        /// </summary>
        private Dictionary<DeviceValueEnumsAqT.IxrozoMCCDataType, string> mccDataType = new Dictionary<DeviceValueEnumsAqT.IxrozoMCCDataType, string>
        {
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Integer_U16_U32, "0" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Float_numberDecimals_0, "0" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Float_numberDecimals_1, "1" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Float_numberDecimals_2, "2" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Float_numberDecimals_3, "3" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Float_numberDecimals_4, "4" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Integer, "D" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.IntegerTime, "S" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.IntegerTime60, "S" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.IntegerBin, "I" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.IntegerMenu, "M" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Text, "C" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Analog, "" },
            { DeviceValueEnumsAqT.IxrozoMCCDataType.Group, "" }
        };

        #endregion

        /// <summary>
        /// The amount arguments are the number of items each getter reads. Passing 0 gives empty
        /// arrays for that section, and a negative count does the same because each loop simply
        /// does not run.
        /// </summary>
        public ATFData(IDeviceValueSupplier deviceValueSupplier, int amountParameter, int amountWGD, int amountWGH, int amountPage1, int amountPage2, int amountRemoteControl)
        {
            // Must run before the getters, because they all read through this field.
            m_DeviceValueSupplier = deviceValueSupplier;
            /* call all functions for get the variables for write the .ATF-file*/
            GetParameterData(amountParameter);
            // Takes no count: the number of MCC entries comes from the length of the static list.
            GetMCCData();
            GetWGDData(amountWGD);
            // Also needs amountWGD, because trend point numbers continue after the report point
            // numbers.
            GetWGHData(amountWGD, amountWGH);
            // Unlike the other getters, this path has no try/catch of its own, so an exception
            // raised while building the picture headers leaves the constructor.
            GetWGSData(amountPage1, amountPage2);
            GetRemoteControlData(amountRemoteControl);
        }

        /// <summary>
        /// Write the parameter file names in the ATF writer example: "[02];"$PARM[02], Info: PRM-A, Same value as devicevalue Start"
        /// This part have no own section in the ATF, get write at the part "; Station number and name:" 
        /// </summary>
        public void GetParameterData(int amount)
        {
            // Counts from 1 to amount and reads "ParameterTextNumber{i}" each time. If the value
            // text is "01", the line becomes "; $PARAM01". A null value makes ToString throw a
            // NullReferenceException, which the catch logs.
            try
            {
                /* write the parameter file names in the ATF writer example: "[01];"$PARM[01], Info: PRA-E, Same value as devicevalue Middle"*/
                List<string> ParameterNumberList = new List<string>();
                /* write the individual parameter file name as string*/
                List<string> ParameterTextIdList = new List<string>();
                /* start with 1 not with 0. therefore the first value at index 0 in the tableuse should be empty*/
                for (int i = 1; i <= amount; i++)
                {
                    /* get the value with the name of the ParameterNumber in the device, i start with 1 because the for start with 1*/
                    object Parameter = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("ParameterTextNumber{0}", (i))));
                    /* write this parameter with the actual value e.g. 01,to the list*/
                    ParameterNumberList.Add("; $PARAM" + Parameter.ToString());
                    /* write the .PAR file name in the ATF example: ANL0002.PAR*/
                    string ParameterName = "ParameterText" + (i).ToString();
                    // Stores only the id name, such as "ParameterText2", not the value behind it.
                    ParameterTextIdList.Add(ParameterName);

                }

                // Both arrays are assigned only after the whole loop succeeds. Any exception
                // leaves them as they were, which is null on the first call.
                ParameterNumber = ParameterNumberList.ToArray();
                ParameterTextId = ParameterTextIdList.ToArray();
            }
            catch (Exception e)
            {
                // The first argument of this call is true in every getter that logs an error.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ATFData and func. GetParameterNumber()", e.Message);
            }
        }
        /// <summary>
        /// ; MCC-data Pos  ChT           Min             Max         Default
        /// 340 = Every line in MCC need a position number. number 340 write in all MCC data, statically
        /// </summary>
        public void GetMCCData()
        {
            try
            {
                // Copies the static list into an array once, so every index in the loop refers to
                // the same snapshot.
                var listmccall = MCCList.MCC_ValuesList.ToArray();
                List<string> PosMCCList = new List<string>();
                List<string> ChannelTypeMCCList = new List<string>();
                List<string> MinValueMCCList = new List<string>();
                List<string> MaxValueMCCList = new List<string>();
                List<string> DefaultValueMCCList = new List<string>();
                List<string> FixedZerosMCCList = new List<string>();
                List<string> CSAMCCidList = new List<string>();
                List<ushort> NumberOfMenusList = new List<ushort>();
                // The fixed second dimension of 16 sets the upper limit of menus for each entry.
                string[,] AllMenuList = new string[listmccall.Count(), 16]; // 16 = max amount of menus

                for (int i = 0; i < listmccall.Count(); i++)
                {
                    // Example: entry index 4 gives "MCCData5CentralSystemAlarm". This is later
                    // passed to CSAStrings.
                    string Csamccid = String.Format("MCCData{0}CentralSystemAlarm", (i + 1));
                    // get all values for the menu position
                    for (int j = 0; j < 16; j++)
                    {
                        // Builds the 16 menu id names for this entry, whatever its type.
                        AllMenuList[i, j] = String.Format("MCCData{0}Menu{1}", (i + 1), (j + 1));
                    }

                    var ActualDataType = listmccall[i].DataType;
                    string ParmType = "";
                    // Pads on the right to at least 4 columns so the next column starts at the
                    // same place. The Group case replaces this value.
                    string GroupHeader = Common.RegisterFormat.IxrozoMCCFormat.Pos(listmccall[i].MCCDataValue).PadRight(4);
                    string MinValue = "";
                    string MaxValue = "";
                    string DefaultValue = "";
                    ushort NumberOfMenus = 0;
                    // PadLeft(9) on the 8-character text adds one leading space, giving "
                    // 00:00:00".
                    string FixedZero = "00:00:00".PadLeft(9);
                    // Get the right value with the found / exist key.
                    bool isDefined = Enum.IsDefined(typeof(DeviceValueEnumsAqT.IxrozoMCCDataType), (int)ActualDataType);
                    // An undefined numeric value in the data type skips the switch and takes the
                    // else branch, with "0" as channel type.
                    if (isDefined) {
                        // If a defined type has no entry in the map, ParmType stays empty.
                        if (mccDataType.ContainsKey(ActualDataType)) {
                            ParmType = mccDataType[ActualDataType];
                        }
                        switch(ActualDataType){
                            // The ";G" marker in the position column is what CSAStrings checks to
                            // write an unquoted group name. A group line gets no channel type, no
                            // time, and empty min, max and default values.
                            case DeviceValueEnumsAqT.IxrozoMCCDataType.Group:
                                GroupHeader = ";G";
                                ParmType = "";
                                FixedZero = "";
                                break;
                            // A text entry always gets fixed limits. Each is padded to 17 columns,
                            // so "16.000" gets 11 leading spaces.
                            case DeviceValueEnumsAqT.IxrozoMCCDataType.Text:
                                /* example: if id or datatype text than 0.000, 16.000, 0.000 */
                                MinValue = "0.000".PadLeft(17);
                                MaxValue = "16.000".PadLeft(17);
                                DefaultValue = "0.000".PadLeft(17);
                                break;
                            // Min is the literal "000". Max is the bit count in three digits, so 8
                            // bits gives "008", padded to 17 columns.
                            case DeviceValueEnumsAqT.IxrozoMCCDataType.IntegerBin:
                                /* example: if id or datatype Binär than 0.000, ElementCount, 0.000 */
                                MinValue = "000".PadLeft(17);
                                MaxValue = listmccall[i].AmountBits.ToString("000").PadLeft(17);
                                DefaultValue = listmccall[i].DefaultNumeric.ToString("0.000").Replace(',', '.').PadLeft(17);
                                break;
                            // Menu entries take their limits from the menu fields of the entry,
                            // not from MinValue or MaxValue.
                            case DeviceValueEnumsAqT.IxrozoMCCDataType.IntegerMenu:
                                /* example: if id or datatype Integer than 0.000, ElementCount, 0.000 */
                                MinValue = listmccall[i].MenuMinValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                                MaxValue = listmccall[i].MenuMaxValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                                DefaultValue = listmccall[i].MenuDefaultValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                                NumberOfMenus = listmccall[i].NumberOfMenus;
                                break;
                            // Example: MinValue 20.5 formats as "20.500" ("20,500" under a
                            // comma-decimal culture, which Replace turns back to "20.500") and is
                            // padded to 17 columns.
                            default:
                                /* example: if id or datatype != text, Binär than 20.500, 1780.600, 48.550*/
                                MinValue = listmccall[i].MinValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                                MaxValue = listmccall[i].MaxValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                                DefaultValue = listmccall[i].DefaultValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                                break;
                        }
                    } else {
                        // first "Parmtype input field menuentry"
                        ParmType = "0";
                        // but second like value, because value and menu at the same time
                        MinValue = listmccall[i].MinValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                        MaxValue = listmccall[i].MaxValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                        DefaultValue = listmccall[i].DefaultValue.ToString("0.000").Replace(',', '.').PadLeft(17);
                    }
                    // Exactly one item is added to every list per entry, which keeps all MCC
                    // arrays index-aligned.
                    PosMCCList.Add(GroupHeader);
                    ChannelTypeMCCList.Add(ParmType);
                    MinValueMCCList.Add(MinValue); // 2400.000
                    MaxValueMCCList.Add(MaxValue); // 422.000
                    DefaultValueMCCList.Add(DefaultValue); // 80.000
                    FixedZerosMCCList.Add(FixedZero); // 00:00:00 
                    CSAMCCidList.Add(Csamccid);
                    NumberOfMenusList.Add(NumberOfMenus);
                }

                // All arrays are set together only after the loop finishes, so an exception leaves
                // every MCC property as it was.
                PosMCC = PosMCCList.ToArray();
                ChannelTypeMCC = ChannelTypeMCCList.ToArray();
                MinValueMCC = MinValueMCCList.ToArray();
                MaxValueMCC = MaxValueMCCList.ToArray();
                DefaultValueMCC = DefaultValueMCCList.ToArray();
                FixedZerosMCC = FixedZerosMCCList.ToArray();
                CSAMCCid= CSAMCCidList.ToArray();
                NumberOfMenus = NumberOfMenusList.ToArray();
                AllMenu = AllMenuList;
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ATFData and func. GetMCCData()", e.Message);
            }
        }
        /// <summary>
        /// Write in this part the DeviceValueID of the register that should be display in AquaVie
        /// If you use text then stringstring, elementcount, 0.000
        /// Here we use if text ok?  0.00 16, 0.00 maybe some other dataformat can cause error
        /// </summary>
        /// <param name="amountWGD"></param>
        public void GetWGDData(int amountWGD)
        {
            try
            {
                // Lines are built for points 1 to amountWGD, and each reads four ids of the form
                // "WGDSignal{i}...".
                List<string> WGDdataList = new List<string>();
                // point ParameterNumber
                string a;
                // These defaults are set again for each point. When a value is null or does not
                // parse as float, the point gets the default "0".
                string MinValue = "0".PadLeft(11);
                string MaxValue = "0".PadLeft(11);
                string MaxValue2 = "0".PadLeft(7);
                // used for literature in the mdf files this will be  different
                string left = " ; {DC} ";
                string ParameterName = "";
                string b;
                for (int i = 1; i <= amountWGD; i++)
                {
                    // Resets the three numeric columns so that a value that is null or cannot be
                    // parsed does not keep the previous point's text.
                    MinValue = "0".PadLeft(11);
                    MaxValue = "0".PadLeft(11);
                    MaxValue2 = "0".PadLeft(7);
                    // Point number, text number and wagon column. Example: i=3 gives "3   " +
                    // "1003" + "   3", which is "3   1003   3".
                    a = i.ToString().PadRight(4) + (i + 1000) + i.ToString().PadLeft(4);
                    object MinValueAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGDSignal{0}MinValue", i)));
                    object MaxValueAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGDSignal{0}MaxValueAQV", i)));
                    object MaxValue2Ask = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGDSignal{0}MaxValueRTU", i)));
                    object ParameterNameAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGDSignal{0}Name", i)));
                    float x, y, z;
                    if (MinValueAsk != null)
                    {
                        // float.TryParse uses the current culture, and only serves as a check. The
                        // original value text is kept, with commas turned into dots, and padded to
                        // 11 columns.
                        if (float.TryParse(MinValueAsk.ToString(), out x))
                        {
                            MinValue = MinValueAsk.ToString().Replace(',', '.').PadLeft(11);
                        }
                    }
                    if (MaxValueAsk != null)
                    {

                        if (float.TryParse(MaxValueAsk.ToString(), out y))
                        {
                            MaxValue = MaxValueAsk.ToString().Replace(',', '.').PadLeft(11);
                        }
                    }
                    if (MaxValue2Ask != null)
                    {

                        if (float.TryParse(MaxValue2Ask.ToString(), out z))
                        {
                            // The RTU maximum column is 7 wide, compared with 11 for the min and
                            // max columns.
                            MaxValue2 = MaxValue2Ask.ToString().Replace(',', '.').PadLeft(7);
                        }
                    }
                    if (ParameterNameAsk != null)
                    {

                        // All spaces are removed. A name of 41 characters or more is cut to its
                        // first 40.
                        ParameterName = (ParameterNameAsk.ToString()).Replace(" ", string.Empty);
                        if (ParameterName.Length >= 41)
                        {
                            ParameterName = ParameterName.Substring(0,40);
                        }
                    }
                    /* Finish the string with Rp to save always a parameter file*/
                    b = a + MinValue + MaxValue + MaxValue2 + left + "Rp" + ParameterName;
                    // Line layout: the number block, then min (11), max (11) and RTU max (7), then
                    // the " ; {DC} " marker and "Rp" directly followed by the name.
                    WGDdataList.Add(b);
                }
                // Assigned only after every point is built. An exception leaves WGDdata unchanged
                // and is logged.
                WGDdata = WGDdataList.ToArray();
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ATFData and func. GetWGDData()", e.Message);
            }
        }

        /// <summary>
        /// Write in this part the DeviceValueID of the register that should be display in AquaVie historical Log
        /// If you use text then stringstring, elementcount, 0.000
        /// Here we use if text ok?  0.00 16, 0.00 maybe some other dataformat can cause error
        /// </summary>
        /// <param name="amountWGD"></param>
        public void GetWGHData(int amountWGD, int amountWGH)
        {
            try
            {
                // Works the same way as GetWGDData, but reads the "WGHLogChannel{i}..." ids.
                List<string> WGHdataList = new List<string>();

                // point ParameterNumber
                string a;
                string MinValue = "0".PadLeft(11);
                string MaxValue = "0".PadLeft(11);
                string MaxValue2 = "0".PadLeft(7);
                // This extra " 1" column is inserted after the RTU maximum. It does not appear in
                // the report point lines.
                string SecondNumber = " 1";
                // used for literature in the mdf files this will be  different
                string left = " ; {DC} ";
                string ParameterName = "";
                string b;
                for (int i = 1; i <= amountWGH; i++)
                {
                    MinValue = "0".PadLeft(11);
                    MaxValue = "0".PadLeft(11);
                    MaxValue2 = "0".PadLeft(7);
                    // Text numbers continue after the report points. Example: amountWGD=5, i=2
                    // gives "2   1007   2".
                    a = i.ToString().PadRight(4) + (i + 1000 + amountWGD) + i.ToString().PadLeft(4);
                    object MinValueAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGHLogChannel{0}MinValue", i)));
                    object MaxValueAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGHLogChannel{0}MaxValueAQV", i)));
                    object MaxValue2Ask = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGHLogChannel{0}MaxValueRTU", i)));
                    object ParameterNameAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGHLogChannel{0}Name", i)));
                    float x, y, z;
                    if (MinValueAsk != null)
                    {
                        if (float.TryParse(MinValueAsk.ToString(), out x))
                        {
                            // A parsed value is padded to 10 columns here, while the unparsed
                            // default "0" keeps its 11-column padding.
                            MinValue = MinValueAsk.ToString().Replace(',', '.').PadLeft(10);
                        }
                    }
                    if (MaxValueAsk != null)
                    {

                        if (float.TryParse(MaxValueAsk.ToString(), out y))
                        {
                            MaxValue = MaxValueAsk.ToString().Replace(',', '.').PadLeft(10);
                        }
                    }
                    if (MaxValue2Ask != null)
                    {

                        if (float.TryParse(MaxValue2Ask.ToString(), out z))
                        {
                            MaxValue2 = MaxValue2Ask.ToString().Replace(',', '.').PadLeft(7);
                        }
                    }
                    if (ParameterNameAsk != null)
                    {

                        ParameterName = (ParameterNameAsk.ToString()).Replace(" ", string.Empty);
                        if (ParameterName.Length >= 41)
                        {
                            ParameterName = ParameterName.Substring(0, 40);
                        }
                    }
                    /* Finish the string with Tr to save always a trend entry*/
                    b = a + MinValue + MaxValue + MaxValue2 + SecondNumber + left + "Tr" + ParameterName;
                    // Layout: number block, min, max, RTU max, " 1", the " ; {DC} " marker, then
                    // "Tr" and the name.
                    WGHdataList.Add(b);
                }
                WGHdata = WGHdataList.ToArray();
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ATFData and func. GetWGHData()", e.Message);
            }
        }
        /// <summary>
        /// Get the data from the .mdf for the first 16 screens
        /// </summary>
        /// <param name="amountWGSPage1"></param>
        public void GetWGSData(int amountWGSPage1, int amountWGSPage2)
        {
            // Each header uses page number 1 or 2 and the point count of its own page.
            WGSHeaderPage1 = GetWGSHeader(1, amountWGSPage1);

            WGSHeaderPage2 = GetWGSHeader(2, amountWGSPage2);

            // Page 2 starts its id numbers 110 higher than page 1, so its point 1 reads
            // "WGSData111MinValue".
            WGSDataPage1 = GetWGSDataPage(amountWGSPage1, (ushort)1, 0);
            WGSDataPage2 = GetWGSDataPage(amountWGSPage2, (ushort)2, 110);
        }

        /// <summary>
        /// Builds one line per picture point and reads "WGSData{i + overflow}..." ids. Line
        /// numbering always starts at 1, while overflow shifts only the ids being read.
        /// </summary>
        public string[] GetWGSDataPage(int amountWGS, ushort page, int overflow)
        {
            List<string> Adjustment = new List<string>();
            try
            {
                string b;
                string MinValue = "0".PadLeft(11);
                string MaxValue = "0".PadLeft(11);
                string MaxValue2 = "0".PadLeft(7);
                // This column always stays "0" padded to 5, because nothing assigns it again.
                string MaxValue3 = "0".PadLeft(5);
                // used for literature in the mdf files this will be different
                string left = "    0    0 ; ";
                string ParameterName = "";
                string c;

                for (int i = 1; i <= amountWGS; i++)
                {
                    MinValue = "0".PadLeft(11);
                    MaxValue = "0".PadLeft(11);
                    MaxValue2 = "0".PadLeft(7);
                    // Example: i=4 gives "4    " + "-20" + "   4", which is "4    -20   4".
                    b = i.ToString().PadRight(5) + "-20" + i.ToString().PadLeft(4);
                    object MinValueAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGSData{0}MinValue", i + overflow)));
                    object MaxValueAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGSData{0}MaxValueAQV", i + overflow)));
                    object MaxValue2Ask = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGSData{0}MaxValueRTU", i + overflow)));
                    object ParameterNameAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("WGSData{0}SignalName", i + overflow)));
                    float x, y, z;
                    if (MinValueAsk != null)
                    {
                        if (float.TryParse(MinValueAsk.ToString(), out x))
                        {
                            // Here the parsed float is reformatted with three decimals and padded
                            // to 17 columns. A value that does not parse keeps the 11-column
                            // default "0".
                            MinValue = x.ToString("0.000").Replace(',', '.').PadLeft(17);
                        }
                    }
                    if (MaxValueAsk != null)
                    {
                        if (float.TryParse(MaxValueAsk.ToString(), out y))
                        {
                            // Same rule as the minimum: reformatted to three decimals and padded
                            // to 17 columns when it parses, otherwise the 11-column "0".
                            MaxValue = y.ToString("0.000").Replace(',', '.').PadLeft(17);
                        }
                    }
                    if (MaxValue2Ask != null)
                    {
                        if (float.TryParse(MaxValue2Ask.ToString(), out z))
                        {
                            // Uses the default float format, so 12.5 gives "12.5" and 3 gives "3",
                            // padded to 7 columns.
                            MaxValue2 = z.ToString().Replace(',', '.').PadLeft(7);
                        }
                    }
                    if (ParameterNameAsk != null)
                    {
                        ParameterName = (ParameterNameAsk.ToString()).Replace(" ", string.Empty);
                        if (ParameterName.Length >= 41)
                        {
                            ParameterName = ParameterName.Substring(0, 40);
                        }
                        // The "St" prefix is added only when a name value was returned for this
                        // point.
                        ParameterName = "St" + ParameterName;
                    }

                    // Layout: number block, min, max, RTU max, the constant 5-wide column, the two
                    // zero columns and ";", then the name.
                    c = b + MinValue + MaxValue + MaxValue2 + MaxValue3 + left + ParameterName;
                    Adjustment.Add(c);
                }
                return Adjustment.ToArray();
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ATFData and func. GetWGDData()", e.Message);
                // Returns the lines built before the exception, so a failure gives a shorter array
                // instead of null.
                return Adjustment.ToArray();
            }
        }
        /// <summary>
        /// Get the picture header for the given page
        /// </summary>
        /// <returns></returns>
        public string[] GetWGSHeader(ushort page, int amount)
        {
            // Builds exactly two lines for a page from the "Picture{page}FileName" and
            // "Picture{page}Name" values. A null value leaves an empty string in its place.
            List<string> WGSheaderList = new List<string>();
            // filename / picture name. field in the mdf
            string PictureFileName = "";
            // title name form the datapage. Field in the mdf
            string PictureName = "";
            /* get the filename of the wgs picture*/
            object PictureFileNameAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("Picture{0}FileName", page)));
            object PictureNameAsk = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("Picture{0}Name", page)));
            if (PictureFileNameAsk != null)
            {
                PictureFileName = PictureFileNameAsk.ToString();
            }
            if (PictureNameAsk != null)
            {
                PictureName = PictureNameAsk.ToString();
            }
            /* Write first line (comment with the file name) and then the whole line*/
            string a = "; Picture " + page + " " + PictureFileName;
            // Example: page 1, amount 12, file name "P1", name "Main" gives: 1 7 12 "P1.PIC;Main"
            // "P1.DYN". The picture name sits inside the first quoted string, after the semicolon.
            string b = page + " 7 " + amount + " \"" + PictureFileName + ".PIC;" + PictureName + "\" \"" + PictureFileName + ".DYN\"";
            WGSheaderList.Add(a);
            WGSheaderList.Add(b);

            // The comment line comes first and the definition line second.
            return WGSheaderList.ToArray();
        }

        /// <summary>
        /// fill some data in the arrays for the step remote control
        /// </summary>
        /// <param name="amounRC"></param>
        public void GetRemoteControlData(int amounRC)
        {
            // The lists are created before the try block, but the properties are only assigned
            // inside it after the loop.
            List<string> RemoteControlNameList = new List<string>();
            List<string> RemoteControlSourceList = new List<string>();
            List<string> RemoteControlSourceNrList = new List<string>();
            List<string> RemoteControlField1List = new List<string>();
            List<string> RemoteControlField2List = new List<string>();
            List<string> RemoteControlField3List = new List<string>();
            List<string> RemoteControlField4List = new List<string>();
            try
            {

                // Machines are numbered from 1 in the id names, while the loop index starts at 0.
                for (int i = 0; i < amounRC; i++)
                {
                    // Only the id name is stored, for example "RemoteControlName2". The same
                    // applies to the four Field names below.
                    string RemoteControlName = String.Format("RemoteControlName{0}", i + 1);
                    // Source and SourceNr are the only values read here. A null result makes
                    // ToString throw, the catch logs it, and all seven properties keep their
                    // previous values.
                    object RCSource = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("RemoteControlSource{0}", i + 1)));
                    object RCSourceNr = m_DeviceValueSupplier.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(String.Format("RemoteControlSourceNr{0}", i + 1)));
                    string RemoteControlField1 = String.Format("RemoteControlName{0}Field{1}", i + 1, 1);
                    string RemoteControlField2 = String.Format("RemoteControlName{0}Field{1}", i + 1, 2);
                    string RemoteControlField3 = String.Format("RemoteControlName{0}Field{1}", i + 1, 3);
                    string RemoteControlField4 = String.Format("RemoteControlName{0}Field{1}", i + 1, 4);
                    RemoteControlNameList.Add(RemoteControlName);
                    RemoteControlSourceList.Add(RCSource.ToString());
                    RemoteControlSourceNrList.Add(RCSourceNr.ToString());
                    RemoteControlField1List.Add(RemoteControlField1);
                    RemoteControlField2List.Add(RemoteControlField2);
                    RemoteControlField3List.Add(RemoteControlField3);
                    RemoteControlField4List.Add(RemoteControlField4);

                }

                // The seven arrays are assigned together so that they stay index-aligned.
                RemoteControlName = RemoteControlNameList.ToArray();
                RemoteControlSource = RemoteControlSourceList.ToArray();
                RemoteControlSourceNr = RemoteControlSourceNrList.ToArray();
                RemoteControlField1 = RemoteControlField1List.ToArray();
                RemoteControlField2 = RemoteControlField2List.ToArray();
                RemoteControlField3 = RemoteControlField3List.ToArray();
                RemoteControlField4 = RemoteControlField4List.ToArray();
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in ATFData and func. GetRemoteControlData()", e.Message);
            }
        }


        /// <summary>
        /// the last part of the MCC2 lines 090 == kodat
        /// </summary>
        public string CSAStrings(string csa, bool chekGroup, string group)
        {
            // Formats the name column of an MCC line. Group lines stay unquoted, while other names
            // are quoted and padded so that the whole text is 42 characters, and one leading space
            // is then added.
            string left;
            string right;
            // left text bracket to char 42 of the string, to get each line the same length
            if (chekGroup && group.Contains(";G"))
            {
                // Group headers, passed with chekGroup true and a group text containing ";G", use
                // the name as it is.
                left = csa;
                right = "";
            }
            else
            {
                // Example: "Pump" gives the left part "\"Pump" (5 characters). The closing quote
                // is padded to 37, so the total is 42. Math.Max stops PadLeft from getting a
                // negative width, which would throw; a long name just gets a bare closing quote.
                left = "\"" + csa;
                right = "\"".PadLeft(Math.Max(0, 42 - left.Length));

                /* filnamen "Min(sek)" den hamnade med i CSV filen och det gjorde att CSV filen blev flerfaldigad med en massa fel data*/
                if (csa.Contains("("))
                {
                    // Only the text before the first "(" and the text between the first and second
                    // "(" are used, so anything after a second "(" is lost.
                    string[] separator = csa.Split('(');
                    left = "\"" + separator[0];
                    // Example: "Min(sek)" gives the left part "\"Min" (4 characters), with
                    // "(sek)\"" right-aligned so the line still ends at column 42.
                    right = ("(" + separator[1] + "\"").PadLeft(Math.Max(0, 42 - left.Length));
                }
            }

            // make sure that the CS alarm name fits in, max 42 chars for the name. then add the extra character that are needed, formatting
            string top = left + right;
            int length = top.Length;
            // Adds exactly one leading space to every result, group lines included, so a normal
            // entry becomes 43 characters.
            string CSAStrings = top.PadLeft(length + 1);

            return CSAStrings;
        }




    }
}
