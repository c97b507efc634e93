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
using CYRETIX.Sequoia.Common.Domain.Entities.Organization;
using CYRETIX.Sequoia.Common.Domain.Entities.References;
using CYRETIX.Sequoia.Common.Domain.Enumerations;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Legacy.Contracts;
using CYRETIX.Sequoia.Legacy.Contracts.DataContracts;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Organization.Contracts.DataContracts;
using CYRETIX.Sequoia.Organization.Contracts.DataContracts.Lookup;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Common.Domain.FlowEngine;
using security = CYRETIX.Sequoia.Service.Common.Security;
using CYRETIX.Sequoia.Organization.Contracts;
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

        public DeleteDeclarationResponse DeleteDeclaration(DeleteDeclarationRequest request)
        {
            try
            {

                var response = new DeleteDeclarationResponse();
                var declarationId = request.DeclarationIdentifier.Id;

                // Get status of declaration
                string declarationStatus = DataProvider.GetDeclarationStatus(declarationId);

                // Don't allow deletion of enumerated declaration statuses
                if (DeclarationStatus.Enumerated.CodeEquals(declarationStatus))
                {
                    const string enumeratedDeclarationMessage = "Enumerated Status Declarations cannot be deleted";
                    throw new InvalidOperationException(enumeratedDeclarationMessage);
                }
                if (!DeclarationStatus.New.CodeEquals(declarationStatus))
                {
                    var serviceClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
                    serviceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                    serviceClient.DeleteServerProcess(request.DeclarationIdentifier);
                }

                // Get access information for the declaration we are deleting.
                var declarationVersion = DataProvider.GetDeclarationVersion(declarationId);
                var declarationInfo = DataProvider.GetDeclarationAccessInfo(declarationId, declarationVersion);

                // Re-validate access rights
                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                var client = m_ServiceClientFactory.GetServiceClient<IOrganizationServiceClient>();
                client.Credential = credential;
                var authorizeRequest = new AuthorizeRequest(credential.ToDto())
                {
                    ApplicationType = ApplicationType.Declaration,
                    BadgeId = declarationInfo.BadgeId,
                    PermissionTypes = PermissionType.Cancel,
                    OrganizationId = declarationInfo.OrganizationId,
                    RegimeLookupName = declarationInfo.RegimeName,
                };

                using (var tx = new TransactionScope(TransactionScopeOption.Suppress))
                {
                    client.Authorize(authorizeRequest);

                    tx.Complete();
                }

                DataProvider.DeleteDeclaration(declarationId);
                response.DeleteDate = DateTime.Now;
                response.OperationSuccess = true;
                response.ErrorMessage = string.Empty;
                return response;
            }
            catch(Exception exception)
            {
                var response = new DeleteDeclarationResponse();
                response.OperationSuccess = false;
                response.ErrorMessage = exception.Message;
                return response;
            }
        }

        /// <summary>
        /// Sends the declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response to bound declaration send.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SendDeclarationResponse SendDeclaration(SendDeclarationRequest request)
        {
            try
            {
                SendDeclarationByIdentifier(request.DeclarationIdentifier);
                return new SendDeclarationResponse { Result = true };
            }
            catch (Exception e)
            {
                return new SendDeclarationResponse { Result = false, ErrorMessage = e.ToString() };
            }
        }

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

        /// <summary>
        /// Gets the CPC details.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response to GetCpcDetailsRequest.</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCpcDetailsResponse GetCpcDetails(GetCpcDetailsRequest request)
        {
            var logic = new GetCpcDetailsLogic(this);
            return logic.Execute(request);
        }

        /// <summary>
        /// Gets DUCR ID for given CPC in OWD.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response to GetDucrForOutOfWarehouseDeclarationRequest.</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDucrForOutOfWarehouseDeclarationResponse GetDucrForOutOfWarehouseDeclaration(GetDucrForOutOfWarehouseDeclarationRequest request)
        {
            var logic = new GetDucrForOutOfWarehouseDeclarationLogic(this);
            return logic.Execute(request);
        }

        /// <summary>
        /// Gets the default data for a CPC declaration
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The response.</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCrmCpcDefaultsResponse GetCrmCpcDefaults(GetCrmCpcDefaultsRequest request)
        {
            var logic = new GetCrmCpcDefaultsLogic(UnityContainer);
            return logic.Execute(request);
        }

        /// <summary>
        /// Save the CRM default data for a CPC declaration
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The response.</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveCrmCpcDefaultsResponse SaveCrmCpcDefaults(SaveCrmCpcDefaultsRequest request)
        {
            var logic = new SaveCrmCpcDefaultsLogic(m_UnityContainer);
            return logic.Execute(request);
        }

        /// <summary>
        /// Checks to see if a declaration can be deleted.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response to check if a declaration can be deleted.</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CanDeleteDeclarationResponse CanDeleteDeclaration(CanDeleteDeclarationRequest request)
        {
            var logic = new CanDeleteDeclarationLogic(this);
            return logic.Execute(request);
        }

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
            var correlations = getCorrelationForVat.GetCorrelations(request.CommodityCode, request.CustomsProcedureCode.Code, request.PreferenceCode.Code);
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
            var correlations = getCorrelationForOtherRevenue.GetCorrelations(request.CommodityCode, request.CustomsProcedureCode.Code, request.PreferenceCode.Code);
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

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateGbDeclarationResponse UpdateGbDeclaration(UpdateGbDeclarationRequest request)
        {
            var logic = new UpdateGbDeclarationLogic(UnityContainer);
            return logic.Execute(request);
        }
        #endregion
    }
}
