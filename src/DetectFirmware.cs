/*
 * Maps a product's firmware identity to the DeviceDescription that describes it. ReturnFirmware
 * picks a description table by FirmwareID, and for some IDs also by FirmwareRev. Which table set
 * it uses depends on the global ConfigVersion.DeviceTypeConfiguration: a Connect configuration
 * uses one switch, and any other configuration falls through to a second switch for nConnect IDs.
 * ReturnOnlineValueDesc ignores its argument and reads firmware numbers from ConfigVersion
 * instead. Every method except the state machine one passes data from ConnectDescription or
 * ConnectLinkDescription to DeviceDescription.LoadFromFW.
 */
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink
{
    public static class DetectFirmware
    {
        /// <summary>
        /// The result is chosen in two stages. In a Connect configuration the first switch returns
        /// for every FirmwareID through its default branch, so the nConnect switch is reached only
        /// when the configuration type is something else.
        /// </summary>
        public static DeviceDescription ReturnFirmware(ProductID produktID)
        {
			if (ConfigVersion.DeviceTypeConfiguration == DeviceType.Connect)
			{
				// Example: FirmwareID 844003 with FirmwareRev 9 falls in the 7–11 group and gets
				// the Rev2 table. Rev 3 gets the base table, and any revision outside 0–11 goes to
				// default and gets the Rev3 table.
				switch (produktID.FirmwareID)
				{
					case 844003:  //Scorpio
                        switch (produktID.FirmwareRev)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataBase()); 
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844003Rev2());
                            default:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844003Rev3());
                        }

					case 844005: //Scorpio+
						// 844005 reads no revision and shares the table used by newer 844003
						// revisions.
						return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844003Rev3());
					case 844006:
						return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844006());
					case 844007:    //Libra
                        // Revisions 0–3 reuse the 844006 table. Revision 4 and any other unlisted
                        // value get the Rev4 table.
                        switch (produktID.FirmwareRev)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844006());
                            default:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844007Rev4());
                        }
					case 844008:    //TWIN
						return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844008());
					case 844011:
                        switch (produktID.FirmwareRev)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844011());
                            default:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844011Rev6());
                        }
					case 844012:
					// These three IDs share the 844012 table, with no revision check.
					case 844013:
					case 844052:
						return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844012());
					case 844014:
					case 844114:
                        // The plain and 1xx variants share one revision split. Revisions 0–2 fall
                        // back to the 844012 table; revision 3, for example, goes to default and
                        // gets the Rev3 table.
                        switch (produktID.FirmwareRev)
                        {
                            case 0:
                            case 1:
                            case 2:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844012());
                            default:
                                return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844014Rev3());
                        }
					case 844015:
					case 844115:
						return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844015());
					case 844017:
					case 844117:
                        return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844017());
                    case 844018:
                    case 844118:
                        return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844018());
                    // Any ID not listed above, including nConnect IDs, gets the newest Connect
                    // description here. As a result, an unknown ID in a Connect configuration
                    // never reaches the second switch.
                    default:	//NewestFW (Configurator)
                        return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetNewestFW());

				}
			} //if DeviceTypeConfiguration.
			// Reached only in non-Connect configurations. Connect IDs such as 844003 match nothing
			// here and get the newest nConnect description.
			switch (produktID.FirmwareID)
			{
				case 844200: //nConnect 
					return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataBaseNC());

				case 844214: //nConnect/DO2
					return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844214NC());
                case 844215: //nConnect/MULTI
                    return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetData844215NC());

                case 844217: //nConnect/CONTRACT
                    return DeviceDescription.LoadFromFW( DeviceDescriptionConnect.ConnectDescription.GetData844217NC() );

				case 844218: //nConnect/Ultra
					return DeviceDescription.LoadFromFW( DeviceDescriptionConnect.ConnectDescription.GetData844218NC() );

				// 844216 has no table of its own and shares the default branch.
				case 844216:	//nConnect/CONTRACT
				default:
					return DeviceDescription.LoadFromFW( DeviceDescriptionConnect.ConnectDescription.GetNewestNCFW() );

			}


		}

        /// <summary>
        /// produktID is not read. The choice rests on ConfigVersion.DeviceTypeConnected and
        /// ConfigFirmwareConn, so these must be set before the call.
        /// </summary>
        public static DeviceDescription ReturnOnlineValueDesc(ProductID produktID)
        {
            if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
            {
                // For nConnect the ranges are: below 844214 gets the base online table, exactly
                // 844214 gets its own table, and anything higher gets the 844215 table. For
                // example, 844218 gets the 844215 table.
                if (ConfigVersion.ConfigFirmwareConn < 844214)
                {
                    return DeviceDescription.LoadFromFW( DeviceDescriptionConnect.ConnectDescription.GetDataOnlinenConnect() );
                }
                else if (ConfigVersion.ConfigFirmwareConn == 844214)
                {
                    return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataOnlinenConnect844214());
                }
                else 
                {
                    return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataOnlinenConnect844215());
                }
            }
            else
            {
                // Tests run from the highest range down, and their order matters. The first test
                // takes 844015 and every larger value, so 844200-range numbers also land here.
                // Example: 844012 fails the first two tests and matches the 844011–844013 range.
                if (ConfigVersion.ConfigFirmwareConn >= 844015)
                {
                    return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataOnline844015());
                }
                else if (ConfigVersion.ConfigFirmwareConn == 844014)
                {
                    return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataOnline844014Rev3());
                }
                else if (ConfigVersion.ConfigFirmwareConn >= 844011 && ConfigVersion.ConfigFirmwareConn < 844014)
                {
                    return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataOnline844011());
                }
                else if (ConfigVersion.ConfigFirmwareConn >= 844003 && ConfigVersion.ConfigFirmwareConn < 844011)
                {
                    return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataOnline());
                }
                else
                {
                    // Only values below 844003 get this far. The choice then falls back to
                    // ConfigFirmware: 844011 through 844199 gets the 844011 table, and anything
                    // else gets the base online table.
                    if (ConfigVersion.ConfigFirmware >= 844011 && ConfigVersion.ConfigFirmware < 844200)
                    {
                        return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataOnline844011());
                    }
                    else
                    {
                        // online files
                        return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataOnline());
                    }
                }
            }
        }

        /// <summary>
        /// produktID is not read. Unlike the other methods, this one loads by file name with the
        /// StateMachineType kind rather than from firmware data.
        /// </summary>
        public static DeviceDescription ReturnStateMachineDesc(ProductID produktID)
        {
            return DeviceDescription.LoadFrom("Statemachine.xml", KindOfDeviceDescription.StateMachineType);
        }

        public static DeviceDescription ReturnLiveViewValueDesc()
        {
            // Takes no identity and returns the same live-view table each time.
            return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectDescription.GetDataLiveView());
        }

        public static DeviceDescription ReturnIxroZoTemplatesValueDesc()
        {
            // This method and the next two draw on ConnectLinkDescription instead of
            // ConnectDescription.
            return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectLinkDescription.GetDataAqTemplates());
        }

        public static DeviceDescription ReturnLogsValueDesc()
        {
            return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectLinkDescription.GetDataLogsList());
        }

        public static DeviceDescription ReturnCLinkVirtualValueDesc()
        {
            return DeviceDescription.LoadFromFW(DeviceDescriptionConnect.ConnectLinkDescription.CLinkGeneralInfo());
        }
    }
}
