/*
 * Reports whether any of the ten state machines is in use. It reads device value
 * StateMachine{n}Command2 for n = 1 to 10 (for n = 3 the name is "StateMachine3Command2") and
 * returns true at the first nonzero value. It returns false only when all ten are zero.
 */
using System;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents.Connect.StateMachinesHelp
{

    /// <summary>
    /// Check if statemachine is in use
    /// </summary>
    public class CheckStatemachineInUse
    {
        public bool CheckDeviceValuesIds(VirtualDevice m_DVD)
        {
            try
            {
                for (int smNb = 1; smNb <= 10; smNb++)
                {
                    var temp = CompanyNameOEM.OEMLanguageString("Global_NotInUse");
                    uint value = (uint)m_DVD.GetCurrentValue(EnumHelper.Parse<DeviceValueId>(string.Format("StateMachine{0}Command{1}", smNb, 2)));

                    if(value > 0) 
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception er)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CheckDeviceValuesIds and func. CheckStatemachineInUse()", er.Message);
                return true;
            }
        }
    }
}
