/*
 * Holds one process-wide closing status that callers set and read, plus two named constant values
 * for it. The status starts at 0, which equals StateMachineRestartAndReadOnly.
 */
namespace Dorderex.InstrumentLink
{
    public class StateMachineSettings
    {
        private static uint m_StateMachineClosingStatus = 0x00000000;
        public const uint StateMachineStopAndWrite = 0x02B73350;
        public const uint StateMachineRestartAndReadOnly = 0x00000000;

        #region StatemachineClosing
        /// <summary>
        /// The setter accepts any uint, not only the two constants.
        /// </summary>
        public static uint StateMachineClosingStatus
        {
            get { return m_StateMachineClosingStatus; }
            set
            {
                m_StateMachineClosingStatus = value;
            }
        }
        #endregion StatemachineClosing
    }
}
