using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.UIComponents;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.Common.OnlineHandling
{
    //----------
    // The Constant Max Number of Register.
    //----------
    public static class RegisterAddressOnlineProperties
    {
        //----------
        // The Maximal Reg Value.
        //----------
        public const int MaxNumberOfReg = 30;

        //----------
        // To stop the thread.
        //----------
        private static bool m_IsRegOnline = false;

        /// <summary>
        /// Static and shared by all users of the class. Reads and writes are not synchronised.
        /// </summary>
        public static bool ISRegOnline
        {
            get { return m_IsRegOnline; }
            set { m_IsRegOnline = value; }
        }

        //----------
        // Is the register find ?.
        //----------
        private static bool m_IsResultSearch = false;

        public static bool IsResultSearch
        {
            get { return m_IsResultSearch; }
            set { m_IsResultSearch = value; }
        }
        //----------
        // Like "while" for the search thead.
        //----------
        private static ushort m_numberOfRegister = 0;
        public static ushort ReadWritenumberOfRegister
        {
            get { return m_numberOfRegister; }
            set { m_numberOfRegister = value; }
        }
        
        //----------
        // Here are the Online Registers Liste on, available to Read and Write.
        //----------
        private static Dictionary<DeviceValueId, FreeRegType> m_LiveRegisterOn = new Dictionary<DeviceValueId, FreeRegType>();
        /// <summary>
        /// Keyed by DeviceValueId, so there is one entry per value id.
        /// </summary>
        public static Dictionary<DeviceValueId, FreeRegType> LiveRegisterOn
        {
            get { return m_LiveRegisterOn; }
            set { m_LiveRegisterOn = value; }
        }
        
        //----------
        // Here are the Online Register Liste off, available to Read and Write.
        //----------
        private static FreeRegType[] m_LiveRegisterOff = ResetRegisterArrayOff(MaxNumberOfReg);

        /// <summary>
        /// Starts as MaxNumberOfReg (30) empty slots.
        /// </summary>
        public static FreeRegType[] LiveRegisterOff
        {
            get { return m_LiveRegisterOff; }
            set { m_LiveRegisterOff = value; }
        }

        //----------
        // Create a new Register Table.
        //----------
        public static FreeRegType[] ResetRegisterArrayOff(int nbReg)
        {
            // Each slot gets its own instance, so editing one slot leaves the others unchanged. A
            // count of 0 gives an empty array, and a negative count throws.
            FreeRegType[] tempTable = new FreeRegType[nbReg];
            for (int i = 0; i < nbReg; i++)
            {
                FreeRegType freeReg = new FreeRegType(-1, DeviceValueVirtualDataType.UInt16, false, "");
                tempTable[i] = freeReg;
            }
            return tempTable;
        }
    }
}
