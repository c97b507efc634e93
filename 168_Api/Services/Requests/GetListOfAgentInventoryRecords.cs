/*
 * Returns agent inventory records modified since a given time as one XML response. It loads the
 * records through a persistence controller, narrows them with the query-token filter, and maps the
 * survivors to XML with a named mapper. Each stage is timed and traced. Any failure is logged
 * under a fresh GUID and turned into a single error entry on the response instead of being thrown.
 * The controller's cached state is cleared however the call ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Security.Authentication;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Service.Common.QueryToken;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class GetListOfAgentInventoryRecords
    {
        

        protected IUnityContainer InjectionContainer { get; set; }

        /// <summary>
        /// The logger is static, so it is shared by all instances and named after this class
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetListOfAgentInventoryRecords(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
        }

        /// <summary>
        /// On success the response carries the XML and the record count; on failure it carries one
        /// error entry and no XML. Either way the method returns normally.
        /// </summary>
        public SequoiaRecordListResponse GetListOfModifiedRecordsFromDate(ModifiedRecordsRequest request)
        {
            var response = new SequoiaRecordListResponse();
            IPersistenceController persistenceController = null;
            string mappingClassName = GetMappingClassName();
            // The field list stays empty. It is handed to the mapper as is, and no field selection
            // is done here.
            var fields = new List<string>();

            try
            {
                var persistenceProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
                // The controller is assigned inside the try block, so the finally clause must test
                // it for null in case resolution failed.
                persistenceController = persistenceProvider.GetPersistenceController();

                Stopwatch sw = new Stopwatch();
                sw.Start();
                // The record count is read before the stopwatch stops, so the first trace timing
                // includes enumerating the count.
                var agentInventoryList = persistenceController.GetEntities<ListAgentInventoryViewObject>(GetRdbQuery(request));
                var retrievedRecordCount = agentInventoryList.Count;
                sw.Stop();
                Logger.Trace(x => x.Message("Retrieved {0} AgentInventory records in {1}ms", retrievedRecordCount, sw.ElapsedMilliseconds));
                sw.Reset();
                sw.Start();

                // filter via query tokenizer
                var queryTokenManagerProvider = InjectionContainer.Resolve<IQueryTokenManagerProvider>();
                var queryTokenManager = queryTokenManagerProvider.GetQueryTokenManager();
                // The filter is keyed by this method's own name, GetListOfModifiedRecordsFromDate.
                // The filter may also write into the response. If the token manager does not
                // implement IQueryTokenFilter, the cast throws and the general catch reports a
                // retrieval error.
                agentInventoryList = ((IQueryTokenFilter)queryTokenManager).ApplyFilter(MethodBase.GetCurrentMethod().Name, request, response, agentInventoryList);

                var modifiedRecordCount = agentInventoryList.Count;
                sw.Stop();
                Logger.Trace(x => x.Message("Filtered to {0} AgentInventory records in {1}ms", modifiedRecordCount, sw.ElapsedMilliseconds));
                sw.Reset();
                sw.Start();

                var xmlMapper = InjectionContainer.Resolve<IMapBusinessObjectsToXml>(mappingClassName);
                var xml = xmlMapper.MapBusinessObjectsToXml(agentInventoryList, fields);
                sw.Stop();
                Logger.Trace(x => x.Message("Mapped {0} AgentInventory records to XML in {1}ms", modifiedRecordCount, sw.ElapsedMilliseconds));
                sw = null;

                response.ReturnValue = xml;
                // RecordsReturned is the count after filtering, not the count retrieved from the
                // database.
                response.RecordsReturned = agentInventoryList.Count;
            }
            catch (AuthenticationException ex)
            {
                // AuthenticationException is caught ahead of the general handler. The catch order
                // is what lets a rejected session produce the authentication message instead of
                // the retrieval one.
                var errorMessageGuid = LogError(Logger, ex);
                GenerateSingleErrorResponse(response, Resources.SessionInvalidErrorMessage,
                    string.Format(Resources.AuthenticationFailedWithErrorCode, errorMessageGuid),
                    Resources.SessionIsNotAuthenticatedErrorMessage);
            }
            catch (Exception ex)
            {
                var errorMessageGuid = LogError(Logger, ex);
                GenerateSingleErrorResponse(response, Resources.DataRetrievalErrorCaption,
                    string.Format(Resources.RetrievalErrorMessage, errorMessageGuid),
                    Resources.DataRetrievalErrorText);
            }
            finally
            {
                if(persistenceController != null)
                {
                    persistenceController.Clear();
                }
            }

            return response;
        }

        /// <summary>
        /// Names the registration used to resolve the IMapBusinessObjectsToXml implementation.
        /// </summary>
        protected string GetMappingClassName()
        {
            return "mapping:\\MapAgentInventoryListToXml";
        }

        protected RdbQuery GetRdbQuery(ModifiedRecordsRequest request)
        {
            // A null badge list becomes an empty array, so the query builder never receives null.
            var badgeList = request.BadgeList ?? new string[0];
            var query = AgentInventoryQueries.GetAgentInventoryRecordsModifiedSinceDateTime(request.ModifiedSince, badgeList);

            Logger.DebugFormat("Using query '{0}' to get back Agent inventory records.", query);

            return query;
        }

        /// <summary>
        /// The new GUID appears both in the logged message and in the error text sent to the
        /// caller. This lets a reported error be matched to its log entry.
        /// </summary>
        protected Guid LogError(ILoggingService logger, Exception ex)
        {
            var errorMessageGuid = Guid.NewGuid();
            var message = string.Format(Resources.ExceptionOccured, errorMessageGuid, ex.Message);
            logger.Error(message, ex);
            return errorMessageGuid;
        }

        /// <summary>
        /// Only the header and errorMessage reach the response, as a single ErrorResponse carrying
        /// one error.
        /// </summary>
        static void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string caption, string errorMessage)
        {
            var errorResponse = new ErrorResponse(header);
            errorResponse.AddError(errorMessage);
            response.Errors.Add(errorResponse);
        }
    }
}
