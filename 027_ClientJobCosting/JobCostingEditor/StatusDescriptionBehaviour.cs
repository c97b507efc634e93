namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    using System;

    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConsolidationService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

    /// <summary>
    /// This class is used to retrieve descriptive text for the SalesStatus and AccrualStatus properties of the JobCostingChargeLineViewObject
    /// </summary>
    public class StatusDescriptionBehaviour
    {
        /// <summary>
        /// The service client factory.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        
        /// <summary>
        /// The job entity identifier
        /// </summary>
        private IEntityIdentifier m_ParentIdentifier;
        
        /// <summary>
        /// The consolidation reference
        /// </summary>
        private string m_ConsolidationReference;
        
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        
        private CYRETIX.Sequoia.Server.Client.ConsolidationService.IConsolidationServiceClient m_ConsolidationServiceClient;

        /// <summary>
        /// Gets the entity linking service client.
        /// </summary>
        /// <value>
        /// The entity linking service client.
        /// </value>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        /// <summary>
        /// Gets the consolidation service client.
        /// </summary>
        /// <value>
        /// The consolidation service client.
        /// </value>
        private CYRETIX.Sequoia.Server.Client.ConsolidationService.IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusDescriptionBehaviour" /> class.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        public StatusDescriptionBehaviour(IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Setups the specified JobEntityIdentifier.
        /// </summary>
        /// <param name="parentIdentifier">The parent identifier.</param>
        public void Setup(IEntityIdentifier parentIdentifier)
        {
            m_ParentIdentifier = parentIdentifier;

            if (!m_ParentIdentifier.EntityType.Equals(typeof(IJobHeader).Name))
            {
                return;
            }

            var shipmentIdentifier = EntityLinkingServiceClient.GetShipmentAssociatedToJob(m_ParentIdentifier);
            if (shipmentIdentifier == null)
            {
                return;
            }

            var consolidationIdentifier = EntityLinkingServiceClient.GetConsolidationAssociatedToShipment(shipmentIdentifier);
            if (consolidationIdentifier == null)
            {
                return;
            }

            var consolidation = ConsolidationServiceClient.GetConsolidation(consolidationIdentifier);

            m_ConsolidationReference = consolidation.ConsolidationReference;
        }

        /// <summary>
        /// Gets the SalesStatus description text.
        /// </summary>
        /// <param name="chargeLineViewObject">The charge line view object.</param>
        /// <returns>A string.</returns>
        public string GetSaleStatusDescriptiveText(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject == null || chargeLineViewObject.SaleStatus == null)
            {
                return string.Empty;
            }

            return chargeLineViewObject.SaleStatus.Description;
        }

        /// <summary>
        /// Gets the AccuralStatus description text.
        /// </summary>
        /// <param name="chargeLineViewObject">The charge line view object.</param>
        /// <returns>A string.</returns>
        public string GetAccrualStatusDescriptiveText(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject == null || chargeLineViewObject.AccrualStatus == null)
            {
                return string.Empty;
            }

            if (chargeLineViewObject.ModeOfApportionment == ApportionmentMode.NotSet)
            {
                return chargeLineViewObject.AccrualStatus.Description;
            }

            if (m_ParentIdentifier.EntityType.Equals(typeof(IJobHeader).Name) && !string.IsNullOrEmpty(m_ConsolidationReference))
            {
                return string.Format("Apportioned from {0}", m_ConsolidationReference);
            }

            return GetApportionedStatusText(chargeLineViewObject);
        }

        /// <summary>
        /// Gets the apportioned status text.
        /// </summary>
        /// <param name="chargeLineViewObject">The charge line view object.</param>
        /// <returns>A string.</returns>
        private string GetApportionedStatusText(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject.AccrualStatus.Id.Equals(Guid.Parse("4B1F265E-A1F1-4594-A8AC-A7B94E2E540D")))
            {
                return chargeLineViewObject.AccrualStatus.Description;
            }

            return string.Format("Apportioned and {0}", chargeLineViewObject.AccrualStatus.Description);
        }
    }
}
