/*
 * Describes one I/O module built from a rear and a front signal kind. The constructor zeroes the
 * four per-kind totals, then calls GetSignalAmount once for each side. Each call adds that kind's
 * fixed channel count to the matching total and returns a name and amount pair. The constructor
 * then marks the module in use only if some total is nonzero and builds the IOstr summary from the
 * two pairs. GetSignalAmount adds to the totals with +=, so the zeroing has to run before it.
 */
using Dorderex.InstrumentLink.Base;
using System;

namespace Dorderex.InstrumentLink.UIComponents.IOScanning
{
    public class IOModuleID
    {
        /// <summary>
        /// Channels added for each side of a given kind: 3 for an analog kind, 6 for a digital
        /// kind.
        /// </summary>
        private const UInt16 m_AI = 3;
        private const UInt16 m_AO = 3;
        private const UInt16 m_DI = 6;
        private const UInt16 m_DO = 6;

        /// <summary>
        /// Name and amount pairs for the rear and front sides, kept only so the constructor can
        /// format IOstr.
        /// </summary>
        private IoSignalData IOstrpart1;
        private IoSignalData IOstrpart2;

        private String m_IDnr;
        private String m_IOstr;
        private UInt16 m_nrofDI;
        private UInt16 m_nrofDO;
        private UInt16 m_nrofAI;
        private UInt16 m_nrofAO;
        private Boolean m_InUse;
        private IOsignals m_IORear;
        private IOsignals m_IOFront;

        public String IDnr
        {
            get { return m_IDnr; }
            set { m_IDnr = value; }
        }
        public String IOstr
        {
            get { return m_IOstr; }
            set { m_IOstr = value; }
        }
        public UInt16 DIamount
        {
            get { return m_nrofDI; }
            set { m_nrofDI = value; }
        }
        public UInt16 DOamount
        {
            get { return m_nrofDO; }
            set { m_nrofDO = value; }
        }
        public UInt16 AIamount
        {
            get { return m_nrofAI; }
            set { m_nrofAI = value; }
        }
        public UInt16 AOamount
        {
            get { return m_nrofAO; }
            set { m_nrofAO = value; }
        }
        public Boolean IsModuleInUse
        {
            get { return m_InUse; }
            set { m_InUse = value; }
        }
        public IOsignals IORear
        {
            get { return m_IORear; }
            set { m_IORear = value; }
        }
        public IOsignals IOFront
        {
            get { return m_IOFront; }
            set { m_IOFront = value; }
        }

        public IOModuleID(IOsignals IOSgl1, IOsignals IOSgl2, int id)
        {
            try
            {
                // The totals must start at zero because GetSignalAmount adds to them rather than
                // assigning them.
                AOamount = AIamount = DOamount = DIamount = 0;
                IOstr = "";
                // For example, id 5 gives "ID5".
                IDnr = "ID" + id;

                IORear = IOSgl1;
                IOFront = IOSgl2;

                IOstrpart1 = GetSignalAmount(IOSgl1);
                IOstrpart2 = GetSignalAmount(IOSgl2);

                // A zero sum means both sides were None or a kind outside the four handled ones;
                // IOstr then stays "".
                if (DIamount + DOamount + AIamount + AOamount == 0)
                {
                    IsModuleInUse = false;
                    return;
                }

                IsModuleInUse = true;

                // When both sides have the same kind, their amounts are merged. For example, DI on
                // both sides gives "12 " followed by the digital input acronym. Otherwise a None
                // side is left out, and two different kinds are joined with "/", as in "3 AI/6 DO"
                // written with the localized acronyms.
                if (IOSgl1 == IOSgl2)
                    IOstr = (IOstrpart1.IoSignalAmount + IOstrpart2.IoSignalAmount).ToString() + " " + IOstrpart1.IoSignalName;
                else if (IOSgl1 == IOsignals.None)
                    IOstr = IOstrpart2.IoSignalAmount + " " + IOstrpart2.IoSignalName;
                else if (IOSgl2 == IOsignals.None)
                    IOstr = IOstrpart1.IoSignalAmount + " " + IOstrpart1.IoSignalName;
                else
                    IOstr = IOstrpart1.IoSignalAmount + " " + IOstrpart1.IoSignalName + "/" + IOstrpart2.IoSignalAmount + " " + IOstrpart2.IoSignalName;
            }
            catch (Exception e)
            {
                // On failure the module is marked not in use, and any fields assigned before the
                // exception keep their values.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOModuleID and func. IOModuleID()", e.Message);
                IsModuleInUse = false;
                return;
            }
        }

        /// <summary>
        /// Maps one side's kind to its localized acronym and fixed amount, and adds that amount to
        /// the module's running total for the kind as a side effect.
        /// </summary>
        private IoSignalData GetSignalAmount(IOsignals IOSgl)
        {
            IoSignalData tmpIoSignalData = new IoSignalData();
            try
            {
                switch (IOSgl)
                {
                    case IOsignals.AI:
                        // Because this adds to the total, the same kind on both sides doubles it;
                        // for example, AI on both sides gives AIamount 6.
                        AIamount += m_AI;
                        tmpIoSignalData.IoSignalName = CompanyNameOEM.OEMLanguageString("Global_Analog_Input_Acronym");
                        tmpIoSignalData.IoSignalAmount = m_AI;
                        break;
                    case IOsignals.AO:
                        AOamount += m_AO;
                        tmpIoSignalData.IoSignalName = CompanyNameOEM.OEMLanguageString("Global_Analog_Output_Acronym");
                        tmpIoSignalData.IoSignalAmount = m_AO;
                        break;
                    case IOsignals.DI:
                        DIamount += m_DI;
                        tmpIoSignalData.IoSignalName = CompanyNameOEM.OEMLanguageString("Global_Digital_Input_Acronym");
                        tmpIoSignalData.IoSignalAmount = m_DI;
                        break;
                    case IOsignals.DO:
                        DOamount += m_DO;
                        tmpIoSignalData.IoSignalName = CompanyNameOEM.OEMLanguageString("Global_Digital_Output_Acronym");
                        tmpIoSignalData.IoSignalAmount = m_DO;
                        break;
                    // None and any other value leave the totals unchanged and return an empty name
                    // with amount 0.
                    default:
                        tmpIoSignalData.IoSignalName = "";
                        tmpIoSignalData.IoSignalAmount = 0;
                        break;
                }
                return tmpIoSignalData;
            }
            catch (Exception e)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in IOModuleID and func. IOModuleID()", e.Message);
                // On failure an empty name and zero amount are returned, but an amount already
                // added to a total stays added.
                tmpIoSignalData.IoSignalName = "";
                tmpIoSignalData.IoSignalAmount = 0;
                return tmpIoSignalData;
            }
        }
    }
}
