/*
 * Copies each container number of the shipment linked to a declaration into new container entities
 * on the first declaration in the list. BuildUpCdsDeclaration looks up the shipment through the
 * context. It stops early when there is no shipment, when the shipment type matches the ID the
 * inline comment marks as Air, or when there are no container numbers. Otherwise it adds one
 * container per number. The list it received is returned in every case, so all changes are made in
 * place.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.SubBuilders
{
    public class ShipmentContainerBuilder : ICdsDeclarationBuilder, ICdsDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;

        public int Priority
        {
            get { return 50; }
        }

        public ShipmentContainerBuilder(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            // Only the first response's declaration is filled, and an empty list fails at this
            // index before any lookup happens.
            var cdsDeclaration = declarationDetails[0].CdsDeclaration;

            Logger.Debug(x => x.Message("About to get associated shipment from context"));
            var shipment = context.GetShipment(relatedIdentifiers, m_UnityContainer);
            if (shipment == null || shipment.ShipmentType.Id.Equals(Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E"))) // Air
            {
                Logger.Debug(x => x.Message("No associated ocean or road shipment was found. Will not map containers."));
                return declarationDetails;
            }

            if (shipment.ContainerNumbers == null ||
                !shipment.ContainerNumbers.Any())
            {
                Logger.Debug(x => x.Message("The associated shipment has no associated containers."));
                return declarationDetails;
            }

            // The provider is resolved once per call and reused for every container. Containers
            // are appended, not replaced, so duplicate numbers give duplicate containers, and
            // running the builder twice adds the whole set again.
            var domainEntitiesProvider = m_UnityContainer.Resolve<IDomainEntitiesProvider>();
            foreach (var containerNumber in shipment.ContainerNumbers)
            {
                Logger.Debug(x => x.Message("Mapping container with container number: [{0}] to CDS declaration", containerNumber));
                var cdsContainer = domainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();
                cdsContainer.Number = containerNumber;
                cdsDeclaration.Containers.Add(cdsContainer);
            }

            Logger.Debug(x => x.Message("Finished mapping shipment containers to CDS Declaration"));
            return declarationDetails;
        }
    }
}
