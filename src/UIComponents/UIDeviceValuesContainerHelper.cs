/*
 * Keeps a registry that maps each device value id to the UI presenters showing it, and carries
 * values both ways between those presenters and the rest of the program. A Register method first
 * sets the control's id, data type, supplier and other options, then files the control under its
 * id or ids. It then forwards the control's DeviceValueChanged as this object's
 * DeviceValuesChanged and seeds the control with the supplier's current value. Batches passed to
 * ProcessUpdatedValues go to every presenter filed under each id, and ids with no presenters are
 * dropped. The presenter dictionary is the only shared state, and it only grows, since no method
 * here removes an entry.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.IxrozoRemotes;
using Dorderex.InstrumentLink.UIComponents.Connect;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common.Permission;
using Dorderex.InstrumentLink.Common.ArithmeticOperation;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// A control must be registered before ProcessUpdatedValues can reach it, and batches processed
    /// earlier are not replayed to it. Registration still reads the supplier's current value, so a
    /// control registered late starts with an up-to-date display.
    /// </summary>
    public class UIDeviceValuesContainerHelper : IUIDeviceValuesContainer
    {
        private VirtualDevice m_virtualDevice;
        private IDeviceValueSupplier m_DeviceValueSupplier;
        /// <summary>
        /// Each key is a device value id, and its list holds every presenter registered under that
        /// id, in registration order. A picker bound to several ids appears in several lists. A
        /// list is created on the first registration for its id and is never emptied here.
        /// </summary>
        private Dictionary<DeviceValueId, List<IUIDeviceValuePresenter>> m_UIElements;

        /// <summary>
        /// The supplier is stored as given. Every registration calls GetCurrentValue on it, so a
        /// null supplier makes the first Register call throw a NullReferenceException. The same
        /// supplier instance is handed to every control that accepts one.
        /// </summary>
        public UIDeviceValuesContainerHelper(IDeviceValueSupplier deviceValueSupplier)
        {
            m_DeviceValueSupplier = deviceValueSupplier;
            m_UIElements = new Dictionary<DeviceValueId, List<IUIDeviceValuePresenter>>();
        }


        /// <summary>
        /// The empty delegate means the event always has at least one handler, so WireUpEvent can
        /// raise it without a null check even when nobody has subscribed. Without it, the first
        /// control change with no subscriber would throw a NullReferenceException.
        /// </summary>
        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        #region RegisterCheckBox
        /// <summary>
        /// Only the id is attached, and no supplier is handed to the checkbox, unlike the bit
        /// checkbox further down.
        /// </summary>
        public void RegisterUICheckBoxComponent(DeviceValueCheckBox uiElement, DeviceValueId deviceValueId)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterTextBox
        /// <summary>
        /// Id, data type and supplier are all assigned before RegisterComponent runs, so the first
        /// UpdateWithValue call finds them already set. Every Register method here follows the same
        /// configure-then-register order.
        /// </summary>
        public void RegisterUITextBoxComponent(DeviceValueTextBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterDeviceValueTextBoxFormat
        /// <summary>
        /// Each overload of this method sets supplier, id and data type, then adds its own options:
        /// word position, permissions, numeral system, space removal, or a min/max pair. Properties
        /// that an overload does not touch keep whatever value the control already had. To combine
        /// options, pick one overload that carries them all. Calling two overloads files the
        /// control twice under the same id, so it would receive every update twice.
        /// </summary>
        public void RegisterUITextBoxFormatComponent(DeviceValueTextBoxFormat uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            RegisterComponent(deviceValueId, uiElement);
        }

        public void RegisterUITextBoxFormatComponent(DeviceValueTextBoxFormat uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, DeviceValueEnums.WordUint32 wordPos)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.WordPos = wordPos;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Permissions are applied after id, data type and word position, and before registration,
        /// so the control already holds the given rights when its first value arrives.
        /// </summary>
        public void RegisterUITextBoxFormatComponent(DeviceValueTextBoxFormat uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, DeviceValueEnums.WordUint32 wordPos, UserRights userRights)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.WordPos = wordPos;
            uiElement.UpdatePermissions(userRights);
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// The same as the permission overload above, but without a word position, so WordPos keeps
        /// the control's existing value.
        /// </summary>
        public void RegisterUITextBoxFormatComponent(DeviceValueTextBoxFormat uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, UserRights userRights)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.UpdatePermissions(userRights);
            RegisterComponent(deviceValueId, uiElement);
        }

        public void RegisterUITextBoxFormatComponent(DeviceValueTextBoxFormat uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, DeviceValueEnums.NumeralSystem nsystem)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.NumSystem = nsystem;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Space removal is set last, after permissions, and still before the control is seeded
        /// with its first value.
        /// </summary>
        public void RegisterUITextBoxFormatComponent(DeviceValueTextBoxFormat uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, UserRights userRights, bool removeSpaces)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.UpdatePermissions(userRights);
            uiElement.RemoveSpaces = removeSpaces;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Min and max are passed through as object. Nothing here checks them against dataType or
        /// against each other, so a minimum above the maximum is not rejected at this point.
        /// </summary>
        public void RegisterUITextBoxFormatComponent(DeviceValueTextBoxFormat uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, object minValue, object maxValue)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedDeviceValueMin = minValue;
            uiElement.AttachedDeviceValueMax = maxValue;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterWifiTextBox
        /// <summary>
        /// This overload has the same name as the plain text box one and does the same wiring. The
        /// compiler picks it when uiElement's static type is DeviceValueWifiTextBox.
        /// </summary>
        public void RegisterUITextBoxComponent(DeviceValueWifiTextBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, int kind)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterLiveTextBox
        /// <summary>
        /// The live text box gets id, data type and supplier, the same set as the plain text box.
        /// </summary>
        public void RegisterUILiveTextBoxComponent(DeviceValueLiveTextBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterLiveButton
        /// <summary>
        /// The button stores the value it stands for as an object, together with id and data type.
        /// It gets no supplier, unlike the bit-range button below.
        /// </summary>
        public void RegisterUILiveButton(DeviceLiveButton uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, object value)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.ButtonValue = value;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterLiveBitsButton
        /// <summary>
        /// Both bounds are stored first. BitsMask is then called with the same bounds, before
        /// registration, so whatever it derives exists before the seeding update. The bounds are
        /// ushort, so negatives cannot be passed, but nothing here checks that bitStart is not
        /// above bitStop.
        /// </summary>
        public void RegisterUILiveBitsRangeButton(DeviceLiveBitRangeButton uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, ushort bitStart, ushort bitStop, object value)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.BitStart = bitStart;
            uiElement.BitStop = bitStop;
            uiElement.ButtonValue = value;
            uiElement.BitsMask(bitStart, bitStop);
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterBitsStatusImages
        public void RegisterUIBitStatusImages(DeviceValueBitsImages uiElement, DeviceValueId deviceValueId)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterLiveDataImage
        public void RegisterUILiveDataImage(DeviceLiveControlWordPumpImage uiElement, DeviceValueId deviceValueId)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterLiveStatusImage
        /// <summary>
        /// The sequence number and the alarm flag are written onto the members m_SignalNumber and
        /// m_IsAlarm before registration. No data type or supplier is given.
        /// </summary>
        public void RegisterUILiveStatusImage(DeviceLiveStatusImage uiElement, DeviceValueId deviceValueId, Int32 sequenceNumber, bool isAlarm)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.m_SignalNumber = sequenceNumber;
            uiElement.m_IsAlarm = isAlarm;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

         #region RegisterDataTimeLabel
        /// <summary>
        /// This label and the live labels below receive no supplier. They get only id, data type
        /// and their display options before being seeded.
        /// </summary>
        public void RegisterUILiveDataTimeLabel(DeviceLiveTimeLabel uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterLiveLabel
        public void RegisterUILiveDataLabel(DeviceLiveLabel uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Adds a decimal count to the basic label registration. Nothing here checks the count's
        /// range, so a negative value is passed on unchanged.
        /// </summary>
        public void RegisterUILiveDataLabel(DeviceLiveLabel uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, int numberOfDecimal)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedNumberOfDecimal = numberOfDecimal;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Extends the decimal overload with an operator/operand definition. It is attached before
        /// the first value arrives, so the seeding update already has it available.
        /// </summary>
        public void RegisterUILiveDataLabel(DeviceLiveLabel uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, int numberOfDecimal, DefineOperatorOperand exeOper)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedNumberOfDecimal = numberOfDecimal;
            uiElement.AttachedOperRequired = exeOper;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// This overload shares its name with the live label overloads but takes a
        /// DeviceLiveModbusSlave. It attaches a data format instead of a virtual data type, and the
        /// static type of uiElement decides which overload runs.
        /// </summary>
        public void RegisterUILiveDataLabel(DeviceLiveModbusSlave uiElement, DeviceValueId deviceValueId, DeviceValueEnums.SmartRunNetDataType dataFormat)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDataFormat = dataFormat;
            RegisterComponent(deviceValueId, uiElement);
        }
        
#endregion

        #region RegisterLiveDataLabelEnums
        public void RegisterUILiveDataLabelEnums(DeviceLiveLabelEnum uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, Type attachedEnumType)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Like the overload above, plus the ShowValue flag, which is stored on the control as
        /// AttachedShowRawValue.
        /// </summary>
        public void RegisterUILiveDataLabelEnums(DeviceLiveLabelEnum uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, Type attachedEnumType, bool ShowValue)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedEnumType = attachedEnumType;
            uiElement.AttachedShowRawValue = ShowValue;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Besides the enum type, this stores which byte of the value to use and a test value. All
        /// of them are set before registration.
        /// </summary>
        public void RegisterUILiveDataLabelBitsEnums(DeviceLiveBitsEnumValues uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType,  Type attachedEnumType, DeviceValueEnums.ByteUint16 bytePos, ushort testValue)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedEnumType = attachedEnumType;
            uiElement.AttachedBytePos = bytePos;
            uiElement.AttachedTestValue = testValue;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Registers a single-bit status image from a bit position, a test value and an error flag.
        /// The overload below adds a NOT flag; here that flag keeps the control's existing value.
        /// </summary>
        public void RegisterUILiveDataLabelBitStatus(DeviceLiveOneBitStatusImage uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, int bitPos, ushort testValue, bool isError)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedIsError = isError;
            uiElement.AttachedBitPos = bitPos;
            uiElement.AttachedTestValue = testValue;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// The same as the overload above, with the NOT flag set explicitly before registration.
        /// </summary>
        public void RegisterUILiveDataLabelBitStatus(DeviceLiveOneBitStatusImage uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, int bitPos, ushort testValue, bool isError, bool isNOTfunction)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedIsError = isError;
            uiElement.AttachedBitPos = bitPos;
            uiElement.AttachedTestValue = testValue;
            uiElement.AttachedIsNOTFunction = isNOTfunction;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// BitNumber is set before the id and the enum type. All three are in place before the
        /// seeding call, so their order among themselves does not affect it.
        /// </summary>
        public void RegisterUILiveDataLabelOneBitEnum(DeviceLiveOneBitEnumValue uiElement, DeviceValueId deviceValueId, ushort bitNumber, Type attachedEnumType)
        {
            uiElement.BitNumber = bitNumber;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterEnumComboBox
        /// <summary>
        /// The four overloads of this method are told apart by their trailing parameters. A single
        /// bool selects DefaultValueRequired. A bool followed by an array selects not-allowed
        /// values with a compatibility flag. An array followed by a bool selects extra values to
        /// add. Swapping the argument order therefore changes which options are set.
        /// </summary>
        public void RegisterUIEnumComboBoxComponent(EnumDeviceValueComboBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, Type attachedEnumType)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }

        public void RegisterUIEnumComboBoxComponent(EnumDeviceValueComboBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, Type attachedEnumType, bool defaultValueRequired)
        {

            // DefaultValueRequired is set before the id, data type and enum type.
            uiElement.DefaultValueRequired = defaultValueRequired;            
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// The compatibility flag and the array of values that must not be offered are attached
        /// before the enum type is set.
        /// </summary>
        public void RegisterUIEnumComboBoxComponent(EnumDeviceValueComboBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, Type attachedEnumType, bool compatibility, EnumValueWithRawValue[] notAllowedValues)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.CompatibilityRequired = compatibility;            
            uiElement.NotallowedValues = notAllowedValues;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Extra values and the flag that enables adding them are attached before the enum type.
        /// Passing false for addExtraValues still stores the array on the control.
        /// </summary>
        public void RegisterUIEnumComboBoxComponent(EnumDeviceValueComboBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, Type attachedEnumType, EnumValueWithRawValue[] extraValues, bool addExtraValues)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.ValuesToAdd = extraValues;
            uiElement.AddExtraValue = addExtraValues;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterEnumVariableComboBox
        /// <summary>
        /// Only the stop value is set here, so AttachedVariableStartValue keeps whatever the
        /// control already held. The two-value overload below sets both.
        /// </summary>
        public void RegisterUIEnumVariableComboBoxComponent(EnumDeviceValueVariableComboBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, Type attachedEnumType, ushort variableVal)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedVariableStopValue = variableVal;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// Both start and stop are stored as given. Nothing here checks that start is not above
        /// stop.
        /// </summary>
        public void RegisterUIEnumVariableComboBoxComponent(EnumDeviceValueVariableComboBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, Type attachedEnumType, ushort variableStartVal, ushort variableStopVal)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedVariableStartValue = variableStartVal;
            uiElement.AttachedVariableStopValue = variableStopVal;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterEnumRangeComboBox
        /// <summary>
        /// The list of dynamic strings is attached as the same list instance, with no copy made
        /// here.
        /// </summary>
        public void RegisterUIEnumRangeComboBoxComponent(EnumRangeDeviceValueComboBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, List<DynamicComboBoxStrings> enumRangeType)
        {
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedEnumRangeType = enumRangeType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterOpenDocument
        /// <summary>
        /// The document control gets only the supplier and the id, then is registered.
        /// </summary>
        public void RegisterUIOpenDocument(DeviceOpenDocument uiElement, DeviceValueId deviceValueId)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion
      
        #region RegisterEnumBitsComboBox
        /// <summary>
        /// The reference id is only attached. The control is filed and seeded under deviceValueId
        /// alone, so ProcessUpdatedValues does not call it for changes to deviceValueRefId.
        /// </summary>
        public void RegisterUIEnumBitComboBoxComponent(EnumDeviceValueBitComboBox uiElement, DeviceValueId deviceValueId, DeviceValueId deviceValueRefId, Type attachedEnumType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueRefId = deviceValueRefId;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterEnumOneBitComboBox
        /// <summary>
        /// Supplier and bit number are set before the id and the enum type, all ahead of
        /// registration.
        /// </summary>
        public void RegisterUIEnumOneBitComboBoxComponent(EnumDeviceValueOneBitComboBox uiElement, DeviceValueId deviceValueId, ushort bitNumber, Type attachedEnumType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.BitNumber = bitNumber;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterEnumBitsRangeComboBox 
        /// <summary>
        /// Follows the same bounds-then-BitsMask order as the bit-range button. The enum type is
        /// attached after the mask and still before the seeding update.
        /// </summary>
        public void RegisterUIEnumBitsRangeComboBoxComponent(EnumDeviceValueBitRangeComboBox uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType, ushort bitStart, ushort bitStop, Type attachedEnumType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.BitStart = bitStart;
            uiElement.BitStop = bitStop;
            uiElement.BitsMask(bitStart, bitStop);
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterEnergyType
        /// <summary>
        /// Gets supplier, id and enum type, then is registered.
        /// </summary>
        public void RegisterUIEnergyTypeComboBoxComponent(EnergyTypeCombobox uiElement, DeviceValueId deviceValueId, Type attachedEnumType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedEnumType = attachedEnumType;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion        

        #region RegisterTxBoxEnum
        /// <summary>
        /// Permissions are applied after the enum type and before registration, so the first value
        /// arrives at a control that already has its rights set.
        /// </summary>
        public void RegisterTxBoxEnumComponent(DeviceValueTxtBoxCmbox uiElement, DeviceValueId deviceValueId, Type attachedEnumType, UserRights userRights)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedEnumType = attachedEnumType;
            uiElement.UpdatePermissions(userRights);
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterBitsCheckBox
        /// <summary>
        /// BitNumber is an int here, where the one-bit combo uses ushort, so a negative bit number
        /// passes this point unchecked. The data type is left at the control's existing value. The
        /// overload below sets it.
        /// </summary>
        public void RegisterCheckBoxBitComponent(DeviceValueBitsCheckBox uiElement, DeviceValueId deviceValueId, int bitNumber)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.BitNumber = bitNumber;
            RegisterComponent(deviceValueId, uiElement);
        }

        /// <summary>
        /// The same as the overload above, plus an explicit data type.
        /// </summary>
        public void RegisterCheckBoxBitComponent(DeviceValueBitsCheckBox uiElement, DeviceValueId deviceValueId, int bitNumber, DeviceValueVirtualDataType dataType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.BitNumber = bitNumber;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterWifiData
        /// <summary>
        /// Data type is set before the id. Both are in place before registration.
        /// </summary>
        public void RegisterWifiDataComponent(WIFIData uiElement, DeviceValueId deviceValueId, DeviceValueVirtualDataType dataType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.AttachedDeviceValueId = deviceValueId;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterMCC
        /// <summary>
        /// The MCC, WGD and WGH registrations are alike: supplier, id, then permissions, then
        /// registration.
        /// </summary>
        public void RegisterMCCDataComponent(MCCData uiElement, DeviceValueId deviceValueId, UserRights userRights)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.UpdatePermissions(userRights);
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterWGD
        /// <summary>
        /// Same pattern as the MCC registration above.
        /// </summary>
        public void RegisterWGDDataComponent(WGDData uiElement, DeviceValueId deviceValueId, UserRights userRights)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.UpdatePermissions(userRights);
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterDeviceAlarmCode
        /// <summary>
        /// signalId is only attached to the control. As with the reference id above, the control is
        /// filed under deviceValueId alone, so updates to signalId are not routed to it.
        /// </summary>
        public void RegisterAlarmCodeComponent(DeviceAlarmCodeValueTextBox uiElement, DeviceValueId deviceValueId, DeviceValueId signalId, bool alarmcode)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.AttachedSignalId = signalId;
            uiElement.AttachedAlarmcode = alarmcode;
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterWGH
        /// <summary>
        /// Same pattern as the MCC registration above.
        /// </summary>
        public void RegisterWGHDataComponent(WGHData uiElement, DeviceValueId deviceValueId, UserRights userRights)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = deviceValueId;
            uiElement.UpdatePermissions(userRights);
            RegisterComponent(deviceValueId, uiElement);
        }
        #endregion

        #region RegisterUnitTypePicker
        /// <summary>
        /// This picker is bound to two ids, so it bypasses RegisterComponent. It is filed under
        /// both ids, wired once, and seeded once per id. Unlike the IO picker below, no supplier is
        /// handed to it.
        /// </summary>
        public void RegisterUIUnitTypeUnitPicker(UnitTypeUnitPicker uiElement, DeviceValueId unitTypeDeviceValueId, DeviceValueId unitDeviceValueId)
        {
            uiElement.AttachedUnitTypeDeviceValueId = unitTypeDeviceValueId;
            uiElement.AttachedUnitDeviceValueId = unitDeviceValueId;

            // Filing under both ids means an update for the unit type id calls UpdateWithValue
            // with that id, and an update for the unit id calls it with the other one. If both ids
            // are equal, the picker is added twice to one list and receives each update twice.
            EnsureInUIElements(unitTypeDeviceValueId, uiElement);
            EnsureInUIElements(unitDeviceValueId, uiElement);
            // The picker is wired only once, so each change it raises produces one
            // DeviceValuesChanged. The id in that event comes from the picker's own event args.
            WireUpEvent(uiElement);

            // Init element
            uiElement.UpdateWithValue(unitTypeDeviceValueId, m_DeviceValueSupplier.GetCurrentValue(unitTypeDeviceValueId));
            // Seeding runs type first, then unit, so the unit call reaches a picker that has
            // already taken the type's value.
            uiElement.UpdateWithValue(unitDeviceValueId, m_DeviceValueSupplier.GetCurrentValue(unitDeviceValueId));
        }

        /// <summary>
        /// Same wiring as the second analog picker overload further down.
        /// </summary>
        public void RegisterUIAnalogInputPicker(AnalogInputPicker uiElement, DeviceValueId valueId)
        {
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            RegisterComponent(valueId, uiElement);
        }
        #endregion

        #region RegisterIOTypeIOPicker
        /// <summary>
        /// The same shape as the unit picker, but a supplier is handed over. The IO ids are stored
        /// in the properties named for unit type and unit.
        /// </summary>
        public void RegisterIOTypeIOPicker(IOTypeIOPicker uiElement, DeviceValueId ioTypeDeviceValueId, DeviceValueId ioDeviceValueId)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedUnitTypeDeviceValueId = ioTypeDeviceValueId;
            uiElement.AttachedUnitDeviceValueId = ioDeviceValueId;

            // Filed under both ids for the same reason as the unit picker. Equal ids would file it
            // twice under one id.
            EnsureInUIElements(ioTypeDeviceValueId, uiElement);
            EnsureInUIElements(ioDeviceValueId, uiElement);
            WireUpEvent(uiElement);

            // Init element
            uiElement.UpdateWithValue(ioTypeDeviceValueId, m_DeviceValueSupplier.GetCurrentValue(ioTypeDeviceValueId));
            // Seeding runs IO type first, then IO, in the same order as filing.
            uiElement.UpdateWithValue(ioDeviceValueId, m_DeviceValueSupplier.GetCurrentValue(ioDeviceValueId));
        }
        #endregion

        #region RegisterSourceRC
        /// <summary>
        /// Bound to three ids: source type, IOP number and source number. The control is filed
        /// under each of them, wired once, and seeded in that same order.
        /// </summary>
        public void RegisterRemoteControlPicker(SourceRC uiElement, DeviceValueId sourceTypeDeviceValueId, DeviceValueId sourceIOPNbDeviceValueId, DeviceValueId sourceNrDeviceValueId)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedSourceTypeDeviceValueId = sourceTypeDeviceValueId;
            uiElement.AttachedIOPNbDeviceValueId = sourceIOPNbDeviceValueId;
            uiElement.AttachedSourceNrDeviceValueId = sourceNrDeviceValueId;

            // With three distinct ids, the control appears in three lists. Any repeated id would
            // place it in one list twice, so it would get that id's updates twice.
            EnsureInUIElements(sourceTypeDeviceValueId, uiElement);
            EnsureInUIElements(sourceIOPNbDeviceValueId, uiElement);
            EnsureInUIElements(sourceNrDeviceValueId, uiElement);
            WireUpEvent(uiElement);

            // Init element
            uiElement.UpdateWithValue(sourceTypeDeviceValueId, m_DeviceValueSupplier.GetCurrentValue(sourceTypeDeviceValueId));
            uiElement.UpdateWithValue(sourceIOPNbDeviceValueId, m_DeviceValueSupplier.GetCurrentValue(sourceIOPNbDeviceValueId));
            uiElement.UpdateWithValue(sourceNrDeviceValueId, m_DeviceValueSupplier.GetCurrentValue(sourceNrDeviceValueId));
        }
        #endregion

        #region RegisterUIAnalogInputPicker
        public void RegisterUIAnalogInputPicker(AnalogInputPicker uiElement, DeviceValueId valueId, DeviceValueEnums.VolumeFlowInputConcerterType ioType)
        {
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;

            RegisterComponent(valueId, uiElement);
        }
        #endregion

        #region RegisterUIDigitalOutputPicker
        /// <summary>
        /// Gets id and supplier, then the shared registration.
        /// </summary>
        public void RegisterUIDigitalOutputPicker(DigitalOutputPicker uiElement, DeviceValueId valueId)
        {
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            RegisterComponent(valueId, uiElement);
        }
        #endregion

        #region RegisterNumericSelectionComboBox
        /// <summary>
        /// Unlike most methods here, the range comes before the value id in the parameter list.
        /// SetRange runs after id, data type and supplier are set and before registration, so the
        /// range exists when the first value is shown.
        /// </summary>
        public void RegisterNumericSelectionComboBox(NumericSelectionComboBox uiElement, int minValue, int maxValue, DeviceValueId valueId, DeviceValueVirtualDataType dataType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.AttachedDeviceValueDataType = dataType;

            uiElement.SetRange(minValue, maxValue);
            RegisterComponent(valueId, uiElement);
        }

        /// <summary>
        /// The offset is stored before SetRange. For example, with min 0, max 9 and offset 1, all
        /// three values reach the control before it is seeded.
        /// </summary>
        public void RegisterNumericSelectionComboBox(NumericSelectionComboBox uiElement, int minValue, int maxValue, DeviceValueId valueId, DeviceValueVirtualDataType dataType, int offset)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.Offset = offset;

            uiElement.SetRange(minValue, maxValue);
            RegisterComponent(valueId, uiElement);
        }

        /// <summary>
        /// Sets DefaultValueRequired and the numeric type condition before SetRange. The overload
        /// below differs only in leaving DefaultValueRequired untouched.
        /// </summary>
        public void RegisterNumericSelectionComboBox(NumericSelectionComboBox uiElement, int minValue, int maxValue, DeviceValueId valueId, DeviceValueVirtualDataType dataType, DeviceValueEnums.NumericTypeConditions numType, bool defaultValueRequired)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.DefaultValueRequired = defaultValueRequired;
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.NumTypeCond = numType;

            uiElement.SetRange(minValue, maxValue);
            RegisterComponent(valueId, uiElement);
        }

        /// <summary>
        /// The same as the overload above, but without DefaultValueRequired.
        /// </summary>
        public void RegisterNumericSelectionComboBox(NumericSelectionComboBox uiElement, int minValue, int maxValue, DeviceValueId valueId, DeviceValueVirtualDataType dataType, DeviceValueEnums.NumericTypeConditions numType)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.NumTypeCond = numType;

            uiElement.SetRange(minValue, maxValue);
            RegisterComponent(valueId, uiElement);
        }

        /// <summary>
        /// Word position is set before SetRange, and permissions are applied after it. Both happen
        /// before registration.
        /// </summary>
        public void RegisterNumericSelectionComboBox(NumericSelectionComboBox uiElement, int minValue, int maxValue, DeviceValueId valueId, DeviceValueVirtualDataType dataType, UserRights userRights, DeviceValueEnums.WordUint32 wordPos)
        {
            uiElement.DeviceValueSupplier = m_DeviceValueSupplier;
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.AttachedDeviceValueDataType = dataType;
            uiElement.WordPos = wordPos;

            uiElement.SetRange(minValue, maxValue);
            uiElement.UpdatePermissions(userRights);
            RegisterComponent(valueId, uiElement);
        }
        #endregion

        #region RegisterDeviceValueLabelRegisterNameDataFormattRange
        /// <summary>
        /// Only id and word position are attached. No data type or supplier is given.
        /// </summary>
        public void RegisterLabelRegisterName(DeviceValueLabelRegisterNameDataFormat uiElement, DeviceValueId valueId, DeviceValueEnums.WordUint32 wordPos)
        {
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.WordPos = wordPos;

            RegisterComponent(valueId, uiElement);
        }
        #endregion

        #region RegisterDeviceValueComboBox

        /// <summary>
        /// All four overloads of this method share PrepareDeviceValueComboBox and then fill the
        /// list in one of four ways: a min/max range, numeric strings, dynamic strings, or an enum
        /// type. The list is filled before RegisterComponent, so the seeding value is applied to
        /// populated items.
        /// </summary>
        public void RegisterDeviceValueComboBox(DeviceValueComboBox uiElement, DeviceValueId valueId, DeviceValueVirtualDataType dataType, int min, int max)
        {
            PrepareDeviceValueComboBox(uiElement, valueId, dataType);

            uiElement.PresentRange(min, max);
            RegisterComponent(valueId, uiElement);
        }

        /// <summary>
        /// Fills the list from the given numeric strings instead of a min/max range.
        /// </summary>
        public void RegisterDeviceValueComboBox(DeviceValueComboBox uiElement, DeviceValueId valueId, DeviceValueVirtualDataType dataType, List<NumericString> numericString)
        {
            PrepareDeviceValueComboBox(uiElement, valueId, dataType);

            uiElement.PresentRangewithNumericString(numericString);
            RegisterComponent(valueId, uiElement);
        }

        /// <summary>
        /// Fills the list from the given dynamic strings.
        /// </summary>
        public void RegisterDeviceValueComboBox(DeviceValueComboBox uiElement, DeviceValueId valueId, DeviceValueVirtualDataType dataType, List<DynamicComboBoxStrings> dynamicStrings)
        {
            PrepareDeviceValueComboBox(uiElement, valueId, dataType);

            uiElement.PresentRangewithDynamicString(dynamicStrings);
            RegisterComponent(valueId, uiElement);
        }

        /// <summary>
        /// Fills the list from the given enum type.
        /// </summary>
        public void RegisterDeviceValueComboBox(DeviceValueComboBox uiElement, DeviceValueId valueId, DeviceValueVirtualDataType dataType, System.Type enumType)
        {
            PrepareDeviceValueComboBox(uiElement, valueId, dataType);

            uiElement.PresentEnum(enumType);
            RegisterComponent(valueId, uiElement);
        }
        #endregion

        #region RegisterTreeNode

        /// <summary>
        /// Nothing is attached to the tree node. It learns its id only through the id argument that
        /// UpdateWithValue receives.
        /// </summary>
        public void RegisterDeviceValueTreeNode(DeviceValueTreeNode uiElement, DeviceValueId valueId)
        {
            RegisterComponent(valueId, uiElement);
        }

        #endregion

        /// <summary>
        /// Display format and base count are both TimeUnit, so swapping the two arguments still
        /// compiles but sets them the wrong way round.
        /// </summary>
        public void RegisterTimePicker(TimePicker uiElement, DeviceValueId valueId, DeviceValueEnums.TimeUnit displayFormat, DeviceValueEnums.TimeUnit baseCountIn)
        {
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.DisplayFormat = displayFormat;
            uiElement.BaseCountIn = baseCountIn;

            RegisterComponent(valueId, uiElement);
        }

        /// <summary>
        /// Uses the property names AttachedVirtualDataType and AttachedDeviceValueSupplier, which
        /// differ from the names the other controls use. It sets id, data type and supplier before
        /// any Present call.
        /// </summary>
        private void PrepareDeviceValueComboBox(DeviceValueComboBox uiElement, DeviceValueId valueId, DeviceValueVirtualDataType dataType)
        {
            uiElement.AttachedDeviceValueId = valueId;
            uiElement.AttachedVirtualDataType = dataType;
            uiElement.AttachedDeviceValueSupplier = m_DeviceValueSupplier;
        }

        /// <summary>
        /// This is the shared last step for every single-id registration: file the element under
        /// its id, forward its change event, then seed it with the supplier's current value.
        /// </summary>
        void RegisterComponent(DeviceValueId deviceValueId, IUIDeviceValuePresenter uiElement)
        {
            EnsureInUIElements(deviceValueId, uiElement);
            // Wiring happens before seeding. If UpdateWithValue makes the element raise
            // DeviceValueChanged, that change is already forwarded as DeviceValuesChanged.
            WireUpEvent(uiElement);

            // Init element
            uiElement.UpdateWithValue(deviceValueId, m_DeviceValueSupplier.GetCurrentValue(deviceValueId));
        }

        /// <summary>
        /// The first registration for an id creates its list, and later ones append to it. There is
        /// no duplicate check. For example, registering the same checkbox twice under id A leaves
        /// A's list as [box, box], so every update for A reaches it twice.
        /// </summary>
        private void EnsureInUIElements(DeviceValueId deviceValueId, IUIDeviceValuePresenter uiElement)
        {
            if (!m_UIElements.ContainsKey(deviceValueId))
            {
                m_UIElements.Add(deviceValueId, new List<IUIDeviceValuePresenter> { uiElement });
            }
            else
            {
                m_UIElements[deviceValueId].Add(uiElement);
            }
        }

        /// <summary>
        /// Every call adds a new handler. An element wired twice therefore raises
        /// DeviceValuesChanged twice for each change.
        /// </summary>
        private void WireUpEvent(IUIDeviceValuePresenter uiElement)
        {
            uiElement.DeviceValueChanged += (sender, ea) =>
                {
                    // Each change gets fresh event args holding exactly the one id/value pair from
                    // the element's own event, so subscribers never see batched changes from this
                    // path.
                    DeviceValuesChangedEventArgs args = new DeviceValuesChangedEventArgs();
                    args.AddChangedDeviceValue(ea.DeviceValueId, ea.NewValue);
                    // The sender is this helper, not the control that changed, so subscribers can
                    // find the source only through the id inside args.
                    DeviceValuesChanged(this, args);
                };
        }

        private void WireUpEventForced(IUIDeviceValuePresenter uiElement)
        {
            uiElement.DeviceValueChanged += (sender, ea) =>
            {
                DeviceValuesChangedEventArgs args = new DeviceValuesChangedEventArgs();
                args.AddChangedDeviceValue(ea.DeviceValueId, ea.NewValue);
                DeviceValuesChanged(this, args);
            };
        }


        /// <summary>
        /// Walks the batch in the dictionary's enumeration order. For example, with {A: 5, B: 7}
        /// and two presenters under A only, both A presenters get UpdateWithValue(A, 5), and B is
        /// ignored because nothing is filed under it.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            foreach (DeviceValueId valueId in values.Keys)
            {
                // The value is read by key inside the loop. A null value is passed through to the
                // presenters unchanged.
                object newValue = values[valueId];
                ProcessUpdatedValue(valueId, newValue);
            }
        }

        /// <summary>
        /// An id that has never been registered is skipped silently rather than treated as an
        /// error.
        /// </summary>
        private void ProcessUpdatedValue(DeviceValueId deviceValueId, object val)
        {
            if (m_UIElements.ContainsKey(deviceValueId))
            {
                // Presenters are updated in the order they were registered for this id. A picker
                // bound to several ids is called once for each of its ids that appears in the
                // batch.
                foreach (IUIDeviceValuePresenter uiElement in m_UIElements[deviceValueId])
                {
                    uiElement.UpdateWithValue(deviceValueId, val);
                }
            }
        }

        
    }
}
