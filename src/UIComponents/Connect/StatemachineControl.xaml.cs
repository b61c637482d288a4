/*
 * Edits one line of a numbered state machine. The user picks a function, a signal type, a signal
 * number and a data value, and the choices are packed into the shared static table
 * SMLineInputValues. Picking a function looks up its description through CommandDescription. That
 * description decides which signal combos are filled, which of three data inputs (combo, time
 * picker or text box) is shown, and which data type the text is checked against. Each selection
 * handler then re-encodes the choices: SetDataCommandValue packs function, type and number into
 * one 32-bit command value, and SetDataValue stores the data as a 32-bit raw value. The
 * constructor restores a line from a nonzero stored command value, and the Add button passes the
 * current line to a StateMachineList and raises NotifyLineAdd.
 */
using DeviceValueEnumsSM = Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp.DeviceValueEnumsSM;
namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Windows.Markup;
    using Common.Reflection;
    using StateMachinesHelp;
    using HelpFile;
    using System.Linq;
    using Base;

    /// <summary>
    /// Interaction logic for StatemachineControl.xaml
    /// </summary>
    public partial class StatemachineControl : UserControl,  IUICompanyLanguages
    {
        #region private fields
        // state machine numbers
        private ushort m_smNbIndex;
        /// <summary>
        /// One-based state machine number as passed in. m_smNbIndex above is its zero-based slot in
        /// SMLineInputValues, so number 3 uses slot 2, while number 0 leaves the index at its
        /// default 0, the same slot as number 1.
        /// </summary>
        private ushort m_smNb;

        // signal Type
        private EnumValueWithRawValue m_DelayWait;

        // signal Type not allowed values array
        private EnumValueWithRawValue[] m_NotAllowedValues;

        // signal Type
        private EnumValueWithRawValue m_MultiplyF32REG;

        private EnumValueWithRawValue m_DivideF32;
        private EnumValueWithRawValue m_DivideF32REG;

        // signal Type not allowed values array
        private EnumValueWithRawValue[] m_NotCmdAllowedValues;

        // 0 is flag for SignalTypeOption from enum DeviceValueEnumsSM.SMSignalTypeOption DeviceValueEnumsSM.SignalTypeOption
        private DeviceValueEnumsSM.SMSignalNr SignalNrStatus = DeviceValueEnumsSM.SMSignalNr.Not_Used;

        /// <summary>
        /// Commands Data
        /// Command hex
        /// Command "Function signal type signal number"
        /// Hex in ASCII refer:
        /// Parameter Manual DPS_Experiment-1.15.1_PM-D-102-07_r25
        /// E.19.5 Start, setting over state machines
        /// </summary>
        private byte[] m_CommandValueBytes = new byte[4];

        /// <summary>
        /// New run State Machines Data
        /// </summary>
        private DeviceValueEnumsSM.SMDataType DataTypeStatus = DeviceValueEnumsSM.SMDataType.NotUsed;

        /// <summary>
        /// Bytes of a previously stored command value as split by BitConverter.GetBytes. Index 3
        /// holds the function, 2 the signal type and 1 the signal number, matching the layout
        /// SetDataCommandValue writes.
        /// </summary>
        private byte[] m_NewCommandValueBytes = new byte[4];

        /// <summary>
        /// Flag if Signal Type = Not_Used is allowed or not allowed default is allowed
        /// </summary>
        private bool IsNotUseNotAllowed = true;

        /// <summary>
        /// Comands are by default not allowed, only if enabled by the configuration
        /// </summary>
        private bool m_IsCmdAllowed = false;

        // struc for all statemachines slot commands
        public static LineDataInputValuesSM[] SMLineInputValues = new LineDataInputValuesSM[10];
        #endregion
        #region constructor
        public StatemachineControl(ushort smNb)
        {
            // Either restores the saved line in this machine's slot of SMLineInputValues or starts
            // with empty boxes. smNb must fit the ten slots of the shared table, since a larger
            // number makes the slot lookup below throw and end in the catch.
            this.InitializeComponent();
            try
            {
                // local languages file initialized before
                if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) this.LocalLanguageResource_Initialized();

                // comands are by default not allowed, only if IsCmdAllowed is set by only true
                if (ConfigVersion.Is844015EnableParams) this.m_IsCmdAllowed = true;

                // set it editable so that Select Index does not work with selecting values instead of items
                this.m_SM_Function.IsEditable = true;

                m_smNb = smNb;
                // The guard keeps smNb 0 from wrapping to 65535 when one is subtracted.
                if (smNb > 0) m_smNbIndex = (ushort)(smNb - 1);

                // command value old data
                this.m_Data_TimePicker.NotifyTimechanged = true;
                // Time picker edits are routed to ChangeDateTime, which stores the picked time as
                // this line's data value.
                this.m_Data_TimePicker.NotifyTimeOfDayChanged += this.ChangeDateTime;

                // A nonzero command value means the slot already holds a line, so the combos and
                // the data box are refilled from it; zero is treated as an unused line.
                if (SMLineInputValues[m_smNbIndex].CommandValue != 0)
                {
                    // old command, signal type and number
                    this.m_NewCommandValueBytes = BitConverter.GetBytes(SMLineInputValues[m_smNbIndex].CommandValue);

                    // new box input value or if then else
                    ushort comboBoxValue;
                    uint timeValue;
                    string dataValue = SMLineInputValues[m_smNbIndex].DataValueSM.ToString();

                    // Both parses read the same stored raw value, and a failed parse leaves its
                    // out value at 0. A raw value of 70000 gives comboBoxValue 0 but timeValue
                    // 70000, and each switch branch below takes the one it needs.
                    if (UInt16.TryParse(SMLineInputValues[m_smNbIndex].DataValue.ToString(), out comboBoxValue)) { }
                    if (UInt32.TryParse(SMLineInputValues[m_smNbIndex].DataValue.ToString(), out timeValue)) { }

                    // preselect all three comboBox
                    PopulatedComboBox(this.m_SM_Function, typeof(DeviceValueEnumsSM.SMCommandType), 0, this.m_NewCommandValueBytes[3]);
                    // These searches only match once the signal combos hold items; they rely on
                    // m_SM_Function_SelectionChanged having filled them for the function
                    // preselected just above.
                    Preselecteditem(this.m_SM_SignalType, 0, this.m_NewCommandValueBytes[2]);
                    Preselecteditem(this.m_SM_SignalNumber, 0, this.m_NewCommandValueBytes[1]);

                    // preselect all three different boxes
                    switch (SMLineInputValues[m_smNbIndex].SMIsBoxInputValue)
                    {
                        case DeviceValueEnumsSM.DataTypeUI.cmbbox:
                            // The parsed number selects the data combo item whose tag has the same
                            // text.
                            this.Preselecteditem(this.m_Data_cmbxValue, 0, comboBoxValue);
                            break;
                        case DeviceValueEnumsSM.DataTypeUI.timehhmmss:
                            this.m_Data_TimePicker.SetTheTime(timeValue);
                            break;
                        case DeviceValueEnumsSM.DataTypeUI.txtbox:
                            // For text, the stored display string DataValueSM is shown rather than
                            // the raw value, so the user sees the text as it was typed.
                            this.m_Data_txtValue.Text = dataValue;
                            break;
                        default:
                            // Any other box kind means the function takes no data, so the
                            // data-type label is hidden.
                            this.m_SM_Data_Type.Visibility = System.Windows.Visibility.Hidden;
                            break;
                    }
                }
                else
                {
                    // set empty boxes
                    this.InitializeBoxes();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true,"Error in StatemachineControl and func. StatemachineControl()", ex.Message);

                // After a failure the function combo is still refilled with no preselection, so
                // its first allowed function is selected and the user can start again.
                PopulatedComboBox(this.m_SM_Function, typeof(DeviceValueEnumsSM.SMCommandType), 0, null);
            }
        }
        #endregion

        #region picking up box values methods
        /// <summary>
        /// Function for Combobox
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="enumType"></param>
        /// <param name="preSelectedValue"></param>
        /// <param name="defaultIndex"></param>
        private void PopulatedComboBox(ComboBox cmb, Type enumType, sbyte index, Object preSelectedValue)
        {
            // Fills cmb with one item per value of enumType, labelled through
            // EnumResolver.GetUIText and tagged with the raw value as ushort, then preselects. Two
            // enum types are filtered: Not_Used is dropped from signal types while
            // IsNotUseNotAllowed is true, and three functions are dropped from commands while
            // m_IsCmdAllowed is false.
            try
            {
                EnumValueWithRawValue[] values = EnumHelper.GetAllValues(enumType);

                //... clear combo box?
                cmb.Items.Clear();

                // filter SMSignalTypeOption SM_CMD_WAIT_F32REG
                if (enumType == typeof(DeviceValueEnumsSM.SMSignalTypeOption) && this.IsNotUseNotAllowed == true)
                {
                    // DeviceValueEnumsSM.SMSignalTypeOption.Not_Used
                    NotAllowedValues(typeof(DeviceValueEnumsSM.SMSignalTypeOption));
                    // Each pass keeps only values that differ from the excluded entry in both raw
                    // value and name, so an entry matching on either one is removed.
                    for (int i = 0; i < this.m_NotAllowedValues.Count(); i++)
                        values = values.Where(x => x.RawValue != this.m_NotAllowedValues[i].RawValue && x.EnumValue.ToString() != this.m_NotAllowedValues[i].EnumValue.ToString()).ToArray();
                }

                // filter DeviceValueEnumsSM.SMCommandType
                if (enumType == typeof(DeviceValueEnumsSM.SMCommandType) && this.m_IsCmdAllowed == false)
                {
                    //  m_MultiplyF32REG = 49, m_DivideF32 = 50, m_DivideF32REG = 51
                    NotCmdAllowedValues(typeof(DeviceValueEnumsSM.SMCommandType));
                    for (int i = 0; i < this.m_NotCmdAllowedValues.Count(); i++)
                        values = values.Where(x => x.RawValue != this.m_NotCmdAllowedValues[i].RawValue && x.EnumValue.ToString() != this.m_NotCmdAllowedValues[i].EnumValue.ToString()).ToArray();
                }

                foreach (EnumValueWithRawValue x in values)
                {
                    // The Get…SelectedValue methods unbox Tag with a (UInt16) cast, which throws
                    // for any other boxed type and would make them log and return 0.
                    ComboBoxItem cmbbxitem = new ComboBoxItem();
                    cmbbxitem.Content = EnumResolver.GetUIText(x.EnumValue); // string
                    cmbbxitem.Tag = (ushort)x.RawValue;                      // must be ushort to match others
                    cmb.Items.Add(cmbbxitem);
                }

                // Clearing and refilling happens before preselection, so a value that is no longer
                // listed falls back to the given index.
                Preselecteditem(cmb, index, preSelectedValue);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. PopulatedComboBox()", ex.Message);
            }
        }

        /// <summary>
        /// Add numeric values , e.g SignalNRs
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="preSelectedValue"></param>
        /// <param name="defaultIndex"></param>
        private void PopulatedNumericComboBox(ComboBox cmb, ushort min, ushort max, sbyte index, Object preSelectedValue)
        {
            // Lists every integer from min to max inclusive as text with a ushort tag, so min 1
            // and max 4 gives items 1, 2, 3 and 4. A min above max leaves the combo empty.
            try
            {
                //... clear combo box?
                cmb.Items.Clear();

                // The counter is an int so that a max of 65535 still ends the loop rather than
                // wrapping around.
                for (int i = min; i <= max; i++)
                {
                    ComboBoxItem cmbbxitem = new ComboBoxItem();
                    cmbbxitem.Content = i.ToString();
                    cmbbxitem.Tag = Convert.ToUInt16(i);
                    cmb.Items.Add(cmbbxitem);
                }

                // preselect item
                Preselecteditem(cmb, index, preSelectedValue);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. PopulatedNumericComboBox()", ex.Message);
            }
        }

        /// <summary>
        /// Preselect Command and Command Signals
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="index"></param>
        /// <param name="preSelectedValue"></param>
        private void Preselecteditem(ComboBox cmb, sbyte index, Object preSelectedValue)
        {
            // Selects the first item whose tag has the same text as preSelectedValue, so a boxed
            // byte 5, int 5 or ushort 5 all match tag 5. With null or no match, the combo falls
            // back to SelectedIndex = index.
            ComboBoxItem selectedObject = null;

            if (preSelectedValue != null)
            {
                foreach (ComboBoxItem obj in cmb.Items)
                {
                    if (preSelectedValue.ToString() == obj.Tag.ToString())
                    {
                        selectedObject = obj;
                        break;
                    }
                }
            }

            // preselected item or default item index
            if (selectedObject == null)
            {
                // Index 0 picks the first item, which is how the callers in this class get their
                // default.
                cmb.SelectedIndex = index;
            }
            else
            {
                cmb.SelectedItem = selectedObject;
            }
        }

        /// <summary>
        /// Returns the combo selected value
        /// </summary>
        /// <returns></returns>
        private UInt16 GetCommandSelectedValue()
        {
            // Returns the selected function's raw value and also records its display text as
            // CommandSM in this machine's slot. With nothing selected, no tag or a failed cast, it
            // returns 0 and leaves CommandSM unchanged.
            try
            {
                if (this.m_SM_Function.SelectedItem != null)
                {
                    if (((ComboBoxItem)this.m_SM_Function.SelectedItem).Tag != null)
                    {
                        // add to command list
                        SMLineInputValues[m_smNbIndex].CommandSM = ((ComboBoxItem)this.m_SM_Function.SelectedItem).Content.ToString();

                        return (UInt16)((ComboBoxItem)this.m_SM_Function.SelectedItem).Tag;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. GetCommandSelectedValue()", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Get SignalType
        /// </summary>
        /// <returns></returns>
        private UInt16 GetSignalTypeSelectedValue()
        {
            // Same pattern as GetCommandSelectedValue, for the signal type; the display text goes
            // to SignalTypeSM and 0 is returned when nothing usable is selected.
            try
            {
                if (this.m_SM_SignalType.SelectedItem != null)
                {
                    if (((ComboBoxItem)this.m_SM_SignalType.SelectedItem).Tag != null)
                    {
                        // add to command list
                        SMLineInputValues[m_smNbIndex].SignalTypeSM = ((ComboBoxItem)this.m_SM_SignalType.SelectedItem).Content.ToString();

                        return (UInt16)((ComboBoxItem)this.m_SM_SignalType.SelectedItem).Tag;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. GetSygnalTypeSelectedValue()", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Get SignalNumber
        /// </summary>
        /// <returns></returns>
        private UInt16 GetSignalNumberSelectedValue()
        {
            // Same pattern for the signal number; the display text goes to SignalNumberSM.
            try
            {
                if (this.m_SM_SignalNumber.SelectedItem != null)
                {
                    if (((ComboBoxItem)this.m_SM_SignalNumber.SelectedItem).Tag != null)
                    {
                        // add to command list
                        SMLineInputValues[m_smNbIndex].SignalNumberSM  = ((ComboBoxItem)this.m_SM_SignalNumber.SelectedItem).Content.ToString();

                        return (UInt16)((ComboBoxItem)this.m_SM_SignalNumber.SelectedItem).Tag;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. GetSygnalNumberSelectedValue()", ex.Message);
                return 0;
            }
        }
#endregion

        #region data data pickup
        /// <summary>
        /// Get Cmb Data value
        /// </summary>
        /// <returns></returns>
        private UInt16 GetDataCmbSelectedValue()
        {
            // Same pattern for the data combo; the item text goes to DataValueSM and the tag is
            // returned.
            try
            {
                if (this.m_Data_cmbxValue.SelectedItem != null)
                {
                    if (((ComboBoxItem)this.m_Data_cmbxValue.SelectedItem).Tag != null)
                    {
                        // add to command list
                        SMLineInputValues[m_smNbIndex].DataValueSM = ((ComboBoxItem)this.m_Data_cmbxValue.SelectedItem).Content.ToString();

                        return (UInt16)((ComboBoxItem)this.m_Data_cmbxValue.SelectedItem).Tag;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. GetDataCmbSelectedValue()", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// pickup Combox Command Value
        /// Parameter Manual DPS_Experiment-1.15.1_PM-D-102-07_r25
        /// E.19.5 Start, setting over state machines
        /// Example
        /// Command (hex) 3031 -Function : SM_CMD_AND_DWELL_REG
        /// Signal Typ(hex) 3330 - : F
        /// Signal number (hex) 3032 : 02
        /// </summary>
        public void SetDataCommandValue()
        {
            // Packs the three selections into one 32-bit value: byte 3 is the function, byte 2 the
            // signal type, byte 1 the signal number and byte 0 is zero. On a little-endian
            // machine, function 10, type 3 and number 2 give the bytes 00 02 03 0A and
            // CommandValue 0x0A030200. The constructor splits the value back the same way.
            try
            {
                // Converting through ToString and Convert.ToByte throws for any value above 255;
                // that case lands in the catch and stores CommandValue 0.
                this.m_CommandValueBytes[3] = Convert.ToByte(this.GetCommandSelectedValue().ToString());
                this.m_CommandValueBytes[2] = Convert.ToByte(this.GetSignalTypeSelectedValue().ToString());
                this.m_CommandValueBytes[1] = Convert.ToByte(this.GetSignalNumberSelectedValue().ToString());
                this.m_CommandValueBytes[0] = 0;

                // add to command list
                SMLineInputValues[m_smNbIndex].CommandValue = BitConverter.ToUInt32(m_CommandValueBytes, 0);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. SetDataCommandValue()", ex.Message);

                // add to command list if error happens
                SMLineInputValues[m_smNbIndex].CommandValue = 0;
            }
        }

        /// <summary>
        /// all data over 2 bytes DeviceValueEnumsSM.SMDataType
        /// </summary>
        public void SetDataValue(string value, DeviceValueEnumsSM.SMDataType dtype)
        {
            // Stores the text as four raw bytes. For the float type these are the IEEE bits of the
            // parsed single, otherwise the parsed unsigned integer. "1.5" as float stores
            // 1069547520 (0x3FC00000), while "15" as any other type stores 15. Text that does not
            // parse, or a negative integer, is logged and stored as 0.
            try
            {
                byte[] bytes;
                if (dtype == DeviceValueEnumsSM.SMDataType.NetDataType_Float_F32)
                {
                    // Convert.ToSingle follows the current culture, so the decimal separator in
                    // the text must match it.
                    float val = Convert.ToSingle(value);
                    bytes = BitConverter.GetBytes(val);
                }
                else
                {
                    uint val = Convert.ToUInt32(value);
                    bytes = BitConverter.GetBytes(val);
                }

                // add to command list
                SMLineInputValues[m_smNbIndex].DataValue =  BitConverter.ToUInt32(bytes, 0);
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. SetDataValue()", ex.Message);

                // add to command list if error happens
                SMLineInputValues[m_smNbIndex].DataValue = 0;
            }
        }

        /// <summary>
        /// read Back data for second point since the callback for reading the value does not work
        /// </summary>
        public void ReadDataValue()
        {
            // Reverses SetDataValue. The stored raw value is shown as a float when the slot's data
            // type is the float type and as an unsigned integer otherwise, so 1069547520 reads
            // back as 1.5 for float.
            try
            {
                uint val = SMLineInputValues[m_smNbIndex].DataValue;
                byte[] bytes = BitConverter.GetBytes(val);

                if (SMLineInputValues[m_smNbIndex].SMDataTypeInputValue == DeviceValueEnumsSM.SMDataType.NetDataType_Float_F32)
                {
                    this.m_Data_txtValue.Text = BitConverter.ToSingle(bytes, 0).ToString();
                }
                else
                {
                    this.m_Data_txtValue.Text = BitConverter.ToUInt32(bytes, 0).ToString();
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. SetDataValue()", ex.Message);

                // add to command list if error happens
                SMLineInputValues[m_smNbIndex].DataValue = 0;
            }
        }

        /// <summary>
        /// Check the Data Type according to user input and check if it is lega valy
        /// </summary>
        public void CheckDataType()
        {
            try
            {
                // Validates the text box against the translation object for the slot's data type.
                // Valid text clears the error look and stores the value. Invalid text turns the
                // box red with the type's error text and leaves the stored value as it was.
                IDataTypeTranslation dataTypeTrans = CommandDescription.GetDataTypeTransObjs(SMLineInputValues[m_smNbIndex].SMDataTypeInputValue);

                if (!string.IsNullOrEmpty(this.m_Data_txtValue.Text.ToString()))
                {
                    if (dataTypeTrans.IsOkay(this.m_Data_txtValue.Text.ToString()))
                    {
                        CheckError(false, "");

                        // pick up the value in right data type
                        SetDataValue(this.m_Data_txtValue.Text.ToString(), dataTypeTrans.DataType);
                    }
                    else
                    {
                        CheckError(true, dataTypeTrans.ErrorText);
                    }
                }
                else
                {
                    // An empty box counts as 0 in the slot's data type, so clearing the text
                    // resets the raw value without marking an error.
                    SetDataValue("0", dataTypeTrans.DataType);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. CheckDataType()", ex.Message);
            }
        }

        /// <summary>
        /// Show the box according to Data Type and Data Unit
        /// </summary>
        /// <param name="IsError"></param>
        public void CheckError(bool IsError, string ToolTipText)
        {
            // The tooltip is always replaced, so clearing an error also clears the old message.
            this.m_Data_txtValue.ToolTip = ToolTipText;

            if (IsError)
            {
                this.m_Data_txtValue.Background = Brushes.IndianRed;
            }
            else
            {
                this.m_Data_txtValue.Background = Brushes.White;
            }
        }
#endregion

        #region FormAtting
        /// <summary>
        /// initialize boxes to start values
        /// </summary>
        public void InitializeBoxes()
        {
            // data type boxes
            this.m_Data_txtValue.Text = "";
            // Resets a line with no stored command: blank text, time 0, the first allowed
            // function, and a data combo holding only the not-used entry.
            this.m_Data_TimePicker.SetTheTime(0);

            // command boxes
            this.PopulatedComboBox(this.m_SM_Function, typeof(DeviceValueEnumsSM.SMCommandType), 0, null);
            this.PopulatedComboBox(this.m_Data_cmbxValue, typeof(DeviceValueEnumsSM.CommandValueNotUsed), 0, 0);
        }

        /// <summary>
        /// Add new box form cmds different data types and hide the other boxes
        /// https://stackoverflow.com/questions/3336615/populate-combobox-using-key-value-pair
        /// </summary>
        /// <param name="selectedBox"></param>
        /// <param name="index"></param>
        public void ShowDataBox(DeviceValueEnumsSM.DataTypeUI selectedBox, object minValue, object maxValue)
        {
            try
            {
                // Records which input kind the line uses, then hides all three data inputs so that
                // at most the one named by selectedBox is shown.
                SMLineInputValues[m_smNbIndex].SMIsBoxInputValue = selectedBox;

                // first hide all boxes
                this.m_Data_cmbxValue.Visibility = this.m_Data_TimePicker.Visibility = this.m_Data_txtValue.Visibility = Visibility.Hidden;

                // The label is made visible first, so an earlier hide by the default branch or the
                // constructor is undone when a function with data follows.
                this.m_SM_Data_Type.Visibility = Visibility.Visible;

                // second show the right Data Type box
                switch (selectedBox)
                {
                    case DeviceValueEnumsSM.DataTypeUI.cmbbox:

                        this.m_Data_cmbxValue.Visibility = Visibility.Visible;

                        // initialize combo box elements
                        ushort min = Convert.ToUInt16(minValue);
                        ushort max = Convert.ToUInt16(maxValue);
                        // A range of 0 to 0 means the data has no numeric range, so the combo
                        // offers only the not-used entry. Otherwise every number from min to max
                        // is listed with 0 preselected, which falls back to the first item when 0
                        // is outside the range.
                        if (min == 0 && max == 0)
                        {
                            this.PopulatedComboBox(this.m_Data_cmbxValue, typeof(DeviceValueEnumsSM.CommandValueNotUsed), 0, 0);
                        }
                        else
                        {
                            this.PopulatedNumericComboBox(this.m_Data_cmbxValue, min, max, 0, 0);
                        }
                        break;
                    case DeviceValueEnumsSM.DataTypeUI.timehhmmss:
                        this.m_Data_TimePicker.Visibility = Visibility.Visible;
                        break;
                    case DeviceValueEnumsSM.DataTypeUI.txtbox:
                        this.m_Data_txtValue.Visibility = Visibility.Visible;
                        // Enabled explicitly so the text box accepts input whenever it is the
                        // chosen data input.
                        this.m_Data_txtValue.IsEnabled = true;
                        break;
                    default:
                        // No data input: the display text is blanked so the slot keeps no data
                        // text left over from an earlier function.
                        SMLineInputValues[m_smNbIndex].DataValueSM = ""; 
                        this.m_SM_Data_Type.Visibility = Visibility.Hidden;
                        break;
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. ShowDataBox()", ex.Message);
            }
        }
#endregion

        #region Not Allowed Filter

        /// <summary>
        /// Filter Ranges for specific Command PETG
        /// </summary>
        public void NotAllowedValues(System.Type sgtype)
        {
            // Rebuilds the single-entry exclusion list holding Not_Used each time
            // PopulatedComboBox fills a signal type combo while IsNotUseNotAllowed is true.
            this.m_DelayWait = new EnumValueWithRawValue();
            this.m_DelayWait.EnumValue = DeviceValueEnumsSM.SMSignalTypeOption.Not_Used;
            this.m_DelayWait.RawValue = (int)DeviceValueEnumsSM.SMSignalTypeOption.Not_Used;

            this.m_NotAllowedValues = new EnumValueWithRawValue[] { this.m_DelayWait };
        }

        /// <summary>
        /// Block dangereous commands that can be activated only by pupil team software
        /// </summary>
        public void NotCmdAllowedValues(System.Type sgtype)
        {
            // Rebuilds the list of three functions that PopulatedComboBox removes from the
            // function combo while m_IsCmdAllowed is false.
            this.m_MultiplyF32REG = new EnumValueWithRawValue();
            this.m_MultiplyF32REG.EnumValue = DeviceValueEnumsSM.SMCommandType.SM_CMD_MULTIPLY_F32REG;
            this.m_MultiplyF32REG.RawValue = (int)DeviceValueEnumsSM.SMCommandType.SM_CMD_MULTIPLY_F32REG;

            this.m_DivideF32 = new EnumValueWithRawValue();
            this.m_DivideF32.EnumValue = DeviceValueEnumsSM.SMCommandType.SM_CMD_DIVIDE_F32;
            this.m_DivideF32.RawValue = (int)DeviceValueEnumsSM.SMCommandType.SM_CMD_DIVIDE_F32;

            this.m_DivideF32REG = new EnumValueWithRawValue();
            this.m_DivideF32REG.EnumValue = DeviceValueEnumsSM.SMCommandType.SM_CMD_DIVIDE_F32REG;
            this.m_DivideF32REG.RawValue = (int)DeviceValueEnumsSM.SMCommandType.SM_CMD_DIVIDE_F32REG;

            this.m_NotCmdAllowedValues = new EnumValueWithRawValue[] { this.m_MultiplyF32REG, this.m_DivideF32, this.m_DivideF32REG };
        }


#endregion

        #region Selection Changed method events
        /// <summary>
        /// range for signal colors/areas/stim points
        /// Databox flags
        /// Privode 3 different Input Data Types
        /// -  combobox
        /// - hh-mm-ss timepicker box
        /// - Hex Input
        /// </summary>
        private void m_SM_Function_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reacts to a new function. Its description sets SignalNrStatus, DataTypeStatus and
            // IsNotUseNotAllowed, which drive the data box and the signal combos below, and the
            // handler ends by re-encoding the command value.
            try
            {
                DeviceValueEnumsSM.SMCommandType commandType = (DeviceValueEnumsSM.SMCommandType)this.GetCommandSelectedValue();
                ICommandPickData commandPickData = CommandDescription.GetCommandTransObjs(commandType);

                //... set flags, while setting in the helper classes are the lowest priority
                this.SignalNrStatus = commandPickData.CommandSignalNumber;
                this.DataTypeStatus = commandPickData.CommandDataType;
                // This must be set before the signal type combo is refilled below, because
                // PopulatedComboBox reads it to decide whether Not_Used is offered.
                this.IsNotUseNotAllowed = commandPickData.NotAllowedSignalTypeValues;

                //... free data boxes and show one for the user
                IDataTypeTranslation datatypeTr = CommandDescription.GetDataTypeTransObjs(this.DataTypeStatus);

                // get data type name from command then from  datatype otherwise its not used
                String LabelName = ""; 
                // A command-specific label takes priority; only an empty one falls back to the
                // data type's name.
                String LabelNameCMD = CommandDataTranslation.GetDataTypeNameCMD(commandPickData, commandType);
                if (LabelNameCMD == "")
                    LabelName = datatypeTr.ToString();
                else 
                    LabelName = LabelNameCMD;

                // DataTypeCMD keeps only the command-specific label, which may be empty, while
                // DataTypeSM keeps the data type's name.
                SMLineInputValues[m_smNbIndex].DataTypeCMD = LabelNameCMD;
                SMLineInputValues[m_smNbIndex].DataTypeSM = datatypeTr.ToString();

                this.m_SM_Data_Type.Content = LabelName;
                // The data input follows the function's own data type. For SignalData, the real
                // type comes later from the chosen signal type, which is why the next statement
                // does not store SignalData or NotUsed as the slot's input type.
                ShowDataBox(datatypeTr.IsBox, datatypeTr.DataTypeMinValue, datatypeTr.DataTypeMaxValue);

                // write input to struc if not signal data oder not used
                if (this.DataTypeStatus != DeviceValueEnumsSM.SMDataType.SignalData && this.DataTypeStatus != DeviceValueEnumsSM.SMDataType.NotUsed)
                    SMLineInputValues[m_smNbIndex].SMDataTypeInputValue = this.DataTypeStatus;

                //... show fitting Signal Values
                switch (this.SignalNrStatus)
                {
                    // Function with only a number: the signal type is fixed to the not-used entry
                    // and the number range comes from the function description.
                    // GetSignalNumberSelectedValue is evaluated before the combo is cleared, so
                    // the previous number stays selected while it is still in range.
                    case DeviceValueEnumsSM.SMSignalNr.Command_SignalNo:
                        // preselect values
                        this.PopulatedComboBox(this.m_SM_SignalType, typeof(DeviceValueEnumsSM.CommandValueNotUsed), 0, 0);
                        // set popuplated numeric by Signal Number
                        this.PopulatedNumericComboBox(this.m_SM_SignalNumber, commandPickData.CommandSignalNumberMin, commandPickData.CommandSignalNumberMax, 0, this.GetSignalNumberSelectedValue());

                        //... test if is OK but may think of method to read it in always
                        this.CheckDataType();

                        break;

                    // Function with a type and a number: the allowed signal types come from the
                    // enum type in the description, and the number range depends on whichever type
                    // ends up selected.
                    case DeviceValueEnumsSM.SMSignalNr.SignalType_SignalNo:
                        // both ranges ok
                        this.PopulatedComboBox(this.m_SM_SignalType, commandPickData.CommandSignalType, 0, this.GetSignalTypeSelectedValue());

                        // range of selected SignalType
                        DeviceValueEnumsSM.SMSignalTypeAll signalType = (DeviceValueEnumsSM.SMSignalTypeAll)this.GetSignalTypeSelectedValue();

                        // A Not_Used signal type offers only the not-used number entry.
                        if (signalType == DeviceValueEnumsSM.SMSignalTypeAll.Not_Used)
                        {
                            this.PopulatedComboBox(this.m_SM_SignalNumber, typeof(DeviceValueEnumsSM.CommandValueNotUsed), 0, 0);
                        }
                        else
                        {
                            // The selected signal type's description supplies the number range.
                            ISignalPickData signalData = CommandDescription.GetSignalDataTransObjs(signalType);
                            this.PopulatedNumericComboBox(this.m_SM_SignalNumber, signalData.SignalTypeSignalNumberMin, signalData.SignalTypeSignalNumberMax, 0, this.GetSignalNumberSelectedValue());
                        }
                        break;
                    // not used these commands neither have Signal Data
                    default:
                        // Functions without signal data show only the not-used entry in both
                        // signal combos.
                        this.PopulatedComboBox(this.m_SM_SignalType, typeof(DeviceValueEnumsSM.CommandValueNotUsed), 0, 0);
                        this.PopulatedComboBox(this.m_SM_SignalNumber, typeof(DeviceValueEnumsSM.CommandValueNotUsed), 0, 0);
                        break;
                }

                // send out the command
                this.SetDataCommandValue();
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. m_SM_Function_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// range for signal colors/areas/stim points
        /// </summary>
        private void m_SM_SignalType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Acts only for functions with both a type and a number. The number combo is refilled
            // for the new type's range, keeping the old number if it still fits, and the command
            // value is re-encoded.
            try
            {
                if (this.SignalNrStatus == DeviceValueEnumsSM.SMSignalNr.SignalType_SignalNo)
                {
                    // preselect selected SignalType and command
                    DeviceValueEnumsSM.SMSignalTypeAll signalType = (DeviceValueEnumsSM.SMSignalTypeAll)this.GetSignalTypeSelectedValue();
                    ISignalPickData signalData = CommandDescription.GetSignalDataTransObjs(signalType);
                    this.PopulatedNumericComboBox(this.m_SM_SignalNumber, signalData.SignalTypeSignalNumberMin, signalData.SignalTypeSignalNumberMax, 0, this.GetSignalNumberSelectedValue());

                    // send out the command
                    this.SetDataCommandValue();

                    // set data this is updated and called in204 only
                    if (this.DataTypeStatus == DeviceValueEnumsSM.SMDataType.SignalData)
                    {
                        // For SignalData functions, the data type, label and data input follow the
                        // selected signal type's description rather than the function's.
                        IDataTypeTranslation datatypeTr = CommandDescription.GetDataTypeTransObjs(signalData.SignalTypeData);
                        // write to struc                        
                        SMLineInputValues[m_smNbIndex].SMDataTypeInputValue = datatypeTr.DataType;

                        // The slot's data type is updated just above, so this check validates the
                        // text against the signal type's data type.
                        this.CheckDataType();
                        this.m_SM_Data_Type.Content = SMLineInputValues[m_smNbIndex].DataTypeSM = datatypeTr.ToString();
                        ShowDataBox(datatypeTr.IsBox, datatypeTr.DataTypeMinValue, datatypeTr.DataTypeMaxValue);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. m_SM_SignalType_SelectionChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Pickup the selection of the signal when different
        /// </summary>
        private void m_SM_SignalNumber_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // send out the command
            this.SetDataCommandValue();
        }

        private void m_Data_txtValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each text change is validated and, when valid, stored as a raw value, while
            // DataValueSM keeps the text exactly as typed.
            CheckDataType();

            // write to struc
            SMLineInputValues[m_smNbIndex].DataValueSM = this.m_Data_txtValue.Text;
        }

        private void m_Data_txtValue_LostFocus(object sender, RoutedEventArgs e)
        {
            // On leaving the box, the text is rewritten from the stored raw value, so "1.50" for a
            // float becomes "1.5". Setting Text raises TextChanged again, which stores the same
            // value.
            this.ReadDataValue();

            // write to struc
            SMLineInputValues[m_smNbIndex].DataValueSM = this.m_Data_txtValue.Text;
        }

        private void m_Data_cmbxValue_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Combo data is always stored as an unsigned integer taken from the item's tag, so tag
            // 7 stores raw value 7, and DataValueSM gets the same number as text.
            this.SetDataValue(this.GetDataCmbSelectedValue().ToString(), DeviceValueEnumsSM.SMDataType.NotUsed);

            // write to struc
            SMLineInputValues[m_smNbIndex].DataValueSM = this.GetDataCmbSelectedValue().ToString() ;
        }

        private void ChangeDateTime(object sender, TimeOfDayChangedArgs e)
        {
            // The picker's time is stored as an integer raw value, while DataValueSM gets the same
            // time formatted as HHMMSS by DataFormatTranslation.
            this.SetDataValue(this.m_Data_TimePicker.GetTheTime().ToString(), DeviceValueEnumsSM.SMDataType.NotUsed);

            // write to struc an HHMMSS as string
            SMLineInputValues[m_smNbIndex].DataValueSM = DataFormatTranslation.GetHHMMSS(this.m_Data_TimePicker.GetTheTime());
        }
#endregion

        #region Help Info
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The clicked hyperlink's Tag holds the help key passed to MyHelp.
            string helptext = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(helptext);
        }
#endregion

        #region interface methods and events
        public void LocalLanguageResource_Initialized()
        {
            // Replaces the label and button texts with strings from the OEM language resources.
            // Any failure is logged and leaves the texts set in XAML.
            try
            {
                //... headings
                this.m_SM_Function_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Function"); 
                this.m_SM_SignalType_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Type");
                this.m_SM_SignalNo_lb.Content = CompanyNameOEM.OEMLanguageString("Global_Signal_Number_Abbreviation");

                //... element texts
                this.m_AddLineLast.Content = CompanyNameOEM.OEMLanguageString("Global_Add");
                this.m_AddLineLast.ToolTip = CompanyNameOEM.OEMLanguageString("Global_Add_Last");
            }
            catch (System.Exception f)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. LocalLanguageResource_Initialized()", f.Message);
            }
        }
#endregion

        #region Add state Comands to the State Lists
        /// <summary>
        /// Starts with an empty handler so Invoke never meets null; it is raised with a null sender
        /// and null arguments after a line is added.
        /// </summary>
        public event EventHandler<LineAdddArgs> NotifyLineAdd = (s, e) => { };

        // state machine list
        private StateMachineList StateMachineListState = new StateMachineList();

        /// <summary>
        ///  when add is pressed
        /// </summary>
        private void m_AddLineLast_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is owned by this control instance. A line is added to machine m_smNb
                // only while that machine has room; when it is full, nothing is added and no event
                // is raised.
                if (!this.StateMachineListState.IsStateMachineFull(m_smNb))
                {
                    // if free space
                    this.StateMachineListState.AddState(m_smNb, StatemachineControl.SMLineInputValues[this.m_smNbIndex]);
                    this.NotifyLineAdd.Invoke(null, null);
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in StatemachineControl and func. m_AddLineLast_Click()", ex.Message);
            }
        }
        #endregion
    }
}
