/*
 * Provides service operations for safety and security reports, paged declaration summary queries
 * and finding the offline export association of a declaration. GenerateSafetyAndSecurityReport
 * fetches the declaration from the Helios gateway and maps it to report data, adding creator, time
 * and organisation. It caches that data as JSON for seven days and sends report reference data
 * whose data source is the cache key. QueryDeclarationSummaries passes a converted query and page
 * token to the data provider and turns the page into summary DTOs. Two small private classes hold
 * a pair of Helios declarations and a user's badges with an expiry time.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.CdsDeclarationService.Properties;
using CYRETIX.Sequoia.CdsDeclarationService.ReportDataMapper;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// Report content comes from Helios, while the creating user and the entity id come from
        /// the Sequoia record of the same declaration. The reference data names the cache key as
        /// its source, so the cache put comes before the send.
        /// </summary>
        public GenerateSafetyAndSecurityReportResponse GenerateSafetyAndSecurityReport(
            GenerateSafetyAndSecurityReportRequest request)
        {
            Logger.Debug(x =>
                x.Message("Invoking HeliosGatewayServiceClient.GetSafetyAndSecurityDeclaration for LocalReferenceNumber: [{0}]", request.LocalReferenceNumber));

            var helioSafetyAndSecurityDeclaration =
                HeliosGatewayServiceClient.GetSafetyAndSecurityDeclaration(request.LocalReferenceNumber);

            Logger.Debug(x =>
                x.Message("About to invoke SafetyAndSecurityDeclarationMapper.MapToSequoiaSafetyAndSecurityDeclarationReportData for LocalReferenceNumber: [{0}]", request.LocalReferenceNumber));

            // A new mapper is created for each call, built on the shared lookup service.
            var safetyAndSecurityDeclarationReportData =
                new SafetyAndSecurityDeclarationReportDataMapper(m_LookupService).
                    MapToSequoiaSafetyAndSecurityDeclarationReportData(helioSafetyAndSecurityDeclaration);
            Logger.Debug(x =>
                x.Message("Invoking m_DataProvider.GetSafetyAndSecurityDeclaration"));
            var sequoiaSafetyAndSecurityDeclarationData =
                m_DataProvider.GetSafetyAndSecurityDeclaration(request.LocalReferenceNumber);

            Logger.Debug(x =>
                x.Message("About to set Created By and Created On for SafetyAndSecurityReport"));

            // CreatedOn is the local server time at generation.
            safetyAndSecurityDeclarationReportData.CreatedOn = DateTime.Now;
            Logger.Debug(x =>
                x.Message("Invoking GetCreatedByUserForSafetyAndSecurityReport to get user info"));

            // The creating user is resolved from the stored Sequoia declaration, not from the
            // caller of this operation.
            var userInfo = GetCreatedByUserForSafetyAndSecurityReport(sequoiaSafetyAndSecurityDeclarationData);
            safetyAndSecurityDeclarationReportData.CreatedBy = userInfo?.FullName;

            Logger.Debug(x =>
                x.Message("Invoking m_UserService.GetOrganisation"));

            safetyAndSecurityDeclarationReportData.OrganisationName = UserService.GetOrganisation()?.OrganisationName;

            // Keyed by local reference number, so a new report for the same reference replaces the
            // earlier entry, which lasts seven days.
            var safetyAndSecurityReportCacheKey =
                $"Safety_And_Security_Declaration_Report_Data_{request.LocalReferenceNumber}";

            Logger.Debug(x =>
                x.Message("Invoking CacheServiceClient.Put to to add serialised data for cachekey: [{0}]",  safetyAndSecurityReportCacheKey));

            CacheServiceClient.Put(safetyAndSecurityReportCacheKey,
                JsonConvert.SerializeObject(safetyAndSecurityDeclarationReportData), TimeSpan.FromDays(7));

            Logger.Debug(x =>
                        x.Message("Getting GetUserReportRole for userid: [{0}]", userInfo.Id));
            // Passing true selects an import role, IA or IO, for this report.
            IUserRoleInformation userReportRoleInformation = GetUserReportRole(userInfo, true);

            Logger.Debug(x =>
                        x.Message("Populating IReportReferenceData for SafetyAndSecurityDeclarationReport"));
            var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            // Unlike the declaration report, Author here is the user name rather than the full
            // name, and the user and site ids are also set.
            referenceData.Author = userInfo.UserName;
            referenceData.UserId = userInfo.Id;
            referenceData.SiteId = userInfo.SiteId;
            referenceData.UserRole = userReportRoleInformation?.RoleName;
            referenceData.PrintClientName = userReportRoleInformation?.PrintClientName;
            referenceData.ReportDataSource = safetyAndSecurityReportCacheKey;
            referenceData.ReportName = "SafetyAndSecurityDeclarationReport";
            referenceData.SuppressPrint = request.SuppressPrint;
            referenceData.EntityId = sequoiaSafetyAndSecurityDeclarationData.SafetyAndSecurityDeclarationId;

            SerialiseAndSendReferenceData(referenceData);

            // The response carries no data; the report follows from the reference data sent above.
            return new GenerateSafetyAndSecurityReportResponse();
        }

        public QueryDeclarationSummariesResponse QueryDeclarationSummaries(
            QueryDeclarationSummariesRequest request)
        {
            Logger.Debug(x =>
               x.Message("Received request to query declaration summaries"));

            var query = request.Query.ToDomain();
            // When the query already carries a user defined trader dress rehearsal criterion, the
            // provider receives false; otherwise it receives true.
            var allowTraderDressRehearsalUserDefinedDeclarations = !DoesQueryContainUserDefinedIsTraderDressRehearsalCriteria(query);

            Logger.Debug(x =>
               x.Message("About to invoke data provider to query declarations with query [{0}]", query.ToString()));
            var declarationsResponse = m_DataProvider.QueryDeclarationSummaries(query, request.NextPageToken, allowTraderDressRehearsalUserDefinedDeclarations);

            var queryResponse = new QueryDeclarationSummariesResponse();

            // A null response, null results or an empty page all end paging, with IsLastPage true
            // and no results or token set.
            if (declarationsResponse == null || declarationsResponse.Results == null ||
                declarationsResponse.Results.Count == 0)
            {
                queryResponse.IsLastPage = true;
                return queryResponse;
            }

            queryResponse.IsLastPage = declarationsResponse.IsLastPage;
            // The next page token is the identifier of the last result on this page, so the
            // provider's result order decides where the next page starts.
            queryResponse.NextPageToken = declarationsResponse.Results?.Last()?.CdsDeclarationId;

            queryResponse.Results = declarationsResponse.Results?.Select(data => new CdsDeclarationSummaryDto()
            {
                CdsDeclarationId = data.CdsDeclarationId,
                LocalReferenceNumber = data.LocalReferenceNumber,
                MovementReferenceNumber = data.MovementReferenceNumber,
                CreatedOn = data.CreatedOn,
                ModifiedOn = data.ModifiedOn
            }).ToList();

            return queryResponse;
        }

        public GetCdsOfflineExportAssociatedDeclarationResponse GetCdsOfflineExportAssociatedDeclaration(
            GetCdsOfflineExportAssociatedDeclarationRequest request)
        {
            Logger.Debug(x =>
               x.Message("Received a request to GetCdsOfflineExportAssociatedDeclaration with MRN: [{0}]", request.MovementReferenceNumber));

            var declaration = m_DataProvider.GetOfflineAssociatedDeclarationByMovementReferenceNumber(request.MovementReferenceNumber);

            // An unknown movement reference number gives a response with no declaration.
            if (declaration == null)
            {
                return new GetCdsOfflineExportAssociatedDeclarationResponse();
            }

            var declarationDomain = declaration.ToDomain(m_DomainEntitiesProvider, m_LookupService, m_DataProvider);

            // A declaration with no associated offline export id is logged as a warning and
            // answered like no match.
            if (!declarationDomain.AssociatedOfflineExportDeclarationId.HasValue)
            {
                Logger.Warn(x =>
                    x.Message("Cds Declaration with MRN: [{0}], is not Associated with CdsOfflineExportDeclaration, AssociatedOfflineExportDeclarationId is null",  request.MovementReferenceNumber));
                return new GetCdsOfflineExportAssociatedDeclarationResponse();
            }

            return new GetCdsOfflineExportAssociatedDeclarationResponse
            {
                Declaration = declarationDomain.ToDto(),
            };
        }
        /// <summary>
        /// Holds an import and an export Helios declaration side by side.
        /// </summary>
        private class HeliosCdsDeclarationsWrapper
        {
            public HeliosCdsDeclaration ImportDeclaration { get; set; }
            public HeliosCdsDeclaration ExportDeclaration { get; set; }
        }
        private class UserBadgeDetail
        {
            public DateTime TimeToExpire { get; set; }
            public Guid UserId { get; set; }
            public IList<IBadge> Badges { get; set; }

            public UserBadgeDetail(Guid userId, IList<IBadge> badges)
            {
                // Expiry is one hour after construction, in local time.
                TimeToExpire = DateTime.Now.AddHours(1);
                UserId = userId;
                Badges = badges;
            }
        }
    }
}
