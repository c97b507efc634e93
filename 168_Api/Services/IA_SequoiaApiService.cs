using System;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Schema;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Common.Lookup;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Services.Requests;
using CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration;
using CYRETIX.Sequoia.Api.Services.Requests.Ctc;
using CYRETIX.Sequoia.Api.Contracts;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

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
            return CreateIcs2EnsDeclarationFromXml(createRequest); // CreateIcs2EnsDeclaration: built from Services/SequoiaApiServiceBase.FwbFhlAndXmlDeclarations.cs
        }

        /// <summary>
        /// Get an ICS2 ENS declaration of any type
        /// </summary>
        public SequoiaApiResponse GetIcs2EnsDeclaration(GetSpecificRecordRequest getRequest)
        {
            return GetIcs2EnsDeclarationFromXml(getRequest); // GetIcs2EnsDeclaration: built from Services/SequoiaApiServiceBase.FwbFhlAndXmlDeclarations.cs
        }

        /// <summary>
        /// Send an ICS2 ENS declaration of any type
        /// </summary>
        public SequoiaApiResponse SendIcs2EnsDeclaration(SendRequest sendRequest)
        {
            return SendIcs2EnsDeclarationFromXml(sendRequest); // SendIcs2EnsDeclaration: built from Services/SequoiaApiServiceBase.FwbFhlAndXmlDeclarations.cs
        }

        /// <summary>
        /// Update an ICS2 ENS declaration of any type
        /// </summary>
        public SequoiaApiResponse UpdateIcs2EnsDeclaration(UpdateRequest updateRequest)
        {
            return UpdateIcs2EnsDeclarationFromXml(updateRequest); // UpdateIcs2EnsDeclaration: built from Services/SequoiaApiServiceBase.FwbFhlAndXmlDeclarations.cs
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
            return CreateImportFullCdsDeclarationFromXml(createRequest); // CreateCdsImportFullDeclaration: built from Services/SequoiaApiServiceBase.FwbFhlAndXmlDeclarations.cs
        }

        /// <summary>
        /// Creates an import supplementary CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportSupplementaryDeclaration(CreateRequest createRequest)
        {
            return CreateCdsDeclarationFromXml(createRequest); // CreateCdsImportSupplementaryDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        /// <summary>
        /// Creates an import simplified CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportSimplifiedDeclaration(CreateRequest createRequest)
        {
            return CreateCdsFrontierDeclarationFromXml(createRequest); // CreateCdsImportSimplifiedDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        /// <summary>
        /// Creates an import clearance request CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportClearanceRequestDeclaration(CreateRequest createRequest)
        {
            return CreateCdsClearanceRequestFromXml(createRequest); // CreateCdsImportClearanceRequestDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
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
            return CreateCdsDeclarationXBorderFromXml(createRequest); // CreateCdsExportDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        /// <summary>
        /// Creates an import C21 EIDR CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        public SequoiaApiResponse CreateCdsImportC21EidrDeclaration(CreateRequest createRequest)
        {
            return CreateEidrDeclarationFromXml(createRequest); // CreateCdsImportC21EidrDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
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
            return UpdateCdsDeclarationFromXml(updateRequest); // UpdateCdsImportFullDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        /// <summary>
        /// Updates an import supplementary CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportSupplementaryDeclaration(UpdateRequest updateRequest)
        {
            return UpdateCdsSupplementaryDeclarationFromXml(updateRequest); // UpdateCdsImportSupplementaryDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        /// <summary>
        /// Updates an import simplified CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportSimplifiedDeclaration(UpdateRequest updateRequest)
        {
            return UpdateCdsFrontierDeclarationFromXml(updateRequest); // UpdateCdsImportSimplifiedDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        /// <summary>
        /// Updates an import clearance request CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportClearanceDeclaration(UpdateRequest updateRequest)
        {
            return UpdateCdsClearanceRequestFromXml(updateRequest); // UpdateCdsImportClearanceDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }

        /// <summary>
        /// Updates an import C21 EIDR CDS declatation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        public SequoiaApiResponse UpdateCdsImportC21EidrDeclaration(UpdateRequest updateRequest)
        {
            return UpdateEidrDeclarationFromXml(updateRequest); // UpdateCdsImportC21EidrDeclaration: built from Services/SequoiaApiServiceBase.FromXmlHelpers.cs
        }
        #endregion
    }

}
