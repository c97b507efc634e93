using System;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Schema;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ExceptionManagement;
using CYRETIX.Common.ReflectionUtilities;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.ServiceContracts;
using CYRETIX.Sequoia.Server.Lookup.ObjectPool;
using CYRETIX.Sequoia.Service.Common.Security;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Common.Errors;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Common.UserRoles;
using CYRETIX.Sequoia.Service.Entities;
using CYRETIX.Sequoia.Common.InterchangeEdi;
using CYRETIX.Sequoia.Common.Domain.Enterprise;
using EDIServices;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Services.Requests;
using CYRETIX.Sequoia.Api.Services.Requests.CDS;
using CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration;
using CYRETIX.Sequoia.Api.Services.Requests.CustomsConsolidation;
using CYRETIX.Sequoia.Api.Services.Requests.ControlConsignment;
using CYRETIX.Sequoia.Api.Services.Requests.Controls;
using CYRETIX.Sequoia.Api.Services.Requests.CT;
using CYRETIX.Sequoia.Api.Services.Requests.Ctc;
using CYRETIX.Sequoia.Api.Services.Requests.ICS2;
using CYRETIX.Sequoia.Api.Services.Requests.InterchangeControl;
using CYRETIX.Sequoia.Api.Services.Requests.ImportControl;
using CYRETIX.Sequoia.Api.Services.Requests.NCTS;
using CYRETIX.Sequoia.Api.Services.Requests.SummaryDeclaration;
using CYRETIX.Sequoia.Api.Services.Requests.SystemMaintenance;
using CYRETIX.Sequoia.Api.Services.Requests.UK;
using CYRETIX.Sequoia.Api.Services.Presenters;
using CYRETIX.Sequoia.Api.Services.SoapHeaders;
using CYRETIX.Sequoia.Api.Contracts;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.Routing;
using CYRETIX.Sequoia.Common.ApiEvents;
using CYRETIX.Sequoia.Common.Ics2.Validation;
using CYRETIX.Sequoia.Api.Services.Requests.Replies;

namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>
    /// Exposes a XML message (SOAP) web service intefrace to the rest of the Sequoia Services
    /// </summary>
    public abstract partial class SequoiaApiServiceBase : BaseService, IPolicyRetriever
    {
        [NonSerialized]
        private string[] m_ResourceNames;

        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// The encoding type used by the concrete service.
        /// </summary>
        protected abstract string EncodingType { get; }

        #region ICS2 Endpoints

        /// <summary>
        /// Create an ICS2 ENS declaration of any type
        /// </summary>
        public SequoiaApiResponse CreateIcs2EnsDeclaration(CreateRequest createRequest)
        {
            try
            {
                var strategy = new CreateIcs2EnsDeclarationFromXmlRequest(InjectionContainer);

                return strategy.SaveRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Create ICS2 ENS Declaration", MessageType = "CreateICS2EnsDeclaration", SubMessageType = SequoiaDocumentTypes.EnsDeclaration_Ics2 };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, createRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Get an ICS2 ENS declaration of any type
        /// </summary>
        public SequoiaApiResponse GetIcs2EnsDeclaration(GetSpecificRecordRequest getRequest)
        {
            try
            {
                var strategy = new GetIcs2EnsDeclarationFromXmlRequest(InjectionContainer);

                return strategy.GetRecord(getRequest, GetCallingUserId(getRequest.ImpersonationContextId));
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Get ICS2 ENS Declaration", MessageType = "GetICS2EnsDeclaration", SubMessageType = SequoiaDocumentTypes.EnsDeclaration_Ics2 };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, string.Empty, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Send an ICS2 ENS declaration of any type
        /// </summary>
        public SequoiaApiResponse SendIcs2EnsDeclaration(SendRequest sendRequest)
        {
            try
            {
                var strategy = new SendIcs2EnsDeclarationFromXmlRequest(InjectionContainer);

                return strategy.SendDeclaration(sendRequest, GetCallingUserId(sendRequest.ImpersonationContextId));
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Send ICS2 ENS Declaration", MessageType = "SendICS2EnsDeclaration", SubMessageType = SequoiaDocumentTypes.EnsDeclaration_Ics2 };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, sendRequest.TransactionId.ToString(), ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Update an ICS2 ENS declaration of any type
        /// </summary>
        public SequoiaApiResponse UpdateIcs2EnsDeclaration(UpdateRequest updateRequest)
        {
            try
            {
                var strategy = new UpdateIcs2EnsDeclarationFromXmlRequest(InjectionContainer);

                return strategy.UpdateRecord(updateRequest, GetCallingUserId( updateRequest.ImpersonationContextId));
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Update ICS2 ENS Declaration", MessageType = "UpdateICS2EnsDeclaration", SubMessageType = SequoiaDocumentTypes.EnsDeclaration_Ics2 };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, updateRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        #endregion

        #region CTC Endpoints

        /// <summary>
        /// Create an CTC declaration of any type
        /// </summary>
        public SequoiaApiResponse CreateTransitDeclaration(CreateRequest createRequest)
        {
            var strategy = new CreateTransitDeclarationFromXmlRequest(InjectionContainer);

            return strategy.SaveRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Send an CTC declaration of any type
        /// </summary>
        public SequoiaApiResponse SendTransitDeclaration(SendRequest sendRequest)
        {
            var strategy = new SendTransitDeclarationFromXmlRequest(InjectionContainer);

            return strategy.SendTransitDeclaration(sendRequest, GetCallingUserId(sendRequest.ImpersonationContextId));
        }
        #endregion

        #region Create CDS Declaration

         /// <summary>
        /// Creates an import full CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportFullDeclaration(CreateRequest createRequest)
        {
            try
            {
                var createStrategy = new CreateCdsDeclarationFromXmlRequest(InjectionContainer);

                return createStrategy.CreateCdsDeclaration(createRequest, GetCallingUserId(createRequest.ImpersonationContextId), new ImportFullDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Create Cds Declaration", MessageType = "CreateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, createRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Creates an import supplementary CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportSupplementaryDeclaration(CreateRequest createRequest)
        {
            try
            {
                var createStrategy = new CreateCdsDeclarationFromXmlRequest(InjectionContainer);

                return createStrategy.CreateCdsDeclaration(createRequest, GetCallingUserId(createRequest.ImpersonationContextId), new ImportSupplementaryDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Create Cds Declaration", MessageType = "CreateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, createRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Creates an import simplified CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportSimplifiedDeclaration(CreateRequest createRequest)
        {
            try
            {
                var createStrategy = new CreateCdsDeclarationFromXmlRequest(InjectionContainer);

                return createStrategy.CreateCdsDeclaration(createRequest, GetCallingUserId(createRequest.ImpersonationContextId), new ImportSimplifiedDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Create Cds Declaration", MessageType = "CreateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, createRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Creates an import clearance request CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportClearanceRequestDeclaration(CreateRequest createRequest)
        {
            try
            {
                var createStrategy = new CreateCdsDeclarationFromXmlRequest(InjectionContainer);

                return
                    createStrategy.CreateCdsDeclaration(createRequest, GetCallingUserId(createRequest.ImpersonationContextId),
                                                        new ImportClearanceRequestDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Create CDS Declaration", MessageType = "CreateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, createRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

       /// <summary>
       /// Sends an CDS declaration.
       /// </summary>
        public SequoiaApiResponse SendCdsDeclaration(SendRequest sendRequest) 
        {
            var sendStrategy = new SendCdsDeclarationRequest(Logger, InjectionContainer);

            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            return sendStrategy.SendCdsDeclaration(sendRequest, GetUserIdFromOperationContext(persistenceControllerProvider));
        }

        /// <summary>
        /// Sends an offline CDS export declaration.
        /// </summary>
        public SequoiaApiResponse SendOfflineExport(SendRequest sendRequest)
        {
            var sendOfflineExportStrategy = new SendCdsOfflineExportDeclarationRequest(Logger, InjectionContainer);

            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            return sendOfflineExportStrategy.SendOfflineExport(sendRequest, GetUserIdFromOperationContext(persistenceControllerProvider));
        }

        /// <summary>
        /// Creates an export CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsExportDeclaration(CreateRequest createRequest)
        {
            try
            {
                var createStrategy = new CreateCdsDeclarationFromXmlRequest(InjectionContainer);

                return createStrategy.CreateCdsDeclaration(createRequest, GetCallingUserId(createRequest.ImpersonationContextId), new ExportDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Create CDS Declaration", MessageType = "CreateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, createRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Creates an import C21 EIDR CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportC21EidrDeclaration(CreateRequest createRequest)
        {
            try
            {
                var createStrategy = new CreateCdsDeclarationFromXmlRequest(InjectionContainer);

                return
                    createStrategy.CreateCdsDeclaration(createRequest, GetCallingUserId(createRequest.ImpersonationContextId),
                                                        new ImportC21EidrDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Create CDS Declaration", MessageType = "CreateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, createRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }
        #endregion

        #region GetCdsDeclaration

        /// <summary>
        /// Gets the cds declaration.
        /// </summary>
        /// <param name="createRequest">The create request</param>
        public SequoiaApiResponse GetCdsDeclaration(CreateRequest createRequest)
        {
            var strategy = new GetCdsDeclarationFromXmlRequest(InjectionContainer);

            return strategy.GetRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }
        #endregion

        #region ArriveDeclaration
        /// <summary>
        /// Processes the arrival of a declaration.
        /// </summary>
        /// <param name="createRequest">The cretae request from the message</param>
        /// <returns>Success or  failed response</returns>
        public SequoiaApiResponse ArriveDeclaration(CreateRequest createRequest)
        {
            var strategy = new ArriveCdsDeclarationFromXmlRequest(InjectionContainer);

            return strategy.ProcessArrival(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }
        #endregion

        #region Update CDS Declaration
        /// <summary>
        /// Updates an import full CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportFullDeclaration(UpdateRequest updateRequest)
        {
            try
            {
                var createStrategy = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer);

                return createStrategy.UpdateCdsDeclaration(updateRequest, GetCallingUserId( updateRequest.ImpersonationContextId), new ImportFullDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Update Cds Declaration", MessageType = "UpdateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, updateRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Updates an import supplementary CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportSupplementaryDeclaration(UpdateRequest updateRequest)
        {
            try
            {
                var createStrategy = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer);

                return createStrategy.UpdateCdsDeclaration(updateRequest, GetCallingUserId( updateRequest.ImpersonationContextId), new ImportSupplementaryDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Update Cds Declaration", MessageType = "UpdateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, updateRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Updates an import simplified CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportSimplifiedDeclaration(UpdateRequest updateRequest)
        {
            try
            {
                var createStrategy = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer);

                return createStrategy.UpdateCdsDeclaration(updateRequest, GetCallingUserId( updateRequest.ImpersonationContextId), new ImportSimplifiedDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Update Cds Declaration", MessageType = "UpdateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, updateRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Updates an import clearance request CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportClearanceDeclaration(UpdateRequest updateRequest)
        {
            try
            {
                var createStrategy = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer);

                return
                    createStrategy.UpdateCdsDeclaration(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId),
                                                        new ImportClearanceRequestDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Update Cds Declaration", MessageType = "UpdateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, updateRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }

        /// <summary>
        /// Updates an import C21 EIDR CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportC21EidrDeclaration(UpdateRequest updateRequest)
        {
            try
            {
                var createStrategy = new UpdateCdsDeclarationFromXmlRequest(InjectionContainer);


                return createStrategy.UpdateCdsDeclaration(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId),
                                                        new ImportC21EidrDeclarationMapper());
            }
            catch (Exception ex)
            {
                var routeInfo = new RouteInformation { LastRoute = Routes.AnyDeclaration, Name = "Update Cds Declaration", MessageType = "UpdateCdsDeclaration", SubMessageType = SequoiaDocumentTypes.Cds_Declaration };
                return SequoiaApiServiceExceptionHandling.HandleException(Logger, InjectionContainer, routeInfo, updateRequest.DocumentObjectModel, ex, MethodInfo.GetCurrentMethod().ToString());
            }
        }
        #endregion
    }

}
