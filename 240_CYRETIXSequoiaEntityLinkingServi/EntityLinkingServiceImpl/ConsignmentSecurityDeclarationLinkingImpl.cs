/*
 * Checks that a consignment security declaration belongs to one shipment or one consolidation, not
 * both, before asking the data provider to record a link. Each method reads the declaration's
 * existing links through the injected provider. It throws a typed WCF fault when the declaration
 * is already tied to the other kind of parent, or to a different parent of the same kind. It
 * returns without writing when the requested link already exists, and otherwise writes the link.
 * Nothing but the provider is kept between calls.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Logging.Aspects;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.EntityLinkingService.Properties;
using System.ServiceModel;

namespace CYRETIX.Sequoia.EntityLinkingService.EntityLinkingServiceImpl
{
    internal class ConsignmentSecurityDeclarationLinkingImpl
    {
        /// <summary>
        /// Used both to read the declaration's current links and to write new ones, so every check
        /// and write goes through this one provider.
        /// </summary>
        private readonly IEntityLinkingDataProvider m_DataProvider;
        /// <summary>
        /// Created once per type and shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ConsignmentSecurityDeclarationLinkingImpl(IEntityLinkingDataProvider dataProvider)
        {
            m_DataProvider = dataProvider;
        }

        /// <summary>
        /// The consolidation check runs first, so a declaration tied to a consolidation is rejected
        /// before its shipment link is read.
        /// </summary>
        [LogAspect(AopLogTargets.EnterExit)]
        internal void LinkConsignmentSecurityDeclarationToShipment(IEntityIdentifier csdIdentifier, IEntityIdentifier shipmentIdentifier)
        {
            var consolidationId = m_DataProvider.GetConsolidationLinkedToConsignmentSecurityDeclaration(csdIdentifier.Id);

            //If CSD is linked to a Consolidation, cannot link it to a shipment
            if (consolidationId.HasValue)
            {
                // The fault carries a one-item list of validation errors plus a general reason, so
                // WCF clients can catch the typed fault and show the specific message.
                throw new FaultException<ConsignmentSecurityDeclarationInvalidLinkFault>(
                    new ConsignmentSecurityDeclarationInvalidLinkFault
                    {
                        ValidationErrors = new List<string>
                        {
                            Resources.ConsignmentSecurityDeclarationLinkedToConsolidationErrorMessage
                        }
                    }, new FaultReason(Resources.ConsignmentSecurityDeclarationFailedLinkFaultReasonMessage));
            }

            // Reached only when no consolidation link was found.
            var linkedShipmentId = m_DataProvider.GetShipmentLinkedToConsignmentSecurityDeclaration(csdIdentifier.Id);

            //If CSD is linked to another shipment, report error
            if (linkedShipmentId.HasValue && linkedShipmentId.Value != shipmentIdentifier.Id)
            {
                throw new FaultException<ConsignmentSecurityDeclarationInvalidLinkFault>(
                    new ConsignmentSecurityDeclarationInvalidLinkFault
                    {
                        ValidationErrors = new List<string>
                        {
                            Resources.ConsignmentSecurityDeclarationLinkedToShipmentErrorMessage
                        }
                    }, new FaultReason(Resources.ConsignmentSecurityDeclarationFailedLinkFaultReasonMessage));
            }

            // Example: if the declaration is already linked to shipment 5, a request for 5 logs
            // and returns here, while a request for 7 was already rejected above. This keeps
            // repeated calls from writing the same link again.
            if (linkedShipmentId.HasValue && (linkedShipmentId.Value.Equals(shipmentIdentifier.Id)))
            {
                Logger.Debug(x => x.Message("Consignment Security Declaration with ID [{0}] already linked to Shipment with ID [{1}]", 
                    csdIdentifier.Id,
                    shipmentIdentifier.Id));
                return;
            }

            // Reached only when the declaration has neither a consolidation link nor a shipment
            // link.
            m_DataProvider.LinkConsignmentSecurityDeclarationToShipment(csdIdentifier.Id, shipmentIdentifier.Id);
        }

        /// <summary>
        /// Mirrors the shipment method with the roles swapped, so here the shipment link is checked
        /// first and rejects any existing shipment, whether or not it matches.
        /// </summary>
        [LogAspect(AopLogTargets.EnterExit)]
        internal void LinkConsignmentSecurityDeclarationToConsolidation(IEntityIdentifier csdIdentifier, IEntityIdentifier consolidationIdentifier)
        {
            var shipmentId = m_DataProvider.GetShipmentLinkedToConsignmentSecurityDeclaration(csdIdentifier.Id);

            //If CSD is linked to a Shipment, report error
            if (shipmentId.HasValue)
            {
                throw new FaultException<ConsignmentSecurityDeclarationInvalidLinkFault>(
                    new ConsignmentSecurityDeclarationInvalidLinkFault
                    {
                        ValidationErrors = new List<string>
                        {
                            Resources.ConsignmentSecurityDeclarationLinkedToShipmentErrorMessage
                        }
                    }, new FaultReason(Resources.ConsignmentSecurityDeclarationFailedLinkFaultReasonMessage));
            }

            var linkedConsolidationId = m_DataProvider.GetConsolidationLinkedToConsignmentSecurityDeclaration(csdIdentifier.Id);

            //If CSD is linked to another consolidation, report error
            if (linkedConsolidationId.HasValue && linkedConsolidationId.Value != consolidationIdentifier.Id)
            {
                // Uses the consolidation message, while the earlier fault in this method uses the
                // shipment message.
                throw new FaultException<ConsignmentSecurityDeclarationInvalidLinkFault>(
                    new ConsignmentSecurityDeclarationInvalidLinkFault
                    {
                        ValidationErrors = new List<string>
                        {
                            Resources.ConsignmentSecurityDeclarationLinkedToConsolidationErrorMessage
                        }
                    }, new FaultReason(Resources.ConsignmentSecurityDeclarationFailedLinkFaultReasonMessage));
            }

            // A matching consolidation makes the call a no-op, with only a debug entry recorded.
            if (linkedConsolidationId.HasValue && (linkedConsolidationId.Value.Equals(consolidationIdentifier.Id)))
            { 
                Logger.Debug(x => x.Message("Consignment Security Declaration with ID [{0}] already linked to Consolidation with ID [{1}]",
                    csdIdentifier.Id,
                    consolidationIdentifier.Id));
                return;
            }

            // Reached only when the declaration has neither a shipment link nor a consolidation
            // link.
            m_DataProvider.LinkConsignmentSecurityDeclarationToConsolidation(csdIdentifier.Id, consolidationIdentifier.Id);
        }
    }
}
