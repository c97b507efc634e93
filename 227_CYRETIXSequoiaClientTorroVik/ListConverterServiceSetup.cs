// Written for the build: the list converters of the CCS-UK (TorroVik) module, which TorroVikModuleController registers on start
// (as the UK customs module's ListConverterServiceSetup does for its lists); no file of the commit declares it. They are the
// lists the module's editors read: the agents of the logged-in user (text message sender, pre-arrival agent), the ocean import
// shipment categories and the road import consolidation categories.
namespace CYRETIX.Sequoia.Client.TorroVik
{
    using System.ComponentModel;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.TorroVik.Constants;

    internal class ListConverterServiceSetup
    {
        public ListConverterServiceSetup(IListConverterService listConverterService, TorroVikModuleController moduleController)
        {
            ListConverterService = listConverterService;
            ModuleController = moduleController;
        }

        protected IListConverterService ListConverterService { get; set; }

        protected TorroVikModuleController ModuleController { get; set; }

        public void RegisterListConverters()
        {
            ListConverterService.Register(ListConverterNames.TextMessageSenderAgent, persistenceController => AgentQueries.GetAgentsForUser(persistenceController.LoggedInUser), EntityPropertyDescriptors.Agent.AgentName, ListSortDirection.Ascending);
            ListConverterService.Register(ListConverterNames.UsersAgents, persistenceController => AgentQueries.GetAgentsForUser(persistenceController.LoggedInUser), EntityPropertyDescriptors.Agent.AgentName, ListSortDirection.Ascending);
            ListConverterService.Register(ListConverterNames.ShipmentCategoriesOceanImport, ShipmentCategoryQueries.GetOceanImportShipmentCategories(), EntityPropertyDescriptors.ShipmentCategory.Description_, ListSortDirection.Ascending);
            ListConverterService.Register(ListConverterNames.RoadImportConsolidationCategories, ConsolidationCategoryQueries.GetRoadImportConsolidationCategories(), EntityPropertyDescriptors.ConsolidationCategory.Description_, ListSortDirection.Ascending);
        }
    }
}
