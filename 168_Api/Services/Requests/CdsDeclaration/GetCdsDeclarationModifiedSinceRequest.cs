/*
 * Answers an API request for CDS declarations changed since a given time. The XML request content
 * is checked against a schema and then deserialized. The code then builds a query: a ModifiedOn
 * range from the requested time up to now, plus an optional import or export type filter. The
 * query goes to the declaration service with an optional paging token, and the resulting page is
 * serialized as XML, one local reference number and last-modified time per declaration. Failures
 * are written to the response's Errors collection rather than thrown, and the caller's id is
 * stored on the instance before the service client is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    internal class GetCdsDeclarationModifiedSinceRequest
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_InjectionContainer;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Created lazily by the CdsDeclarationServiceClient property on first access, which is why
        /// it is not readonly.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Read by the CdsDeclarationServiceClient getter to build the credential, so it must be
        /// assigned before that property is accessed.
        /// </summary>
        private Guid m_CallingUserId;

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient == null)
                {
                    m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                }
                // A new credential is built on every get and stamped with the current
                // m_CallingUserId, so the cached client always carries the most recently stored
                // caller.
                var credential =  m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();                
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;
                return m_CdsDeclarationServiceClient;
            }
        }

        public GetCdsDeclarationModifiedSinceRequest(IUnityContainer injectionContainer, IXmlSerialization xmlSerialization)
        {
            m_InjectionContainer = injectionContainer;
            m_XmlSerialization = xmlSerialization;
            // These two services are resolved once per instance, whereas the XML validator is
            // resolved again on each ValidateXmlInput call.
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
        }

        public SequoiaRecordListResponse GetCdsDeclarationModifiedSince(GetRecordsRequest request, Guid callingUserId)
        {
            var sequoiaRecordListResponse = new SequoiaRecordListResponse();
            try
            {
                Logger.Debug(x => x.Message("About to process request to GetCdsDeclarationModifiedSince"));
                // Must happen before the service call below, because the client property copies
                // this id into its credential.
                m_CallingUserId = callingUserId;
                
                //xml validation
                if (!ValidateXmlInput(request.Content, "DeclarationRecordsModifiedSinceRequest.xsd", sequoiaRecordListResponse))
                {
                    // ValidateXmlInput has already added the schema errors to the response, so it
                    // is returned without deserializing.
                    return sequoiaRecordListResponse;
                }

                //deserialize input
                Logger.Debug("Deserializing xml object to declarationRecordsModifiedSinceRequest");
                var declarationRecordsRequest = m_XmlSerialization.DeserializeFromXml<declarationRecordsModifiedSinceRequest>(request.Content);

                //check deserialization
                if (declarationRecordsRequest == null)
                {
                    // Reached when deserialization yields null; the raw request content is echoed
                    // in both the log and the error.
                    Logger.Debug(x => x.Message(String.Format("Unable to deserialize XML content {0}", request.Content)));
                    var errorResponse = new ErrorResponse(String.Format("Unable to deserialize XML content {0}", request.Content));
                    sequoiaRecordListResponse.Errors.Add(errorResponse);
                    return sequoiaRecordListResponse;
                }

                //Build query
                Logger.Debug(x => x.Message("About to build sequoia query from request"));
                ISequoiaQuery query = BuildSequoiaQueryFromRequest(declarationRecordsRequest);
                // A missing or empty QueryToken means the first page is requested. A malformed
                // token makes Guid.Parse throw, and that lands in the catch block as the generic
                // error.
                Guid? token = null;
                if (!String.IsNullOrEmpty(request.QueryToken))
                {
                    token = Guid.Parse(request.QueryToken);
                }
                Logger.Debug(x => x.Message("About to invoke CdsDeclarationServiceClient.FindDeclarations"));
                var queryCdsDeclarationsPage = CdsDeclarationServiceClient.QueryDeclarationSummaries(query, token);
                // A null page, null results or an empty result list leaves ReturnValue,
                // RecordsReturned and QueryToken at their defaults, which is an empty success with
                // no errors.
                if (queryCdsDeclarationsPage != null && queryCdsDeclarationsPage.Results != null && queryCdsDeclarationsPage.Results.Any())
                {
                    sequoiaRecordListResponse.ReturnValue = MapResponseContent(queryCdsDeclarationsPage);
                    sequoiaRecordListResponse.RecordsReturned = queryCdsDeclarationsPage.Results.Count;
                    // A token is handed back only when more pages remain; its absence tells the
                    // caller that paging has finished.
                    if (!queryCdsDeclarationsPage.IsLastPage)
                    {
                        sequoiaRecordListResponse.QueryToken = queryCdsDeclarationsPage.NextPageToken.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from parsing, validation or the service call, is
                // logged and reduced to a single error under the mapping error title.
                Logger.Error(x => x.Message("Unexpected error occurred when fetching GetCdsDeclarationModifiedSince").Exception(ex));
                GenerateSingleErrorResponse(sequoiaRecordListResponse, Resources.MappingErrorTitle, "An unexpected error occurred when attempting to get modified CDS declarations. See error log for more details");
            }
            return sequoiaRecordListResponse;
        }

        /// <summary>
        /// Maps an MT_declarations message 
        /// </summary>
        private string MapResponseContent(QueryDeclarationSummariesPage queryCdsDeclarationsPage)
        {
            var declarationList = new declarationCdsIdentifierList();

            // Each summary is identified by its local reference number. lastModified falls back to
            // CreatedOn when ModifiedOn is null, so a record that was never edited reports its
            // creation time.
            declarationList.declaration = queryCdsDeclarationsPage.Results.Select(cdsDeclaration => new declarationsDeclaration
            {
                declarationIdentity = new cdsDeclarationIdentityType
                {
                    ItemElementName = CdsReferenceNumnerItemChoiceType.LocalReferenceNumber,
                    Item = cdsDeclaration.LocalReferenceNumber
                },
                lastModified = cdsDeclaration.ModifiedOn ?? cdsDeclaration.CreatedOn
            }).ToList();

            Logger.Debug(x => x.Message("About to serialize mapped serializable data object to XML"));
            var content = m_XmlSerialization.SerializeObjectToXml(declarationList);
            Logger.Debug(x => x.Message("Finished serializing data object to XML"));
            return content;
        }

        /// <summary>
        /// Builds the request based on the filter criteria from the declrationRecordsRequest 
        /// object, in order to convert it into a valid SequoiaQuery.
        /// </summary>
        private ISequoiaQuery BuildSequoiaQueryFromRequest(declarationRecordsModifiedSinceRequest recordsRequest)
        {
            var queryGroups = new List<IQueryGroup>();

            //Add ModifiedOn filter
            Logger.Debug(x => x.Message("Adding ModifiedOn to query with value:{0}", (object)recordsRequest.modifiedSince));
            // The range runs from the requested modifiedSince to the local time at which the query
            // is built. For example, modifiedSince 09:00 with the query built at 10:30 asks for
            // records modified between 09:00 and 10:30.
            queryGroups.Add(new QueryGroup(QueryOperator.NotSet, new List<QueryLine>
             {
                 new QueryLine("ModifiedOn", ComparisonOperator.Between, QueryOperator.NotSet, new object[]{ recordsRequest.modifiedSince, DateTime.Now})
             }));

            //Check for import/export declarations the calling system would like
            if (recordsRequest.typeOfDeclarationSpecified)
            {
                // This is only evaluated when typeOfDeclarationSpecified is true. Without it, or
                // for a value other than import or export, no type group is added and declarations
                // of every type are returned.
                switch (recordsRequest.typeOfDeclaration)
                {
                    case requestTypeOfDeclaration.import:
                        queryGroups.Add(GetQueryGroupForDeclarationTypes(CdsDeclarationTypeFunctions.ImportDeclarationTypes));
                        break;
                    case requestTypeOfDeclaration.export:
                        queryGroups.Add(GetQueryGroupForDeclarationTypes(CdsDeclarationTypeFunctions.ExportDeclarationTypes));
                        break;
                }
            }

            return new SequoiaQuery(string.Empty, queryGroups);
        }

        /// <summary>
        /// Gets a query group with multiple query lines that's filtering on
        /// the internal declaration type id against the provided array of 
        /// declaration types
        /// </summary>
        private IQueryGroup GetQueryGroupForDeclarationTypes(Guid[] declarationTypes)
        {
            bool firstItemCreated = false;
            // The group is And-joined to the ModifiedOn group, and the lines inside it are
            // Or-joined. The captured flag gives only the first line NotSet. For example, three
            // type ids produce operators NotSet, Or, Or, meaning ModifiedOn in range AND (type1 OR
            // type2 OR type3).
            return new QueryGroup(QueryOperator.And, declarationTypes.Select(type =>
            {
                var queryOperator = QueryOperator.NotSet;
                if (firstItemCreated)
                {
                    queryOperator = QueryOperator.Or;
                }
                // Type ids are compared as their string form against InternalDeclarationTypeID.
                var queryLine = new QueryLine("InternalDeclarationTypeID", ComparisonOperator.Equal, queryOperator,
                    new List<object> { type.ToString() });
                firstItemCreated = true;
                return queryLine;
            }));
        }

        /// <summary>
        /// Generates a single error response and adds it to the Api response message
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string errorMessage)
        {
            // The header becomes the error's title and the message its single detail entry.
            var errorResponse = new ErrorResponse(header);
            errorResponse.AddError(errorMessage);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// Validate an xml input against the xsd
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            // The validator is resolved from the container on each call, and the XSD is named by
            // file name only.
            var xmlDocumentValidator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();

            var xmlValidationErrors = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);
            // An empty error list means the input is valid. Otherwise every message is gathered
            // under one ErrorResponse titled with the schema-validation resource, and false is
            // returned.
            var hasXmlValidationErrors = xmlValidationErrors.Count > 0;
            if (hasXmlValidationErrors)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var errorMessage in xmlValidationErrors)
                {
                    errorResponse.AddError(errorMessage);
                }
                response.Errors.Add(errorResponse);
            }
            return !hasXmlValidationErrors;
        }
    }
}
