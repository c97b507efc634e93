namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal class ListConverterNames
    {
        internal const string TextMessageSenderAgent = @"listConverterService://textMessageSenderAgent";
        internal const string AgentPrearrivalSheds = @"listConverterService://agentPrearrivalSheds";
        internal const string UsersAgents = @"listConverterService://agentUsersAgents";
        internal const string ShipmentCategoriesOceanImport = @"listConverterService://shipmentCategoriesOceanImport";
        internal const string ShipmentCategoriesRoadImport = @"listConverterService://shipmentCategoriesRoadImport";
        /// <summary>
        /// Only this key carries a second path segment, selecting the road import variant.
        /// </summary>
        internal const string RoadImportConsolidationCategories = @"listConverterService://consolidationCategories/roadImport";
    }
}
