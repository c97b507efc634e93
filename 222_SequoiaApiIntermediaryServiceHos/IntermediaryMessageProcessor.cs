/*
 * Handles one request round trip and fans out server events. Process resolves the message parser
 * and the registered service client from the Unity container on each call, then invokes the
 * requested service method. If a response mapper is registered under the result type's name, the
 * result passes through it. The correlation id, current UTC time and result text are then
 * serialized into XML. ProcessServerEvent forwards each event to the MessageProcessors list, which
 * must be assigned before events arrive.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;
using CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Domain;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public class IntermediaryMessageProcessor : IApiIntermediaryMessageProcessor
    {
        #region Constructors and Destructors

        public IntermediaryMessageProcessor(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        #endregion

        #region Public Properties

        #region IApiIntermediaryMessageProcessor Members

        public List<IApiMessageProcessor> MessageProcessors { get; set; }

        public Assembly ContractsAssembly { get; set; }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Exceptions from parsing or invoking are not caught here and reach the caller. The result
        /// must be non-null, because its type selects the mapper.
        /// </summary>
        public string Process(string requestMessage)
        {
            var messageParser = m_UnityContainer.Resolve<IApiRequestMessageFactory>();

            var apiRequestMessage = messageParser.Parse(requestMessage);

            var apiServiceClient = m_UnityContainer.Resolve<ISequoiaApiServiceClient>();

            var result = apiServiceClient.InvokeMethod(apiRequestMessage);

            var responseMapper = GetResponseMapper(result.GetType());
            if (responseMapper != null)
            {
                result = responseMapper.CreateResponse(result);
            }

            return ConstructXmlResponseData(apiRequestMessage, result);
        }

        private string ConstructXmlResponseData(ApiRequestMessage apiRequestMessage, object response)
        {
            var responseData = new FormattedResponseApiData
            {
                CorrelationId = apiRequestMessage.CorrelationId,
                ResponseDateTime = DateTime.UtcNow,
                WrappedXml = response.ToString()
            };

            var serializer = new XmlSerializer(typeof(FormattedResponseApiData));
            var stream = new MemoryStream();

            serializer.Serialize(stream, responseData);
            // Rewinding is required. Without it, ReadToEnd would start after the written data and
            // return an empty string.
            stream.Position = 0;
            return new StreamReader(stream).ReadToEnd();
        }

        public void ProcessServerEvent(string eventName, string content)
        {
            try
            {
                Logger.DebugFormat("Received a new event:[{0}]", eventName);
                // List.ForEach stops at the first processor that throws, so later processors miss
                // that event. The exception is logged and not rethrown.
                MessageProcessors.ForEach(c => c.ProcessEvent(eventName, content));
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat(
                    "An error occurred while processing new event: [{0}], EventContent:[{1}]", ex, eventName, content);
            }
        }

        #endregion

        #region Methods

        private IResponseMapper GetResponseMapper(Type type)
        {
            try
            {
                // Mappers are named registrations keyed by Type.ToString, the namespace-qualified
                // type name. An unregistered name raises ResolutionFailedException, which is
                // treated as having no mapper.
                return m_UnityContainer.Resolve<IResponseMapper>(type.ToString());
            }
            catch (ResolutionFailedException)
            {
                Logger.DebugFormat("No ResponseMapper found for type: [{0}]", type.ToString());
                return null;
            }
        }

        #endregion

        #region Fields

        private readonly IUnityContainer m_UnityContainer;

        #endregion

        #region Static Fields

        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
