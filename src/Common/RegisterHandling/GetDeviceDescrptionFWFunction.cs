/*
 * Resolves a FWAndFunctionData code to its array of DeviceValueDescription register descriptions.
 * Each case calls one description getter and passes the result through
 * DVDGroup.ToDeviceValueDescripton, and several codes fall through to a shared getter.
 * GetFirmwareType turns a product's firmware ID and revision into these codes, and GetRegInfo
 * loads its static table from the Data_All case. Unknown codes and thrown exceptions both give an
 * empty array.
 */
using System;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.DeviceDescriptionConnect;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
    public static class GetDeviceDescrptionFWFunction
    {
        public static DeviceValueDescription[] ReturnFunctionData(FWAndFunctionData functiontype)
        {
            try
            {
                switch (functiontype)
                {
                    // GetRegInfo.m_allData is loaded from this case.
                    case FWAndFunctionData.Data_All:// ALL exept AqV Templates
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataAll());
                    // Revision 1 maps to the base set from GetDataBase rather than to a getter
                    // named after the firmware.
                    case FWAndFunctionData.Data_844003Rev1:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataBase());
                    case FWAndFunctionData.Data_844003Rev2:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844003Rev2());
                    case FWAndFunctionData.Data_844003Rev3:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844003Rev3());
                    // Both codes share the GetData844006 set; GetFirmwareType also sends 844007
                    // revisions 0 to 3 to Data_844006.
                    case FWAndFunctionData.Data_844006:
                    case FWAndFunctionData.Data_844007:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844006());
                    case FWAndFunctionData.Data_844007Rev4:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844007Rev4());
                    case FWAndFunctionData.Data_844008:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844008());
                    case FWAndFunctionData.Data_844011:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844011());
                    case FWAndFunctionData.Data_844011Rev6:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844011Rev6());
                    // Four codes fall through to one set, although GetFirmwareType returns each of
                    // them for its own firmware ID.
                    case FWAndFunctionData.Data_844012:
                    case FWAndFunctionData.Data_844013:
                    case FWAndFunctionData.Data_844014:
                    case FWAndFunctionData.Data_844052:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844012());
                    // The 844014 revision 3 code and both 844114 codes resolve to one set.
                    case FWAndFunctionData.Data_844014Rev3:
                    case FWAndFunctionData.Data_844114:
                    case FWAndFunctionData.Data_844114Rev3:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844014Rev3());
                    // Each of the next three blocks pairs an 8440xx code with its 8441xx
                    // counterpart under one set.
                    case FWAndFunctionData.Data_844015:
                    case FWAndFunctionData.Data_844115:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844015());
                    case FWAndFunctionData.Data_844017:
                    case FWAndFunctionData.Data_844117:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844017());
                    case FWAndFunctionData.Data_844018:
                    case FWAndFunctionData.Data_844118:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844018());
                    // Each NC code below has its own getter; GetFirmwareType sends firmware IDs of
                    // 844200 and up that have no case of their own to Data_844218.
                    case FWAndFunctionData.Data_844200:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataBaseNC());
                    case FWAndFunctionData.Data_844214:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844214NC());
                    case FWAndFunctionData.Data_844215:// 844215 and 844216
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844215NC());
                    case FWAndFunctionData.Data_844217:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844217NC());
                    case FWAndFunctionData.Data_844218:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetData844218NC());
                    // These codes come from GetFirmwareType.GetIxrozoVersion.
                    case FWAndFunctionData.Data_Ixrozo1:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataSCADA_AqV1_ME());
                    case FWAndFunctionData.Data_Ixrozo2:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataSCADA_AqV2_ME());
                    // GetFirmwareType.GetOnlineVersinb picks among the online codes by firmware ID
                    // range: for example, 844012 gives Data_Online844011 and 844100 gives
                    // Data_Online844014Rev3.
                    case FWAndFunctionData.Data_Online://only old online
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataOnline());
                    case FWAndFunctionData.Data_Online844011://only 844011
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataOnline844011());
                    case FWAndFunctionData.Data_Online844014Rev3://only 844014 Rev 3 or higher
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataOnline844014Rev3());
                    case FWAndFunctionData.Data_Online844015://only 844015 Rev 0 to Rev 4
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataOnline844015());
                    case FWAndFunctionData.Data_OnlinenC:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataOnlinenConnect());
                    case FWAndFunctionData.Data_OnlinenC844214:
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataOnlinenConnect844214());
                    case FWAndFunctionData.Data_OnlinenC844215://only 844215 Rev 5 or higher and all 844216
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetDataOnlinenConnect844215());
                    case FWAndFunctionData.Data_AllOnline://All Online Device reg descriptions
                        return DVDGroup.ToDeviceValueDescripton(ConnectDescription.GetNewestOnlineFW());
                    // Unlike the other cases, this set comes from ConnectLinkDescription;
                    // GetRegInfo resolves template names through its separate
                    // AqvTemplatesRegisterName map.
                    case FWAndFunctionData.Data_IxrozoTemplates://only AqV Templates 844008
                        return DVDGroup.ToDeviceValueDescripton(ConnectLinkDescription.GetDataAqTemplates());

                    // Codes without a case, including None returned by the GetFirmwareType
                    // helpers, give an empty array.
                    default:
                        return new DeviceValueDescription[] { };
                }
            }
            catch (Exception ex)
            {
                // The exception message is logged and an empty array is returned, so a failing
                // getter yields no descriptions instead of propagating the error.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in GetDeviceDescrptionFWFunction and func. GetDeviceDescrptionFWFunction()", ex.Message);
                return new DeviceValueDescription[] { };
            }
        }
    }
}
