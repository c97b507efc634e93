/*
 * Handles an incoming CUSDEC DEV EDI message by looking up its ICS code and acting only when that
 * code's id is in a fixed set. In that case it runs three steps in order: it updates the
 * declaration's ICS code, sets the declaration status to a fixed reference value, and then fetches
 * the declaration to build, serialise and publish a clearance notification. Every service comes
 * from the workflow execution context given to the constructor. Codes that are unknown or not in
 * the set are only logged.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Mapping;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using Expression = System.Linq.Expressions.Expression;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages
{
    /// <summary>
    /// Handles CUSDEC DEV messages: for clearance related ICS codes the declaration's
    /// ICS code and status are updated and a clearance notification event is published
    /// </summary>
    public class CusDecDevProcessor
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        readonly System.Workflow.ComponentModel.ActivityExecutionContext m_ExecutionContext;
        /// <summary>
        /// Nine lookup ids for the ICS codes that lead to processing. A message's code is checked
        /// against them by the lookup entity's Id, not by its Code text.
        /// </summary>
        [NonSerialized]
        private readonly Guid[] m_IcsCodesOfInterest = { new Guid("617bb23f-3c53-4a97-9c54-9d2900f1cb7a"), new Guid("902d3a35-4147-4553-be48-9d2900f1d9ec"), new Guid("8001816b-7338-4e27-8210-9d2900f1fb7e"), new Guid("C26ef1f6-0d71-48fb-a715-9d2900f2a6f6"),
                                                         new Guid("Aa6748b1-56d2-4758-8cf3-9d2900f2dd09"), new Guid("4fe2f710-6f83-4e4e-ba91-9d2900f336b4"), new Guid("Ab2d121d-23ef-47d3-8918-9d2900f385d1"), new Guid("A5031e15-0eef-431a-a43c-9d2900f3f427"),
                                                         new Guid("3aa71135-d271-4535-845a-9d2900f448ad") };

        /// <summary>
        /// The stored context is the only source of the lookup, service client factory, domain
        /// entities and publication services used below.
        /// </summary>
        public CusDecDevProcessor(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            m_ExecutionContext = executionContext;
        }

        public void ProcessCusDecDevMessage(IEdiMessage message)
        {
            // The cast on the next line relies on this type check on the incoming message.
            GuardEdiExtension.CorrectMessageType<CusdecDevMessage>(Guard.Check, message);
            var cusDecDevMessage = (CusdecDevMessage)message;

            Logger.Info(x => x.Message("Received CusdecDevMessage for processing "));
            var entityLookupService = m_ExecutionContext.GetService<ISequoiaEntityLookupService>();
            // The message's ICS code text is put into a filter expression on the lookup's Code
            // field. A null result is treated below as an unrecognised code.
            var iCSCode = entityLookupService.GetSingleLookup<IIcsCodeLookup>("Code = '{0}'", cusDecDevMessage.IcsCode);

            if (iCSCode == null)
            {
                Logger.Warn(x => x.Message("Un-recognised ICS Code [{0}] found in message", cusDecDevMessage.IcsCode));
            }
            else if (!m_IcsCodesOfInterest.Contains(iCSCode.Id))
            {
                Logger.Debug(x => x.Message("ICS Code [{0}] is not related to a clearance and can be ignored", cusDecDevMessage.IcsCode));
            }
            else
            {
                Logger.Debug(x => x.Message("ICS Code [{0}] is related to a clearance and will be processed", cusDecDevMessage.IcsCode));
                var serviceClientFactory = m_ExecutionContext.GetService<IServiceClientFactory>();
                var declarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
                Logger.Debug(x => x.Message("Invoking Declaration Service to Update Declaration ICS Code for DeclarationUCR: [{0}] and PART: [{1}]", cusDecDevMessage.DeclarationUcr, cusDecDevMessage.DeclarationUcrPart ?? ""));
                // The order matters: the status update runs second, and the notification is built
                // from the declaration fetched last, after both updates.
                declarationServiceClient.UpdateDeclarationIcsCode(cusDecDevMessage.DeclarationUcr, cusDecDevMessage.DeclarationUcrPart, iCSCode.Code);
                // If this call throws, the exception is rethrown, so the notification below is not
                // published.
                UpdateDeclarationStatus(cusDecDevMessage, declarationServiceClient);
                PublishDeclarationClearanceNotificationEvent(cusDecDevMessage, serviceClientFactory, declarationServiceClient);
            }
        }

        private void PublishDeclarationClearanceNotificationEvent(CusdecDevMessage cusdecDevMessage, IServiceClientFactory serviceClientFactory, IDeclarationServiceClient declarationServiceClient)
        {
            Logger.Debug(x => x.Message("About to fetch declaration in order to publish declarationClearanceNotification event for Declaration UCR: [{0}]", cusdecDevMessage.DeclarationUcr, string.IsNullOrEmpty(cusdecDevMessage.DeclarationUcrPart) ? "NULL" : cusdecDevMessage.DeclarationUcrPart));
            // The declaration is fetched by UCR and the part exactly as received, without the
            // trimming used for the status update.
            var declaration = declarationServiceClient.GetGbDeclarationByDucr(cusdecDevMessage.DeclarationUcr, cusdecDevMessage.DeclarationUcrPart);
            var domainEntitiesProvider = m_ExecutionContext.GetService<IDomainEntitiesProvider>();
            Logger.Debug(x => x.Message("Invoking DeclarationClearanceNotificationPayloadGenerator to get payload for declarationClearanceNotification event for DeclarationID: [{0}]", declaration.Id));
            var payloadGenerator = new DeclarationClearanceNotificationPayloadGenerator(serviceClientFactory, domainEntitiesProvider);
            // The payload is built by a separate generator that uses the same service client
            // factory and the domain entities provider.
            var declarationClearanceNotificationPayload = payloadGenerator.GetClearanceNotificationEventPayload(declaration);
            Logger.Debug(x => x.Message("Serialising declarationClearanceNotification event payload"));
            var iXMLSerialisation = new XmlSerialization();
            var serialisedPayload = iXMLSerialisation.SerializeObjectToXml(declarationClearanceNotificationPayload);
            Logger.Debug(x => x.Message("About to publish declarationClearanceNotification with payload: [{0}]", serialisedPayload));
            var publicationClient = m_ExecutionContext.GetService<IWorkflowPublicationClient>();
            // The serialised XML is sent under the "multicast" channel with the
            // "declarationClearanceNotification" message name.
            publicationClient.PublishMessage("multicast", "declarationClearanceNotification", serialisedPayload);
        }

        private void UpdateDeclarationStatus(CusdecDevMessage messageToGatherStatusFrom, IDeclarationServiceClient declarationServiceClient)
        {
            Logger.Debug(x => x.Message("About to update declaration status"));
            Logger.Debug(x => x.Message("Invoking declaration service client to Update Declaration status by natural key"));
            // A fixed reference data id is always written as the new status, whatever the message
            // contains.
            var declarationStatusReferenceDataId = new Guid("51B575B0-A3D1-4212-89BD-9CA90089AEEE");

            try
            {
                // The part is trimmed by FormatDucrPartNumber, and the local time is used as the
                // status time.
                declarationServiceClient.UpdateDeclarationStatusByNaturalKey(messageToGatherStatusFrom.DeclarationUcr, FormatDucrPartNumber(messageToGatherStatusFrom.DeclarationUcrPart), declarationStatusReferenceDataId, DateTime.Now);
                Logger.Info(x => x.Message("Declaration status updated successfully"));
            }
            catch (Exception exception)
            {
                // The exception is logged here, and the rethrow keeps the original stack trace for
                // the caller.
                Logger.Error("An Unexpected error occurred trying to update declaration status. See error logs for more details {0}", exception);
                throw;
            }
        }

        /// <summary>
        /// Normalises the UCR part for the status update. A null or empty part becomes null, and a
        /// longer part keeps its first three characters. For example, "12345" becomes "123", "AB"
        /// stays "AB", and "" becomes null.
        /// </summary>
        private string FormatDucrPartNumber(string declarationUcrPart)
        {
            return string.IsNullOrEmpty(declarationUcrPart) ? null : (declarationUcrPart.Length > 3 ? declarationUcrPart.Substring(0, 3) : declarationUcrPart);
        }
    }
}
