/*
 * Rewrites the data-format field of packed MCC values. IxrozoMCCFormat.DataFormat extracts the
 * format code as text. These methods map some codes to others and place the result in bits 16 to
 * 23, after clearing those bits with the mask 0xFF00FFFF. MCCAQVDataFormat decides between the
 * configured and the connected value by their formats, and it also updates a static counter shared
 * by every caller.
 */
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.DeviceValueEnumsAqT;
using Dorderex.InstrumentLink.Common.RegisterFormat;



namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    //Ver 51.x.13.18
    public static class GetDataFormatMCC
    {
        /// <summary>
        /// This static state is shared by every caller in the process and is changed by
        /// MCCAQVDataFormat whenever a value has the Group format.
        /// </summary>
        public static ushort GroupCountfromConfig = 0;  //Ver 51.x.16.5

        //liest den Datenformat-Wert aus dem MCC
        public static uint getMCCConnectDataFormat(uint mccAqValue)
        {
            // Returned unchanged when the extracted format text does not parse as a ushort.
            uint value = mccAqValue;
            ushort dataFormat;
            string sdataFormat = IxrozoMCCFormat.DataFormat(mccAqValue);

            if (ushort.TryParse(sdataFormat, out dataFormat))
            {
                switch ((IxrozoMCCDataType)dataFormat)
                {
                    case IxrozoMCCDataType.IntegerTime:
                    case IxrozoMCCDataType.IntegerBin:
                    case IxrozoMCCDataType.IntegerMenu: 
                        dataFormat = 68;
                        break;
                    case IxrozoMCCDataType.Group:
                        dataFormat = 0;   //das macht er warum auch immer
                        break;
                    default:
                        break;
                }
                // Example: mccAqValue 0x12345678 with format 68 (0x44) gives 0x12005678 |
                // 0x00440000 = 0x12445678. The ToString/Parse round trip yields the same number.
                uint x = uint.Parse((dataFormat << 16).ToString());
                string a = ((mccAqValue & 0xFF00FFFF) | x).ToString();
                value = uint.Parse(a);
            }
            return value;
        }

        /// <summary>
        /// Returns 0 when the configured format does not parse. It also returns 0 when the
        /// configured format is an integer subtype and the connected format does not parse.
        /// </summary>
        public static uint MCCAQVDataFormat(uint mccAqValue, uint mccValue)
        {
            uint x = 0;
            ushort mccConnectDataFormat;
            ushort dataFormat;
            string mccConnectValueFormat = IxrozoMCCFormat.DataFormat(mccValue);
            string sdataFormat = IxrozoMCCFormat.DataFormat(mccAqValue);

            if (ushort.TryParse(sdataFormat, out dataFormat))
            {
                switch ((IxrozoMCCDataType)dataFormat)
                {
                    case IxrozoMCCDataType.IntegerTime:
                    case IxrozoMCCDataType.IntegerBin:
                    case IxrozoMCCDataType.IntegerMenu:
                        //wenn in AQV Data Format = IntergerTime, IntegerBin, IntegerMenu ist, dann muss es übersetzt werden.
                        if (ushort.TryParse(mccConnectValueFormat, out mccConnectDataFormat))
                        {
                            switch ((IxrozoMCCDataType)mccConnectDataFormat)
                            {
                                case IxrozoMCCDataType.Integer:
                                    // Keeps the connected value but stamps the configured subtype
                                    // code into bits 16 to 23, in the same way as
                                    // getMCCConnectDataFormat.
                                    uint d = uint.Parse((dataFormat << 16).ToString());
                                    string s = ((mccValue & 0xFF00FFFF) | d).ToString();
                                    x = uint.Parse(s);
                                    break;
                                default:
                                    x = mccValue;  //wenn in AQV nicht mit IxrozoMCCDataType.IntegerTime übereinstimmt, dann setze mccValue
                                    break;
                            }
                        }
                        break;
                    case IxrozoMCCDataType.Group:
                        x = mccAqValue;

                        GroupCountfromConfig += GroupCountfromConfig;
                        break;
                    default:
                        x = mccValue;
                        break;
                }
            }
            return x;
        }

    }
}
