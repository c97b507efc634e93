using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.NavigationSecurityService;
using CYRETIX.Sequoia.Client.Service.Contracts.NavigationSecurityService.DataContracts;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Audit.LightWeight;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Repository;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Exceptions;
using CYRETIX.Sequoia.DataProvider.Contracts.DataService;
using CYRETIX.Sequoia.DataProvider.Contracts.Exceptions;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;

namespace CYRETIX.Sequoia.NctsService
{
    /// <summary>
    /// Provides a set of related operations on the Ncts movement entity and some operations related to the Ncts declaration
    /// entity.
    /// </summary>
    public partial class NctsService : CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts.INctsService
    {
        #region Implementation of INctsService

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetMovementStatusHistoryResponse GetMovementStatusHistory(GetMovementStatusHistoryRequest request)
        {
            try
            {
                var results = new List<GetMovementStatusHistoryEntry>();
                var chills = m_DataProvider.GetHistoryRecordsByMovementId(request.NctsMovementId);
                chills.ForEach(entry => results.Add(new GetMovementStatusHistoryEntry(entry.ValueInjectInto(new ValueInjectorExtensions.MappingValueInjection()))));

                var response = new GetMovementStatusHistoryResponse(results);
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = true)]
        public UpdateNctsMovementStatusResponse UpdateNctsMovementStatus(UpdateNctsMovementStatusRequest request)
        {
            UpdateNctsMovementStatusResponse retVal = null;

            IEntityIdentifier movementIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(request.NctsMovementId);

            INctsMovementData entityToUpdate;
            try
            {
                entityToUpdate = m_DataProvider.GetNctsMovement(request.NctsMovementId);
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
                return null;
            }

            //Get the new status for the movement
            var repositoryProvider = DomainServiceContext.RepositoryProvider;
            var status = repositoryProvider.GetById<INctsStatusLookup>(request.NewStatusId, EntityFindOptions.WithTracking);
            if (status == null)
            {
                var errorMessage = String.Format("Research of the new status [{0}] failed on the database. Operation will be aborted.", request.NewStatusId);
                Logger.Error(x => x.Message(errorMessage));
                throw new ArgumentException(errorMessage, "request");
            }

            PerformModificationsToMovementBasedOnNewStatus(status, entityToUpdate);

            //Now that all fields have been set on the movement, we can set the status to the new value
            entityToUpdate.NctsMovementStatusLookup = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsStatusLookup>(request.NewStatusId);
            
            Exception updateException = null;
            try
            {             
                m_DataProvider.UpdateNctsMovement(entityToUpdate);

                repositoryProvider.Flush();
            }
            catch (DataStoreException datastoreException)
            {
                updateException = datastoreException;
            }
            catch (ReferentialIntegrityException referentialIntegrityException)
            {
                updateException = referentialIntegrityException;
            }
            catch (ConcurrencyCheckException concurrencyCheckException)
            {
                updateException = concurrencyCheckException;
            }

            if (updateException != null)
            {
                var domainError = updateException as IDomainError;
                if (domainError != null)
                {
                    retVal = new UpdateNctsMovementStatusResponse((IDomainError)updateException);
                }
                else
                {
                    HandleDataStoreException(updateException);
                }
                return retVal;
            }

            PrintReport(status, movementIdentifier);

            return retVal;
        }

        private static void PerformModificationsToMovementBasedOnNewStatus(INctsStatusLookup status, INctsMovementData nctsMovement)
        {
            if (status.Id == Guid.Parse("8F704223-07AD-4DCB-9BA6-9FC00086390D"))
            {
                if (!nctsMovement.IntoTransitDate.HasValue)
                {
                    nctsMovement.IntoTransitDate = DateTime.Now;
                }
            }
            if (status.Id == Guid.Parse("116C053E-91DF-4E08-AAF8-9FC000867200"))
            {
                if (!nctsMovement.WriteOffDate.HasValue)
                {
                    nctsMovement.WriteOffDate = DateTime.Now;
                }
            }
            if (status.Id == Guid.Parse("C66E069C-FFE7-4025-9187-9FC000853EB2"))
            {
                nctsMovement.IntoTransitDate = null;
                nctsMovement.WriteOffDate = null;
            }
        }

        private void PrintReport(INctsStatusLookup status, IEntityIdentifier movementIdentifier)
        {
            //If the status is being changed to accepted, we should print the report
            if (status.Id == Guid.Parse("8F704223-07AD-4DCB-9BA6-9FC00086390D"))
            {
                INctsDeclarationData declarationData = m_DataProvider.GetNctsDeclaration(movementIdentifier.Id)??null;
                if (declarationData != null && declarationData.Header!=null)
                {
                    var credential = GetCredentialFromOperationContext(System.ServiceModel.OperationContext.Current);
                    string backupProcessString = (declarationData.Header.SecurityIndicator == true) ? "process://print.tsad.report" : "process://print.tad.report";

                    //   Get the service client to call the OrchestrationEngine.
                    var orchestrationClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
                    Logger.Debug(x => x.Message("Calling OrchestrationServiceClient InvokeServer Process for Declaration Id [{0}]", declarationData.NctsDeclarationId));
                    var declarationEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsDeclaration>(declarationData.NctsDeclarationId);
                    orchestrationClient.InvokeServerProcess(declarationEntityId, backupProcessString, m_ClientIdentityService.ClientName, credential.UserId);

                }
                else
                {
                    Logger.Info(x => x.Message(String.Format("No declaration header found for movement Id: [{0}].", movementIdentifier.Id)));
                }
            }
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetNctsStatusesResponse GetNctsStatuses(GetNctsStatusesRequest request)
        {
            try
            {
                var chills = m_DataProvider.GetStatusLookupByStatusTypes(request.StatusTypeIds.ToArray());
                var results = new List<GetNctsStatusesEntry>();

                chills.ForEach(l => results.Add(new GetNctsStatusesEntry(l.ValueInjectInto(new ValueInjectorExtensions.MappingValueInjection()))));

                return new GetNctsStatusesResponse(results);
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetDutyAndVatRatesForCommodityResponse GetDutyAndVatRatesForCommodity(GetDutyAndVatRatesForCommodityRequest request)
        {
            try
            {
                var nodes = m_DataProvider.GetDutyAndVatRatesForCommodity(request.CommodityCode, request.Year, request.CustomsOfficeReference);

                var entries = new List<DutyAndVatRatesDetailsEntry>();
                nodes.ForEach(node => entries.Add(new DutyAndVatRatesDetailsEntry(node.ValueInjectInto(new ValueInjectorExtensions.MappingValueInjection()))));

                var response = new GetDutyAndVatRatesForCommodityResponse(entries);
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetPotentialGuaranteeAmountForNctsMovementResponse GetPotentialGuaranteeAmountForNctsMovement(GetPotentialGuaranteeAmountForNctsMovementRequest request)
        {
            try
            {
                var guaranteeAmount = m_DataProvider.GetPotentialGuaranteeAmountForNctsMovement(request.CriteriaValueAsDecimal1, request.CriteriaValueAsDecimal2, request.CustomsOfficeReference);

                var response = new GetPotentialGuaranteeAmountForNctsMovementResponse(guaranteeAmount);
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetManuallySettableTransitStatusesResponse GetManuallySettableTransitStatuses(GetManuallySettableTransitStatusesRequest request)
        {
            try
            {
                var movement = m_DataProvider.GetNctsMovement(request.NctsMovementId);
                if (movement == null)
                {
                    throw new InvalidOperationException(String.Concat("Movement [", request.NctsMovementId, "] could not be found."));
                }

                var statusLookups = m_DataProvider.GetManullaySettableTransitStatuses(request.NctsMovementId);

                var responseEntries = new List<GetManuallySettableTransitStatusesEntry>();
                statusLookups.ForEach(s => responseEntries.Add(new GetManuallySettableTransitStatusesEntry(s.ValueInjectInto(new ValueInjectorExtensions.MappingValueInjection()))));

                var response = new GetManuallySettableTransitStatusesResponse(responseEntries);
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetCtGuaranteeRecordsResponse GetCtGuaranteeRecords(GetCtGuaranteeRecordsRequest request)
        {
            try
            {
                var results = new List<GetCtGuaranteeRecordsEntry>();
                var chill = m_DataProvider.GetCtGuaranteeRecord(request.NctsMovementId) ?? null;

                if(chill != null)
                {
                    results.Add(new GetCtGuaranteeRecordsEntry(chill.ValueInjectInto(new ValueInjectorExtensions.MappingValueInjection())));
                }

                var response = new GetCtGuaranteeRecordsResponse(results);
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetUnassignedAgentInventoriesResponse GetUnassignedAgentInventories(GetUnassignedAgentInventoriesRequest request)
        {
            try
            {
                var results = new List<GetUnassignedAgentInventoriesEntry>();
                var chills = m_DataProvider.GetUnassignedAgentInventories(request.NctsMovementId);
                chills.ForEach(entry => results.Add(new GetUnassignedAgentInventoriesEntry(entry.ValueInjectInto(new ValueInjectorExtensions.MappingValueInjection()))));

                var response = new GetUnassignedAgentInventoriesResponse(results);
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public FindMatchingRecordsResponse FindMatchingRecords(FindMatchingRecordsRequest request)
        {
            try
            {
                var results = new List<FindMatchingRecordsEntry>();
                var chills = m_DataProvider.FindMatchingRecords(request.CustomsOfficeReference, request.MasterReferenceNumber, request.CarrierReference);
                chills.ForEach(entry => results.Add(new FindMatchingRecordsEntry(entry.ValueInjectInto(new ValueInjectorExtensions.MappingValueInjection()))));

                var response = new FindMatchingRecordsResponse(results);
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetNctsTransitStatusResponse GetNctsTransitStatus(GetNctsTransitStatusRequest request)
        {
            try
            {
                INctsMovementData movementWithStatus = m_DataProvider.GetNctsMovementForTransitStatus(request.NctsMovementId);

                var response = new GetNctsTransitStatusResponse(movementWithStatus);
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            }

            return null;
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = false)]
        public GetNctsFallbackForProfileResponse GetNctsFallbackForProfile(GetNctsFallbackForProfileRequest request)
        {
            Logger.Debug(x => x.Message("GetNctsFallbackForProfile()"));
            try
            {
                var response = new GetNctsFallbackForProfileResponse();
                var data = m_DataProvider.GetNctsFallbackForProfile(request.ProfileTypeId);

                if (data != null)
                {
                    Logger.Debug(x => x.Message("GetNctsFallbackForProfile({0}) => {1}", request.ProfileTypeId, string.Join(",", data.Select(d => d.TransitMethodKey))));
                    response.Entries = (from i in data 
                        let vals = i.ValueInjectInto(new ValueInjectorExtensions.MappingValueInjection()) 
                        select new GetNctsFallbackForProfileEntry(vals)).ToList();
                }
                return response;
            }
            catch (DataStoreException ex)
            {
                HandleDataStoreException(ex);
            }
            catch (global::System.Reflection.ReflectionTypeLoadException ex)
            {
                var list = m_ClientIdentityService.GetMyRoleList();
                HandleReflectionTypeLoadException(list, ex);
            } 
            return null;
        }

        #endregion
    }
}
