/*
 * Sends link requests to Sequoia through an intermediary message processor, tying a job to a
 * shipment, a declaration or an agent inventory record. Each public method follows the same path:
 * it returns early with an info log on blank input, builds a link contract object and serializes
 * it to XML. It then wraps that in a Link-typed SequoiaRequest, wraps it again via
 * MakeIntermediaryServiceRequest under an operation name, serializes the envelope and hands it to
 * the processor. The reply goes through GetSequoiaApiResponse. Errors reach
 * LogResponseErrorsAndThrow unless certain "already associated" messages are present, so repeating
 * a link does not fail. The only shared state is the static logger.
 */
namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    using System.IO;
    using System.Reflection;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Api.Common.Domain;
    using CYRETIX.Sequoia.Api.Common.IntermediaryService;
    using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
    using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

    /// <summary>
    /// Provides methods for communicating with Sequoia via the API Intermediary Service in respect of linking between Declaration, Job and Shipment information.
    /// </summary>
    public class LinkCommunication : ApiCommunicationBase
    {
        /// <summary>
        /// The _logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Links a job and a shipment together.
        /// </summary>
        /// <param name="jobIdentity">
        /// The job identity.
        /// </param>
        /// <param name="shipmentReference">
        /// The shipment Reference.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The API intermediary message processor.
        /// </param>
        /// <param name="transactionId">
        /// The transaction Id.
        /// </param>
        /// <param name="impersonationContext">
        /// The Impersonation Context.
        /// </param>
        public void LinkJobAndShipment(string jobIdentity, string shipmentReference, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            // Null is tested before Trim so Trim never runs on null, and the trimmed test treats
            // whitespace-only input such as "  " as missing. In that case no request is sent and
            // the caller gets no exception, only an info log entry.
            if (string.IsNullOrEmpty(jobIdentity) || string.IsNullOrEmpty(jobIdentity.Trim()) || string.IsNullOrEmpty(shipmentReference) || string.IsNullOrEmpty(shipmentReference.Trim()))
            {
                Logger.Info("Not enough information to link Job and Shipment.");
                return;
            }

            // The job reference is sent trimmed, and shipmentId starts as an empty identity so
            // that the next step can fill it.
            var linkRequest = new linkJobToShipment
                                  {
                                      jobId = new jobIdentityType
                                                  {
                                                      jobReference = jobIdentity.Trim()
                                                  },
                                      shipmentId = new shipmentIdentityType()
                                  };

            // Fills the empty shipment identity from the trimmed reference, so " S1 " is sent as
            // "S1".
            linkRequest.shipmentId.SetShipmentReference(shipmentReference.Trim());

            // The contract is serialized to text and parsed back because SequoiaRequest takes an
            // XDocument. The Link root schema type is used for all three link calls.
            var sequoiaRequest = new SequoiaRequest(XDocument.Parse(this.SerializeObjectToXml(linkRequest)), SupportedRootSchemaTypes.Link);
            // "LinkJobToShipment" names the operation inside the envelope, and the transaction id
            // and impersonation context are passed through unchanged.
            var intermediaryServiceRequest = this.MakeIntermediaryServiceRequest(transactionId, sequoiaRequest, "LinkJobToShipment", impersonationContext);

            // The envelope object is serialized a second time, since the processor works on the
            // XML string rather than on the object.
            var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(intermediaryServiceRequest));
            var sequoiaSaveResponse = GetSequoiaApiResponse(response);

            // If the "JobHeader already has Shipment" message appears anywhere in the errors, the
            // whole error set is ignored, other errors included. Otherwise any error goes to
            // LogResponseErrorsAndThrow.
            if ((sequoiaSaveResponse.Errors != null && sequoiaSaveResponse.Errors.Count > 0) && !sequoiaSaveResponse.Errors.ContainsError("Cannot add new Shipment as JobHeader already has Shipment associated."))
            {
                LogResponseErrorsAndThrow(sequoiaSaveResponse.Errors, Logger);
            }
        }

        /// <summary>
        /// Links a Job and a Import or Export Declaration together.
        /// </summary>
        /// <param name="jobIdentity">
        /// The job identity.
        /// </param>
        /// <param name="declarationIdentifier">
        /// The declaration identifier.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The api intermediary message processor.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="impersonationContext">
        /// The Impersonation Context.
        /// </param>
        public void LinkJobAndDeclaration(string jobIdentity, string declarationIdentifier, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            if (string.IsNullOrEmpty(jobIdentity) || string.IsNullOrEmpty(jobIdentity.Trim()) || string.IsNullOrEmpty(declarationIdentifier) || string.IsNullOrEmpty(declarationIdentifier.Trim()))
            {
                Logger.Info("Not enough information to link Job and Declaration.");
                return;
            }

            var linkJobToDeclarationRequest = new linkJobToDeclaration();
            // Here declarationIdentifier is an XML fragment, not a bare id, and it is deserialized
            // into the type of the same name. typeof resolves to the type, not the parameter.
            // Unlike the job id, the fragment is parsed without trimming.
            var xs = new XmlSerializer(typeof(declarationIdentifier));
            var declarationIdentity = xs.Deserialize(new StringReader(declarationIdentifier)) as declarationIdentifier;

            // Only the inner declarationIdentity is copied into the request; the outer wrapper is
            // dropped.
            linkJobToDeclarationRequest.DeclarationId = declarationIdentity.declarationIdentity;
            linkJobToDeclarationRequest.JobId = new jobIdentityType
            {
                jobReference = jobIdentity.Trim()
            };

            // Goes through the same serialize, parse and wrap sequence as the shipment link, but
            // with the "LinkJobToDeclaration" operation name.
            var sequoiaRequest = new SequoiaRequest(XDocument.Parse(this.SerializeObjectToXml(linkJobToDeclarationRequest)), SupportedRootSchemaTypes.Link);
            var intermediaryServiceRequest = this.MakeIntermediaryServiceRequest(transactionId, sequoiaRequest, "LinkJobToDeclaration", impersonationContext);

            var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(intermediaryServiceRequest));
            var sequoiaSaveResponse = GetSequoiaApiResponse(response);

            if (sequoiaSaveResponse.Errors != null && sequoiaSaveResponse.Errors.Count > 0)
            {
                // Either "already associated" message ends the call quietly, whatever other errors
                // sit beside it. The job message is built from the untrimmed jobIdentity, so for
                // "J1" it looks for "Job J1 is already associated.".
                if (sequoiaSaveResponse.Errors.ContainsError("Declaration record is already associated.") || sequoiaSaveResponse.Errors.ContainsError(string.Format("Job {0} is already associated.", jobIdentity)))
                {
                    return;
                }

                // Reached only when errors exist and neither tolerated message matched.
                LogResponseErrorsAndThrow(sequoiaSaveResponse.Errors, Logger);
            }
        }

        /// <summary>
        /// Links the agent inventory with the job.
        /// </summary>
        /// <param name="jobIdentity">
        /// The job identity.
        /// </param>
        /// <param name="agentInventoryIdentifier">
        /// The agent inventory identifier.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The api intermediary message processor.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="impersonationContext">
        /// The Impersonation Context.
        /// </param>
        public void LinkJobAndAgentInventory(string jobIdentity, string agentInventoryIdentifier, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            if (string.IsNullOrEmpty(jobIdentity) || string.IsNullOrEmpty(jobIdentity.Trim()) || string.IsNullOrEmpty(agentInventoryIdentifier) || string.IsNullOrEmpty(agentInventoryIdentifier.Trim()))
            {
                Logger.Info("Not enough information to link Job and AgentInventory.");
                return;
            }

            var agentInventoryToJobRequest = new linkJobToInventory();
            // agentInventoryIdentifier is likewise an XML fragment, deserialized into
            // agentInventoryReference, and only its agentInventoryIdentity is kept.
            var xs = new XmlSerializer(typeof(agentInventoryReference));
            var inventoryReference = xs.Deserialize(new StringReader(agentInventoryIdentifier)) as agentInventoryReference;

            agentInventoryToJobRequest.InventoryId = inventoryReference.agentInventoryIdentity;
            agentInventoryToJobRequest.JobId = new jobIdentityType
            {
                jobReference = jobIdentity.Trim()
            };

            // Uses the same Link schema type and wrapping as the other two methods, under the
            // "LinkJobToAgentInventory" operation name.
            var sequoiaRequest = new SequoiaRequest(XDocument.Parse(this.SerializeObjectToXml(agentInventoryToJobRequest)), SupportedRootSchemaTypes.Link);
            var intermediaryServiceRequest = this.MakeIntermediaryServiceRequest(transactionId, sequoiaRequest, "LinkJobToAgentInventory", impersonationContext);

            var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(intermediaryServiceRequest));
            var sequoiaSaveResponse = GetSequoiaApiResponse(response);

            if (sequoiaSaveResponse.Errors != null && sequoiaSaveResponse.Errors.Count > 0)
            {
                // A match on the inventory message, or on the job message built from the untrimmed
                // jobIdentity, returns without error. As in the declaration link, any other errors
                // present alongside it are dropped.
                if (sequoiaSaveResponse.Errors.ContainsError("Inventory record is already associated.") || sequoiaSaveResponse.Errors.ContainsError(string.Format("Job {0} is already associated.", jobIdentity)))
                {
                    return;
                }

                // Reached only when errors exist and neither tolerated message matched.
                LogResponseErrorsAndThrow(sequoiaSaveResponse.Errors, Logger);
            }
        }
    }
}
