/*
 * Combines declarations fetched from the Helios gateway with job details from the data provider to
 * answer two report queries. GetCfspDeclarations pulls CFSP declarations for a trader, period and
 * branch, and drops frontier entries that have a matching supplementary one. It then fetches job
 * details for all remaining movement reference numbers in one call and maps each declaration
 * against that shared result. GetFinalSupplementaryDeclarationReport reads a stored JSON report
 * from the cache. On a miss it only asks Helios to generate the report and tells the caller to
 * wait.
 */
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;

using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Server.Client.CdsService;
using System.ServiceModel.Channels;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        #region ICdsDeclarationService
        public GetCfspDeclarationsResponse GetCfspDeclarations(GetCfspDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("Invoking Helios to get CFSP declarations for AuthorisedTrader: [{0}] for ReportPeriod: [{1}] with BranchReference: [{2}]", request.AuthorisedTraderEori ?? "", request.ReportingPeriod, request.BranchReference ?? ""));


            var cfspDeclarations = HeliosGatewayServiceClient.GetCfspDeclarations(request.ReportingPeriod, request.AuthorisedTraderEori, request.BranchReference);
            Logger.Debug(x => x.Message("Retrieved [{0}] CFSP declarations from Helios for AuthorisedTrader: [{1}] for ReportPeriod: [{2}] with BranchReference: [{3}]", cfspDeclarations.Count, request.AuthorisedTraderEori ?? "", request.ReportingPeriod, request.BranchReference ?? ""));

            // An empty Helios result returns an empty, non-null list and skips both the
            // de-duplication and the data provider call.
            if (!cfspDeclarations.Any())
            {
                return new GetCfspDeclarationsResponse() { CfspDeclarations = new List<CalculatedCfspDeclarationDto>() };
            }

            // Remove any FRONTIER declarations that have a corresponding SUPPLEMENTARY declaration.
            var distinctCfspDeclarations = RemoveFrontierDeclarationsWhichHaveACorrespondingSupplementaryDeclarations(cfspDeclarations);
            Logger.Debug(x => x.Message("Invoking data provider to get job details for CFSP declarations"));
            // Job details are fetched once for every remaining movement reference number, so each
            // mapping call below receives the full set rather than one entry per declaration.
            var cdsDeclarationJobDetails = m_DataProvider.GetCdsDeclarationJobDetails(distinctCfspDeclarations.Select(x => x.MovementReferenceNumber).ToList());

            Logger.Debug(x => x.Message("Mapping [{0}] results to calculated CFSP declarations", cdsDeclarationJobDetails.Count));

            return new GetCfspDeclarationsResponse()
            {
                CfspDeclarations = distinctCfspDeclarations.Select(x => MapHeliosCfspDeclarationInformationToCalculatedCfspDeclarationDto(x, cdsDeclarationJobDetails)).ToList()
            };
        }

        public GetFinalSupplementaryDeclarationReportResponse GetFinalSupplementaryDeclarationReport(GetFinalSupplementaryDeclarationReportRequest request)
        {
            // Each local reference number has its own cache entry; for example reference ABC123 is
            // looked up as FinalSupplementaryDeclarationReport_ABC123.
            var cacheKey = $"FinalSupplementaryDeclarationReport_{request.LocalReferenceNumber}";
            Logger.Debug(x => x.Message("Checking cache to see if a report exists for key: [{0}]", cacheKey));
            var cacheResult = CacheServiceClient.Get(cacheKey);


            // A null or empty cache value counts as no report.
            if (string.IsNullOrEmpty(cacheResult))
            {
                Logger.Debug(x => x.Message("No report exists for cache key: [{0}]. Invoking Helios to Generate Final Supplementary Declaration report for LocalReferenceNumber: [{1}]", cacheKey, request.LocalReferenceNumber));

                // Generation is requested without waiting for it and nothing is cached here, so a
                // later call with the same reference returns data only once an entry has been
                // stored under this key.
                HeliosGatewayServiceClient.GenerateFinalSupplementaryDeclarationReportAsync(request.LocalReferenceNumber);


                return new GetFinalSupplementaryDeclarationReportResponse()
                {
                    WaitingForHeliosToNotifyReportReady = true
                };
            }

            // The cached JSON is a wrapper object and only its
            // FinalSupplementaryDeclarationReportData list is used.
            var finalSupplementaryDeclarationReportInformation = JsonConvert.DeserializeObject<FinalSupplementaryDeclarationReportWrapper>(cacheResult)?.FinalSupplementaryDeclarationReportData;
            Logger.Debug(x => x.Message("Retrieved [{0}] Final Supplementary declarations from Helios for LocalReferenceNumber: [{1}]", finalSupplementaryDeclarationReportInformation.Count, request.LocalReferenceNumber));


            // An empty report list returns an empty, non-null list without calling the data
            // provider.
            if (!finalSupplementaryDeclarationReportInformation.Any())
            {
                return new GetFinalSupplementaryDeclarationReportResponse() { FinalSupplementaryDeclarations = new List<FinalSupplementaryDeclarationReportDto>() };
            }

            Logger.Debug(x => x.Message("Invoking Data Provider to get GetCdsDeclarationJobDetails"));

            // As in the CFSP path, job details for all movement reference numbers come from one
            // call and the whole set is passed to every mapping call.
            var jobInformation = m_DataProvider.GetCdsDeclarationJobDetails(finalSupplementaryDeclarationReportInformation.Select(x => x.MovementReferenceNumber).ToList());

            Logger.Debug(x => x.Message("Mapping [{0}] results to Final Supplementary Declaration Report", finalSupplementaryDeclarationReportInformation.Count));

            return new GetFinalSupplementaryDeclarationReportResponse()
            {
                FinalSupplementaryDeclarations = finalSupplementaryDeclarationReportInformation.Select(x => MapHeliosFinalSupplementaryDeclarationToFinalSupplementaryDeclarationReport(x, jobInformation)).ToList()
            };
        }
        #endregion
        
    }
}
