using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Legacy.Contracts;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.DeclarationService
{
    /// <summary>
    /// The declaration service implementation exposes declaration functionality to WCF clients
    /// </summary>
    public partial class DeclarationService : IDeclarationService
    {
        #region IDeclarationService Members

        /// <summary>
        /// Deletes the declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]

        // DeleteDeclaration: another version of the copy in DeclarationService.svc.cs, which builds

        // SendDeclaration: another version of the copy in DeclarationService.svc.cs, which builds

        /// <summary>
        /// Sends the declaration by identifier.
        /// </summary>
        /// <param name="declarationIdentifier">The identifier of the declaration to send.</param>
        /// <remarks>This method is internal and not part of the service contract</remarks>
        private void SendDeclarationByIdentifier(IEntityIdentifier declarationIdentifier)
        {
            var serviceClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
            serviceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
            var processUri = BuildProcessUri(declarationIdentifier.Id);
            Logger.Debug(x => x.Message("Invoking Orchestration service with process uri: [{0}]", processUri));
            serviceClient.InvokeServerProcess(declarationIdentifier, processUri, m_ClientIdentityService.ClientName);
        }

        /// <summary>
        /// Builds the process URI.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <returns>A process URI value to be used when invoking a process to process the given declaration.</returns>
        /// <remarks>This method is internal and not part of the service contract</remarks>
        private string BuildProcessUri(Guid declarationId)
        {
            string processContextId;
            Logger.Debug(x => x.Message("About to build process uri for sending declaration. Invoking Data provider to Get Declaration Type for declarationID: [{0}]", (object)declarationId));
            processContextId = DataProvider.GetDeclarationType(declarationId);
            Logger.Debug(x => x.Message("Invoking Data provider to Get Declaration Badge for declarationID: [{declarationId}]"));
            var badgeId = DataProvider.GetDeclarationBadgeId(declarationId);
            if(badgeId == null)
            {
                return null;
            }
            var badgeLookup = m_LookupService.GetSingleLookup<IBadgeLookup>(string.Format("Id = '{0}'", badgeId.Value));
            const string processUriFormat = @"process://cusdec.{0}.{1}";
            var processUri = string.Format(processUriFormat, processContextId.ToLower(), badgeLookup.DefaultGateway.ToLower());

            return processUri;
        }

        // GetCpcDetails: another version of the copy in DeclarationService.svc.cs, which builds

        // GetDucrForOutOfWarehouseDeclaration: another version of the copy in DeclarationService.svc.cs, which builds

        // GetCrmCpcDefaults: another version of the copy in DeclarationService.svc.cs, which builds

        // SaveCrmCpcDefaults: another version of the copy in DeclarationService.svc.cs, which builds

        // CanDeleteDeclaration: another version of the copy in DeclarationService.svc.cs, which builds

        /// <summary>
        /// Gets the commodity measure preference correlation pertaining to a duty.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// Commodity measure preference correlation specific to duty calculation.
        /// </returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCommodityMeasureForDutyResponse GetCommodityMeasureForDuty(GetCommodityMeasureForDutyRequest request)
        {
            var correlator = new CommodityMeasurePreferenceCorrelator(m_ServiceClientFactory, DomainEntitiesProvider, m_UnityContainer.Resolve<IJsonSerializer>(), this);
            var getCorrelationForDuty = new CommodityMeasurePreferenceCorrelationForDuty(correlator, DomainEntitiesProvider);
            var correlation = getCorrelationForDuty.GetCorrelation(request.CommodityCode, request.CustomsProcedureCode.Code, request.PreferenceCode == null ? null : request.PreferenceCode.Code, request.Country.IsoCode, request.Quota);
            return new GetCommodityMeasureForDutyResponse
            {
                CommodityMeasurePreferenceCorrelation = correlation == null ? null : correlation.ToDto(),
            };
        }

        /// <summary>
        /// Gets the commodity measure preference correlations pertaining to a vat.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Commodity measure preference correlations specific to vat calculation.</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCommodityMeasuresForVatResponse GetCommodityMeasuresForVat(GetCommodityMeasuresForVatRequest request)
        {
            var correlator = new CommodityMeasurePreferenceCorrelator(m_ServiceClientFactory, DomainEntitiesProvider, m_UnityContainer.Resolve<IJsonSerializer>(), this);
            var getCorrelationForVat = new CommodityMeasurePreferenceCorrelationForVat(correlator, DomainEntitiesProvider);
            var correlations = getCorrelationForVat.GetCorrelations(request.CommodityCode, request.CustomsProcedureCode.Code, request.PreferenceCode == null ? null : request.PreferenceCode.Code);
            var response = new GetCommodityMeasuresForVatResponse
            {
                CommodityMeasurePreferenceCorrelations = new List<CommodityMeasurePreferenceCorrelationDto>()
            };
            foreach (var ccorrelation in correlations)
            {
                response.CommodityMeasurePreferenceCorrelations.Add(ccorrelation.ToDto());
            }
            return response;
        }

        /// <summary>
        /// Gets the commodity measure preference correlations pertaining to other revenue.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Commodity measure preference correlations specific to other revenue calculation.</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCommodityMeasuresForOtherRevenueResponse GetCommodityMeasuresForOtherRevenue(GetCommodityMeasuresForOtherRevenueRequest request)
        {
            var correlator = new CommodityMeasurePreferenceCorrelator(m_ServiceClientFactory, DomainEntitiesProvider, m_UnityContainer.Resolve<IJsonSerializer>(), this);
            var getCorrelationForOtherRevenue = new CommodityMeasurePreferenceCorrelationForOtherRevenue(correlator, DomainEntitiesProvider);
            var correlations = getCorrelationForOtherRevenue.GetCorrelations(request.CommodityCode, request.CustomsProcedureCode.Code, request.PreferenceCode == null ? null : request.PreferenceCode.Code);
            var response = new GetCommodityMeasuresForOtherRevenueResponse
            {
                CommodityMeasurePreferenceCorrelations = new List<CommodityMeasurePreferenceCorrelationDto>()
            };
            foreach (var ccorrelation in correlations)
            {
                response.CommodityMeasurePreferenceCorrelations.Add(ccorrelation.ToDto());
            }
            return response;
        }

        // UpdateGbDeclaration: another version of the copy in DeclarationService.svc.cs, which builds
        #endregion
    }
}
