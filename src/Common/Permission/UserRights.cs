namespace Dorderex.InstrumentLink.Common.Permission
{
    /// <summary>
    /// Rights of the current user, from the lowest to the highest.
    /// </summary>
    public enum UserRights
    {
        NoPermission,
        Read_Only,
        ReadAndWriteUsr,
        ReadAndWrite,
        AllPermissions
    }
}
