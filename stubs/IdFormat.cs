// Stand-in for the EWS Managed API, which is not available as a package: only its IdFormat enum.
namespace Microsoft.Exchange.WebServices.Data
{
    public enum IdFormat
    {
        EwsLegacyId,
        EwsId,
        EntryId,
        HexEntryId,
        StoreId,
        OwaId
    }
}
