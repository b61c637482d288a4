/*
 * Holds the settings and read values for one MCC entry as a plain property bag with no behavior of
 * its own. Each property is backed by a private field that starts at zero, an empty string or
 * IxrozoMCCDataType.TypeNone, and keeps that default until something assigns it. Only the
 * MCCDataValue setter transforms its input. Every other setter stores the value unchanged, and
 * nothing checks one property against another.
 */
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{

    /// <summary>
    /// Data storage for MCC Read Values and reference of the Ixrozo-MCC-Button
    /// </summary>
    public class MCCDataAqvValues
    {
        //---------------------------------------------------------------------Properties
        // These are the variables for the MCC Read Values
        #region MCC Values
        private uint m_MCCDataAqValue = 0;
        /// <summary>
        /// Stored exactly as assigned, unlike MCCDataValue below, which converts its input first.
        /// </summary>
        public uint MCCDataAqValue
        {
            get { return m_MCCDataAqValue; }
            set { m_MCCDataAqValue = value; }
        }

        private uint m_MCCDataValue = 0;
        public uint MCCDataValue
        {
            get { return m_MCCDataValue; }
            // Every assignment runs the value through GetDataFormatMCC.getMCCConnectDataFormat and
            // keeps the result, so copying this property from one instance to another applies that
            // conversion a second time.
            set { m_MCCDataValue = GetDataFormatMCC.getMCCConnectDataFormat(value); }
        }

        private string m_CentralSystem = "";
        public string CentralSystem
        {
            get { return m_CentralSystem; }
            set { m_CentralSystem = value; }
        }

        /// <summary>
        /// MinValue, DefaultValue and MaxValue are floats, and no setter enforces MinValue &lt;=
        /// DefaultValue &lt;= MaxValue, so whoever fills them must keep any ordering.
        /// </summary>
        private float m_MinValue = 0;
        public float MinValue
        {
            get { return m_MinValue; }
            set { m_MinValue = value; }
        }

        private float m_DefaultValue = 0;
        public float DefaultValue
        {
            get { return m_DefaultValue; }
            set { m_DefaultValue = value; }
        }

        private float m_MaxValue = 0;
        public float MaxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; }
        }

        /// <summary>
        /// The menu bounds are ushort and separate from the float bounds above, which limits them
        /// to 0 through 65535. As with the float trio, nothing keeps the default between min and
        /// max.
        /// </summary>
        private ushort m_MenuMinValue = 0;
        public ushort MenuMinValue
        {
            get { return m_MenuMinValue; }
            set { m_MenuMinValue = value; }
        }

        private ushort m_MenuDefaultValue = 0;
        public ushort MenuDefaultValue
        {
            get { return m_MenuDefaultValue; }
            set { m_MenuDefaultValue = value; }
        }

        private ushort m_MenuMaxValue = 0;
        public ushort MenuMaxValue
        {
            get { return m_MenuMaxValue; }
            set { m_MenuMaxValue = value; }
        }


        private ushort m_AmountBits = 0;
        public ushort AmountBits
        {
            get { return m_AmountBits; }
            set { m_AmountBits = value; }
        }

        private ushort m_DefaultNumeric = 0;
        public ushort DefaultNumeric
        {
            get { return m_DefaultNumeric; }
            set { m_DefaultNumeric = value; }
        }

        private string m_Description = "";
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// ConnectIdPos and LastIdPos are int, so unlike the ushort fields they can hold negative
        /// values. Both start at 0.
        /// </summary>
        private int m_ConnectIdPos = 0;
        public int ConnectIdPos
        {
            get { return m_ConnectIdPos; }
            set { m_ConnectIdPos = value; }
        }

        private int m_LastIdPos = 0;
        public int LastIdPos
        {
            get { return m_LastIdPos; }
            set { m_LastIdPos = value; }
        }

        /// <summary>
        /// Starts as TypeNone, so an instance whose type was never assigned can be recognized by
        /// comparing against TypeNone.
        /// </summary>
        private IxrozoMCCDataType m_DataType = IxrozoMCCDataType.TypeNone;
        public IxrozoMCCDataType DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }

        private int m_GroupNumber = 0;
        public int GroupNumber
        {
            get { return m_GroupNumber; }
            set { m_GroupNumber = value; }
        }

        /// <summary>
        /// A separate count with no link to the sixteen Menu slots below. Setting it neither clears
        /// nor fills Menu1 to Menu16, and setting a slot does not change it, so callers must keep
        /// the two in step.
        /// </summary>
        private ushort m_NumberOfMenus = 0;
        public ushort NumberOfMenus
        {
            get { return m_NumberOfMenus; }
            set { m_NumberOfMenus = value; }
        }

        /// <summary>
        /// Menu1 through Menu16 are sixteen fixed slots, each starting as an empty string rather
        /// than null, so callers can read any slot without a null check.
        /// </summary>
        private string m_Menu1 = "";
        public string Menu1
        {
            get { return m_Menu1; }
            set { m_Menu1 = value; }
        }

        private string m_Menu2 = "";
        public string Menu2
        {
            get { return m_Menu2; }
            set { m_Menu2 = value; }
        }

        private string m_Menu3 = "";
        public string Menu3
        {
            get { return m_Menu3; }
            set { m_Menu3 = value; }
        }

        private string m_Menu4 = "";
        public string Menu4
        {
            get { return m_Menu4; }
            set { m_Menu4 = value; }
        }

        private string m_Menu5 = "";
        public string Menu5
        {
            get { return m_Menu5; }
            set { m_Menu5 = value; }
        }

        private string m_Menu6 = "";
        public string Menu6
        {
            get { return m_Menu6; }
            set { m_Menu6 = value; }
        }

        private string m_Menu7 = "";
        public string Menu7
        {
            get { return m_Menu7; }
            set { m_Menu7 = value; }
        }

        private string m_Menu8 = "";
        public string Menu8
        {
            get { return m_Menu8; }
            set { m_Menu8 = value; }
        }

        private string m_Menu9 = "";
        public string Menu9
        {
            get { return m_Menu9; }
            set { m_Menu9 = value; }
        }

        private string m_Menu10 = "";
        public string Menu10
        {
            get { return m_Menu10; }
            set { m_Menu10 = value; }
        }

        private string m_Menu11 = "";
        public string Menu11
        {
            get { return m_Menu11; }
            set { m_Menu11 = value; }
        }

        private string m_Menu12 = "";
        public string Menu12
        {
            get { return m_Menu12; }
            set { m_Menu12 = value; }
        }

        private string m_Menu13 = "";
        public string Menu13
        {
            get { return m_Menu13; }
            set { m_Menu13 = value; }
        }

        private string m_Menu14 = "";
        public string Menu14
        {
            get { return m_Menu14; }
            set { m_Menu14 = value; }
        }

        private string m_Menu15 = "";
        public string Menu15
        {
            get { return m_Menu15; }
            set { m_Menu15 = value; }
        }

        /// <summary>
        /// Menu16 is the last slot, so a seventeenth menu entry has nowhere to go without adding
        /// another property.
        /// </summary>
        private string m_Menu16 = "";
        public string Menu16
        {
            get { return m_Menu16; }
            set { m_Menu16 = value; }
        }
        #endregion
    }
}
