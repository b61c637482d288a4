namespace Dorderex.InstrumentLink.Common.ArithmeticOperation
{
    /// <summary>
    /// An operation a live label applies to the raw value before showing it, e.g. '/' and 10 to
    /// show tenths.
    /// </summary>
    public class DefineOperatorOperand
    {
        public DefineOperatorOperand(char operatorVal, int operandVal)
        {
            OperatorVal = operatorVal;
            OperandVal = operandVal;
        }

        public char OperatorVal { get; private set; }

        public int OperandVal { get; private set; }
    }
}
