namespace CYRETIX.Sequoia.Client.Core.Constants
{
    internal static class ListConverterNames
    {
        internal const string WarehousePremisesSupervisingOffice = "listConverterService://warehousePremisesSupervisingOffice";
        /// <summary>
        /// The key's path ends in "List", so it does not match the constant's name.
        /// </summary>
        internal const string CommunityServiceProvider = "listConverterService://communityServiceProviderList";
        internal const string FinalisationTransportModes = "listConverterService://finalisationTransportModes";
    }
}
