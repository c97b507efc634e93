/*
 * Each operation here turns request DTOs into domain identifiers or lookups, makes one call to the
 * job costing data provider, and maps what comes back into a response DTO. The request mappers
 * take m_DomainEntitiesProvider, and the results are wrapped again through entity identifiers or
 * ToDto extensions. When the provider returns null or nothing, the response goes back with its
 * payload left unset instead of raising an error. Both invoice list queries log their filters as
 * text but pass the raw nullable dates and status ids to the provider. The sales invoice query
 * creates one lookup cache per call and hands it to every item's mapping.
 */
namespace CYRETIX.Sequoia.JobCostingService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.JobCostingService.Model;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

    /// <summary>
    /// A job costing service
    /// </summary>
    public partial class JobCostingService : IJobCostingService
    {
        /// <summary>
        /// get the sales invoice related to a sale
        /// </summary>
        /// <param name="request">the request</param>
        /// <returns>the response</returns>
        public GetSalesInvoiceAssociatedToSaleResponse GetSalesInvoiceAssociatedToSale(GetSalesInvoiceAssociatedToSaleRequest request)
        {
            // request.SaleIdentifier is read here before any mapping, so the request must carry a
            // non-null identifier.
            Logger.Info(x => x.Message(String.Format("Received request to retrieve a salesInvoiceId for a sale with id: {0} ", request.SaleIdentifier.EntityId)));

            var saleId = EntityIdentifierDtoMapper.ToDomain(request.SaleIdentifier, m_DomainEntitiesProvider);

            // The provider returns a nullable id, and no value means no invoice is linked to the
            // sale.
            var salesInvoiceId = m_JobCostingDataProvider.GetSalesInvoiceAssociatedToSale(saleId.Id);

            // With no linked invoice, SalesInvoiceIdentifier is null and no error is raised, so
            // callers must check for null. Otherwise the raw Guid becomes an ISalesInvoice entity
            // identifier before it is mapped to a DTO.
            return new GetSalesInvoiceAssociatedToSaleResponse
            {
                SalesInvoiceIdentifier = salesInvoiceId.HasValue
                                             ? EntityIdentifierDtoMapper.ToDto(
                                                   m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(salesInvoiceId.Value))
                                             : null
            };
        }

        /// <summary>
        /// Updates the sales invoice status
        /// </summary>
        /// <param name="request">the request</param>
        /// <returns>the response</returns>
        public UpdateSalesInvoiceStatusResponse UpdateSalesInvoiceStatus(UpdateSalesInvoiceStatusRequest request)
        {
            var salesInvoiceIdentifier = EntityIdentifierDtoMapper.ToDomain(request.SalesInvoiceIdentifier, m_DomainEntitiesProvider);
            // The status is mapped before logging because the log line below reads its
            // Description.
            var salesInvoiceStatusLookup = JobCostingSalesInvoiceStatusLookupDtoMapper.ToDomain(
                request.SaleInvoiceStatus, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(String.Format(
                "Received a request to Update Sales Status for salesInvoice: {0} to status: [{1}]",
                salesInvoiceIdentifier, salesInvoiceStatusLookup.Description)));

            // The acting user comes from the credential of the current WCF OperationContext, so
            // this only works inside a service call where OperationContext.Current is set.
            m_JobCostingDataProvider.UpdateSalesInvoiceStatus(
                salesInvoiceIdentifier.Id, salesInvoiceStatusLookup.Id, GetCredentialFromOperationContext(System.ServiceModel.OperationContext.Current).UserId);

            // The response is empty, so success is only the absence of an exception from the
            // provider.
            return new UpdateSalesInvoiceStatusResponse();
        }

        /// <summary>
        /// Get the JobCosting Control Configuration
        /// </summary>
        /// <param name="request">the request</param>
        /// <returns>the response</returns>
        public GetJobCostingControlConfigurationResponse GetJobCostingControlConfiguration(GetJobCostingControlConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Request received to retrieve for JobCosting ControlConfiguration"));

            var response = new GetJobCostingControlConfigurationResponse();

            var jobCostingControlconfigurationData = m_JobCostingDataProvider.GetControlConfiguration();

            // When the provider has no stored configuration, the response goes back with
            // JobCostingControlConfiguration unset.
            if (jobCostingControlconfigurationData != null)
            {
                response.JobCostingControlConfiguration = jobCostingControlconfigurationData.ToDto();
            }

            return response;
        }

        /// <summary>
        /// Saves a jobcosting control configuration
        /// </summary>
        /// <param name="request">the request</param>
        /// <returns>the response</returns>
        public SaveJobCostingControlConfigurationResponse SaveJobCostingControlConfiguration(
            SaveJobCostingControlConfigurationResquest request)
        {
            var response = new SaveJobCostingControlConfigurationResponse();

            // The DTO is mapped to a domain object first so that the provider gets the data form
            // through ToData below.
            var jobCostingcontrolconfigurationdomain = JobCostingControlConfigurationMappers.ToDomain(
                request.SaveJobCostingControlConfiguration,
                m_DomainEntitiesProvider);

            Logger.Debug(
                x =>
                x.Message(
                    "Processing Request to save the Job Costing Control Configuration ID[{0}]",
                    request.SaveJobCostingControlConfiguration.JobCostingControlConfigurationId));

            // Nothing from the save is copied into the response, so callers get no ids or values
            // back.
            m_JobCostingDataProvider.SaveJobCostingControlConfiguration(jobCostingcontrolconfigurationdomain.ToData());

            return response;
        }

        /// <summary>
        /// Gets sales invoices with optional filters
        /// </summary>
        /// <param name="request">the request</param>
        /// <returns>the response</returns>
        public GetSalesInvoicesResponse GetSalesInvoices(GetSalesInvoicesRequest request)
        {
            // These strings exist only for the log line, and they are empty when a bound is
            // absent. The provider still gets the nullable dates unchanged.
            var dateFrom = request.DateFrom.HasValue ? request.DateFrom.ToString() : string.Empty;
            var dateTo = request.DateTo.HasValue ? request.DateTo.ToString() : string.Empty;
            var statusIds = string.Empty;
            // MatchingStatuses must be non-null because Any() is called on it. For example,
            // statuses described Open and Closed log as 'Open','Closed'.
            if (request.MatchingStatuses.Any())
            {
                statusIds = string.Join(",", request.MatchingStatuses.Select(x => "'" + x.Description + "'").ToList());
            }

            Logger.Debug(x => x.Message(String.Format("Request received to GetSalesInvoices with criteria DateFrom [{0}], DateTo [{1}], Statuses [{2}]", dateFrom, dateTo, statusIds)));

            var response = new GetSalesInvoicesResponse();

            // Status ids come straight from the DTOs. An empty list is passed as is when no
            // statuses were requested.
            var salesInvoices = m_JobCostingDataProvider.GetSalesInvoices(
                request.DateFrom,
                request.DateTo,
                request.MatchingStatuses.Select(x => x.Id).ToList());

            // This cache is shared by every invoice's ToDto call within this request.
            var lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();
            if (salesInvoices != null && salesInvoices.Any())
            {
                // Null entries are dropped before mapping. A null or empty result leaves
                // SalesInvoices at its default.
                response.SalesInvoices = salesInvoices.Where(x => x != null).ToList().Select(
                    x => x.ToDto(m_DomainEntitiesProvider, m_LookupService, lookupCaches)).ToList();
            }

            return response;
        }

        /// <summary>
        /// Gets purchase invoices with optional filters
        /// </summary>
        /// <param name="request">the request</param>
        /// <returns>the response</returns>
        public GetPurchaseInvoicesResponse GetPurchaseInvoices(GetPurchaseInvoicesRequest request)
        {
            // Unlike GetSalesInvoices, the statuses are first mapped to domain lookups, and their
            // ids are taken through the IUniqueIdentifier cast below.
            var statuses = request.MatchingStatuses.Select(
                x => PurchaseInvoiceStatusLookupDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            var dateFrom = request.DateFrom.HasValue ? request.DateFrom.ToString() : string.Empty;
            var dateTo = request.DateTo.HasValue ? request.DateTo.ToString() : string.Empty;

            Logger.Debug(x =>
                x.Message(
                    String.Format(
                        "Processing Request to get purchase invoices for period: {0} and {1}",
                            dateFrom, dateTo)));

            var purchaseInvoices = m_JobCostingDataProvider.GetPurchaseInvoices(
                request.DateFrom,
                request.DateTo,
                statuses.Select(x => ((IUniqueIdentifier)x).Id).ToList());

            // A null provider result gives an empty response with PurchaseInvoices unset.
            if (purchaseInvoices == null)
            {
                return new GetPurchaseInvoicesResponse();
            }

            return new GetPurchaseInvoicesResponse()
                {
                    PurchaseInvoices =
                        purchaseInvoices.Select(x => x.ToDto(this.m_LookupService)).ToList()
                };
        }
    }
}
