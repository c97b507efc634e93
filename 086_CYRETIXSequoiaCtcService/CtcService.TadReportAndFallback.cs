/*
 * Builds a TAD report request for a CTC declaration. The report data comes from the Helios gateway
 * by LRN and trader reference, and a matching stored declaration is required. If the movement uses
 * the fallback procedure, the report is given the fallback profile's authorisation details and a
 * newly allocated eight-digit serial number. A low-stock event is published when fewer than ten
 * serials remain. Depending on whether the transitional period end date has passed, the report
 * then goes either to the post-transition path, which caches it as JSON and sends a report
 * reference, or to ProcessTadReport. The response is always empty, so all the work is done through
 * these side effects.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
using CYRETIX.Sequoia.CtcService.TadReportImpl;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.CtcService
{
    /// <summary>
    /// Service to process Ctc Declarations.
    /// </summary>
    public partial class CtcService : ICtcService
    {
        /// <summary>
        /// Generates the TAD report.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The TAD report response.</returns>
        public GenerateTadReportResponse GenerateTadReport(GenerateTadReportRequest request)
        {
            Logger.Debug(x => x.Message("Received request to generate a TAD report for Trader Reference matching: [{0}]", request.TraderReference));

            try
            {
                Logger.Debug(x => x.Message("Invoking Helios Gateway to fetch the TAD report data source"));
                var tadReportData = HeliosGatewayServiceClient.GetCtcDeclarationTadReport(request.LocalReferenceNumber, request.TraderReference);
                // A null gateway result or a missing TadReport ends the call with an empty
                // response before any data provider lookup.
                if (tadReportData?.TadReport == null)
                {
                    Logger.Debug(x => x.Message("No TAD report datasource found matching Trader Reference: [{0}]", request.TraderReference));
                    return new GenerateTadReportResponse();
                }

                Logger.Debug(x => x.Message("Invoking CTC Service data provider to Fetch the related movment ID"));
                var ctcDeclarationData = m_DataProvider.GetCtcDeclarationByNaturalKey(request.LocalReferenceNumber, request.TraderReference);
                // Gateway data without a stored declaration is treated as an error rather than as
                // "no report".
                if (ctcDeclarationData == null)
                {
                    Logger.Error(x => x.Message("Unable to locate CTC Movement with Trader Reference: [{0}]. This should not be possible", request.TraderReference));
                    throw new InvalidOperationException(string.Format("Unable to loacte CTC Movement with Trader Reference: [{0}].", request.TraderReference));
                }

                // The end date is compared with local DateTime.Now. Once that date is in the past,
                // the NCTS5 post-transition path is taken.
                var transitionalDate = GetTransitionalPeriodEndDate();

                // Fallback details are written into tadReport in place before branching, so both
                // report paths see them. This step can also throw, for example when no movement,
                // profile or serial number is available.
                SetMovementFallbackInformation(request, tadReportData.TadReport);

                if (transitionalDate < DateTime.Now)
                {
                    ProcessPostTransitionTadReport(tadReportData.TadReport, ctcDeclarationData);
                }
                else
                {
                    ProcessTadReport(tadReportData.TadReport, ctcDeclarationData);
                }
            }
            catch (Exception e)
            {
                // Every failure above, including the InvalidOperationExceptions, is logged here
                // and rethrown unchanged.
                Logger.Error(x => x.Message("Unexpected error occurred when Geting CTC Declaration TAD Report.").Exception(e));
                throw;
            }

            return new GenerateTadReportResponse();
        }

        private void ProcessPostTransitionTadReport(TadReport tadReport, ICtcDeclarationData ctcDeclaration)
        {
            var userContext = GetUserContext(ctcDeclaration);
            var reportRole = GetUserReportRole(userContext);

            // The key depends only on the LRN, so a later report for the same LRN overwrites the
            // cached entry. For example, LRN ABC gives NCTS5_TAD_Report_Data_ABC.
            var tadReportDataCacheKey = $"NCTS5_TAD_Report_Data_{ctcDeclaration.LocalReferenceNumber}";

            var source = new CtcTadReportDataMapper().MapCtcPostTransitionTadReportData(tadReport);

            Logger.Debug(x => x.Message("About to invoke cache service to put TAD report data with key {0}", tadReportDataCacheKey));

            var result = JsonConvert.SerializeObject(source);
            
            // The cached JSON expires after seven days. The reference data sent below points at it
            // through ReportDataSource.
            CacheServiceClient.Put(tadReportDataCacheKey, result, TimeSpan.FromDays(7));
            
            var reportReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();

            reportReferenceData.Author = userContext.UserName;
            reportReferenceData.UserId = userContext.Id;
            reportReferenceData.SiteId = userContext.SiteId;
            // A missing report role leaves UserRole and PrintClientName null instead of throwing.
            reportReferenceData.UserRole = reportRole?.RoleName;
            reportReferenceData.PrintClientName = reportRole?.PrintClientName;
            reportReferenceData.ReportDataSource = tadReportDataCacheKey;
            reportReferenceData.ReportName = "Ncts5TadReport";
            reportReferenceData.SuppressPrint = false;
            reportReferenceData.EntityId = ctcDeclaration.CtcDeclarationId;

            SerialiseAndSendReferenceData(reportReferenceData);
        }

        private void SetMovementFallbackInformation(GenerateTadReportRequest request, TadReport tadReport)
        {
            Logger.Debug(x => x.Message("Invoking CTC Service data provider to Fetch the related movement"));
            var movementData = m_DataProvider.GetCtcMovementByTraderReference(request.TraderReference);
            if (movementData == null)
            {
                Logger.Error(x => x.Message("Unable to locate CTC Movement with Trader Reference: [{0}]. This should not be possible", request.TraderReference));
                throw new InvalidOperationException(string.Format("Unable to locate CTC Movement with Trader Reference: [{0}].", request.TraderReference));
            }

            // Non-fallback movements return here, and the report keeps whatever fallback fields it
            // already had.
            if (!movementData.IsFallbackProcedure)
            {
                return;
            }

            Logger.Debug(x => x.Message("Invoking NCTS Service to get fallback profile"));
            var profile = NctsServiceClient.GetNctsFallbackForProfile(movementData.AssociatedFallbackProfileName);
            if (profile == null)
            {
                Logger.Error(x => x.Message("Unable to fetch fallback profile for: [{0}]", movementData.AssociatedFallbackProfileName));
                throw new InvalidOperationException(string.Format("Unable to fetch fallback profile for: [{0}]", movementData.AssociatedFallbackProfileName));
            }

            tadReport.IsFallbackProcedure = true;
            tadReport.BusinessContinuityAuthNumber = profile.BusinessContinuityAuthorisationNumber;
            tadReport.AuthorisedConsignor = profile.AuthorisedConsignor;

            var serialNumber = GetNextNctsFallbackSerialNumber(profile, movementData.AssociatedFallbackProfileName);

            // D8 zero-pads to eight digits, so a serial of 42 becomes 00000042.
            tadReport.SerialNumber = serialNumber.ToString("D8");
        }

        private int GetNextNctsFallbackSerialNumber(INctsProfileFallback nctsProfileFallback, string associatedFallbackProfileName)
        {
            Logger.Debug(x => x.Message("Invoking NCTS Service to get next NctsFallback SerialNumber"));

            // Both bounds are stored as strings on the profile, and either one that fails to parse
            // aborts the report.
            var end = FetchProfileSerialNumber(nctsProfileFallback.EndSerialNumber, "EndSerialNumber");
            var next = FetchProfileSerialNumber(nctsProfileFallback.NextSerialNumber, "NextSerialNumber");

            // This pre-check uses the profile snapshot. With end 100, a next of 100 or more
            // throws, while a next of 99 proceeds.
            if (end - next <= 0)
            {
                Logger.Error(x => x.Message("No serial numbers remaining for Ncts Fallback Profile: [{0}]", associatedFallbackProfileName));
                throw new InvalidOperationException(string.Format("No serial numbers remaining for Ncts Fallback Profile: [{0}].", associatedFallbackProfileName));
            }

            var entity = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsProfileFallback>(nctsProfileFallback.Id);

            // The serial actually used is the one the NCTS service hands out, not the next value
            // read above.
            var serialNumber = NctsServiceClient.GetNextNctsFallbackSerialNumber(entity);

            // The count is taken from the issued serial. With end 100 and issued 95, five remain,
            // which is under ten, so the low-count event is published.
            var currentRemainingSerialNumbers = end - serialNumber;
            if (currentRemainingSerialNumbers < 10)
            {
                Logger.Debug(x => x.Message("Publishing event AvailableNctsFallbackSerialNumberCountLowEvent, remaining serial numbers: [{0}]", currentRemainingSerialNumbers));

                PublishMessage(nctsProfileFallback.BusinessContinuityAuthorisationNumber, "AvailableNctsFallbackSerialNumberCountLowEvent");
            }

            return serialNumber;
        }

        /// <summary>
        /// Parses a profile serial field as an int. A null, empty or non-numeric value logs and
        /// throws. errorText names the field in both messages.
        /// </summary>
        private static int FetchProfileSerialNumber(string serialNumber, string errorText)
        {
            int result;

            if (!int.TryParse(serialNumber, out result))
            {
                Logger.Error(x => x.Message("Invalid [{0}] set on Ncts Fallback Profile: [{1}]", errorText, serialNumber));
                throw new InvalidOperationException(string.Format("Invalid [{0}] set on Ncts Fallback Profile: [{1}].", errorText, serialNumber));
            }

            return result;
        }
    }
}
