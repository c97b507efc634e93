#region Imports

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CYRETIX.Sequoia.Api.Common;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Services.Requests;
using CYRETIX.Sequoia.Api.Services.Requests.Consolidation;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using PostSharp.Extensibility;

#endregion

namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>
    /// Provides the base WCF implementation of the CYRETIX API. Implementation provides functionality to allow
    /// Customs declaration records to be created and retrieved from Sequoia.
    /// </summary>
    public abstract partial class SequoiaApiServiceBase : BaseService, IPolicyRetriever
    {
        #region CDS

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse UpdateCdsExportDeclaration(UpdateRequest updateRequest)
        {
            return UpdateCdsDeclarationXBorderFromXml(updateRequest); // UpdateCdsExportDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse CancelCdsDeclaration(SendRequest sendRequest)
        {
            return CancelCdsDeclarationFromXml(sendRequest); // CancelCdsDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse GetDeclarationState(GetSpecificRecordRequest getRequest)
        {
            return GetDeclarationStateFromXml(getRequest); // GetDeclarationState: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        private Guid GetCallingUserId(string impersonationContextId)
        {
            var provider = InjectionContainer.Resolve<IPersistenceControllerProvider>();

            if (!string.IsNullOrEmpty(impersonationContextId))
            {
                var persistenceController = provider.GetPersistenceController(PersistenceControllerNames.BackgroundService);
                Logger.DebugFormat("Instruction to impersonate user with external ID '{0}'", impersonationContextId);

                var query = new RdbQuery(typeof(User), UserDataRow.AllowImpersonationEntityColumn, EntityQueryOp.EQ, true);
                query.AddClause(UserDataRow.ExternalIdEntityColumn, EntityQueryOp.EQ, impersonationContextId);

                var impersonatingUser = persistenceController.GetEntity<User>(query);

                if (!impersonatingUser.IsBusinessObjectNull())
                {
                    Logger.DebugFormat("Impersonating user with external ID '{0}' with user {1} ({2})", impersonationContextId, impersonatingUser.UserID, impersonatingUser.FullName);
                    return impersonatingUser.UserID;
                }
            }

            // If no impersonationContextId is given, or the given PersonID is not valid, return the calling user ID
            return GetUserIdFromOperationContext(provider);
        }

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaRecordListResponse GetCdsDeclarationsModifiedSince(GetRecordsRequest getRequest)
        {
            return GetCdsDeclarationModifiedSinceFromXml(getRequest); // GetCdsDeclarationsModifiedSince: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse AddOleDeclarationData(CreateRequest createRequest)
        {
            return CreateOleDeclarationDataFromXml(createRequest); // AddOleDeclarationData: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        #endregion

        #region ENS
        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse CreateEnsDeclaration(CreateRequest createRequest)
        {
            return CreateEnsDeclarationFromXml(createRequest); // CreateEnsDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse SendEnsDeclaration(SendRequest sendRequest)
        {
            return SendEnsDeclarationFromXml(sendRequest); // SendEnsDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse UpdateEnsDeclaration(UpdateRequest updateRequest)
        {
            return UpdateEnsDeclarationFromXml(updateRequest); // UpdateEnsDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse LinkJobToEnsDeclaration(LinkRequest linkRequest)
        {
            return LinkJobToEnsDeclarationFromXml(linkRequest); // LinkJobToEnsDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse GetEnsDeclaration(GetSpecificRecordRequest getRequest)
        {
            return GetEnsDeclarationFromXml(getRequest); // GetEnsDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }
        #endregion

        #region CDS Worksheet
        [Double(AspectExtension.InterceptMethod)]
        public SequoiaApiResponse CreateCdsWorksheet(CreateRequest createRequest)
        {
            return CreateCdsWorksheetFromXml(createRequest); // CreateCdsWorksheet: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        public SequoiaApiResponse GetCdsWorksheetReport(GetSpecificRecordRequest specificRecordRequest)
        {
            LogCaller();
            var response = new SequoiaApiResponse();

            try
            {
                // get the one and only worksheet reference from the XML
                string cdsWorksheetReference = CdsWorksheetReportXmlMapper.ExtractWorksheetReferenceFromXmlRequestString(specificRecordRequest.NaturalKey).worksheetIdentity.worksheetReference;

                var cdsWorksheetReportRows = InjectionContainer.Resolve<IServiceClientFactory>()
                    .GetServiceClient<ICdsWorksheetServiceClient>()
                    .GetCdsWorksheetReportForWorksheetHeader(cdsWorksheetReference);

                response.ReturnValue = CdsWorksheetReportXmlMapper.MapCdsWorksheetReportForWorksheetHeaderResponseToDomain(cdsWorksheetReportRows, cdsWorksheetReference);
            }
            catch (System.ServiceModel.FaultException<CdsWorksheetNotFoundFault> e)
            {
                response.Errors.Add(new ErrorResponse(string.Format(Properties.Resources.CdsWorksheetXNotFoundErrorMessage, e.Detail.WorksheetReference)));
            }
            return response;
        }
        #endregion

        #region Consolidation
        /// <summary>
        /// Creates a new consolidation record from the supplied information.
        /// </summary>
        /// <param name="createRequest">The object providing the necessary information to create a new Consolidation record.</param>
        public SequoiaApiResponse CreateConsolidation(CreateRequest createRequest)
        {
            // Create a new XML request
            var request = new CreateConsolidationFromXmlRequest(InjectionContainer);

            var provider = InjectionContainer.Resolve<IPersistenceControllerProvider>();

            // Save the XmlRequest object to the database
            var response = request.SaveRecord(createRequest, GetUserIdFromOperationContext(provider));

            // Return the API response object
            return response;
        }

        /// <summary>
        /// Deletes the consolidation record provided in the supplied DeleteRequest. 
        /// </summary>
        public SequoiaApiResponse DeleteConsolidation(DeleteRequest deleteRequest)
        {
            // Create a Request object, capable of handling the requested deletion
            var request = new DeleteConsolidationFromXmlRequest(InjectionContainer);

            var provider = InjectionContainer.Resolve<IPersistenceControllerProvider>();

            // Delete the Consolidation
            var response = request.DeleteConsolidation(deleteRequest, GetUserIdFromOperationContext(provider));

            // Return the response object
            return response;
        }

        /// <summary>
        /// Updates the consolidation record provided in the supplied UpdateRequest instance. 
        /// </summary>
        /// <param name="updateRequest">The 'XML header' containing the updated consolidation data.</param>
        public SequoiaApiResponse UpdateConsolidation(UpdateRequest updateRequest)
        {
            // Create a Request object, capable of handling the requested update
            var request = new UpdateConsolidationFromXmlRequest(InjectionContainer);

            var provider = InjectionContainer.Resolve<IPersistenceControllerProvider>();

            // Save the Consolidation
            var response = request.SaveRecord(updateRequest, GetUserIdFromOperationContext(provider));

            // Return the response
            return response;
        }

        /// <summary>
        /// Links the given shipment with the given consolidation.
        /// </summary>
        public SequoiaApiResponse LinkShipmentToConsolidation(LinkRequest linkRequest)
        {
            var request = new LinkConsolidationToShipmentFromXmlRequest(InjectionContainer);

            var provider = InjectionContainer.Resolve<IPersistenceControllerProvider>();

            var response = request.LinkConsolidationToShipment(linkRequest, GetUserIdFromOperationContext(provider));

            return response;
        }
        #endregion 
    }
}
