using System.Collections.Generic;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// List of actions in Connect main GUI page.
    /// </summary>
    public enum ActionType
    {
		Build,
		Clear,
		Import,
		SendSM,
		Restore
    }
}
