using Dorderex.InstrumentLink.Common.Restrictions;
using Dorderex.InstrumentLink.UIComponents;

namespace Dorderex.InstrumentLink.Common.OnlineHandling
{
    /// <summary>
    /// One register entry. StartReg -1 with IsValidReg false marks an empty slot.
    /// </summary>
    public class FreeRegType
    {
        //----------
        // The Register Free To Set in Online Journal.
        //----------
        private int m_StartReg;
        public int StartReg
        {
            get { return m_StartReg; }
            set { m_StartReg = value; }
        }

        //----------
        // The Virtual Type -> Like STR18 because the register type is always UInt16.
        //----------
        private DeviceValueVirtualDataType m_RegDataTypeReq;
        public DeviceValueVirtualDataType RegDataType
        {
            get { return m_RegDataTypeReq; }
            set { m_RegDataTypeReq = value; }
        }

        //----------
        // Is a valid Register to Search. A valid UInt16.
        //----------
        private bool m_isValidReg = false;
        public bool IsValidReg
        {
            get { return m_isValidReg; }
            set { m_isValidReg = value; }
        }

        //----------
        // Is the Register in Register ID List or not ?.
        //----------
        private bool m_isRestrictedReg = false;
        public bool IsRestrictedReg
        {
            get { return m_isRestrictedReg; }
            set { m_isRestrictedReg = value; }
        }

        //----------
        // Get or set the Register Name.
        //----------
        private string m_RegDataName;

        public string RegDataName
        {
            get { return m_RegDataName; }
            set { m_RegDataName = value; }
        }
     
        //----------
        // Get or set the First Value of the Register.
        //----------
        private object m_FirstValue;
        public object FirstValue
        {
            get { return m_FirstValue; }
            set { m_FirstValue = value; }
        }

        //----------
        // Get or set the Last Value of the Register.
        //----------
        private object m_LastValue;
        public object LastValue
        {
            get { return m_LastValue; }
            set { m_LastValue = value; }
        }

        /// <summary>
        /// With this constructor IsRestrictedReg stays false whatever StartReg is set to later.
        /// </summary>
        public FreeRegType()
        {
            //-----
            // We Need an empty constructor for the FreeRegType.
            //-----
        }

        //----------
        // Different type of control.
        //----------
        public FreeRegType(int startReg, DeviceValueVirtualDataType regType, bool isReg, string regName)
        {
            StartReg = startReg;
            RegDataType = regType;
            IsValidReg = isReg;
            RegDataName = regName;

            ushort startRegUshot = 0;
            // Only values from 0 to 65535 are checked against the restricted list, so -1 is never
            // restricted. The flag is computed here only, and changing StartReg later does not
            // update it.
            if (ushort.TryParse(startReg.ToString(), out startRegUshot) && RestrictedRegistersIds.ListRestrictedRegisters().Contains(startRegUshot))
            { 
                IsRestrictedReg = true;
            }
            else
            {
                IsRestrictedReg = false;
            }
        }
    }
}
