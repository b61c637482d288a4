/*
 * Contract pairing a yes-or-no check of any object with an error text.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.DeviceInfo
{
	public interface IValueValidationInfoClass
	{
		string ErrorText { get; }

		bool IsOkay(object valueToTrans);
	}
}
