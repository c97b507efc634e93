/*
 * Records the outcome of an incoming FMA message against a shipment: it loads the message's own
 * log, uses the UNB original message identifier to find the earlier message's log, loads the
 * Shipment that log points to, applies the message to it, and writes a status back.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.CargoImp.Fma
{
  using System;
  using CYRETIX.Common;
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.BusinessObjectModel.Factory;
  using CYRETIX.Sequoia.EdiMessages;
  using FensaFen.Common.EntityModel;
  using FensaFen.Persistence;

  /// <summary>
  /// Processes FMA messages.
  /// </summary>
  public class FmaProcessor
  {
    /// <summary>
    /// Solicit the aggregate and process the payload.
    /// </summary>
    /// <param name="ediMessage">The EDI message object.</param>
    /// <param name="gateWay">The gate way.</param>
    /// <param name="messageLogId">The message log id.</param>
    public void ProcessMessage(IEdiMessage ediMessage, string gateWay, Guid messageLogId)
    {
      var messageLogManager = new MessageLogManager();

      var messageLog = messageLogManager.GetMessageLogFromMessageLogId(messageLogId);
      // Processing stops here unless the log for messageLogId is a valid business object.
      Guard.Check.PropertyIsValidBusinessObject(messageLog, "messageLog");

      MessageLog originalMessageLog = null;
      var originalMessageId = ediMessage.Unb.OriginalMessageIdentifier;
      // Without an original identifier, no original log is looked up and the shipment stays
      // unfound.
      if (!String.IsNullOrEmpty(originalMessageId))
        originalMessageLog = messageLogManager.GetOrginalMessageLogFromIdentifier(originalMessageId);

      Shipment entity = null;
      // The original log's EntityId is used as the Shipment primary key.
      if (BusinessObjectFunctions.IsBusinessObjectNull(originalMessageLog) == false && originalMessageLog.EntityId.HasValue)
      {
        var entityId = originalMessageLog.EntityId.Value;
        var persistenceFactory = new PersistenceManagerFactory();
        var persistenceManager = persistenceFactory.CreatePersistenceManager();
        entity = persistenceManager.GetEntity<Shipment>(new PrimaryKey(typeof(Shipment), entityId));
      }

      string status;
      if(BusinessObjectFunctions.IsBusinessObjectNull(entity) == false)
      {
        // apply changes from fma message to aggregate.
        var translateEdiMessage = new TranslateEdiMessage();
        // The loaded shipment is the only target the translation receives.
        translateEdiMessage.TranslateMessage(ediMessage, gateWay, new object[] { entity });
        status = "Record Updated";
      }
      else
      {
        status = "Could not identify shipment";
      }

      // This runs in both branches, so the log is updated even when entity is null.
      messageLogManager.UpdateMessageLog(messageLog, entity, status);
    }
  }
}
