/*
 * Deletes a consignment security declaration in two steps. It first unlinks the declaration from
 * its parent consolidation or shipment through the entity-linking service, then removes it through
 * the transportation data provider.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using SequoiaConsignmentSecurityDeclaration = CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IConsignmentSecurityDeclaration;
using CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration;

namespace CYRETIX.Sequoia.TransportationService.CsdImplementation
{
    internal class CsdImplementation
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
                                            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ITransportationDataProvider m_DataProvider;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        public CsdImplementation(ITransportationDataProvider dataProvider, IEntityLinkingServiceClient entityLinkingServiceClient)
        {
            m_DataProvider = dataProvider;
            m_EntityLinkingServiceClient = entityLinkingServiceClient;
        }

        /// <summary>
        /// The parent identifier must not be null, because its EntityType is read before any
        /// service call.
        /// </summary>
        internal void DeleteConsignmentSecurityDeclaration(Guid consignmentSecurityDeclarationId, IEntityIdentifier parentEntityIdentifier)
        {
            Logger.Debug(x => x.Message("Processing request to delete CSD with ID [{0}]", consignmentSecurityDeclarationId));

            // Only the IConsolidation type name selects this branch; every other entity type, not
            // just IShipment, is unlinked as a shipment.
            if (parentEntityIdentifier.EntityType.Equals(typeof (IConsolidation).Name))
            {
                Logger.Debug(x => x.Message("About to Unlink CSD with ID [{0}] from Consolidation ID [{1}]", consignmentSecurityDeclarationId, parentEntityIdentifier.Id));
                // Only the parent identifier is passed here, not the declaration ID.
                m_EntityLinkingServiceClient.UnlinkConsignmentSecurityDeclarationFromConsolidation(parentEntityIdentifier);
            }
            else
            {
                Logger.Debug(x => x.Message("About to Unlink CSD with ID [{0}] from Shipment ID [{1}]", consignmentSecurityDeclarationId, parentEntityIdentifier.Id));
                m_EntityLinkingServiceClient.UnlinkConsignmentSecurityDeclarationFromShipment(parentEntityIdentifier);
            }

            Logger.Debug(x => x.Message("About to delete CSD with ID [{0}]", consignmentSecurityDeclarationId));
            // The delete runs after unlinking, so if unlinking throws, the record is not deleted.
            m_DataProvider.DeleteConsignmentSecurityDeclaration(consignmentSecurityDeclarationId);
        }
    }
}
