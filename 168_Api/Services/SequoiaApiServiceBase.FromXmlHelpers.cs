/*
 * Private helpers behind the public API operations. Each builds a request object from the Requests
 * namespaces with the injection container, forwards the API request to it together with a user ID,
 * and returns the response that object builds. The CDS create and update helpers differ only in
 * the CdsInternalDeclarationType they pass to the same request class. Most helpers take the user
 * ID from GetCallingUserId, so a valid ImpersonationContextId lets the call act as another user.
 * GetCdsDeclarationModifiedSinceFromXml and CreateCdsWorksheetFromXml always use the caller from
 * the operation context.
 */
using System;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Services.Requests;
using CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration;
using CYRETIX.Sequoia.Api.Services.Requests.CdsWorksheet;
using CYRETIX.Sequoia.Api.Services.Requests.Link;
using CYRETIX.Sequoia.Api.Services.Requests.Ens;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Server.Client.NctsService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services
{
    public abstract partial class SequoiaApiServiceBase : BaseService, IPolicyRetriever
    {
        #region cds

        /// <summary>
        /// Handles import supplementary declarations. GetCallingUserId falls back to the caller
        /// when the impersonation context is empty or matches no user who allows impersonation.
        /// </summary>
        SequoiaApiResponse CreateCdsDeclarationFromXml(CreateRequest createRequest)
        {
            var createRequestForImportSupDeclaration = new CreateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ImportSupplementaryDeclaration);
            return createRequestForImportSupDeclaration.SaveRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Same flow as above, for simplified frontier declarations.
        /// </summary>
        SequoiaApiResponse CreateCdsFrontierDeclarationFromXml(CreateRequest createRequest)
        {
            var createRequestForSimplifiedFrontierDeclaration = new CreateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.SimplifiedFrontierDeclaration);
            return createRequestForSimplifiedFrontierDeclaration.SaveRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Same flow, for import clearance requests.
        /// </summary>
        SequoiaApiResponse CreateCdsClearanceRequestFromXml(CreateRequest createRequest)
        {
            var createCdsDeclarationFromXmlRequest = new CreateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ImportClearanceRequest);
            return createCdsDeclarationFromXmlRequest.SaveRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Same flow, for import EIDR declarations.
        /// </summary>
        SequoiaApiResponse CreateEidrDeclarationFromXml(CreateRequest createRequest)
        {
            var createEidrDeclarationFromXmlRequest = new CreateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ImportEidrDeclaration);
            return createEidrDeclarationFromXmlRequest.SaveRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Export full declarations use the same create request class with the
        /// ExportFullDeclaration type.
        /// </summary>
        SequoiaApiResponse CreateCdsDeclarationXBorderFromXml(CreateRequest createRequest)
        {
            var createRequestForExportFullDeclaration = new CreateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ExportFullDeclaration);
            return createRequestForExportFullDeclaration.SaveRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }

        // This will call the update request for the cds record
        SequoiaApiResponse UpdateCdsDeclarationFromXml(UpdateRequest updateRequest)
        {
            // ImportFullDeclaration is the type here. Each update helper below differs only in
            // this value and calls UpdateRecord rather than SaveRecord.
            var updateRequestForImportFullDeclaration = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ImportFullDeclaration);
            return updateRequestForImportFullDeclaration.UpdateRecord(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId));
        }

        SequoiaApiResponse UpdateCdsSupplementaryDeclarationFromXml(UpdateRequest updateRequest)
        {
            var updateRequestForImportSupDeclaration = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ImportSupplementaryDeclaration);
            return updateRequestForImportSupDeclaration.UpdateRecord(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId));
        }

        SequoiaApiResponse UpdateCdsFrontierDeclarationFromXml(UpdateRequest updateRequest)
        {
            var updateRequestForSimplifiedFrontierDeclaration = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.SimplifiedFrontierDeclaration);
            return updateRequestForSimplifiedFrontierDeclaration.UpdateRecord(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId));

        }

        SequoiaApiResponse UpdateCdsClearanceRequestFromXml(UpdateRequest updateRequest)
        {
            var updateRequestForClearanceRequest = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ImportClearanceRequest);
            return updateRequestForClearanceRequest.UpdateRecord(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId));
        }

        SequoiaApiResponse UpdateEidrDeclarationFromXml(UpdateRequest updateRequest)
        {
            var updateEidrDeclarationFromXmlRequest = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ImportEidrDeclaration);
            return updateEidrDeclarationFromXmlRequest.UpdateRecord(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Reached from the public UpdateCdsExportDeclaration, so export updates are handled as
        /// ExportFullDeclaration.
        /// </summary>
        SequoiaApiResponse UpdateCdsDeclarationXBorderFromXml(UpdateRequest updateRequest)
        {
            var updateRequestForExportFullDeclaration = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ExportFullDeclaration);
            return updateRequestForExportFullDeclaration.UpdateRecord(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Reached from CancelCdsDeclaration. Cancellation uses its own request class and takes no
        /// declaration type.
        /// </summary>
        SequoiaApiResponse CancelCdsDeclarationFromXml(SendRequest sendRequest)
        {
            var cancelCdsDeclarationFromXmlRequest = new CdsDeclarationCancellationRequest(InjectionContainer);
            return cancelCdsDeclarationFromXmlRequest.CancelCdsDeclaration(sendRequest, GetCallingUserId(sendRequest.ImpersonationContextId));
        }


        /// <summary>
        /// Reached from GetDeclarationState. The class's shared m_XmlSerialization instance is
        /// handed to the request object.
        /// </summary>
        SequoiaApiResponse GetDeclarationStateFromXml(GetSpecificRecordRequest getRequest)
        {
            var getCdsDeclarationStateFromXmlRequest = new GetDeclarationStateFromXmlRequest(InjectionContainer, m_XmlSerialization);
            return getCdsDeclarationStateFromXmlRequest.GetDeclarationState(getRequest,
                                                                            GetCallingUserId(getRequest.ImpersonationContextId));
        }

        /// <summary>
        /// The modified-since query ignores impersonation: the user ID always comes from the
        /// operation context, even when an ImpersonationContextId is supplied.
        /// </summary>
        SequoiaRecordListResponse GetCdsDeclarationModifiedSinceFromXml(GetRecordsRequest getRequest)
        {
            var getModifiedSinceRequest = new GetCdsDeclarationModifiedSinceRequest(InjectionContainer, m_XmlSerialization);
            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();

            return getModifiedSinceRequest.GetCdsDeclarationModifiedSince(getRequest,
                                                                          GetUserIdFromOperationContext(
                                                                              persistenceControllerProvider));
        }

        SequoiaApiResponse CreateOleDeclarationDataFromXml(CreateRequest createRequest)
        {
            // Reached from AddOleDeclarationData, and uses the impersonation-aware user ID.
            var createOleDeclarationDataFromXmlRequest = new CreateOleDeclarationDataFromXmlRequest(InjectionContainer);
            return createOleDeclarationDataFromXmlRequest.CreateOleDeclarationData(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }

        SequoiaApiResponse LinkJobToCdsDeclarationFromXml(LinkRequest linkRequest)
        {
            // This request class also receives the Logger, and it gets only the link XML content
            // rather than the whole LinkRequest.
            var linkJobToCdsDeclarationRequest = new LinkJobToCdsDeclarationRequest(Logger, InjectionContainer);
            return linkJobToCdsDeclarationRequest.SaveRecord(linkRequest.Content, GetCallingUserId(linkRequest.ImpersonationContextId));
        }

        #endregion

        #region ncts

        #region declaration
        /// <summary>
        /// Creates the movement first, then puts the returned movement on the declaration before
        /// the declaration itself is created. Both helpers receive the response and so can add
        /// errors to it. A null result from either is signalled by throwing NullReferenceException;
        /// on success the movement's LRN becomes ReturnValue.
        /// </summary>
        private void CreateSecurityEnsDeclaration(INctsDeclaration serviceDomainNctsDeclaration, INctsServiceClient nctsServiceClient, SequoiaApiResponse response)
        {
            // create movement and proceed only if doesn't exist already
            var nctsMovement = CreateNctsMovement(serviceDomainNctsDeclaration.NctsMovement, nctsServiceClient, response);
            if( nctsMovement == null)
            {
                throw new NullReferenceException();
            }

            serviceDomainNctsDeclaration.NctsMovement = nctsMovement;
            var nctsDeclaration = CreateDeclaration(serviceDomainNctsDeclaration, nctsServiceClient, response);
            if (nctsDeclaration == null)
            {
                throw new NullReferenceException();
            }

            response.ReturnValue = nctsMovement.LocalReferenceNumber;
        }     
        #endregion

        #endregion

        #region ens

        SequoiaApiResponse CreateEnsDeclarationFromXml(CreateRequest createRequest)
        {
            // Reached from CreateEnsDeclaration, and uses the impersonation-aware user ID.
            var createEnsDeclarationFromXmlRequest = new CreateEnsDeclarationFromXmlRequest(InjectionContainer);
            return createEnsDeclarationFromXmlRequest.CreateEnsDeclaration(createRequest,
                                                                           GetCallingUserId(createRequest.ImpersonationContextId));
        }

        SequoiaApiResponse SendEnsDeclarationFromXml(SendRequest sendRequest)
        {
            // The user ID is resolved when the request object is built and is handed to its
            // constructor, so SendEnsDeclaration then takes only the send request.
            var createSendEnsDeclarationFromXmlRequest = new SendEnsDeclarationFromXmlRequest(InjectionContainer, GetCallingUserId(sendRequest.ImpersonationContextId));
            return createSendEnsDeclarationFromXmlRequest.SendEnsDeclaration(sendRequest);
        }

        SequoiaApiResponse UpdateEnsDeclarationFromXml(UpdateRequest updateRequest)
        {
            var updateEnsDeclarationFromXmlRequest = new UpdateEnsDeclarationFromXmlRequest(InjectionContainer);
            return updateEnsDeclarationFromXmlRequest.UpdateEnsDeclaration(updateRequest,
                                                                           GetCallingUserId(updateRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Reached from LinkJobToEnsDeclaration. Like the CDS link helper, it passes only the
        /// content of the link request.
        /// </summary>
        SequoiaApiResponse LinkJobToEnsDeclarationFromXml(LinkRequest linkRequest)
        {
            var linkJobToEnsDeclarationRequest = new LinkJobToEnsDeclarationRequest(InjectionContainer);
            return linkJobToEnsDeclarationRequest.SaveRecord(linkRequest.Content, GetCallingUserId(linkRequest.ImpersonationContextId));
        }

        SequoiaApiResponse GetEnsDeclarationFromXml(GetSpecificRecordRequest getRequest)
        {
            // Reached from GetEnsDeclaration. The record is fetched with the resolved user ID.
            var getEnsAsXBorderDeclarationFromXmlRequest = new GetEnsDeclarationFromXmlRequest(InjectionContainer);
            return getEnsAsXBorderDeclarationFromXmlRequest.GetRecord(getRequest,
                                                                      GetCallingUserId(getRequest.ImpersonationContextId));
        }
        #endregion

        #region cds-worksheet

        /// <summary>
        /// Invokes the save process for a cds-worksheet
        /// </summary>
        /// <param name="createRequest">object containing the cds-worksheet</param>
        SequoiaApiResponse CreateCdsWorksheetFromXml(CreateRequest createRequest)
        {
            // Worksheet creation, reached from CreateCdsWorksheet, ignores ImpersonationContextId
            // and uses the user from the operation context.
            var createCdsWorksheetFromXmlRequest = new CreateCdsWorksheetFromXmlRequest(InjectionContainer);
            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            return createCdsWorksheetFromXmlRequest.SaveRecord(createRequest, GetUserIdFromOperationContext(persistenceControllerProvider));
        }

        #endregion
    }
}
