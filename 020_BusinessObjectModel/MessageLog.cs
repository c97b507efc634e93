/*
 * Records one incoming or outgoing gateway message as a persisted row and tracks its progress
 * through a text State column. The Create methods build the row, fill the direction-specific start
 * values and save it. The Populate methods then record details or a new state, update ModifiedOn
 * and save again. Load finds a row from an identifier whose numeric part is the stored MessageId.
 * No method checks the current state, so Populate calls may come in any order.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.Data;
using CYRETIX.Common;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Encapsulates the properties and methods required to populate a MessageLog row.
  /// </summary>
  [Serializable]
  public sealed class MessageLog : MessageLogDataRow {

    //****************************************************
    //  Sequoia specific constants
    //****************************************************
    private const string InDirection = "In";
    /// <summary>
    /// Direction values: InDirection is written by CreateIncoming and OutDirection by both
    /// CreateOutgoing overloads.
    /// </summary>
    private const string OutDirection = "Out";

    /// <summary>
    /// Values written to State. New is set on creation, Populated by SetMessageDetails, and each
    /// other value by the Populate method of the matching name.
    /// </summary>
    private const string New = "New";
    private const string Populated = "Populated";
    private const string ResponseReceived = "Response Received";
    private const string SendingFailed = "Sending Failed";
    private const string Sent = "Sent";
    private const string BusinessObjectExtracted = "Business Object Extracted";
    private const string WorkflowCancelled = "Workflow Cancelled";
    private const string WorkflowFailed = "Workflow Failed";

    private MessageLog() : this(null) { }

    public MessageLog(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    #region Expose Properties


    /// <summary>
    /// These properties are read-only; in this class the Internal columns behind them are written
    /// only by the Create and Populate paths.
    /// </summary>
    public string OriginalMessageId {
      get { return InternalOriginalMessageId; }
    }

    public string Direction {
      get {
        return InternalDirection;
      }
    }

    public string Gateway {
      get {
        return InternalGateway;
      }
    }

    public string ProcessUri {
      get {
        return InternalProcessUri;
      }
    }

    public string Recipient {
      get {
        return InternalRecipient;
      }
    }

    public string Sender {
      get {
        return InternalSender;
      }
    }

    public string Message {
      get {
        return InternalMessage;
      }
    }

    public string MessageType {
      get {
        return InternalMessageType;
      }
    }

    public string CharacterSet {
      get {
        return InternalCharacterSet;
      }
    }

    public Guid? UserId {
      get {
        return InternalUserId;
      }
    }

    public Guid? EntityId {
      get {
        return InternalEntityId;
      }
    }

    public string EntityType {
      get {
        return InternalEntityType;
      }
    }

    public Guid? WorkflowInstanceId {
      get {
        return InternalWorkflowInstanceId;
      }
    }

    public string State {
      get {
        return InternalState;
      }
    }

    public DateTime CreatedDateTime {
      get {
        return InternalCreatedOn;
      }
    }

    public DateTime ModifiedDateTime {
      get {
        return InternalModifiedOn;
      }
    }

    /// <summary>
    /// Set in this class only by PopulateMessageSent.
    /// </summary>
    public DateTime? SentDateTime {
      get {
        return InternalSentOn;
      }

    }
    #endregion Expose Properties


    #region Load MessageLog


    /// <summary>
    /// Looks up the row whose MessageId equals the number stripped from originalMessageId. The
    /// persistence layer's null entity is turned into a real null, so callers test for null.
    /// </summary>
    public static MessageLog Load(PersistenceManager pManager, string originalMessageId) {

      var query = new RdbQuery(typeof(MessageLog), EntityColumn.GetEntityColumn(typeof(MessageLog), "MessageId"), EntityQueryOp.EQ, StripOutMessageNumber(originalMessageId));

      var messageLog = pManager.GetEntity<MessageLog>(query);

      if (messageLog.IsNullEntity)
        messageLog = null;

      return messageLog;
    }

    private static int StripOutMessageNumber(string originalMessageIdentifier) {

      // TrimStart removes any leading characters from the set C, Y, R, E, T, I, X in any order,
      // not the exact prefix: "CYRETIX42" and "XC42" both give "42".
      var strippedVersion = originalMessageIdentifier.TrimStart(("CYRETIX").ToCharArray());
      int messageId = -1;
      // TryParse writes 0 into messageId when it fails, replacing the -1, so an identifier without
      // a number queries for MessageId 0.
      int.TryParse(strippedVersion, out messageId);
      return messageId;
    }
    #endregion Load MessageLog


    #region Create New Incoming and Outgoing Message Logs


    /// <summary>
    /// The row is saved before it is returned, with State New and Direction In.
    /// </summary>
    public static MessageLog CreateIncoming(PersistenceManager persistenceManager, string gateway, string message) {

      var messageLog = Create<MessageLog>(persistenceManager);
      messageLog.PopulateInitialIncomingValues(gateway, message);

      return messageLog;
    }

    /// <summary>
    /// Outgoing row with no linked entity; Guid.Empty and null are passed for the entity id and
    /// type.
    /// </summary>
    public static MessageLog CreateOutgoing(PersistenceManager pManager, Guid userId, string processUri, string gateway,
          string messageType, Guid workflowInstanceId) {

      var messageLog = Create<MessageLog>(pManager);

      messageLog.PopulateInitialOutgoingValues(userId, processUri, gateway, messageType, workflowInstanceId, Guid.Empty, null);

      return messageLog;
    }

    public static MessageLog CreateOutgoing(PersistenceManager pManager, Guid userId, string processUri, string gateway,
         string messageType, Guid workflowInstanceId, Guid entityId, string entityType) {

      // Checked before Create, so the check runs before any row exists.
      Guard.Check.ArgumentNotEmptyGuid(entityId, "entityId");
      var messageLog = Create<MessageLog>(pManager);

      messageLog.PopulateInitialOutgoingValues(userId, processUri, gateway, messageType, workflowInstanceId, entityId, entityType);

      return messageLog;
    }


    #endregion Create New Incoming and Outgoing Message Logs


    #region Update values in MessageLog


    private void PopulateInitialIncomingValues(string gateway, string message) {

      Guard.Check.ArgumentNotNullString(gateway, "gateway");
      Guard.Check.ArgumentNotNullString(message, "message");

      this.InternalDirection = InDirection;
      this.InternalGateway = gateway;
      this.InternalMessage = message;
      this.InternalState = New;
      this.InternalCreatedOn = DateTime.Now;
      // ModifiedOn copies CreatedOn rather than reading the clock again, so both start out equal.
      this.InternalModifiedOn = this.InternalCreatedOn;

      Save();
    }

    private void PopulateInitialOutgoingValues(Guid userId, string processUri, string gateway, string messageType,
                                  Guid workflowInstanceId, Guid entityId, string entityType) {
      // userId and entityType are not guarded here; entityId is checked only by the overload that
      // takes it.
      Guard.Check.ArgumentNotNullString(processUri, "processUri");
      Guard.Check.ArgumentNotEmptyGuid(workflowInstanceId, "workflowInstanceId");
      Guard.Check.ArgumentNotNullString(gateway, "gateway");
      Guard.Check.ArgumentNotNullString(messageType, "messageType");

      this.InternalDirection = OutDirection;

      // The entity columns are written only for a non-empty id and a non-empty type, so the
      // shorter CreateOutgoing leaves them unset.
      if (!System.Guid.Empty.Equals(entityId))
        this.InternalEntityId = entityId;

      if (!string.IsNullOrEmpty(entityType))
        this.InternalEntityType = entityType;

      this.InternalUserId = userId;
      this.InternalProcessUri = processUri;
      this.InternalGateway = gateway;
      this.InternalMessageType = messageType;
      this.InternalWorkflowInstanceId = workflowInstanceId;
      this.InternalState = New;

      this.InternalCreatedOn = DateTime.Now;
      this.InternalModifiedOn = this.InternalCreatedOn;

      Save();
    }

    /// <summary>
    /// Sets State to Business Object Extracted and saves at once; the message details are left as
    /// they are.
    /// </summary>
    public void PopulateBusinessObjectExtracted() {

      this.InternalState = BusinessObjectExtracted;
      this.InternalModifiedOn = System.DateTime.Now;
      Save();
    }

    /// <summary>
    /// This shorter overload passes null for originalMessageIdentifier and messageType, so
    /// SetMessageDetails keeps their stored values.
    /// </summary>
    public void PopulateMessageDetails(string recipient, string sender, string message, string characterSet) {

      Guard.Check.ArgumentNotNullString(recipient, "recipient");
      Guard.Check.ArgumentNotNullString(sender, "sender");
      Guard.Check.ArgumentNotNullString(message, "message");
      Guard.Check.ArgumentNotNullString(characterSet, "characterSet");

      SetMessageDetails(recipient, sender, message, characterSet, null, null);
    }

    /// <summary>
    /// originalMessageIdentifier is not guarded; a null or empty value leaves the stored
    /// OriginalMessageId unchanged.
    /// </summary>
    public void PopulateMessageDetails(string recipient, string sender, string message, string characterSet, string originalMessageIdentifier, string messageType) {

      Guard.Check.ArgumentNotNullString(recipient, "recipient");
      Guard.Check.ArgumentNotNullString(sender, "sender");
      Guard.Check.ArgumentNotNullString(message, "message");
      Guard.Check.ArgumentNotNullString(characterSet, "characterSet");
      Guard.Check.ArgumentNotNullString(messageType, "messageType");

      SetMessageDetails(recipient, sender, message, characterSet, originalMessageIdentifier, messageType);
    }

    private void SetMessageDetails(string recipient, string sender, string message, string characterSet, string originalMessageIdentifier, string messageType) {

      this.InternalRecipient = recipient;
      this.InternalSender = sender;
      this.InternalMessage = message;
      this.InternalCharacterSet = characterSet;
      // Setting details always moves State to Populated, whatever the previous state.
      this.InternalState = Populated;

      if (!String.IsNullOrEmpty(originalMessageIdentifier))
        this.InternalOriginalMessageId = originalMessageIdentifier;

      if (!String.IsNullOrEmpty(messageType))
        this.InternalMessageType = messageType;

      this.InternalModifiedOn = DateTime.Now;

      Save();
    }

    public void PopulateResponseReceived() {
      this.InternalState = ResponseReceived;
      this.InternalModifiedOn = System.DateTime.Now;
      Save();
    }

    public void PopulateMessageSent() {

      // SentOn and ModifiedOn come from two separate clock reads, so they can differ slightly.
      this.InternalSentOn = System.DateTime.Now;
      this.InternalState = MessageLog.Sent;
      this.InternalModifiedOn = DateTime.Now;

      Save();
    }

    #endregion Update values in MessageLog


    #region Update state
    public void PopulateWorkflowCancelled() {
      this.InternalState = WorkflowCancelled;
      this.InternalModifiedOn = System.DateTime.Now;

      Save();
    }

    public void PopulateWorkflowFailed() {
      this.InternalState = WorkflowFailed;
      this.InternalModifiedOn = System.DateTime.Now;

      Save();
    }

    /// <summary>
    /// Every Create and Populate path ends here, so each call costs one SaveChanges on this row's
    /// PersistenceManager.
    /// </summary>
    private void Save() {
      //  We always immediately save to make sure these updates do get persisted
      //  even if something goes wrong later
      PersistenceManager.SaveChanges();
    }

    #endregion Update state
  }
}
