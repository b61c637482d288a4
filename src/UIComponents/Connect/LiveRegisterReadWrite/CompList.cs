namespace Dorderex.InstrumentLink.UIComponents.Connect.LiveRegisterReadWrite
{
    /// <summary>
    /// Brand values the live register pages compare CompanyNameOEM.OEMCompany with.
    /// </summary>
    public static class CompList
    {
        /// <summary>
        /// No OEM brand: the program runs under its own brand, where restricted registers are
        /// hidden from users without AllPermissions.
        /// </summary>
        public const OEMCiaName OM_None = OEMCiaName.Dorderex;
    }
}
