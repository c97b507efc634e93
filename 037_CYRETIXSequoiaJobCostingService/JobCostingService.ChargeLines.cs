/*
 * Service operations for tax line charges, profit and loss records, sales invoice numbers, header
 * status, removal of apportioned charge lines and building consolidated sales invoices. Each
 * operation maps its request DTOs to domain objects with the domain entities provider. It then
 * hands the work either to an implementation object created for that call or directly to the job
 * costing data provider, and maps the result back into a response. The implementation objects are
 * built from the service's shared providers and are not kept after the call.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.GenerateTaxlineChargesImplementation;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.JobCostingService.ProfitAndLossImplementation;
using CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.JobCostingService
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;

    /// <summary>
    /// Service of type IJobCostingService
    /// </summary>
    public partial class JobCostingService : IJobCostingService
    {
        /// <summary>
        ///  Responsible for generating Taxline Charges for a given CDS Tax Declaration.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="GenerateTaxlineChargesResponse"/>.
        /// </returns>
        public GenerateTaxlineChargesResponse GenerateTaxlineCharges(GenerateTaxlineChargesRequest request)
        {
            // This identifier is mapped only for the log line; the full tax details are mapped
            // separately from the same request section.
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingCdsTaxDetails.DeclarationIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Request received to Generate Taxline Charges for CDS Declaration with ID: [{0}]", cdsDeclarationIdentifier.Id)));

            var jobCostingCdsTaxDetails = JobCostingCdsTaxDetailsDtoMapper.ToDomain(request.JobCostingCdsTaxDetails, m_DomainEntitiesProvider);

            // A new implementation object is built for every request from the service's shared
            // dependencies, so each request starts with a fresh instance.
            var generateTaxlineChargesImpl = new GenerateTaxlineChargesImpl(
                m_ServiceClientFactory, 
                m_JobCostingDataProvider,
                m_LookupService,
                m_DomainEntitiesProvider,
                m_JobCostingHeaderProvider,
                m_XmlSerialization);

            // The response carries no data, so success is signalled only by the absence of an
            // exception.
            generateTaxlineChargesImpl.GenerateTaxlineCharges(jobCostingCdsTaxDetails);

            return new GenerateTaxlineChargesResponse();
        }

        /// <summary>
        ///  Retrieves ProfitLossData
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// List of ProfitLossRecords
        /// </returns>
        public GetProfitAndLossRecordsResponse GetProfitAndLossRecords(GetProfitAndLossRecordsRequest request)
        {
            // LatestCreatedOn is optional. When it is absent the log shows an empty string; when
            // present it is formatted with the invariant culture, so the log text does not vary
            // with the server locale.
            Logger.Debug(x => x.Message("Received request to get profit and loss records - using latest created date [{0}]", request.LatestCreatedOn.HasValue ? request.LatestCreatedOn.Value.ToString(CultureInfo.InvariantCulture) : string.Empty));
            var response = new GetProfitAndLossRecordsResponse
                               {
                                    ProfitAndLossRecords = new List<ProfitAndLossSummaryDto>()
                               };

            // The query and the optional date go straight to the implementation, and its summaries
            // are mapped to DTOs one by one in the order returned.
            var profitAndLossRecords = new GetProfitAndLossImpl(m_JobCostingDataProvider, m_LookupService).GetProfitAndLossRecords(
                request.SequoiaQuery.ToDomain(),
                request.LatestCreatedOn);

            foreach (var profitAndLossSummaryData in profitAndLossRecords)
            {
                response.ProfitAndLossRecords.Add(profitAndLossSummaryData.ToDto());
            }

            // The count logged is the number of mapped DTOs, which equals the number of records
            // the implementation returned.
            Logger.Debug(x => x.Message("Returning [{0}] matching profit and loss records", response.ProfitAndLossRecords.Count));
            return response;
        }

        /// <summary>
        /// Gets the sales invoice numbers for the specified JobCostingHeader
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Returns a GetSalesInvoiceNumbersForJobCostingHeaderResponse instance
        /// populated with sales invoice numbers associated to the header.
        /// </returns>
        public GetSalesInvoiceNumbersForJobCostingHeaderResponse GetSalesInvoiceNumbersForJobCostingHeader(
            GetSalesInvoiceNumbersForJobCostingHeaderRequest request)
        {
            // The provider's list of numbers is placed in the response as it comes back, with no
            // filtering or sorting here.
            var headerId = request.JobCostingHeaderIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Processing request to GetSalesInvoiceNumbersForJobCostingHeader for JobCostingHeaderID:[{0}]. Invoking Data provider.", headerId.Id)));
            var response = new GetSalesInvoiceNumbersForJobCostingHeaderResponse
                               {
                                   SalesInvoiceNumbers =
                                       m_JobCostingDataProvider.GetSalesInvoiceNumbersAssociatedToJobCostingHeader
                                       (headerId.Id)
                               };

            return response;
        }

        /// <summary>
        /// Resolve the name of the status associated to the specified JobCostingHeader.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Returns a GetJobCostingStatusResponse instance.
        /// </returns>
        public GetJobCostingStatusResponse GetJobCostingStatus(GetJobCostingStatusRequest request)
        {
            var headerId = request.JobCostingHeaderIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Processing request to GetJobCostingStatus for JobCostingHeaderID: {0}", headerId.Id)));

            // A header that cannot be found gives a response whose status is left null, rather
            // than an error.
            var jobCostingHeaderData = m_JobCostingDataProvider.GetJobCostingHeader(headerId.Id);
            if (jobCostingHeaderData == null)
            {
                Logger.Debug(x => x.Message(string.Format("Data provider did not return a JobCostingHeader with ID: [{0}]", headerId.Id)));
                return new GetJobCostingStatusResponse();
            }

            Logger.Debug(
                x =>
                x.Message(
                    string.Format(
                        "Invoking lookup service to Get Job Costing Status Lookup with ID: [{0}]",
                        jobCostingHeaderData.JobCostingStatusId)));
            // The lookup takes a filter string built from the status id; for example, id g gives
            // Id = 'g'. If no lookup matches, the response status stays null.
            var jobCostingStatusLookup =
                m_LookupService.GetSingleLookup<IJobCostingStatusLookup>(
                    string.Format("Id = '{0}'", jobCostingHeaderData.JobCostingStatusId));
            
            return new GetJobCostingStatusResponse
                       {
                             JobCostingHeaderStatus = jobCostingStatusLookup != null ? jobCostingStatusLookup.ToDto() : null
                       };
        }

        /// <summary>
        /// Deletes all ChargeLines and Accruals associated with a JobCostingHeader
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Returns a DeleteApportionedChargeLinesResponse instance.
        /// </returns>
        public DeleteApportionedChargeLinesResponse DeleteApportionedChargeLines(
            DeleteApportionedChargeLinesRequest request)
        {
            // Each charge line with an apportioned accrual is handled in one of two ways. A line
            // with a sale is kept, and only its accrual is soft deleted and updated. A line
            // without a sale is removed through DeleteChargeLine. A null header identifier is only
            // logged, and the same empty response is returned.
            Logger.Debug("Processing call to DeleteApportionedChargeLines");
            var jobCostingHeaderIdentifier = request.JobCostingHeaderIdentifier.ToDomain(m_DomainEntitiesProvider);
            if (jobCostingHeaderIdentifier == null)
            {
                Logger.Debug("job Costing header identifier is null");
             }
           else
           {
               // Get the charge lines with apportion accruals 
               var chargeLinesData = m_JobCostingDataProvider.GetChargeLinesWithApportionedAccruals(jobCostingHeaderIdentifier.Id);
               if (chargeLinesData.Any())
               {
                    foreach (var chargeLineData in chargeLinesData)
                    {
                        // Check to see if the Charge line has a Sales Invoice
                        if (chargeLineData.SaleData != null)
                        {
                            // Soft Delete the AccrualData
                            var accrualData = chargeLineData.AccrualData;
                            // AccrualData is dereferenced without a null check, so this relies on
                            // the provider returning only lines that have an accrual.
                            accrualData.IsDeleted = true;
                            // ModifiedOn takes local server time from DateTime.Now.
                            accrualData.ModifiedOn = DateTime.Now;
                            // Update the AccrualData
                            m_JobCostingDataProvider.UpdateAccrual(accrualData);
                        }
                        else
                        {
                            // Delete the accrualData and the ChargeLine
                            m_JobCostingDataProvider.DeleteChargeLine(chargeLineData.ChargeLineId);
                        }
                    }
                }
            }

            return new DeleteApportionedChargeLinesResponse();
        }

        /// <summary>
        /// Builds the consolidated sales invoice for account.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Returns an instance of type BuildConsolidatedSalesInvoiceResponse.
        /// </returns>
        public BuildConsolidatedSalesInvoiceResponse BuildConsolidatedSalesInvoice(
            BuildConsolidatedSalesInvoiceRequest request)
        {
            // The invoicee DTO is mapped to a domain account. Its short code and the date range
            // are used only in the log here, and the range is passed unchanged to the
            // implementation.
            var invoiceeAccount = request.Invoicee.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to build consolidated invoice for invoicee account with shortcode: [{0}] between dates [{1}] and [{2}]", invoiceeAccount.ShortCode, request.DateFrom, request.DateTo));
            var impl = new SalesInvoiceImpl(
                m_DomainEntitiesProvider,
                m_ServiceClientFactory,
                m_LookupService,
                m_JobCostingDataProvider);

            var generatedSalesInvoice = impl.BuildConsolidatedSalesInvoice(
                invoiceeAccount,
                request.DateFrom, 
                request.DateTo);

            Logger.Debug(x => x.Message("Returning generated consolidated sales invoice"));

            // The generated invoice is dereferenced to map it to a DTO, so it must be non-null for
            // the response to be built.
            return new BuildConsolidatedSalesInvoiceResponse
                       {
                          ConsolidatedSalesInvoice = generatedSalesInvoice.ToDto()
                       };
        }
    }
}
