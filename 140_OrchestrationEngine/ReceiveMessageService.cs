/*
 * Receives cargo messages from the inbound orchestration queue, turns each into an EDI message and
 * records it in a message log. Each message then either starts a new orchestration process or is
 * handed to a workflow that is already running. "NCTS CTC" messages are logged through the remote
 * message log service client; other gateways use a local persistence manager. The constructor
 * resolves the message service before subscribing to the queue, and the retry service is used
 * whenever handling throws. Every handled message is acknowledged to its queue, including on
 * errors and early returns.
 */
using System;
using System.Reflection;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup.CcsukGateway;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.MessageRetry;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using IServiceProvider = System.IServiceProvider;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
  /// <summary>
  /// Building an instance opens the inbound queue and subscribes to it, so receiving starts as soon
  /// as the constructor completes.
  /// </summary>
  public class ReceiveMessageService : WorkflowRuntimeService, IReceiveMessageService, IDisposable
  {
    private IMessageService mMessageService;
    private readonly IServiceProvider mServiceProvider;
    private readonly IOrchestrationService mOrchestrationService;
    /// <summary>
    /// Created in ConfigureGateway; Dispose checks it for null before unhooking the handler.
    /// </summary>
    private MessageQueueWrapper<CargoMessage> mReceiveMessageQueue;

    private bool mDisposed;
    private readonly IMessageRetryService mMessageRetryService;
    private readonly XmlSerialization mXmlSerialisation;

    /// <summary>
    /// Assigned only by the CreateNewMessageLogFor methods, so UpdateMessageLog works only after
    /// one of them has run for the current message.
    /// </summary>
    private IMessageLogServiceClient mMessageLogServiceClient;

    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    public ReceiveMessageService(IServiceProvider serviceProvider, IOrchestrationService orchestrationService)
    {
      mServiceProvider = serviceProvider;
      mOrchestrationService = orchestrationService;

      // The message service must be resolved before ConfigureGateway subscribes, because
      // MessageArrived uses it for non-CTC messages.
      GetMessageService();
      ConfigureGateway();

      mMessageRetryService = mServiceProvider.GetService(typeof (IMessageRetryService)) as IMessageRetryService;
      mXmlSerialisation = new XmlSerialization();
    }

    private void GetMessageService()
    {
      mMessageService = mServiceProvider.GetService(typeof (IMessageService)) as IMessageService;
    }

    #region Gateways

    private void ConfigureGateway()
    {
			using (new Tracer("TraceListener"))
			{
				mReceiveMessageQueue =
					MessageQueueWrapper<CargoMessage>.CreateListeningQueue(Properties.Settings.Default.OrchestrationEngineInboundMessageQueueName);

				// The handler is attached only when the queue reports Started; otherwise this
				// service receives nothing and no error is raised here.
				if (mReceiveMessageQueue.Status.Equals(MessageQueueStatusEnum.Started))
					mReceiveMessageQueue.MessageArrived += MessageArrived;
			}
    }

    /// <summary>
    /// Every return inside the try still reaches the finally block, so the queue is told the
    /// message was processed whether it succeeded, was skipped or failed.
    /// </summary>
    public void MessageArrived(object sender, MessageArrivedEventArgs<CargoMessage> e)
    {
			using (new Tracer("TraceListener"))
			{
				try
				{
					Logger.DebugFormat(CcsukGatewayServiceStringResources.MessageReceived, e.ArrivedContent.Message, e.ArrivedContent.ReceiveTime);

						// A new persistence manager per message scopes local log changes and the
						// later lookup of an existing log to this one message.
						var datastore = new PersistenceManagerFactory();
						var persistenceManager = datastore.CreatePersistenceManager();

						var gatewayName = GetGatewayName(e.ArrivedContent);
						// With no gateway the message is dropped without retry; it is still
						// acknowledged in the finally block.
						if (string.IsNullOrEmpty(gatewayName))
							return;

						var inflatedMessage = default(IEdiMessage);

						var identifier = default(Guid);
						var workflowInstance = default(WorkflowInstance);
					    // CTC content is JSON, so its log is created remotely and its type is
					    // recorded as the type and subtype joined by a space, e.g. "A B".
					    if ( gatewayName.Equals("NCTS CTC", StringComparison.InvariantCultureIgnoreCase))
					    {
                Logger.Debug(x => x.Message("Detected that the message Gateway is NCTS CTC"));
                Logger.Trace(x => x.Message("Message content: [{0}]", e.ArrivedContent.Message));
                Logger.Debug(x => x.Message("About to create a message log."));
						    var messageLog = CreateNewMessageLogForCtc(e.ArrivedContent);
                identifier  = messageLog.Id;
						    inflatedMessage = GetEdiMessageFromArrivedContent(e.ArrivedContent);
                messageLog.MessageType = string.Format("{0} {1}", inflatedMessage.MessageType, inflatedMessage.MessageSubType);
                UpdateMessageLog(messageLog);

					    }
					    else
					    {
                // The local log is created first so its Id can be used in error text; it is saved
                // only after the message details are populated.
                var messageLog = MessageLog.CreateIncoming(persistenceManager, gatewayName, e.ArrivedContent.Message);
						    identifier = messageLog.Id;
						    if (gatewayName.Equals("CCS-UK via Helios", StringComparison.InvariantCultureIgnoreCase))
						    {
						        // The rename happens after the log is created, so the log keeps
						        // the sender's gateway name while StartProcess receives "CCSUK".
						        gatewayName = "CCSUK";
						    }
						    inflatedMessage = InflateMessage(e.ArrivedContent, messageLog);
                // When inflation fails the handler returns before SaveChanges, and nothing is
                // retried.
                if (inflatedMessage == null)
                  return;


						    LogMessageReceived(inflatedMessage.MessageType, inflatedMessage.MessageSubType, gatewayName);

						    // Both parts must be present; role "R" and location "L" give recipient
						    // "R|L", which is then written into the log.
						    if (!string.IsNullOrEmpty(inflatedMessage.EdcsRole)
						        && !string.IsNullOrEmpty(inflatedMessage.EdcsLocation))
						        inflatedMessage.RecipientAddress = inflatedMessage.EdcsRole + "|" + inflatedMessage.EdcsLocation;

						    UpdateMessageLogWithNewMessageDetail(messageLog, inflatedMessage, e.ArrivedContent);
						    persistenceManager.SaveChanges();

					    }

					// Both branches meet here; a null result means no running workflow matched, so
					// a new process is started.
					workflowInstance = GetExistingWorkflow(inflatedMessage, persistenceManager);

					if (workflowInstance == null)
					{
						mOrchestrationService.StartProcess(inflatedMessage, gatewayName, e.ArrivedContent.MessageGroupIdentifier, identifier);
					}
					else
					{
						// The log identifier travels with the message so the running workflow can
						// link to its log entry.
						var wrapper = ReceivedMessageWrapper.Create(inflatedMessage, identifier);
						var queuer = new WorkflowMessageQueuer(5);
						queuer.Enqueue(workflowInstance, "WfReceiveMessageFromMsmq", wrapper);
					}
				}
				catch (Exception ex)
				{
					// Errors are logged, the original content is given to the retry service, and
					// the exception is then passed to the "Log Policy" handling policy.
					Logger.Error(ex.Message, ex);

					mMessageRetryService.RetryMessage(e.ArrivedContent);

					ExceptionPolicy.HandleException(ex, "Log Policy");
				}
				finally
				{
					// Only senders that are queue wrappers are acknowledged; any other sender gets
					// no call.
					var queue = sender as MessageQueueWrapper<CargoMessage>;
					if (queue != null)
						queue.MessageProcessed();
				}
			}
    }

        private void UpdateMessageLog(IMessageLog messageLog)
        {
            // Depends on mMessageLogServiceClient having been set by CreateNewMessageLogForCtc
            // earlier in the same handling.
            mMessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest { MessageLog = MessageLogDtoMapper.ToDto(messageLog) });
        }
	    /// <summary>
	    /// A new NctsCtcMessageService is created on each call to convert the JSON content.
	    /// </summary>
	    private IEdiMessage GetEdiMessageFromArrivedContent(CargoMessage message)
	    {
          INctsCtcMessageService messageService = new NctsCtcMessageService();
            Logger.Debug(x => x.Message("About to invoke NctsCtcMessageService to convert JSON message to an EDI message"));
            return messageService.InflateMessage(message.Message);
        }

        /// <summary>
        /// Fetches a fresh client from the service factory, stores it for UpdateMessageLog, and
        /// stores the whole CargoMessage serialized to XML. Created, sent and modified times share
        /// one timestamp. Failures are logged with the content and rethrown, so MessageArrived's
        /// catch sends the message for retry.
        /// </summary>
        private IMessageLog CreateNewMessageLogForCtc(CargoMessage message)
        {
          mMessageLogServiceClient = ((IServiceClientFactory)mServiceProvider.GetService(typeof (IServiceClientFactory))).GetServiceClient<IMessageLogServiceClient>();
          var now = DateTime.Now;
          try
          {
              var requestResponse = mMessageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
                  {
                      MessageLog = new MessageLogDto
                          {
                              Message = mXmlSerialisation.SerializeObjectToXml(message),
                              CreatedOn = now,
                              Direction = "In",
                              Gateway = "CTC via Helios",
                              SentOn = now,
                              ModifiedOn = now,
                              State = "Populated",
                              Sender = "NCTS",
                              ProcessUri = string.Empty,
                              CharacterSet = "JSON"
                          }
                  });
              var domainEntityProvider = (IDomainEntitiesProvider)mServiceProvider.GetService(typeof (IDomainEntitiesProvider));
              return MessageLogDtoMapper.ToDomain(requestResponse.MessageLog, domainEntityProvider);
          }
          catch (Exception e)
          {
            
            Logger.Error(x => x.Message("An unexpected exception occurred when attempting to Create Message Log for an NCTS CTC message with content: [{0}]", message.Message)
              .Exception(e));
            throw;
          }

        }
        /// <summary>
        /// Same steps as the CTC variant, with gateway "CCSUK via Helios" and sender "CCSUK".
        /// </summary>
        private IMessageLog CreateNewMessageLogForCcsuk(CargoMessage message)
    {
      mMessageLogServiceClient = ((IServiceClientFactory)mServiceProvider.GetService(typeof(IServiceClientFactory))).GetServiceClient<IMessageLogServiceClient>();
      var now = DateTime.Now;
      try
      {
        var requestResponse = mMessageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
        {
          MessageLog = new MessageLogDto
          {
            Message = mXmlSerialisation.SerializeObjectToXml(message),
            CreatedOn = now,
            Direction = "In",
            Gateway = "CCSUK via Helios",
            SentOn = now,
            ModifiedOn = now,
            State = "Populated",
            Sender = "CCSUK",
            ProcessUri = string.Empty,
            CharacterSet = "JSON"
          }
        });
        var domainEntityProvider = (IDomainEntitiesProvider)mServiceProvider.GetService(typeof(IDomainEntitiesProvider));
        return MessageLogDtoMapper.ToDomain(requestResponse.MessageLog, domainEntityProvider);
      }
      catch (Exception e)
      {
      
        Logger.Error(x => x.Message("An unexpected exception occurred when attempting to Create Message Log for an CCSUK via Helios message with content: [{0}]", message.Message)
          .Exception(e));
        throw;
      }

    }
    private void LogMessageReceived(string messageType, string messageSubType, string gatewayName)
		{
			Logger.Debug(x => x.Message("Received [{0}-{1}] from gateway [{2}]", messageType, messageSubType, gatewayName));
		}

    private static string GetGatewayName(CargoMessage cargoMessage)
    {
      // An empty or null gateway is logged and reported as an empty string, which the caller
      // treats as "drop the message".
      if(string.IsNullOrEmpty(cargoMessage.Gateway))
      {
        Logger.ErrorFormat("No gateway name specified by message sender.");
        return string.Empty;
      }
        return cargoMessage.Gateway;
    }

    /// <summary>
    /// Null from the message service is logged with the log Id, so a failed inflation can be traced
    /// to its stored content.
    /// </summary>
    private IEdiMessage InflateMessage(CargoMessage cargoMessage, MessageLog messageLog)
    {
      var inflatedMessage = mMessageService.InflateMessage(cargoMessage.Message);

      if (inflatedMessage == null)
      {
        Logger.ErrorFormat("Unable to inflate EDI Message with Message Log Id {0}.", messageLog.Id);
        return null;
      }

      return inflatedMessage;
    }

    private static void UpdateMessageLogWithNewMessageDetail(MessageLog messagelog, IEdiMessage inflatedMessage, CargoMessage cargoMessage)
    {
      // Copies addresses, the raw content, the character set name, the original identifier and the
      // type into the log; CharacterSet is dereferenced, so it must not be null.
      messagelog.PopulateMessageDetails(inflatedMessage.RecipientAddress, inflatedMessage.SenderAddress, cargoMessage.Message, inflatedMessage.CharacterSet.Name, inflatedMessage.OriginalMessageIdentifier, inflatedMessage.MessageType);
    }

	/// <summary>
	/// The search runs only for EDI messages that IgnoreMessage does not rule out, and it goes
	/// through the log of the message they answer.
	/// </summary>
	private WorkflowInstance GetExistingWorkflow(ISequoiaMessage inflatedMessage, FensaFen.Persistence.PersistenceManager persistenceManager)
		{
			var runningWorkflow = default(WorkflowInstance);
			var ediMessage = inflatedMessage as IEdiMessage;
            
			if (ediMessage != null && !IgnoreMessage(ediMessage))
			{							
				var messageLog = LoadExistingMessageLog(ediMessage, persistenceManager);

				try
				{
					// The lookup needs the service provider to be the WorkflowRuntime itself and a
					// log carrying a workflow instance id.
					if (mServiceProvider is WorkflowRuntime && messageLog != null && messageLog.WorkflowInstanceId.HasValue)
						runningWorkflow = (mServiceProvider as WorkflowRuntime).GetWorkflow(messageLog.WorkflowInstanceId.Value);
				}
				catch(Exception)
				{
					// A failed GetWorkflow is only logged at debug level; runningWorkflow stays
					// null, so the caller starts a new process.
					Logger.DebugFormat(WorkflowStringResources.CouldNotFindRequestedWorkflow, messageLog.WorkflowInstanceId, messageLog.Id, messageLog.MessageId);
				}
			}

			return runningWorkflow;
		}

    private static bool IgnoreMessage(IEdiMessage message)
    {
      // A message is looked up only if it carries an original message identifier and its type is
      // listed in the MessageToAlwaysAttemptToRehydrateWorkflow setting; all other messages return
      // true and start new processes.
      if (message.OriginalMessageIdentifier != null && Properties.Settings.Default.MessageToAlwaysAttemptToRehydrateWorkflow.Contains(message.MessageType))
      {
        return false;
      }

      return true;
    }

    private static MessageLog LoadExistingMessageLog(IEdiMessage message, FensaFen.Persistence.PersistenceManager persistenceManager)
    {
      // Finds the log of the earlier message by its original message identifier.
      return MessageLog.Load(persistenceManager, message.OriginalMessageIdentifier);
    }

    #region IDisposable members

    public void Dispose()
    {
      Dispose(true);

      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The mDisposed flag makes repeated calls harmless; when disposing, only the queue handler is
    /// detached and the queue itself is left alone.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!mDisposed)
      {
        if (disposing)
        {
          if (mReceiveMessageQueue != null)
            mReceiveMessageQueue.MessageArrived -= MessageArrived;
        }

        mDisposed = true;
      }
    }

    #endregion

    #endregion
  }
}
