/*
 * Shows a live device value as label text. The caller first attaches a data type, and optionally a
 * decimal count and an arithmetic operation, each through a write-once setter. UpdateWithValue
 * then works in three steps. It blanks the label for a midnight 1 January 1970 timestamp. For a
 * raw value that parses as an unsigned integer, it may apply the attached operation. Finally it
 * picks a display format from the attached data type.
 */
using System;
using System.Windows.Controls;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.ArithmeticOperation;

namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Label that shows a device value but, in this class, never reads one back from the user.
    /// </summary>
    public class DeviceLiveLabel : Label, IUIDeviceValuePresenter
    {
        /// <summary>
        /// The attached ID is stored here but not used when formatting; UpdateWithValue ignores its
        /// deviceValueId argument too.
        /// </summary>
        private DeviceValueId? m_AttachedDeviceValueId;
        /// <summary>
        /// Null until attached; while null, UpdateWithValue matches no case and leaves Content
        /// unchanged, except for the epoch blanking.
        /// </summary>
        private DeviceValueVirtualDataType? m_AttachedDeviceValueDataType;
        /// <summary>
        /// Decimal places for F32 values only; when null, F32 values use two decimals.
        /// </summary>
        private int? m_NumberOfDecimal;
        /// <summary>
        /// Optional operator and operand applied to unsigned integer values before display; null
        /// means the raw value is shown.
        /// </summary>
        private DefineOperatorOperand m_OperRequired;

        /// <summary>
        /// Starts with an empty delegate, so raising it never needs a null check.
        /// </summary>
        public event EventHandler<DeviceValueChangedEventArgs> DeviceValueChanged = delegate { };

        public DeviceLiveLabel()
        {

        }

        public void UpdateWithValue(DeviceValueId deviceValueId, object value)
        {
            // value must not be null, since it is converted with ToString here and in every
            // display branch.
            bool isUnsetDate = false;
            DateTime parsedDate;
            if (DateTime.TryParse(value.ToString(), out parsedDate))
            {
                // Milliseconds are not compared, and this runs for every data type. So a string
                // value that parses as 1970-01-01 is also blanked.
                if (parsedDate.Year == 1970 && parsedDate.Month == 1 && parsedDate.Day == 1
                    && parsedDate.Hour == 0 && parsedDate.Second == 0 && parsedDate.Minute == 0)
                {
                    isUnsetDate = true;
                }
            }

            if (isUnsetDate)
            {
                Content = "";
            }
            else
            {
                uint ix;
                // Holds the operation result; it stays null when no operation is attached, the
                // value is not an unsigned integer, or the operation throws.
                double? st_nd = null;
                try
                {
                    if (m_OperRequired != null)
                    {
                        if (uint.TryParse(value.ToString(), out ix))
                        {
                            switch (m_OperRequired.OperatorVal)
                            {
                                case '*':
                                    // Integer multiply, so the operand must parse as a uint; for
                                    // example "1200" with operand 3 gives 3600.
                                    st_nd = (ix * uint.Parse(m_OperRequired.OperandVal.ToString()));
                                    break;
                                case '/':
                                    // Only division is done in double, so "250" / 10 gives 25 and
                                    // "7" / 2 gives 3.5 rather than a truncated integer.
                                    st_nd = double.Parse(ix.ToString()) / double.Parse(m_OperRequired.OperandVal.ToString());
                                    break;
                                case '+':
                                    st_nd = (ix + uint.Parse(m_OperRequired.OperandVal.ToString()));
                                    break;
                                case '%':
                                    // An operand of 0 throws DivideByZeroException, and a
                                    // non-numeric operand throws FormatException. The catch below
                                    // turns either into null, so the raw value is shown instead.
                                    st_nd = (ix % uint.Parse(m_OperRequired.OperandVal.ToString()));
                                    break;
                                default:
                                    // An unknown operator passes the parsed integer through
                                    // unchanged, which still switches UInt16/UInt32 to the
                                    // two-decimal format.
                                    st_nd = ix;
                                    break;
                            }
                        }
                    }
                }
                catch { st_nd = null; }

                // Data types with no case here, such as DateTime, leave Content as it was.
                switch (this.m_AttachedDeviceValueDataType)
                {
                    case DeviceValueVirtualDataType.String40:
                    case DeviceValueVirtualDataType.String32:
                    case DeviceValueVirtualDataType.String20:
                    case DeviceValueVirtualDataType.String18:
                        {
                            Content = value;
                        }
                        break;
                    case DeviceValueVirtualDataType.UInt16:
                    case DeviceValueVirtualDataType.UInt32:
                        // Operation results are always shown with two decimals, ignoring
                        // AttachedNumberOfDecimal. For example, 25 becomes "25.00" and 3600
                        // becomes "3,600.00" in a culture that groups with commas.
                        if (st_nd != null)
                        {
                            double store;
                            // If the round trip through text fails, Content is left unchanged.
                            if (Double.TryParse(st_nd.ToString(), out store))
                            {
                                Content = store.ToString("N" + 2);
                            }
                        }
                        else
                        {
                            Content = value.ToString();
                        }
                        break;
                    case DeviceValueVirtualDataType.SInt16:
                        {
                            Content = value.ToString();
                        }
                        break;
                    case DeviceValueVirtualDataType.F32:
                        {
                            double storef;
                            if (Double.TryParse(value.ToString(), out storef))
                            {
                                if (m_NumberOfDecimal != null)
                                {
                                    // With 3 decimals, 12.5 is shown as "12.500".
                                    Content = storef.ToString("N" + m_NumberOfDecimal);
                                }
                                else
                                {
                                    Content = storef.ToString("N" + 2);
                                }
                            }
                            else
                            {
                                // Values that are not numeric text are shown as they came.
                                Content = value.ToString();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Write-once: a second assignment throws, so each label keeps the decimal count it was
        /// configured with.
        /// </summary>
        public int AttachedNumberOfDecimal
        {
            set
            {
                if (!m_NumberOfDecimal.HasValue)
                {
                    m_NumberOfDecimal = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedNumberOfDecimal already set!");
                }
            }
        }
        /// <summary>
        /// Assigning null leaves the slot empty, so it can still be set later; any non-null second
        /// assignment throws.
        /// </summary>
        public DefineOperatorOperand AttachedOperRequired
        {
            set
            {
                if (m_OperRequired == null)
                {
                    m_OperRequired = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedNumberOfDecimal already set!");
                }
            }
        }
        /// <summary>
        /// Write-once like the other attachments.
        /// </summary>
        public DeviceValueId AttachedDeviceValueId
        {
            set
            {
                if (!m_AttachedDeviceValueId.HasValue)
                {
                    m_AttachedDeviceValueId = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueId already set!");
                }
            }
        }

        /// <summary>
        /// Write-once; it must be set before values arrive, or they are not formatted.
        /// </summary>
        public DeviceValueVirtualDataType AttachedDeviceValueDataType
        {
            set
            {
                if (!m_AttachedDeviceValueDataType.HasValue)
                {
                    m_AttachedDeviceValueDataType = value;
                }
                else
                {
                    throw new InvalidOperationException("AttachedDeviceValueDataType already set!");
                }
            }
        }
    }
}
