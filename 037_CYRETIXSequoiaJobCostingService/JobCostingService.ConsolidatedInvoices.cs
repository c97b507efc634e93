/*
 * Service operations for consolidated sales invoices and transfers. They list charge lines with
 * invoiceable sales for an invoicee and date range, generate a consolidated invoice, build its
 * report detail, find the job headers linked to an invoice, and gather sale and cost items for
 * transfer. The two consolidated-invoice operations load the invoice first and throw
 * InvalidOperationException if it is missing or not consolidated, before any building starts. Work
 * goes to the data provider or to implementation objects created per call, and results are mapped
 * back to DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService;
using CYRETIX.Sequoia.Server.Client;
using System.ServiceModel;
using CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice;
using CYRETIX.Sequoia.JobCostingService.ConsolidatedSalesInvoiceImplementation;
using CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Server.Client.JobCostingService.TransferInvoice;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        public GetSalesAvailableToBeAddedToConsolidatedInvoiceResponse GetSalesAvailableToBeAddedToConsolidatedInvoice(GetSalesAvailableToBeAddedToConsolidatedInvoiceRequest request)
        {
            var invoiceeAccountLookup = AccountLookupDtoMapper.ToDomain(request.Invoicee, m_DomainEntitiesProvider);

            Logger.Debug(c => c.Message("Invoking data provider to GetChargeLinesWithInvoiceableSalesByInvoiceeAndDate for accountID: [{0}] from date [{1}] to date [{2}]", invoiceeAccountLookup.Id, request.DateFrom, request.DateTo));
            // The account id and both dates are passed unchanged to the provider; no further
            // filtering happens here.
            IList<IChargeLineData> chargeLines = m_JobCostingDataProvider.GetChargeLinesWithInvoiceableSalesByInvoiceeAndDate(invoiceeAccountLookup.Id, request.DateFrom, request.DateTo);
            Logger.Debug(c => c.Message("Returning charge lines that are available to be invoiced"));
            // One dictionary, keyed by entity type and then by Guid, is handed to every charge
            // line mapping in this request, so all the mappings share it; a new one is made for
            // each request.
            var lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();

            // A null result from the provider becomes a null ChargeLines list rather than an empty
            // one.
            return new GetSalesAvailableToBeAddedToConsolidatedInvoiceResponse()
                   {
                       ChargeLines = chargeLines != null ? chargeLines.Select(c => c.ToDto(m_LookupService, m_DomainEntitiesProvider, lookupCaches)).ToList() : null
                   };
        }

        public GenerateConsolidatedInvoiceResponse GenerateConsolidatedInvoice(GenerateConsolidatedInvoiceRequest request)
        {
            var consolidatedSalesInvoiceIdentifier = request.SalesInvoiceIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(c => c.Message("Received a request to Generate a consolidated Sales Invoice. Invoking data provider to get consolidated invoice with ID: [{0}]", consolidatedSalesInvoiceIdentifier.Id));

            ISalesInvoiceData salesInvoiceData = m_JobCostingDataProvider.GetSalesInvoiceById(consolidatedSalesInvoiceIdentifier.Id);

            // The not-found check runs before the consolidated check, so an unknown id gets the
            // not-found message.
            if (salesInvoiceData == null)
            {
                throw new InvalidOperationException(String.Format("Unable to locate sales invoice with ID: [{0}]", consolidatedSalesInvoiceIdentifier.Id));
            }

            if (!salesInvoiceData.IsConsolidated)
            {
                throw new InvalidOperationException("Cannot generate a consolidated sales invoice for a sales invoice which is not consolidated");
            }

            ISalesInvoice salesInvoice = salesInvoiceData.ToDomain(m_DomainEntitiesProvider, m_LookupService);

            // SuppressPrint is passed through to the implementation; the response itself carries
            // no data.
            new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider).GeneratePrintConsolidatedSalesInvoice(salesInvoice, request.SuppressPrint);

            return (new GenerateConsolidatedInvoiceResponse());
        }

        public GetConsolidatedInvoiceDetailResponse GetConsolidatedInvoiceDetail(GetConsolidatedInvoiceDetailRequest getConsolidatedInvoiceDetailRequest)
        {
            Logger.Debug(x => x.Message(String.Format("About to get SalesInvoiceIdentifier for request: [{0}]", getConsolidatedInvoiceDetailRequest.SalesInvoiceIdentifier.EntityId)));
            var salesInvoiceIdentifier = getConsolidatedInvoiceDetailRequest.SalesInvoiceIdentifier.ToDomain(m_DomainEntitiesProvider);
            
            Logger.Debug(x => x.Message(String.Format("Request received to GetConsolidatedInvoiceDetail for salesInvoiceID: [{0}]", salesInvoiceIdentifier.Id)));

            ISalesInvoiceData salesInvoice = m_JobCostingDataProvider.GetSalesInvoiceById(salesInvoiceIdentifier.Id);

            if (salesInvoice == null)
            {
                throw new InvalidOperationException(String.Format("Unable to locate data forSalesInvoiceID: [{0}]", salesInvoiceIdentifier.Id));
            }

            if (!salesInvoice.IsConsolidated)
            {
                throw new InvalidOperationException(String.Format("Cannot generate Consolidated Sales Invoice for non consolidated sales invoice with salesInvoiceID: [{0}]", salesInvoiceIdentifier.Id));
            }
            Logger.Debug(x => x.Message(String.Format("About to GetReportData for salesInvoiceID: [{0}]", salesInvoiceIdentifier.Id)));

            var consolidatedInvoiceCreator = new ConsolidatedSalesInvoiceImpl(m_ServiceClientFactory, m_DomainEntitiesProvider, m_LookupService, m_JobCostingDataProvider);
            ConsolidatedSalesInvoiceDetail consolidatedSalesInvoiceDetail = null;

            // Building the report data, including converting the invoice to its domain form,
            // happens while holding m_SalesInvoiceNumberLock, so only one thread holding that lock
            // object runs it at a time.
            lock (m_SalesInvoiceNumberLock)
            {
                consolidatedSalesInvoiceDetail = consolidatedInvoiceCreator.GetReportData(salesInvoice.ToDomain(m_DomainEntitiesProvider, m_LookupService));
            }

            Logger.Debug(x => x.Message(String.Format("About to return report data for salesInvoiceID: [{0}]", salesInvoiceIdentifier.Id)));
            return new GetConsolidatedInvoiceDetailResponse()
            {
                ConsolidatedSalesInvoiceDetail = ConsolidatedSalesInvoiceDetailDtoMapper.ToDto(consolidatedSalesInvoiceDetail)
            };
        }

        public GetParentsAssociatedToSalesInvoiceResponse GetParentsAssociatedToSalesInvoice(GetParentsAssociatedToSalesInvoiceRequest request)
        {
            Logger.Debug(x => x.Message(String.Format("About to get GetParentsAssociatedToSalesInvoice for SalesInvoice ID: [{0}]", request.SalesInvoiceIdentifier.EntityId)));

            IList<Guid> parents = m_JobCostingDataProvider.GetParentsAssociatedToSalesInvoice(request.SalesInvoiceIdentifier.EntityId);

            // Each parent Guid becomes a job header identifier and then a DTO; a null list from
            // the provider leaves parentIdentifiers null.
            List<EntityIdentifierDto> parentIdentifiers = parents?.Select(parent => m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(parent))
                                                                  .Select(parentIdentifier => parentIdentifier.ToDto())
                                                                  .ToList();

            // A null list is replaced with an empty one, so callers always get a non-null list.
            return new GetParentsAssociatedToSalesInvoiceResponse()
            {
                ParentsIdentifiers = parentIdentifiers ?? new List<EntityIdentifierDto>()
            };
        }

        public GetAvailableItemsForTransferResponse GetAvailableItemsForTransfer(GetAvailableItemsForTransferRequest request)
        {
            // Sales and costs come from two separate queries on the same request; sales are mapped
            // with SaleToDomain and costs with CostToDomain.
            IList<ItemForTransfer> sales = GetSalesItemsForTransferData(request)
                .Select(x => x.SaleToDomain())
                .ToList();

            // The null-conditional call turns a null cost entry into a null item instead of
            // throwing at this point.
            IList<ItemForTransfer> costs = GetCostsItemsForTransferData(request)
                .Select(x => x?.CostToDomain())
                .ToList();

            // Sales are added before costs, so that is the order of the items in the response.
            var items = new List<ItemForTransfer>();
            items.AddRange(sales);
            items.AddRange(costs);

            return new GetAvailableItemsForTransferResponse() {ItemsForTransfer = items.Select(x => x.ToDto()).ToList()};


        }

    }
}
