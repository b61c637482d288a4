/*
 * Edits two linked device values: a unit type and a unit whose choices depend on that type. The
 * type combo is filled once from the UnitType enum, and the unit combo is refilled whenever
 * UpdateWithValue receives the type value. A user selection in either combo raises
 * DeviceValueChanged with the attached id and the raw ushort held in the item's Tag.
 * m_ReportingUnitType and m_SuppressUnitReport decide whether the unit reset that follows a type
 * update is reported. Both attached ids must be set, once each, before any selection or update,
 * since the handlers read them through Nullable.Value.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink;
using Dorderex.InstrumentLink.UIComponents;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for UnitTypeUnitPicker.xaml
    /// </summary>
    public partial class UnitTypeUnitPicker : UserControl, IUIDeviceValuePresenter , IUICompanyLanguages
    {
        private Nullable<DeviceValueId> m_AttachedUnitTypeDeviceValueId;
        private Nullable<DeviceValueId> m_AttachedUnitDeviceValueId;
        /// <summary>
        /// While true, unit selection changes are not reported; it is set only around the reset in
        /// UpdateWithValue.
        /// </summary>
        private bool m_SuppressUnitReport;
        /// <summary>
        /// True only while a type change picked in this control is being reported to listeners.
        /// </summary>
        private bool m_ReportingUnitType;

        /// <summary>
        /// Starts as an empty delegate, so invoking it needs no null check even with no
        /// subscribers.
        /// </summary>
        private EventHandler<DeviceValueChangedEventArgs> theDeviceValueChanged = delegate { };


        public UnitTypeUnitPicker()
        {
            InitializeComponent();
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex) //OEM or MyConnect
                LocalLanguageResource_Initialized();

            PopulatedComboBox(m_UnitTypeComboBox, typeof(UnitType));
            // Runs before the handlers are attached, so this initial selection is not reported;
            // the ids are not set yet either.
            Preselect(m_UnitTypeComboBox, 0);

            // we populate the m_UnitComboBox later

            m_UnitComboBox.IsEnabled = false;

            m_UnitTypeComboBox.SelectionChanged += (sender, ea) =>
            {
                // The null check skips the change event raised when Items.Clear empties the
                // selection.
                if (m_UnitTypeComboBox.SelectedItem != null)
                {
                    ComboBoxItem selectedItem = (ComboBoxItem)m_UnitTypeComboBox.SelectedItem;
                    DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                    args.DeviceValueId = m_AttachedUnitTypeDeviceValueId.Value;
                    args.NewValue = (ushort)selectedItem.Tag;
                    m_ReportingUnitType = true;
                    try
                    {
                        theDeviceValueChanged(this, args);
                    }
                    finally
                    {
                        // The finally block clears the flag even if a listener throws, so later
                        // device-origin updates are still suppressed.
                        m_ReportingUnitType = false;
                    }
                }
            };

            m_UnitComboBox.SelectionChanged += (sender, ea) =>
            {
                // The null check also skips the event that Items.Clear raises in UpdateWithValue.
                if (m_UnitComboBox.SelectedItem != null && !m_SuppressUnitReport)
                {
                    ComboBoxItem selectedItem = (ComboBoxItem)m_UnitComboBox.SelectedItem;
                    DeviceValueChangedEventArgs args = new DeviceValueChangedEventArgs();
                    args.DeviceValueId = m_AttachedUnitDeviceValueId.Value;
                    args.NewValue = (ushort)selectedItem.Tag;
                    theDeviceValueChanged(this, args);
                }
            };
        }

        public DeviceValueId AttachedUnitTypeDeviceValueId
        {
            // A write-once setter with no getter: a second assignment throws
            // InvalidOperationException.
            set
            {
                if (m_AttachedUnitTypeDeviceValueId == null)
                {
                    m_AttachedUnitTypeDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedUnitTypeDeviceValueId already set!");
                }
            }
        }

        public DeviceValueId AttachedUnitDeviceValueId
        {
            set
            {
                if (m_AttachedUnitDeviceValueId == null)
                {
                    m_AttachedUnitDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedUnitDeviceValueId already set!");
                }
            }
        }

        #region IUIDataChanger Members

        // This method will be called by the MainWindow to populate the user interface with the 
        // device values after we have connected or after a value in a ui field has changed.
        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // Throws InvalidOperationException if the type id was never attached.
            if (deviceValueId == m_AttachedUnitTypeDeviceValueId.Value)
            {
                // If the device value differs from the current choice, this raises the type
                // SelectionChanged, which reports the value back to listeners.
                Preselect(m_UnitTypeComboBox, (ushort)value);
                // The value must be a boxed ushort; any other boxed type throws
                // InvalidCastException on unboxing.
                UnitType ut = (UnitType)(ushort)value;

                // we will put values onto the m_UnitComboBox depending on the UnitType selected

                m_UnitComboBox.Items.Clear();

                switch (ut)
                {
                    case UnitType.NotInUse:
                        m_UnitComboBox.IsEnabled = false;

                        ComboBoxItem itemToAdd = new ComboBoxItem();
                        itemToAdd.Content = "None";
                        itemToAdd.Tag = (ushort)0;
                        m_UnitComboBox.Items.Add(itemToAdd);
                        m_UnitComboBox.SelectedIndex = 0;
                        break;
                    case UnitType.Flow:
                        m_UnitComboBox.IsEnabled = true;
                        PopulatedComboBox(m_UnitComboBox, typeof(FlowUnit));
                        break;
                    case UnitType.Level:
                        m_UnitComboBox.IsEnabled = true;
                        PopulatedComboBox(m_UnitComboBox, typeof(LevelUnit));
                        break;
                    case UnitType.Other:
                        m_UnitComboBox.IsEnabled = true;
                        PopulatedComboBox(m_UnitComboBox, typeof(OtherUnit));
                        break;
                    case UnitType.Volume:
                        m_UnitComboBox.IsEnabled = true;
                        PopulatedComboBox(m_UnitComboBox, typeof(VolumeUnit));
                        break;
                    default:
                        m_UnitComboBox.IsEnabled = false;
                        break;
                }

                // Choosing the first entry resets the shown unit on every unit type update. That change
                // is reported only for a unit type picked here, whose update arrives while it is
                // reported; for one from the device its stored unit value is kept and applied later.
                if (m_UnitComboBox.Items.Count > 0)
                {
                    // Example: a type arriving from the device leaves m_ReportingUnitType false,
                    // so the flag is true and the reset is silent; a type picked in this control
                    // reports the first unit.
                    m_SuppressUnitReport = !m_ReportingUnitType;
                    try
                    {
                        m_UnitComboBox.SelectedIndex = 0;
                    }
                    finally
                    {
                        m_SuppressUnitReport = false;
                    }
                }

                return;
            }

            if (deviceValueId == m_AttachedUnitDeviceValueId.Value)
            {
                // If no item has a matching Tag, Preselect returns false and the current unit
                // selection stays.
                Preselect(m_UnitComboBox, (ushort)value);
                return;
            }

            // Any id other than the two attached ones is rejected.
            throw new InvalidOperationException("What to do with key: " + deviceValueId);
        }


        /// <summary>
        /// Custom accessors combine handlers into theDeviceValueChanged, so the combo handlers can
        /// invoke that field directly.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged
        {
            add
            {
                theDeviceValueChanged = (EventHandler<DeviceValueChangedEventArgs>)
                    Delegate.Combine(theDeviceValueChanged, value);
            }

            remove
            {
                theDeviceValueChanged = (EventHandler<DeviceValueChangedEventArgs>)
                    Delegate.Remove(theDeviceValueChanged, value);
            }
        }

        #endregion

        /// <summary>
        /// Each Tag holds the raw enum value as ushort; the handlers and Preselect unbox Tag as
        /// ushort and rely on that.
        /// </summary>
        private void PopulatedComboBox(ComboBox cmb, Type enumType)
        {
            // populate the combo box with the values of the enum

            EnumValueWithRawValue[] allMeasuringModeValues = EnumHelper.GetAllValues(enumType);

            cmb.Items.Clear();
            foreach (EnumValueWithRawValue enumValue in allMeasuringModeValues)
            {
                ComboBoxItem itemToAdd = new ComboBoxItem();
                itemToAdd.Content = EnumResolver.GetUIText(enumValue.EnumValue);
                itemToAdd.Tag = (ushort)enumValue.RawValue;
                cmb.Items.Add(itemToAdd);
            }
        }

        /// <summary>
        /// Set the ComboBox to the backValue. Returns false if no match was found.
        /// </summary>
        private bool Preselect(ComboBox cmb, ushort backValue)
        {
            ComboBoxItem selectedItem = null;

            // A linear scan where the first item whose Tag equals backValue wins.
            foreach (ComboBoxItem item in cmb.Items)
            {
                if (backValue.Equals((ushort)item.Tag))
                {
                    selectedItem = item;
                    break;
                }
            }

            if (selectedItem != null)
            {
                cmb.SelectedItem = selectedItem;
                return true;
            }
            return false;
        }

        #region IUICompanyLanguages Members

        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_UnitTypelb.Content = CompanyNameOEM.OEMLanguageString("Global_Unit_Type");
                m_Unitlb.Content = CompanyNameOEM.OEMLanguageString("Global_Unit");
            }
            catch (Exception ex)
            {
                // A failure is logged and the labels keep their XAML text.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in UnitTypeUnitPicker and func. LocalLanguageResource_Initialized()", ex.Message);
            }


        }

        #endregion
    }



}
