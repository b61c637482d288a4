/*
 * Shows how one configuration register differs between the value uploaded from the device and the
 * value stored in a file, and records each difference as a CompareLine. The constructor first asks
 * AreMoreTheOneRegData whether the register's type packs several parts. Plain registers are
 * compared as text produced by GetValueFormat, while packed ones are split by GetStringsValues
 * into three name/value parts that are compared one by one and shown on up to three label rows.
 * Only rows that differ are made visible and added to ComparelinesRst. Errors in any step are
 * written to the program log and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Dorderex.InstrumentLink.Common;
using System.Reflection;
using Dorderex.InstrumentLink.Common.CompareConfig;
using Dorderex.InstrumentLink.Base;
using RegisterFormat = Dorderex.InstrumentLink.Common.RegisterFormat;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    /// <summary>
    /// Interaction logic for CompareItem.xaml
    /// </summary>
    public partial class CompareItem : UserControl
    {
        /// <summary>
        /// Register name taken from the uploaded description; used as the label of the single-value
        /// row and passed to GetStringsValues to build the part labels.
        /// </summary>
        private string regNameOrg;

        private List<CompareLine> comparelinesRst;
        /// <summary>
        /// Differences found by the constructor, one entry per visible row, so zero to three
        /// entries. It stays null when diff is null or when the constructor throws before the final
        /// assignment, which is why callers check for null.
        /// </summary>
        public List<CompareLine> ComparelinesRst
        {
            get { return comparelinesRst; }
            set { comparelinesRst = value; }
        }

        public CompareItem(CompareData diff)
        {
            InitializeComponent();
            List<CompareLine> comparelines = new List<CompareLine>();

            try
            {
                if (diff != null)
                {
                    // Both sides are formatted with the uploaded description's EnumType, so the
                    // file value is interpreted with the device's type.
                    object uploadValue = diff.ConfigurationUploaded.Value;
                    object offValue = diff.ConfigurationFileValue;
                    Type valueType = diff.ConfigurationUploaded.Description.EnumType;
                    regNameOrg = diff.ConfigurationUploaded.Description.DataName;
                    if (!AreMoreTheOneRegData(valueType))
                    {
                        // The comparison is on formatted text, not raw values: a boxed int 5 and a
                        // string "5" both format to "5" and count as equal. When formatting
                        // throws, GetValueFormat returns "", and two such empty results also count
                        // as equal, so no row is shown.
                        if (GetValueFormat(uploadValue, valueType) != GetValueFormat(offValue, valueType))
                        {
                            m_RegisterNameRst.Visibility = m_ValueCurrentConfigRst.Visibility = m_ValueFileConfigRst.Visibility = System.Windows.Visibility.Visible;

                            m_RegisterNameRst.Content = regNameOrg;
                            m_ValueCurrentConfigRst.Content = GetValueFormat(uploadValue, valueType);
                            m_ValueFileConfigRst.Content = GetValueFormat(offValue, valueType);
                            comparelines.Add(new CompareLine(m_RegisterNameRst.Content.ToString(),
                                                             m_ValueCurrentConfigRst.Content.ToString(),
                                                             m_ValueFileConfigRst.Content.ToString()));
                        }
                    }
                    else
                    {
                        // GetStringsValues returns at least three entries on every path, its catch
                        // included, so indexes 0 to 2 below exist. Each part is compared on its
                        // own and fills its own row; e.g. if only the data format of an
                        // IxroZoGSFormat register differs, only the second row appears.
                        List<MoreThanOneDataReg> dev = GetStringsValues(uploadValue, valueType, regNameOrg);
                        List<MoreThanOneDataReg> off = GetStringsValues(offValue, valueType, regNameOrg);
                        if (dev[0].RegValue != off[0].RegValue)
                        {
                            m_RegisterNameRst.Visibility = m_ValueCurrentConfigRst.Visibility = m_ValueFileConfigRst.Visibility = System.Windows.Visibility.Visible;
                            m_RegisterNameRst.Content = dev[0].RegName;
                            m_ValueCurrentConfigRst.Content = dev[0].RegValue;
                            m_ValueFileConfigRst.Content = off[0].RegValue;
                            comparelines.Add(new CompareLine(m_RegisterNameRst.Content.ToString(),
                                                             m_ValueCurrentConfigRst.Content.ToString(),
                                                             m_ValueFileConfigRst.Content.ToString()));
                        }
                        if (dev[1].RegValue != off[1].RegValue)
                        {
                            m_RegisterNameRst2.Visibility = m_ValueCurrentConfigRst2.Visibility = m_ValueFileConfigRst2.Visibility = System.Windows.Visibility.Visible;
                            m_RegisterNameRst2.Content = dev[1].RegName;
                            m_ValueCurrentConfigRst2.Content = dev[1].RegValue;
                            m_ValueFileConfigRst2.Content = off[1].RegValue;
                            comparelines.Add(new CompareLine(m_RegisterNameRst2.Content.ToString(),
                                                             m_ValueCurrentConfigRst2.Content.ToString(),
                                                             m_ValueFileConfigRst2.Content.ToString()));
                        }
                        // When no error occurs, the third part is real only for IxrozoMCCFormat;
                        // for the other types it is an empty padding pair on both sides, so this
                        // row stays hidden.
                        if (dev[2].RegValue != off[2].RegValue)
                        {
                            m_RegisterNameRst3.Visibility = m_ValueCurrentConfigRst3.Visibility = m_ValueFileConfigRst3.Visibility = System.Windows.Visibility.Visible;
                            m_RegisterNameRst3.Content = dev[2].RegName;
                            m_ValueCurrentConfigRst3.Content = dev[2].RegValue;
                            m_ValueFileConfigRst3.Content = off[2].RegValue;
                            comparelines.Add(new CompareLine(m_RegisterNameRst3.Content.ToString(),
                                                             m_ValueCurrentConfigRst3.Content.ToString(),
                                                             m_ValueFileConfigRst3.Content.ToString()));
                        }
                    }
                    ComparelinesRst = comparelines;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CompareItem and func. CompareItem()", ex.Message);
            }
        }

        /// <summary>
        /// Reports whether regType is one of the eight packed register formats, matched by full
        /// type name; null returns false. Because matching is by name, renaming or moving one of
        /// these types sends it down the single-value path. Each name here has a matching case in
        /// GetStringsValues; a name added here without one would fall to that method's default and
        /// give three empty parts, which never show a difference.
        /// </summary>
        private bool AreMoreTheOneRegData(Type regType)
        {
            try
            {
                bool retVal = false;
                if (regType != null)
                {
                    switch (regType.FullName)
                    {
                        case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSFormat":
                        case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSFormat1":
                        case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSFormat2":
                        case "Dorderex.InstrumentLink.Common.RegisterFormat.IxrozoWGDSgFormat":
                        case "Dorderex.InstrumentLink.Common.RegisterFormat.IxrozoWGDLogFormat":
                        case "Dorderex.InstrumentLink.Common.RegisterFormat.IxrozoMCCFormat":
                        case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSAmoutFormat":
                        case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSAmoutProductFormat":
                            retVal = true;
                            break;
                        default:
                            retVal = false;
                            break;
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AreMoreTheOneRegData and func. CompareItem()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Splits a packed register value into labelled parts, padding to at least three entries so
        /// the constructor can index 0 to 2. Labels combine the format's RegName text, name and a
        /// localized suffix from CompanyNameOEM.OEMLanguageString; values come from the format's
        /// static readers applied to regValue. A null regType throws at FullName and lands in the
        /// catch.
        /// </summary>
        private List<MoreThanOneDataReg> GetStringsValues(object regValue, Type regType, string name)
        {
            List<MoreThanOneDataReg> regValues = new List<MoreThanOneDataReg>();
            try
            {
                switch (regType.FullName)
                {
                    case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSFormat":
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxroZoGSFormat.RegName() + name + " " + CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation"),
                                                                                RegisterFormat.IxroZoGSFormat.RegAddress(regValue)));
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxroZoGSFormat.RegName() + name + " " + CompanyNameOEM.OEMLanguageString("Global_Data_Format"),
                                                                                RegisterFormat.IxroZoGSFormat.DataFormat(regValue)));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        break;
                    case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSFormat1":
                        // Format1 and Format2 only change the label; address and data format are
                        // read with the IxroZoGSFormat readers.
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxroZoGSFormat1.RegName() + name + " " + CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation"),
                                                                                RegisterFormat.IxroZoGSFormat.RegAddress(regValue)));
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxroZoGSFormat1.RegName() + name + " " + CompanyNameOEM.OEMLanguageString("Global_Data_Format"),
                                                                                RegisterFormat.IxroZoGSFormat.DataFormat(regValue)));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        break;
                    case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSFormat2":
                        // name must be integer text here: a DataName of "113" gives label number
                        // 3. A non-numeric name throws before anything is added, so the catch
                        // returns exactly three empty entries.
                        Int32 i = Int32.Parse(name) - 110;
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxroZoGSFormat2.RegName() + i + " " + CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation"),
                                                                                RegisterFormat.IxroZoGSFormat.RegAddress(regValue)));
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxroZoGSFormat2.RegName() + i + " " + CompanyNameOEM.OEMLanguageString("Global_Data_Format"),
                                                                                RegisterFormat.IxroZoGSFormat.DataFormat(regValue)));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        break;
                    // The two signal labels are built by the format itself from name, not by
                    // concatenation here.
                    case "Dorderex.InstrumentLink.Common.RegisterFormat.IxrozoWGDSgFormat":
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxrozoWGDSgFormat.Signal1Name(name),
                                                                                RegisterFormat.IxrozoWGDSgFormat.Signal1(regValue)));
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxrozoWGDSgFormat.Signal2Name(name),
                                                                                RegisterFormat.IxrozoWGDSgFormat.Signal2(regValue)));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        break;
                    case "Dorderex.InstrumentLink.Common.RegisterFormat.IxrozoWGDLogFormat":
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxrozoWGDLogFormat.LogChannel1Name(name),
                                                                                RegisterFormat.IxrozoWGDLogFormat.LogChannel1(regValue)));
                        regValues.Add(new MoreThanOneDataReg(RegisterFormat.IxrozoWGDLogFormat.LogChannel2Name(name),
                                                                                RegisterFormat.IxrozoWGDLogFormat.LogChannel2(regValue)));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        break;
                    // The only packed type with three real parts (address, Pos and data format),
                    // so no padding entry is added.
                    case "Dorderex.InstrumentLink.Common.RegisterFormat.IxrozoMCCFormat":
                        regValues.Add(new MoreThanOneDataReg(name + " " + CompanyNameOEM.OEMLanguageString("Global_Register_Address_Abbreviation"),
                                                                                RegisterFormat.IxrozoMCCFormat.RegAddress(regValue)));
                        regValues.Add(new MoreThanOneDataReg(name + " " + CompanyNameOEM.OEMLanguageString("Global_Position_Abbreviation"),
                                                                                RegisterFormat.IxrozoMCCFormat.Pos(regValue)));
                        regValues.Add(new MoreThanOneDataReg(name + " " + CompanyNameOEM.OEMLanguageString("Global_Data_Format"),
                                                                                RegisterFormat.IxrozoMCCFormat.DataFormat(regValue)));
                        break;
                    // A single real part, labelled by name alone; the two empty pairs only fill
                    // the list to three.
                    case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSAmoutFormat":
                        regValues.Add(new MoreThanOneDataReg(name, RegisterFormat.IxroZoGSAmoutFormat.ReadWGSAmount(regValue)));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        break;
                    // These labels are fixed localized text and ignore name; the product ID
                    // becomes the second part.
                    case "Dorderex.InstrumentLink.Common.RegisterFormat.IxroZoGSAmoutProductFormat":
                        regValues.Add(new MoreThanOneDataReg(CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup") + " : " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1")
                            + " :  " + CompanyNameOEM.OEMLanguageString("Global_Register_Telegram_NumberOf"),
                                                                                RegisterFormat.IxroZoGSAmoutProductFormat.ReadWGSAmount(regValue)));
                        regValues.Add(new MoreThanOneDataReg(CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup") + " : " + CompanyNameOEM.OEMLanguageString("Global_Ixrozo_Setup_WGS_Page1")
                            + " :  " + CompanyNameOEM.OEMLanguageString("Global_Product_ID"),
                                                                                RegisterFormat.IxroZoGSAmoutProductFormat.ReadProductID(regValue)));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        break;
                    // Types without a case yield only empty parts, which compare equal on both
                    // sides and show no row.
                    default:
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        regValues.Add(new MoreThanOneDataReg("", ""));
                        break;
                }
                return regValues;
            }
            catch (Exception ex)
            {
                // If the error occurs after some parts were added, the three empty entries are
                // appended after them, so the list can hold four or five entries and the real
                // parts keep their indexes.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in AreMoreTheOneRegData and func. CompareItem()", ex.Message);
                regValues.Add(new MoreThanOneDataReg("", ""));
                regValues.Add(new MoreThanOneDataReg("", ""));
                regValues.Add(new MoreThanOneDataReg("", ""));
                return regValues;
            }
        }

        /// <summary>
        /// Turns a raw register value into display text. Null gives "". Otherwise the value's
        /// ToString is used, and it is replaced only when regType is given and that text parses as
        /// an int: enum types with a defined value get EnumResolver.GetUIText of the parsed member,
        /// and three named non-enum formats convert the int to time or energy-type text. Any error
        /// returns "".
        /// </summary>
        private string GetValueFormat(object regValue, Type regType)
        {
            try
            {
                string valueText = "";
                if (regValue != null)
                {
                    valueText = regValue.ToString();
                    int regInt;
                    if ((regType != null) && int.TryParse(regValue.ToString(), out regInt))
                    {
                        // regType counts as an enum when its base type is System.Enum. A type
                        // whose BaseType is null, such as object or an interface, throws here and
                        // the catch returns "".
                        var isEnum = regType.BaseType.Name == "Enum";
                        if (isEnum)
                        {
                            // Enum.IsDefined requires the value to match the enum's underlying
                            // type, so an enum not based on int throws here and yields "". An
                            // undefined value such as 99 keeps the raw text "99".
                            var isRegvalueExist = Enum.IsDefined(regType, regInt);
                            if (isRegvalueExist)
                            {
                                // Parsing the text, e.g. "2", gives the enum member with value 2,
                                // whose UI text is then shown.
                                Object o = Enum.Parse(regType, regValue.ToString());
                                valueText = EnumResolver.GetUIText(o);
                            }
                        }
                        else // not eunum type
                        {
                            // Matched by full type name; any other non-enum type keeps the raw
                            // text, as does a non-integer value such as "1.5" for every type.
                            if (regType.FullName == "Dorderex.InstrumentLink.Common.RegisterFormat.TimeFormatHHMMSS")
                            { valueText = RegisterFormat.TimeFormatHHMMSS.GetHHMMSS(regInt); }
                            else if (regType.FullName == "Dorderex.InstrumentLink.Common.RegisterFormat.TimeFormatMinHHMM")
                            { valueText = RegisterFormat.TimeFormatMinHHMM.GetHHMM(regInt); }
                            else if (regType.FullName == "Dorderex.InstrumentLink.Common.RegisterFormat.EnergyOptTypeFormat")
                            { valueText = RegisterFormat.EnergyOptTypeFormat.GetEOTypevalue(regInt); }
                        }
                    }
                }
                return valueText;
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CompareItem and func. GetValueFormat", ex.Message);
                return "";
            }
        }
    }
}
