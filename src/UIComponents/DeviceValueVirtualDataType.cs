/*
 * Enum of fifteen data types, eight string sizes first; String255 is 0, so reordering members
 * changes every value after it.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents
{
	public enum DeviceValueVirtualDataType
	{
		String255,
		String40,
		String32,
		String25,
		String20,
		String18,
		String10,
		String8,
		UInt16,
		UInt32,
		DateTime,
		SInt16,
		F32,
		UInt16_Hex,
		UInt64
	}
}
