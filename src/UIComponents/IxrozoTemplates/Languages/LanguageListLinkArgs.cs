/*
 * Event data that carries a list of strings in IdNode for language list events.
 */
using System;
using System.Collections.Generic;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Languages
{
    public class LanguageListLinkArgs : EventArgs
    {
        public List<string> IdNode { get; set; }
    }
}
