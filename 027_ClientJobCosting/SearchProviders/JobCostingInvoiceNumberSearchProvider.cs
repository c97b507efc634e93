/*
 * Turns an invoice number typed into a reference search into results that, when opened, bring up
 * the job, consolidation, shipment or inventory record behind the invoice. The provider screens
 * the search text, asks the job costing service for matching invoices and yields one result per
 * invoice. Each result carries the invoice number, a credit or sales label and the id of the
 * invoice's parent job costing header. Opening a result asks the entity linking service for the
 * entity tied to that header and publishes the matching open event through the event aggregator.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.SearchProviders
{
    public class JobCostingInvoiceNumberSearchProvider : IReferenceSearchProvider
    {
        #region Declarations

        /// <summary>
        /// Kept only to hand to each result, which builds its own linking service client from it.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;

        private readonly IJobCostingServiceClient m_JobCostingService;

        #endregion

        #region Constructors and Destructors

        public JobCostingInvoiceNumberSearchProvider(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;

            // The job costing client is fetched once here and reused by every Search call.
            m_JobCostingService = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>();
        }

        #endregion

        #region Interfaces

        /// <summary>
        /// Null and empty text are refused, but whitespace-only text passes and reaches Search,
        /// which trims it to an empty string.
        /// </summary>
        public bool CanSearchString(string searchString)
        {
            return !string.IsNullOrEmpty(searchString);
        }

        /// <summary>
        /// Runs lazily because of yield, so the service is not called until the caller enumerates.
        /// The search string must not be null, since Trim is called on it.
        /// </summary>
        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            // The service takes a list of numbers, and here that list always holds just the one
            // trimmed search string.
            var invoices = m_JobCostingService.GetInvoices(new List<string> { searchString.Trim() });

            // A null reply yields an empty sequence rather than failing.
            if (null != invoices)
            {
                foreach (ISalesInvoice invoice in invoices)
                {
                    // A negative total marks a credit, so an invoice totalling -25 is labelled
                    // Credit Invoice Number, while 0 or 25 gives Sales Invoice Number. The header
                    // id is read from the invoice's parent entity, and the cast throws if that
                    // parent is not an IUniqueIdentifier.
                    yield return new JobCostingInvoiceNumberSearchResult(m_ServiceClientFactory, m_DomainEntitiesProvider, m_EventAggregator)
                                     {
                                         Reference = invoice.InvoiceNumber,
                                         Description = invoice.InvoiceTotal < 0 ? "Credit Invoice Number" : "Sales Invoice Number",
                                         Comments = string.Empty,
                                         JobCostingHeaderId = ((IUniqueIdentifier) ((ISequoiaEntity) invoice).Parent).Id
                                     };
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// One search hit, holding the header id so the related record can be looked up only when the
    /// user opens it.
    /// </summary>
    class JobCostingInvoiceNumberSearchResult : ISearchProviderResult
    {
        #region Declarations

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;

        private readonly IEntityLinkingServiceClient m_EntityLinkingService;

        #endregion

        #region Constructors and Destructors

        public JobCostingInvoiceNumberSearchResult(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;

            // Each result fetches its own linking client from the factory when it is constructed.
            m_EntityLinkingService = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
        }

        #endregion

        #region Properties

        public string Description { get; set; }

        public string Reference { get; set; }

        public string Comments { get; set; }

        public System.Guid JobCostingHeaderId { get; set; }

        #endregion

        #region Interfaces

        public void OpenResult()
        {
            // Wraps the stored header id in an identifier and asks which entity owns that header.
            // If no entity is found, nothing opens.
            var parent = m_EntityLinkingService.GetParentAssociatedToJobCostingHeader(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(JobCostingHeaderId));
            if (null == parent)
            {
                return;
            }

            this.PublishOpenEvent(parent);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Picks the open event by the parent's entity type name. A type outside the four listed
        /// publishes nothing.
        /// </summary>
        private void PublishOpenEvent(IEntityIdentifier parent)
        {
            if (parent.EntityType.Equals("IJobHeader"))
            {
                m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(parent);
            }
            else if (parent.EntityType.Equals("IConsolidation"))
            {
                m_EventAggregator.GetEvent<OpenConsolidationByIdEvent>().Publish(parent);
            }
            else if (parent.EntityType.Equals("IShipment"))
            {
                m_EventAggregator.GetEvent<OpenShipmentByIdEvent>().Publish(parent);
            }
            else if (parent.EntityType.Equals("IQuanebexInventory"))
            {
                m_EventAggregator.GetEvent<OpenQuanebexInventoryByIdEvent>().Publish(parent);
            }
        }

        #endregion
    }
}
