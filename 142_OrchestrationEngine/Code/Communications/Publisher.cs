/*
 * Sends a named event with a binary-serialized payload to a named client through the injected
 * publication client, and reports the outcome as a bool. Payloads whose type is not serializable
 * are refused before anything is sent. A PersistenceServerException is the exception to that
 * check: only its Message string is serialized and sent. Multicast is simply a recipient whose
 * client name is "multicast".
 */
using System;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Communications
{
	public class Publisher
	{
		private readonly IWorkflowPublicationClient m_WorkflowPublicationClient;

		public Publisher(IWorkflowPublicationClient workflowPublicationClient)
		{
			m_WorkflowPublicationClient = workflowPublicationClient;
		}

		public bool PublishToRecipient(string eventName, string clientName, object contentToSend)
		{
			Check.ArgumentNotNullString(eventName, "eventName");
			Check.ArgumentNotNullString(clientName, "clientName");

			// A null payload passes this check and becomes an empty payload.
			// PersistenceServerException is exempt because SerialisedContent sends only its
			// Message string.
			if (contentToSend != null && !(contentToSend is PersistenceServerException) && !contentToSend.GetType().IsSerializable)
			{
				Logger.DebugFormat("Unable to serialize type {0}", contentToSend.GetType());
				return false;
			}

			// Serialization runs outside the try, so an exception thrown while serializing reaches
			// the caller instead of becoming false.
			byte[] content = SerialisedContent(contentToSend);
			try
			{
				Logger.DebugFormat("About to send {0} to client {1}", eventName, clientName);
				m_WorkflowPublicationClient.PublishMessage(clientName, eventName, content);
				Logger.DebugFormat("Sent message {0}", eventName);
				return true;
			}
			catch (Exception ex)
			{
				// Any exception from the publication client is logged and reported as false, so
				// callers must check the return value.
				Logger.Error("Exception while sending message to pub/sub", ex);
				return false;
			}
		}

		public bool PublishToMulticast(string eventName, object contentToSend)
		{
			return PublishToRecipient(eventName, "multicast", contentToSend);
		}

		private byte[] SerialisedContent(object contentToSend)
		{
			// A null payload is sent as a zero-length byte array, not as a serialized null.
			if(contentToSend == null)
				return new byte[0];

			//If it is a persistence server exception, send the message inside
			if (contentToSend is PersistenceServerException)
			{
			    var ex = contentToSend as PersistenceServerException;
                return CYRETIX.Common.Utilities.BinarySerializeObject(ex.Message);
			    
			}
			else
			{
                return CYRETIX.Common.Utilities.BinarySerializeObject(contentToSend);
			}
            
		}

		/// <summary>
		/// The logger is shared by all instances and named after this class, which is found by
		/// reflection on the field initializer's declaring type.
		/// </summary>
		[NonSerialized] private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
	}
}
