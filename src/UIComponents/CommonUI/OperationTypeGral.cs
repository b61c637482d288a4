/*
 * Enum of three edit operations: delete, insert and replace.
 */
namespace Dorderex.InstrumentLink.UIComponents.CommonUI
{
	public enum OperationTypeGral
	{
		Delete,
		Insert,
		Replace
	}
}
