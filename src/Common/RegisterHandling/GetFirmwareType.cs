using System;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.Common.RegisterHandling
{
    /// <summary>
    /// Returns the correct FWAndFunctionData depending on
    /// the FWRev and FWID
    /// </summary>
    public static class GetFirmwareType
    {
        /// <summary>
        /// 844012, 844013, 844014 and 844052 are the same FW
        /// </summary>
        public static FWAndFunctionData GetFirmwareVersion(ProductID produktID)
        {
            // Each firmware ID, and for some IDs the revision, selects a description set. The
            // revision ranges below must stay in line with the sets returned in
            // GetDeviceDescrptionFWFunction.
            switch (produktID.FirmwareID)
            {
                case 844003: //30-70 EI2/CF2, SAM 100/215/TrueFill, SAM MTFR, SAM PF Input, PFM 30-70 EI2/CF2
                    switch (produktID.FirmwareRev)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            return FWAndFunctionData.Data_844003Rev1;
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            return FWAndFunctionData.Data_844003Rev2;
                        // Every revision from 12 upward uses the Rev3 set.
                        default://min 12 to inf
                            return FWAndFunctionData.Data_844003Rev3;
                    }
                case 844005: //All EI2/CF2 Chem Products, ECXCi
                    return FWAndFunctionData.Data_844003Rev3;
                case 844006: //SAM 100/215 Chem
                    return FWAndFunctionData.Data_844006;
                case 844007: //SAM DS Series
                    switch (produktID.FirmwareRev)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            return FWAndFunctionData.Data_844006;
                        // Revisions 0 to 3 share the 844006 set; 4 and above use Rev4.
                        default:
                            return FWAndFunctionData.Data_844007Rev4;
                    }
                case 844008: //Ixrozo CSU1
                    return FWAndFunctionData.Data_844008;
                case 844011: //One-Speed Pump Control Systems (OSPCS)

                    switch (produktID.FirmwareRev)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            return FWAndFunctionData.Data_844011;
                        default:
                            return FWAndFunctionData.Data_844011Rev6;
                    }

                case 844012: //On-Off Pump Control Systems
                    return FWAndFunctionData.Data_844012;
                case 844013: //Single Pump Control (SPC)
                    return FWAndFunctionData.Data_844013;
                case 844014: //Variable-Speed Pump Control (VSPC)
                    switch (produktID.FirmwareRev)
                    {
                        case 0:
                        case 1:
                        case 2:
                            return FWAndFunctionData.Data_844014;
                        default:
                            return FWAndFunctionData.Data_844014Rev3;
                    }
                case 844052: //Variable-Speed Fan Control Systems (VSFCS)
                    return FWAndFunctionData.Data_844052;
                case 844114://Variable-Speed Pump Control (VSPC)
                    return FWAndFunctionData.Data_844114Rev3;
                case 844015: //Energy Optimizing Pump Control Systems (EOPCS)
                case 844016: //Energy Optimizing Fan Control (EOFCS)
                    return FWAndFunctionData.Data_844015;
                case 844115: //Energy Optimizing Pump Control Systems (EOPCS)
                case 844116: //Energy Optimizing Fan Control (EOFCS)
                    return FWAndFunctionData.Data_844115;
                case 844017: //All IXROZO Pump Control Systems - Flow Adjust (HPS) 
                    return FWAndFunctionData.Data_844017;
                case 844117: //All IXROZO Pump Control Systems - Flow Adjust (HPS) 
                    return FWAndFunctionData.Data_844117;
                case 844018: //All IXROZO Pump Control Systems - Telescoping Valve (HPS) 
                    return FWAndFunctionData.Data_844018;
                case 844118: //All IXROZO Pump Control Systems - Telescoping Valve (HPS) 
                    return FWAndFunctionData.Data_844118;
                case 844200: //30-70 EI NC, SAM 100/215/TrueFill NC, SAM MTFR NC, SAM PF Input NC, PFM 30-70 EI NC
                    return FWAndFunctionData.Data_844200;
                case 844214: //SAM 100/215 NC
                    return FWAndFunctionData.Data_844214;
                case 844215: //SAM DS Series NC
                case 844216:
                    return FWAndFunctionData.Data_844215;
                case 844217: //Variable-Speed Pump Control (VSPC) NC
                    return FWAndFunctionData.Data_844217;
                case 844218: //On-Off Pump Control Systems (OOPCS) NC 
                    return FWAndFunctionData.Data_844218;
                // Unknown IDs fall back to the newest set of their range: below 844099, below
                // 844200, or otherwise the NC range.
                default:
                    {
                        if (produktID.FirmwareID < 844099)// Normal devices
                        {
                            return FWAndFunctionData.Data_844018;
                        }
                        else if (produktID.FirmwareID < 844200)// Communication devices
                        {
                            return FWAndFunctionData.Data_844118;
                        }
                        else//NC devices
                        {
                            return FWAndFunctionData.Data_844218;
                        }
                    }
            }
        }


        /// <summary>
        /// 844008 gives Ixrozo1. 844011 to 844200, except 844052, gives Ixrozo2. Everything
        /// else gives None.
        /// </summary>
        public static FWAndFunctionData GetIxrozoVersion(int fwID)
        {
            if (fwID == 844008)
            {
                return FWAndFunctionData.Data_Ixrozo1;
            }
            else if ((fwID >= 844011) && (fwID != 844052) && (fwID <= 844200))
            {
                return FWAndFunctionData.Data_Ixrozo2;
            }
            return FWAndFunctionData.None;
        }


        /// <summary>
        /// The ranges are checked in order. IDs from 844008 to 844010 and from 844201 to 844213
        /// match none of them and give None.
        /// </summary>
        public static FWAndFunctionData GetOnlineVersinb(int fwID)
        {
            if (fwID < 844008)
            {
                return FWAndFunctionData.Data_Online;
            }
            else if ((fwID >= 844011) && (fwID < 844014))
            {
                return FWAndFunctionData.Data_Online844011;
            }
            else if ((fwID >= 844014) && (fwID < 844200))
            {
                return FWAndFunctionData.Data_Online844014Rev3;
            }
            else if (fwID == 844200)
            {
                return FWAndFunctionData.Data_OnlinenC;
            }
            else if (fwID == 844214)
            {
                return FWAndFunctionData.Data_OnlinenC844214;
            }
            else if (fwID >= 844215)
            {
                return FWAndFunctionData.Data_OnlinenC844215;
            }
            return FWAndFunctionData.None;
        }
    }
}
