/*
 * Sends a built EDI message to one of several outbound gateways and records its progress in the
 * message log. Send checks its arguments and builds the message text. It writes that text into the
 * MessageLog entry with state "Populated", looks up a badge code and picks a gateway proxy by
 * name. It then sends the message and marks the entry "Sent". Each proxy wraps a service object
 * resolved from the container and calls that object's public SendMessage method by reflection,
 * passing a queue name read from the application config file. Both log updates retry on deadlock,
 * so a failure anywhere after the first update leaves the entry "Populated" but unsent.
 */
#region Using Directives

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using Microsoft.Practices.Unity;
#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Communications
{
    using Guard = CYRETIX.Common.Guard;
  public class SendMessageToGateway
  {
    #region Private member variables

    /// <summary>
    /// Used only by GetGatewayProxy, which resolves a fresh gateway service for each send.
    /// </summary>
    private readonly IUnityContainer m_UnityContainer;
    private readonly ICodeLookupService m_CodeLookupService;

    #endregion
    #region Constructors

    public SendMessageToGateway(IUnityContainer unityContainer, ICodeLookupService codeLookupService)
    {
      m_UnityContainer = unityContainer;
      m_CodeLookupService = codeLookupService;
    }

    #endregion

    #region Public Methods

    ///<summary>
    ///Send message to destination gateway in the required format
    ///</summary>
    public void Send(IEdiMessage ediMessageToSend,
      ProcessUri recipientDetail,
      BusinessObjectSummary messageLogSummary, CodeType codeType)
    {
      Guard.Check.ArgumentNotNull(ediMessageToSend, "ediMessageToSend");
      Guard.Check.ArgumentNotNull(recipientDetail, "recipientDetail");
      Guard.Check.ArgumentNotNull(messageLogSummary, "messageLogSummary");
      // A zero code type is rejected here, before any message is built or the log is touched.
      if (codeType == 0)
      {
        throw new ArgumentException("codeType");
      }
      //build up the message content
      Logger.Debug("building message content from IEdiMessage object");
      // The same built string is stored in the log and handed to the proxy, so the logged content
      // matches what is sent.
      var messageContent = ediMessageToSend.MessageBuild();

      //update with contents that should be populated at this stage
      UpdateMessageLogWithMessageDetail(messageContent, ediMessageToSend, messageLogSummary.Id);

      // The lookup runs after the log is populated, so if it throws, the entry stays "Populated"
      // and nothing is sent.
      var badge = LookupBadgeFromGateway(ediMessageToSend, recipientDetail.GatewayName, codeType);

      //resolve the gateway proxy and send the message
      Logger.Debug("Resolving instance of gateway service proxy");
      // An unrecognised gateway name throws here, still before anything is sent.
      var proxy = GetGatewayProxy(recipientDetail.GatewayName);

      LogMessageSent(ediMessageToSend.MessageType, ediMessageToSend.MessageSubType, recipientDetail.GatewayName);
      Logger.Debug("Sending message to gateway via proxy");
      proxy.Send(messageContent, ediMessageToSend.MessageId, badge);

      //update MessageLog entry to show message has been sent
      UpdateMessageLogWithSendAttempt(messageLogSummary.Id);
    }

    private void LogMessageSent(string msgType, string msgSubType, string gatewayName)
    {
      Logger.Trace(t => t.Message("Sent {0}-{1} to {2}", msgType, msgSubType, gatewayName));
    }

    #endregion

    #region private methods

    private void UpdateMessageLogWithSendAttempt(Guid messagelogId)
    {
      // The time is taken once, outside the retry loop, so SentOn and ModifiedOn get the same
      // value however many attempts are needed.
      var sentTime = DateTime.Now;
      // The counter advances only in the catch block; the loop ends through break on success or
      // throw on failure.
      for (var attempt = 0;;)
      {
        try
        {
          Logger.Debug("Creating Data Context");
          // A new data context is created on each attempt, so a context from a failed attempt is
          // never reused.
          var dataContext = DirectDataAccessFactory.Create();
          Logger.DebugFormat("Updating MessageLog id: {0}", messagelogId);
          dataContext.MessageLog(messagelogId)
            .SentOn(sentTime).ModifiedOn(sentTime).State("Sent")
            .Update();
          Logger.Debug("Saving Changes");
          dataContext.SaveChanges();
          break;
        }
        catch (Exception ex)
        {
          // A deadlock is detected only by the substring "deadlock" in the exception message,
          // which is case-sensitive. Attempts 0, 1 and 2 are retried, giving at most four tries:
          // the fourth failure finds attempt equal to 3 and rethrows.
          if (ex.Message.Contains("deadlock") && attempt < 3)
          {
            ++attempt;
            Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempt);
            Thread.Sleep(500);
            continue;
          }
          Logger.Error("Exception occured while updating message log", ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Shared shape for the proxies built in GetGatewayProxy, taking the message text, its id and
    /// the badge code.
    /// </summary>
    internal interface IGatewayProxy
    {
      void Send(string messageToSend, string messageId, string badge);
    }

    /// <summary>
    /// Unlike the generic proxy, this one passes the raw message string instead of a CargoMessage,
    /// and the badge argument is not used.
    /// </summary>
    class CcsukGatewayProxy : GenericGatewayProxy
    {
      public CcsukGatewayProxy(object gatewayProxy, string messageQueueIdentifier) : base(gatewayProxy, messageQueueIdentifier)
      {
      }

      public override void Send(string messageToSend, string messageId, string badge)
      {
        var destinationUrl = GetMessageQueueName();
        // Invoke wraps any exception thrown by the target method in a TargetInvocationException.
        GatewayProxy.GetType().GetMethod("SendMessage", BindingFlags.Instance | BindingFlags.Public).Invoke(GatewayProxy, new object[] {messageToSend, messageId, destinationUrl});
      }
    }

    class GenericGatewayProxy : IGatewayProxy
    {
      /// <summary>
      /// Held as object because the resolved gateway services share no type here, which is why
      /// SendMessage is reached by reflection.
      /// </summary>
      public object GatewayProxy { get; private set; }

      public string MessageQueueIdentifier { get; private set; }

      public GenericGatewayProxy(object gatewayProxy, string messageQueueIdentifier)
      {
        GatewayProxy = gatewayProxy;
        MessageQueueIdentifier = messageQueueIdentifier;
      }

      public virtual void Send(string messageToSend, string messageId, string badge)
      {
        var destinationUrl = GetMessageQueueName();
        // The message, badge and id are bundled into one CargoMessage; messageId is also passed to
        // SendMessage as a separate argument.
        var genericWorkMessage = new CargoMessage {Message = messageToSend, Badge = badge, MessageId = messageId};
        GatewayProxy.GetType().GetMethod("SendMessage", BindingFlags.Instance | BindingFlags.Public).Invoke(GatewayProxy, new object[] { genericWorkMessage, messageId, destinationUrl });
      }

      /// <summary>
      /// Reloads the config file beside the executing assembly on every call. It returns the text
      /// of the first setting whose name attribute equals MessageQueueIdentifier, inside the named
      /// Settings section. First throws if no setting matches.
      /// </summary>
      protected string GetMessageQueueName()
      {
        var currentDirectory = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        var exePath = PathWrapper.Combine(currentDirectory, "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
        var document = XDocument.Load(exePath);

        var msgQueueName = (from applicationSetting in document.Descendants("applicationSettings")
                            from settingCollection in applicationSetting.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings")
                            from setting in settingCollection.Descendants("setting")
                            where setting.Attribute("name").Value == MessageQueueIdentifier
                            select setting).First().Value;
        return msgQueueName;
      }
    }

    private IGatewayProxy GetGatewayProxy(string gatewayName)
    {
      // The name is trimmed and upper-cased before matching, so " cns " selects the CNS case.
      switch (gatewayName.ToUpper().Trim())
      {
        case "CCSUK":
          return new CcsukGatewayProxy(m_UnityContainer.Resolve<ICcsukGatewayService>(), "CcsukIntermediaryGatewayOutboundQueueName");
        case "CNS":
          return new GenericGatewayProxy(m_UnityContainer.Resolve<ICnsGatewayService>(), "CnsGatewayOutboundMessageQueueName");
        case "MCP":
          return new GenericGatewayProxy(m_UnityContainer.Resolve<IMcpGatewayService>(), "McpGatewayOutboundMessageQueueName");
        case "NCTS":
          return new GenericGatewayProxy(m_UnityContainer.Resolve<INctsGatewayService>(), "NctsGatewayOutboundMessageQueueName");
        case "DRABENIX":
          return new GenericGatewayProxy(m_UnityContainer.Resolve<IDrabenixGatewayService>(), "DrabenixGatewayOutboundMessageQueueName");
        case "EMAIL":
          return new GenericGatewayProxy(m_UnityContainer.Resolve<IEmailGatewayService>(), "EmailGatewayOutboundMessageQueueName");
        default:
          throw new ArgumentException("gatewayName");
      }
    }

    /// <summary>
    /// badge starts empty but is always either replaced by the lookup result or left behind by the
    /// rethrown exception, so callers only ever get the lookup's value.
    /// </summary>
    private string LookupBadgeFromGateway(IEdiMessage sourceMessage, string gatewayName, CodeType codeType)
    {
      var senderId = sourceMessage.SenderAddress;
      var badge = string.Empty;
      try
      {
        Logger.Debug("About to set badge code using lookup service");
        Logger.DebugFormat(
          "Looking up badge code using following params - Gateway {0}, Pima {1}, CodeType {2}, MessageType {3}",
          gatewayName, senderId, codeType, sourceMessage.MessageType);
        badge = m_CodeLookupService.LookupBadgeCode(gatewayName, senderId, codeType, sourceMessage.MessageType);
      }
      catch (Exception exception)
      {
        // The error is logged here and then rethrown unchanged, so Send stops before any proxy is
        // resolved.
        Logger.Error("Unexpected error occurred {0}", exception);
        throw;
      }
      return badge;
    }

    private void UpdateMessageLogWithMessageDetail(string builtMessage,
      IEdiMessage sourceMessage, Guid messageLogId)
    {
      // Holds the same string as builtMessage; it is what gets stored as the log entry's message.
      var builtMessageWithInterchangeHeader = builtMessage;
      for (var attempt = 0;;)
      {
        try
        {
          Logger.Debug("Creating Data Context");
          var dataContext = DirectDataAccessFactory.Create();
          Logger.DebugFormat("Updating MessageLog id: {0}", messageLogId);
          // Copies the recipient, sender and character set name from the source message together
          // with the built text, and moves the entry to "Populated" before any send is attempted.
          dataContext.MessageLog(messageLogId)
            .Recipient(sourceMessage.RecipientAddress)
            .Sender(sourceMessage.SenderAddress)
            .Message(builtMessageWithInterchangeHeader)
            .CharacterSet(sourceMessage.CharacterSet.Name)
            .ModifiedOn(DateTime.Now)
            .State("Populated")
            .Update();
          Logger.Debug("Saving Changes");
          dataContext.SaveChanges();
          break;
        }
        catch (Exception ex)
        {
          // Uses the same deadlock rule as the send-attempt update: up to four tries with a 500 ms
          // pause between them.
          if (ex.Message.Contains("deadlock") && attempt < 3)
          {
            ++attempt;
            Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempt);
            Thread.Sleep(500);
            continue;
          }
          Logger.Error("Exception occured while updating message log", ex);
          throw;
        }
      }
    }
    #endregion

    #region Private member variables

    /// <summary>
    /// A single logger shared by all instances, named after this class through the declaring type
    /// of the static initializer.
    /// </summary>
    [NonSerialized]
    private static readonly ILoggingService Logger =
      new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    #endregion
  }
}
