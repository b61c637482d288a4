/*
 * Tracks one value on a physical device by keeping two copies: the last value confirmed by the
 * device (m_FromDevice) and the current value (m_Current), which the user side may change. A
 * device-side update sets both copies, while a user-side update sets only the current one. The
 * cell is dirty while the two copies differ or while IsForced is set, and
 * MarkSuccessfullySyncedToDevice clears that state by copying the current value into the
 * device-side copy. Until the first update, reading the value or the dirty flag seeds m_Current
 * with a zero or empty value of the configured data type.
 */
using System;
using System.Linq;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.Devices
{
    /// <summary>
    /// Holds inforation about a value on a physical device
    /// </summary>
    public class DeviceValueCell : ITrackedValue
    {
        #region Members
        /// <summary>
        /// Chooses the boxed type of the default that SetNoneInitialized seeds; it is never changed
        /// after construction.
        /// </summary>
        Dorderex.InstrumentLink.DeviceInfo.DeviceValueDataType m_DataType;
        object m_FromDevice = null; // Last value taking from the physical device
        object m_Current = null; // Current value; valid after initialization phase, only!
        bool m_IsInitialized = false; // When true the current value is valid - if not use m_FromDevice
        bool m_WasCleaned = false;   // Flag for bad Data 
        /// <summary>
        /// While true, every update reports a change and IsDirty returns true; Reset and
        /// MarkSuccessfullySyncedToDevice leave it unchanged, so the caller must clear it.
        /// </summary>
        bool m_IsForced = false; // Used to make sure all values are sent
        String m_BadData = null; 
        #endregion

        #region Constructors
        public DeviceValueCell(Dorderex.InstrumentLink.DeviceInfo.DeviceValueDataType DataType)
        {
            m_DataType = DataType;
        }
        #endregion

        #region Public API
        /// <summary>
        /// Returns whether the value counts as a change, comparing against the previous current
        /// value before overwriting it, then makes both copies equal so the cell is no longer dirty
        /// unless forced.
        /// </summary>
        public bool UpdateValueFromDeviceSide(object value)
        {
            m_WasCleaned = false; // reset flag 
            m_BadData = null; 

            // this needs to be done first;
            // otherwise we canl;t compare the new value against the current -->
            // "always dirty" issue!
            bool isDifferent = IsDifferentFromCurrentValue(value);
            m_Current = value;
            m_FromDevice = value;
            m_IsInitialized = true;
            return isDifferent;
        }

        /// <summary>
        /// Only m_Current changes, so a value that differs from m_FromDevice makes IsDirty true
        /// until MarkSuccessfullySyncedToDevice or a device-side update runs.
        /// </summary>
        public bool UpdateValueFromUserSide(object value)
        {
            m_WasCleaned = false;

            m_BadData = null; 
            bool isDifferent = IsDifferentFromCurrentValue(value);
            m_Current = value;
            m_IsInitialized = true;
            return isDifferent;
        }

        /// <summary>
        /// The first read seeds the typed default and marks the cell initialized, so later updates
        /// are compared against that default instead of always counting as changes.
        /// </summary>
        public object GetCurrentValue()
        {
            if (!m_IsInitialized)
            {
                SetNoneInitialized();
                m_IsInitialized = true;
            }

            return m_Current;
        }

        /// <summary>
        /// Comparison uses the boxed value's Equals, so the type must match: a current (UInt16)5
        /// against an incoming int 5 counts as different. A null value on an initialized, unforced
        /// cell throws.
        /// </summary>
        private bool IsDifferentFromCurrentValue(object value)
        {
            if (!m_IsInitialized || m_IsForced)
            {
                return true;
            }

            return !value.Equals(m_Current);
        }

        /// <summary>
        /// Unlike GetCurrentValue, this getter seeds the default without marking the cell
        /// initialized. For a string cell before any update, m_Current becomes "" while
        /// m_FromDevice is still null, so the cell reads dirty; for unlisted types both stay null
        /// and it reads clean unless forced.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                if (!m_IsInitialized)
                {
                    SetNoneInitialized();
                }

                // object.Equals accepts nulls on either side, so a reset cell does not throw here.
                return !object.Equals(m_Current, m_FromDevice) || m_IsForced;
            }
        }

        public bool IsForced
        {
            get
            {
                return m_IsForced;
            }
            set
            {
                m_IsForced = value;
            }
        }

        /// <summary>
        /// Goes through GetCurrentValue so an uninitialized cell pushes its typed default as the
        /// confirmed device value.
        /// </summary>
        internal void MarkSuccessfullySyncedToDevice()
        {
            object value = GetCurrentValue();
            UpdateValueFromDeviceSide(value);
        }

        /// <summary>
        /// Returns the cell to its uninitialized state but keeps the data type and the IsForced
        /// flag.
        /// </summary>
        public void Reset()
        {
            m_Current = null;
            m_FromDevice = null;
            m_IsInitialized = false;
            m_BadData = null; 
            m_WasCleaned = false; 
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns the value unchanged unless its text contains a character that is not a letter or
        /// digit and whose code is below 31 or above 123; then it records the text as bad data and
        /// returns "". For example "AB~" fails on '~' (126), while "A-1" passes because '-' is 45.
        /// </summary>
        private object isValidValue(object value)
        {
            char[] charValues = value.ToString().ToCharArray();

            // Verify data for charactors
           foreach(char c in charValues){
               bool testAlphaNum = char.IsLetterOrDigit(c);
               
               // Invalid Data
               if(!testAlphaNum)
               {
                   int cValue = c; 
                    // NonPrintable  
               if(   cValue < 31 ||   cValue > 123 )
                    {
                       m_WasCleaned = true;
                       m_BadData = value.ToString(); 
                        return "";
                   }
               }

           }

            return value;
        }
        /// <summary>
        /// Reports whether the last check replaced a value; every update and Reset clear this flag.
        /// </summary>
        public bool wasCleaned()
        {
            return m_WasCleaned;
        }
        /// <summary>
        /// Holds the original text of the last rejected value, or null after any update or Reset.
        /// </summary>
        public String returnBadData()
        {
            return m_BadData; 
        }
        
        /// <summary>
        /// Seeds a zero of the exact boxed type each numeric kind uses, so later Equals comparisons
        /// match values of that type. Types not listed leave m_Current unchanged.
        /// </summary>
        private void SetNoneInitialized()
        {
            switch (m_DataType)
            {
                case DeviceValueDataType.String255:
                case DeviceValueDataType.String128:
                case DeviceValueDataType.String64S:
                case DeviceValueDataType.String64:
                case DeviceValueDataType.String40:
                case DeviceValueDataType.String32:
                case DeviceValueDataType.String25:
                case DeviceValueDataType.String20:
                case DeviceValueDataType.String18:
                case DeviceValueDataType.String16:
                case DeviceValueDataType.String10:
                case DeviceValueDataType.String8:
                    m_Current = "";
                    break;
                case DeviceValueDataType.UInt16:
                    m_Current = (UInt16)0;
                    break;
                case DeviceValueDataType.UInt32:
                    m_Current = (UInt32)0;
                    break;
                case DeviceValueDataType.UInt64:
                    m_Current = (UInt64)0;
                    break;
                case DeviceValueDataType.SInt16:
                    m_Current = (Int16)0;
                    break;
                case DeviceValueDataType.F32:
                    m_Current = (float)0;
                    break;
                default:
                    // no need to preset
                    break;
            }
        }
        #endregion
    }
}
