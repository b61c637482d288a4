/*
 * Holds the default operands and signal numbers for a logical function. The shorter constructors
 * set any field they don't take to zero.
 */
namespace Dorderex.InstrumentLink.UIComponents.Connect.Connect844003Rev3
{
    public class LogicalFunctionDefaultValue
    {
        public ushort Oper1 { get; set; }
        public ushort Oper1SignalNumber { get; set; }
        public ushort Oper2 { get; set; }
        public ushort Oper2SignalNumber { get; set; }

        public LogicalFunctionDefaultValue(ushort oper1, ushort oper1SN, ushort oper2, ushort oper2SN)
        {
            Oper1 = oper1;
            Oper1SignalNumber = oper1SN;
            Oper2 = oper2;
            Oper2SignalNumber = oper2SN;
        }
        /// <summary>
        /// The second operand and its signal number default to 0.
        /// </summary>
        public LogicalFunctionDefaultValue(ushort oper1, ushort oper1SN)
            : this (oper1,  oper1SN, 0, 0)
        {
        }
        /// <summary>
        /// All four values are 0.
        /// </summary>
        public LogicalFunctionDefaultValue()
            : this (0, 0, 0, 0)
        {

        }
    }
}
