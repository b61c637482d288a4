/*
 * A text box for a sequence value that inherits DeviceValueTextBoxFormat's formatting, parsing and
 * range checking. It adds a set-once AttachedDeviceSeq and a freely reassignable
 * AttachedDeviceType.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents
{
    public class DeviceValueTextBoxFormatSeq : DeviceValueTextBoxFormat,IUIDeviceValuePresenter
    {
           public DeviceValueTextBoxFormatSeq()
        {
            // Field initializers run before this body, so the set-once base range is filled with
            // the full float span. Because both limits are then non-null, the base treats a range
            // as assigned, and any later assignment of Max or Min throws
            // InvalidOperationException.
            AttachedDeviceValueMax = m_maxQFlow;
            AttachedDeviceValueMin = m_minQFlow;
        }

           private object m_AttachedDeviceSeq { get; set; }

        private float m_minQFlow = float.MinValue;

        private float m_maxQFlow = float.MaxValue;

        private void TextChangedEventHandler(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            AttachedDeviceValueMax = 10;
            AttachedDeviceValueMin = 30;
        }

        public object AttachedDeviceSeq
        {
            set
            {
                if (m_AttachedDeviceSeq == null)
                {
                    m_AttachedDeviceSeq = value;
                }
                else
                {
                    throw new System.InvalidOperationException("AttachedDeviceSeq already set!");
                }
            }
        }

        private Connect.DeviceValueEnums.SeqType? m_AttachedDeviceType = null;

        /// <summary>
        /// Unlike the other attach setters this one has no guard, so it may be reassigned.
        /// </summary>
        public Connect.DeviceValueEnums.SeqType AttachedDeviceType
        {
            set
            {
                    m_AttachedDeviceType = value;
                
            }
        }

    }
}
