/*
 * Exposes a fixed delay of 30 seconds through a read-only static property.
 */
namespace Dorderex.InstrumentLink
{
    public class MessageShowProperties
    {
        private static int m_DelayTimeInSeconds = 30;

        public static int DelayTimeInSeconds
        {
            get { return m_DelayTimeInSeconds; }
        }
    }
}
