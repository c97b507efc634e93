/*
 * Holds the names of unbound grid columns for the CRM grid builders as internal constants, so they
 * are visible only within this assembly. Each value equals its constant's name, so a column found
 * by its string name matches the constant that names it.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    static class GridConstants
    {
        internal const string UnboundMainAddressInfoColumn = "UnboundMainAddressInfoColumn";
        internal const string UnboundMainContactInfoColumn = "UnboundMainContactInfoColumn";
        internal const string UnboundPrimaryContactColumn = "UnboundPrimaryContactColumn";
        internal const string UnboundFormattedAccountAddress = "UnboundFormattedAccountAddress";
        internal const string UnboundPrimaryAccountAddressImage = "UnboundPrimaryAccountAddressImage";
        internal const string UnboundContactListContactName = "UnboundContactListContactName";
        internal const string UnboundPvaUsedColumn = "UnboundPvaUsedColumn";
    }
}
