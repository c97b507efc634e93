/*
 * Serves the read and find operations for CDS declarations, plus a data warehouse refresh that is
 * queued and not awaited. The find methods turn query DTOs into domain queries, call the data
 * provider and map its records to DTOs. Paging is token based: each response hands back the id of
 * the last record on the page, and the client sends it as NextPageToken to get the following page.
 * FindDeclarations also requires a caller credential and passes the user's badges to the data
 * provider so that results are limited by role and location. UpdateDataWarehouseCdsDeclarations
 * returns at once and runs the per-declaration updates on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        public GetCdsOfflineDeclarationInformationResponse GetCdsOfflineExportDeclarationInformation(
            GetCdsOfflineDeclarationInformationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get CDS Offline Declaration Information"));
            
            // The data provider may return null, in which case the response goes back with its
            // list left unset.
            var cdsOfflineInformation = m_DataProvider.GetCdsOfflineExportDeclarationInformationDataList(request.Query.ToDomain());

            var response = new GetCdsOfflineDeclarationInformationResponse();
            
            if(cdsOfflineInformation == null)
            {
                return response;
            }

            response.CdsDeclarationInformationList = cdsOfflineInformation.Select(data =>
                    {
                        var declarationInformation = new CdsOfflineDeclarationInformationDto();
                        // ValueInjecter copies each property whose name and type match from the
                        // data record onto the DTO; DTO properties without a match keep their
                        // defaults.
                        declarationInformation.InjectFrom(data);
                        return declarationInformation;
                    }).ToList();
            return response;
        }

        /// <remarks>
        /// Asynchronous design meaning that changes are placed on a thread pool by this service for processing later.
        /// See interface contract for details.
        /// </remarks>
        public UpdateDataWarehouseCdsDeclarationsResponse UpdateDataWarehouseCdsDeclarations(
            UpdateDataWarehouseCdsDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("A request has been received to Update DataWarehouse for CDS Declarations"));

            // Select is lazy, so no identifier is converted here. The conversion happens inside
            // the work item as foreach enumerates it, which means the request's identifier
            // collection is read later on the pool thread.
            var declarationsToUpdate = request.CdsDeclarationIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider));

            // The response is returned before any update runs, so a failure inside the work item
            // never reaches the caller.
            m_ThreadPoolWrapper.QueueUserWorkItem(obj =>
                {
                    foreach(IEntityIdentifier declarationToUpdate in declarationsToUpdate)
                    {
                        UpdateCdsDeclarationDataWarehouseDb(declarationToUpdate);
                    }
                });
            return new UpdateDataWarehouseCdsDeclarationsResponse();
        }

        public GetSafetyAndSecurityDeclarationsNotLinkedToJobResponse GetSafetyAndSecurityDeclarationsNotLinkedToJob(
            GetSafetyAndSecurityDeclarationsNotLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to GetSafetyAndSecurityDeclarationsNotLinkedToJob"));

            var dataList = m_DataProvider.GetSafetyAndSecurityDeclarationsNotLinkedToJob();

            // The count is read from the provider's list before mapping, so it equals the number
            // of DTOs returned.
            Logger.Debug(x => x.Message(string.Format("Returning [{0}] results", dataList.Count)));
            return new GetSafetyAndSecurityDeclarationsNotLinkedToJobResponse
            {
                Declarations = dataList.Select(data => new UnassignedSafetyAndSecurityDeclarationSummaryDto
                    {
                        SafetyAndSecurityDeclarationId = data.SafetyAndSecurityDeclarationId,
                        Consignee = data.Consignee,
                        Consignor = data.Consignor,
                        CreationDate = data.CreationDate,
                        DeclarationStatus = data.DeclarationStatus,
                        LocalReferenceNumber = data.LocalReferenceNumber,
                        TraderReference = data.TraderReference
                    }).ToList()
            };
        }

        public GetCdsOleDeclarationFindPageResponse GetCdsOleDeclarationFindPage(GetCdsOleDeclarationFindPageRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get CDS OLE records - using token ID [{0}]",
                request.NextPageToken.HasValue ? request.NextPageToken.Value.ToString() : string.Empty));

            var response = new GetCdsOleDeclarationFindPageResponse
            {
                FindResults = new List<CdsOleDeclarationFindResultDto>()
            };

            var dataList = this.m_DataProvider.FindCdsOleDeclarations(request.Query.ToDomain(), request.NextPageToken);
            // A null result, a null record list and an empty list all end here as the last page,
            // with a zero total and the empty FindResults list created above.
            if(dataList == null || dataList.RecordsMatchingFindRequest == null || dataList.RecordsMatchingFindRequest.Count == 0)
            {
                response.IsLastPage = true;
                response.TotalNumberOfRecords = 0;
                return response;
            }
            
            foreach(var data in dataList.RecordsMatchingFindRequest)
            {
                var findResult = new CdsOleDeclarationFindResultDto
                                     {
                                         ModifiedOn = data.ModifiedOn,
                                         CreatedOn = data.CreatedOn,
                                         DeclarationId = data.CdsOfflineExportDeclarationId,
                                         JobId = data.JobHeaderId,
                                         ImportClearanceStatus = data.ImportClearanceStatus,
                                         Status = data.DeclarationStatus,
                                         JobReferenceNumber = data.JobReference,
                                         MovementReferenceNumber = data.MovementReferenceNumber,
                                         UniqueConsignmentReference = data.UniqueConsignmentReference
                                     };
                response.FindResults.Add(findResult);
            }

            response.IsLastPage = dataList.IsLastPage;
            // The token is the offline export declaration id of the last record on this page. For
            // example, if a page ends with record C, the client passes C's id to fetch the records
            // that follow it.
            response.NextPageToken = dataList.RecordsMatchingFindRequest.Last().CdsOfflineExportDeclarationId;
            // This total is the number of records on the current page, not a count across all
            // pages.
            response.TotalNumberOfRecords = dataList.RecordsMatchingFindRequest.Count;
            
            return response;
        }

        public FindDeclarationsResponse FindDeclarations(FindDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Find Declarations"));
            
            // The credential carried in the message headers supplies the user id that the badge
            // lookup needs.
            var userCredential = this.GetCredentialFromOperationContext(OperationContext.Current);

            if(userCredential == null)
            {
                throw new InvalidOperationException("User credential not specified in message headers");
            }
            
            // Each badge's role and location become a BadgeDetail passed to the data provider with
            // the query.
            var userBadges = this.GetAndCacheUserBadges(userCredential.UserId);
            
            var sequoiaQuery = request.Query.ToDomain();
            
            var badges = userBadges.Select(x => new BadgeDetail(x.Role, x.Location)).ToList();
            // Dress rehearsal records are included by default. When the query itself sets a
            // criterion on them, the flag is false and the user's criterion decides instead.
            var includeTraderDressRehearsalRecords = !this.DoesQueryContainUserDefinedIsTraderDressRehearsalCriteria(sequoiaQuery);

            Logger.Debug(x => x.Message("About to invoke data provider to Find Declarations for query [{0}]", sequoiaQuery.ToString()));
            var dataList = this.m_DataProvider.FindDeclarations(sequoiaQuery, request.NextPageToken, badges, includeTraderDressRehearsalRecords);

            var response = new FindDeclarationsResponse();
            if(dataList == null || dataList.RecordsMatchingFindRequest == null || dataList.RecordsMatchingFindRequest.Count == 0) 
            {
                response.IsLastPage = true;
                // In this empty case NextPageToken and FindResults stay unset, so clients must
                // handle a null results list.
                return response;    //Empty response
            }

            response.IsLastPage = dataList.IsLastPage;
            //Use next page ID of last item in data list for next page ID
            response.NextPageToken = dataList.RecordsMatchingFindRequest?.Last()?.CdsDeclarationId;
            //Map Data Provider results to DTOs and set response object
            response.FindResults = dataList.RecordsMatchingFindRequest?.Select(x => x.ToDomain(m_DomainEntitiesProvider).ToDto()).ToList();

            return response;
        }
    }
}
