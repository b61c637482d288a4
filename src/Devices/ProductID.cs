/*
 * Describes a connected device's firmware and derives from its firmware id and revision the name
 * of the register plan to load. Known ids map to a fixed plan, and for some ids the revision
 * chooses between plan variants. Unknown ids fall back to the latest plan for the connected device
 * type. Ids outside the known range first ask the user whether to load that fallback plan.
 */
namespace Dorderex.InstrumentLink.Devices
{
    public class ProductID
    {
        public int FirmwareID { get; set; }
        public int FirmwareRev { get; set; }
        public int FirmwareCompileTime { get; set; }
        public string RegisterPlan { get; set; }

        /// To determine if firmware file is connected in the past
        public bool IsFirmwareConn { get; set; }

        /// <summary>
        /// Public field that starts true; nothing in this class reads or changes it.
        /// </summary>
        public bool FirstTime = true;

       public OnlineFWStatus FWToggle  {  get; set; }

        /// <summary>
        /// Starts FWToggle at None so the online firmware status is defined before any check runs.
        /// </summary>
        public ProductID()
        {
            FWToggle = OnlineFWStatus.None;
        }

        /// <summary>
        /// Sets RegisterPlan from FirmwareID and FirmwareRev and returns nothing; callers read the
        /// property afterwards. Some ids share a plan, for example 844005 loads "844003Rev3" and
        /// 844016 loads "844015".
        /// </summary>
        public void GetFirmwareRegisterPlan()
        {
            int FirmwareValue = FirmwareID;

            switch (FirmwareValue)
            {
                // The revision chooses the variant: 0 to 6 give "844003Rev1", 7 to 11 give
                // "844003Rev2", and above 11 gives "844003Rev3"; so revision 8 loads "844003Rev2".
                case 844003:
                    FirmwareValue = FirmwareRev;
                    switch (FirmwareValue)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            RegisterPlan = "844003Rev1";
                            break;
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            RegisterPlan = "844003Rev2";
                            break;
                        default:
                            // Only a negative revision fails this test, and then RegisterPlan
                            // keeps whatever value it held before the call.
                            if (FirmwareRev > 11)
                            {
                                RegisterPlan = "844003Rev3";
                            }
                            break;
                    }
                    break;
                case 844005:
                    RegisterPlan = "844003Rev3";
                    break;
                case 844006:
                    RegisterPlan = "844006";
                    break;
                // Revisions 0 to 3 load "844007" and any other value, including a negative one,
                // loads "844007Rev4".
                case 844007:
                    FirmwareValue = FirmwareRev;
                    switch (FirmwareValue)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            RegisterPlan = "844007";
                            break;
                        default:
                            RegisterPlan = "844007Rev4";
                            break;
                    }
                    break;
                case 844008:
                    RegisterPlan = "844008";
                    break;
                // Revisions 0 to 5 load "844011" and any other value loads "844011Rev6".
                case 844011:
                    FirmwareValue = FirmwareRev;
                    switch (FirmwareValue)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            RegisterPlan = "844011";
                            break;
                        default:
                            RegisterPlan = "844011Rev6";
                            break;
                    }
                    break;
                case 844012:
                    RegisterPlan = "844012";
                    break;
                case 844013:
                    RegisterPlan = "844013";
                    break;
                // Revisions 0 to 2 load "844014" and any other value loads "844014Rev3".
                case 844014:
                    FirmwareValue = FirmwareRev;
                    switch (FirmwareValue)
                    {
                        case 0:
                        case 1:
                        case 2:
                            RegisterPlan = "844014";
                            break;
                        default:
                            RegisterPlan = "844014Rev3";
                            break;
                    }
                    break;
                case 844015:
                case 844016:
                    RegisterPlan = "844015";
                    break;
                case 844017:
                    RegisterPlan = "844017";
                    break;
                case 844018:
                    RegisterPlan = "844018";
                    break;
                case 844052:
                    RegisterPlan = "844052";
                    break;
                case 844114:
                    RegisterPlan = "844114";
                    break;
                case 844115:
                case 844116:
                    RegisterPlan = "844115";
                    break;
                case 844117:
                    RegisterPlan = "844117";
                    break;
                case 844118:
                    RegisterPlan = "844118";
                    break;
                case 844200:
                    RegisterPlan = "844200";
                    break;
                case 844214:
                    RegisterPlan = "844214";
                    break;
                case 844215:
                case 844216:
                    RegisterPlan = "844215";
                    break;
                case 844217:
                    RegisterPlan = "844217";
                    break;
                case 844218:
                    RegisterPlan = "844218";
                    break;
                // An unlisted id inside the range 844003 to 844299, such as 844100, silently gets
                // the latest plan; only ids outside that range reach the prompt below.
                default:
                    // If Firmware Version Doesnt Match a Known Version , The Store the Latest Version For Connection type 
                    if (ConfigVersion.DeviceTypeConnected == DeviceType.nConnect)
                        RegisterPlan = ConfigVersion.LatestRegisternConnPlan; 
                    else
                        RegisterPlan = ConfigVersion.LatestRegisterPlan;
                    // If Version not within Known Range 
                    if (FirmwareID < 844003 || FirmwareID >= 844300)
                    {
                        // Sets the calling thread's UI culture before the localized strings are
                        // looked up, so the prompt appears in the application's configured
                        // language.
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(global::InstrumentLink.App.UICulture);
                        // Records the unknown id globally before asking, so the flag stays set
                        // even if the user declines.
                        ConfigVersion.UnKnownFirmwareID = true;
                        // Shows a modal Yes/No box on the calling thread, which blocks until the
                        // user answers; the message names the unknown id and the fallback plan.
                        if (System.Windows.MessageBox.Show(CompanyNameOEM.OEMLanguageString("Global_Firmware_Unknown") + " :" + FirmwareID.ToString() 
                            + "\n" + CompanyNameOEM.OEMLanguageString("Global_Fimware_Version_Load_Question")
                            + ": " + RegisterPlan, CompanyNameOEM.OEMLanguageString("Global_Firmware_Unknown"), 
                            System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
                        {
                            // Declining leaves an empty plan name, which callers must handle as no
                            // plan.
                            RegisterPlan = "";
                        }
                    }
                    break;
            }
        }
    }
}
