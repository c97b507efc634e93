/*
 * Fills a declaration from its parent shipment, like the consolidation defaulter but with Priority
 * 20, so it runs after that one. Parents that are not shipments, and shipments the service cannot
 * find, are logged at debug level and skipped. The unique identifier is refreshed on every call.
 * Origin, destination and contents are only defaulted while the declaration has no Id.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.Shipment;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    public class ShipmentConsignmentSecurityDeclarationDefaulter : IConsignmentSecurityDeclarationDataDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Each access asks the factory for a client.
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>(); }
        }

        public int Priority
        {
            get { return 20; }
        }

        public ShipmentConsignmentSecurityDeclarationDefaulter(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
        }

        public void DefaultData(IConsignmentSecurityDeclaration csd, ICredential userCredential)
        {
            var parentIdentiifer = csd.Parent as IEntityIdentifier;

            // EntityType must equal "IShipment" exactly (ordinal, case-sensitive).
            if (parentIdentiifer == null || !parentIdentiifer.EntityType.Equals(typeof(IShipment).Name))
            {
                Logger.Debug(x => x.Message("Parent identifier is not of type shipment"));
                return;
            }

            // The shipment is fetched by Id alone, whereas the consolidation defaulter passes the
            // whole identifier.
            IShipment shipment = ShipmentServiceClient.GetShipment(parentIdentiifer.Id);

            if (shipment == null)
            {
                Logger.Debug(x => x.Message("Unable to find shipment with ID [{0}]", parentIdentiifer.Id));
                return;
            }

            SetCsd(csd, shipment);
        }

        private void SetCsd(IConsignmentSecurityDeclaration csd, IShipment shipment)
        {
            // Shipments in either of the two fixed categories use Master as the unique identifier;
            // every other category uses House. ShipmentCategory must be non-null here.
            csd.SetUniqueConsignmentIdentifier(shipment.ShipmentCategory.Id == new Guid("F7434D2D-BF06-4523-8B8C-9E3F00A59F64") ||
                                               shipment.ShipmentCategory.Id == new Guid("7C6E2C11-3B8C-41AD-B6C9-9E3F00A6317E")
                                                   ? shipment.Master
                                                   : shipment.House, 
                                                   m_LookupService);

            // Declarations that already have an Id keep their own origin, destination and
            // contents.
            if (csd.Id != Guid.Empty)
            {
                return;
            }
            
            // IsConsolidation is not touched here, unlike in the consolidation defaulter. Contents
            // are taken from the shipment's goods description.
            csd.SetOrigin(shipment.Origin, m_LookupService);
            csd.SetDestination(shipment.Destination, m_LookupService);
            csd.SetContentsOfConsignment(shipment.GoodsDescription, m_LookupService);
        }
    }
}
