/*
 * Internal contract with one parameterless callback, LocalLanguageResource_Initialized.
 */
namespace Dorderex.InstrumentLink.UIComponents
{
	interface IUICompanyLanguages
	{
		void LocalLanguageResource_Initialized();
	}
}
