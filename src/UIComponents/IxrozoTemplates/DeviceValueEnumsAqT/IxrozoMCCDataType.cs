namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT
{
	/// <summary>
	/// Each value is the character code of its type letter, for example 65 is 'A' and 48 is '0'.
	/// The numbers are fixed, so changing one breaks the type letter that goes with it.
	/// </summary>
	public enum IxrozoMCCDataType // -- all MCCs in the guis named as xxxx_DeviceValueType, where xxx can be Analo, Binary etc.
	{
		/// <summary>
		/// The four decimal variants sit at 47 and 49 to 52, which leaves 48 to Integer_U16_U32.
		/// </summary>
		Float_numberDecimals_0 = 47,
		Float_numberDecimals_1 = 49,
		Float_numberDecimals_2 = 50,
		Float_numberDecimals_3 = 51,
		Float_numberDecimals_4 = 52,
		Analog = 65,                            //--  char Analog_DeviceValueType = 'A';
		Integer = 68,                           //--  char Integer_DeviceValueType = 'D'; //--Deviation
		IntegerTime = 69,                       //-- char Integer_DeviceValueType_time = 'E'; //--Time
		IntegerBin = 70,                        //-- char Integer_DeviceValueType_Bin = 'F'; //--Binary
		IntegerMenu = 71,                       //-- char Integer_DeviceValueType_Menu = 'G'; //--Menu
		IntegerTime60 = 72,                     //-- char Integer_DeviceValueType_Time60 = 'H'; //--Time -- change on 20190416
		Text = 84,                              //-- char DeviceValueType_Text = 'T';
		Integer_U16_U32 = 48,                   //-- char Integer_DeviceValueType_U16_U32 = '0'; 
		Group = 85,                             //-- char DeviceValueType_Group = 'U';
		/// <summary>
		/// No type letter yet: the value GetDataType gives for a format byte of 0, as in a new state.
		/// </summary>
		TypeNone = 0,
	}
}
