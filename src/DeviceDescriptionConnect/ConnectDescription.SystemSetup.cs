/*
 * Builds the value-description lists for each device's system-setup data by chaining LINQ Concat
 * over static add-on collections and the results of other getters in this class, then
 * materialising each chain with ToArray. Most getters start from an earlier getter's result and
 * append more groups, so entries keep the order in which groups are appended. Concat does not
 * remove duplicates, so an entry present in two groups appears twice. Each call builds a new
 * array.
 */
using System.Linq;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
  public partial class ConnectDescription
  {
    /// <summary>
    /// Assembled directly from the groups rather than from the GetDataSystemSetup chain, so its
    /// group order differs from GetDataSystemSetup840015 even where the same groups appear.
    /// </summary>
    public static DeviceValueDescription[] GetDataSystemSetup844214NC()
    {
      return CTXDataAddOnConnectionGral
        .Concat(CTXDataAddOnConnectionGSMGPRS)
        .Concat(CTXDataAddOnConnection_V2)
        .Concat(CTXDataAddOnConnection_V3)
        .Concat(CTXDataAddOnModemStrings)
        .Concat(CTXDataAddOnDayShift)
        .Concat(CTXDataAddOnDaylightSavingTime)
        .Concat(CTXDataAddOnSCADA)
        .Concat(CTXDataAddOnSCADAComli)
        .Concat(GetDataSCADAnConnect())
        .Concat(CTXDataAddOnComliHiModbus)
        .Concat(CTXDataAddOnInterLocknC)
        .Concat(GetDataAlarmSetup844011())
        .Concat(CTXDataAddOnWifi)
        .Concat(GetDataSCADA_AqV2())
        .ToArray();
    }

    /// <summary>
    /// Same list as GetDataSystemSetup844214NC with the service-mode group appended at the end.
    /// </summary>
    public static DeviceValueDescription[] GetDataSystemSetup844215NC()
    {
      return GetDataSystemSetup844214NC()
        .Concat(CTXDataAddOnServiceMode)
        .ToArray();
    }

    /// <summary>
    /// Base list from four groups; GetDataSystemSetup844006 and every getter built on it start from
    /// this.
    /// </summary>
    public static DeviceValueDescription[] GetDataSystemSetup()
    {
      return CTXDataAddOnConnectionGral
        .Concat(CTXDataAddOnConnectionGSMGPRS)
        .Concat(CTXDataAddOnDayShift)
        .Concat(CTXDataAddOnSCADA)
        .ToArray();
    }

    public static DeviceValueDescription[] GetDataSystemSetup844006()
    {
      return GetDataSystemSetup()
        .Concat(CTXDataAddOnWifi)
        .ToArray();
    }

    public static DeviceValueDescription[] GetDataSystemSetup844007Rev4()
    {
      return GetDataSystemSetup844006()
        .Concat(CTXDataAddOnConnection_V2)
        .ToArray();
    }

    /// <summary>
    /// Branches from GetDataSystemSetup844007Rev4 with the first SCADA set, while
    /// GetDataSystemSetup840011 branches from the same point with the second set.
    /// </summary>
    public static DeviceValueDescription[] GetDataSystemSetup844008()
    {
      return GetDataSystemSetup844007Rev4()
        .Concat(GetDataSCADA_AqV1())
        .ToArray();
    }

    public static DeviceValueDescription[] GetDataSystemSetup840011()
    {
      return GetDataSystemSetup844007Rev4()
        .Concat(CTXDataAddOnConnection_V3)
        .Concat(GetDataSCADA_AqV2())
        .ToArray();
    }

    /// <summary>
    /// Builds on GetDataSystemSetup840011, and GetDataSystemSetup840012 and
    /// GetDataSystemSetup840015 each append one more group to this.
    /// </summary>
    public static DeviceValueDescription[] GetDataSystemSetup840011Rev6()
    {
      return GetDataSystemSetup840011()
        .Concat(CTXDataAddOnDaylightSavingTime)
        .Concat(CTXDataAddOnModemStrings)
        .Concat(GetDataSCADAnConnect())
        .ToArray();
    }

    public static DeviceValueDescription[] GetDataSystemSetup840012()
    {
      return GetDataSystemSetup840011Rev6()
        .Concat(CTXDataAddOnComliHiModbus)
        .ToArray();
    }

    public static DeviceValueDescription[] GetDataSystemSetup840015()
    {
      return GetDataSystemSetup840012()
        .Concat(CTXDataAddOnServiceMode)
        .ToArray();
    }

    public static DeviceValueDescription[] GetDataSCADA_AqV1()
    {
      return CTXDataAddOnWGSPage1_AqV1
        .Concat(CTXDataAddOnMCC_AqV1)
        .Concat(CTXDataAddOnWGD_AqV1)
        .Concat(CTXDataAddOnWGH_AqV1)
        .ToArray();
    }

    public static DeviceValueDescription[] GetDataSCADA_AqV2()
    {
      return CTXDataAddOnWGSPage1_AqV2
        .Concat(CTXDataAddOnWGSPage2_AqV2)
        .Concat(CTXDataAddOnMCC_AqV2)
        .Concat(CTXDataAddOnWGD_AqV2)
        .Concat(CTXDataAddOnWGH_AqV2)
        .Concat(CTXDataAddOnMRC_AqV2)
        .Concat(CTXDataAddOnALNALR_AqV2)
        .ToArray();
    }

    /// <summary>
    /// ToArray copies the slaves group, so callers receive a separate array rather than the stored
    /// collection.
    /// </summary>
    public static DeviceValueDescription[] GetDataSCADAnConnect()
    {
      return CTXDataAddOnnConnectSlaves
        .ToArray();
    }

    public static DeviceValueDescription[] GetDataLabelConfiguration()
    {
      return CTXDataAddOnLabelInfo;
    }
  }
}
