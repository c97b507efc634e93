/*
 * Defines the typed table for MessageLog rows: it builds MessageLog objects for new rows and
 * exposes each of its nineteen columns through a property that looks the column up once and caches
 * it. CreateTableMappingInfo binds the table to MessageLog under owner System. It maps Id and
 * MessageId under their own names, and every other source column to a DataColumn named with an
 * "Internal" prefix. InitColumnProperties then sets each column's caption back to the source name.
 * The cached column fields are not serialized, so after deserialization each property looks its
 * column up again on first use.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  ///  This table stores information about MessageLog.
  /// </summary>
  [Serializable, BindingBrowsable(false)]
  public class MessageLogDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Fields 
    /// <summary>
    /// Like every cached column field below, this is null after construction or deserialization and
    /// is filled by its property on first access.
    /// </summary>
    [NonSerialized]
    private DataColumn mIdColumn;

    [NonSerialized]
    private DataColumn mMessageIdColumn;

    [NonSerialized]
    private DataColumn mInternalOriginalMessageIdColumn;

    [NonSerialized]
    private DataColumn mInternalDirectionColumn;

    [NonSerialized]
    private DataColumn mInternalGatewayColumn;

    [NonSerialized]
    private DataColumn mInternalProcessUriColumn;

    [NonSerialized]
    private DataColumn mInternalMessageTypeColumn;

    [NonSerialized]
    private DataColumn mInternalRecipientColumn;

    [NonSerialized]
    private DataColumn mInternalSenderColumn;

    [NonSerialized]
    private DataColumn mInternalMessageColumn;

    [NonSerialized]
    private DataColumn mInternalCharacterSetColumn;

    [NonSerialized]
    private DataColumn mInternalUserIdColumn;

    [NonSerialized]
    private DataColumn mInternalEntityIdColumn;

    [NonSerialized]
    private DataColumn mInternalEntityTypeColumn;

    [NonSerialized]
    private DataColumn mInternalWorkflowInstanceIdColumn;

    [NonSerialized]
    private DataColumn mInternalStateColumn;

    [NonSerialized]
    private DataColumn mInternalCreatedOnColumn;

    [NonSerialized]
    private DataColumn mInternalModifiedOnColumn;

    [NonSerialized]
    private DataColumn mInternalSentOnColumn;
    #endregion 

    #region Construction and overrides
    
    /// <summary>
    ///  Constructor.
    /// </summary>
    public MessageLogDataTable()
        {
     }

    /// <summary>
    ///  Constructor for use in serialization.
    /// </summary>
    protected MessageLogDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
    {
    }

    /// <summary>
    /// The DataTable calls this for each new row, so every row is a MessageLog; it must agree with
    /// GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) 
    {
			return new MessageLog(pRowBuilder);
    }

    protected override Type GetRowType() 
    {
        // Reports the same row type that NewRowFromBuilder creates.
        return typeof(MessageLog);
    }
    #endregion 


    /// <summary>
    /// The name of the default DataSource for this entity.
    /// </summary>
    public override string DataSourceKeyName { get {return "default"; } }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn IdColumn
    {
        get { 
                // The first call looks up the "Id" column by name and caches it, so later calls
                // skip the lookup; the name must match the DataColumn name used in
                // CreateTableMappingInfo.
                if (mIdColumn != null) return(mIdColumn);
                mIdColumn = base.GetColumn("Id", true);
                return(mIdColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn MessageIdColumn
    {
        get { 
                if (mMessageIdColumn != null) return(mMessageIdColumn);
                mMessageIdColumn = base.GetColumn("MessageId", true);
                return(mMessageIdColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalOriginalMessageIdColumn
    {
        get { 
                if (mInternalOriginalMessageIdColumn != null) return(mInternalOriginalMessageIdColumn);
                // The DataColumn is named "InternalOriginalMessageId", while the source column is
                // "OriginalMessageId"; the mapping in CreateTableMappingInfo links the two.
                mInternalOriginalMessageIdColumn = base.GetColumn("InternalOriginalMessageId", true);
                return(mInternalOriginalMessageIdColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalDirectionColumn
    {
        get { 
                if (mInternalDirectionColumn != null) return(mInternalDirectionColumn);
                mInternalDirectionColumn = base.GetColumn("InternalDirection", true);
                return(mInternalDirectionColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalGatewayColumn
    {
        get { 
                if (mInternalGatewayColumn != null) return(mInternalGatewayColumn);
                mInternalGatewayColumn = base.GetColumn("InternalGateway", true);
                return(mInternalGatewayColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalProcessUriColumn
    {
        get { 
                if (mInternalProcessUriColumn != null) return(mInternalProcessUriColumn);
                mInternalProcessUriColumn = base.GetColumn("InternalProcessUri", true);
                return(mInternalProcessUriColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalMessageTypeColumn
    {
        get { 
                if (mInternalMessageTypeColumn != null) return(mInternalMessageTypeColumn);
                mInternalMessageTypeColumn = base.GetColumn("InternalMessageType", true);
                return(mInternalMessageTypeColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalRecipientColumn
    {
        get { 
                if (mInternalRecipientColumn != null) return(mInternalRecipientColumn);
                mInternalRecipientColumn = base.GetColumn("InternalRecipient", true);
                return(mInternalRecipientColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalSenderColumn
    {
        get { 
                if (mInternalSenderColumn != null) return(mInternalSenderColumn);
                mInternalSenderColumn = base.GetColumn("InternalSender", true);
                return(mInternalSenderColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalMessageColumn
    {
        get { 
                if (mInternalMessageColumn != null) return(mInternalMessageColumn);
                // The message body column follows the same naming: source "Message" fills the
                // DataColumn "InternalMessage".
                mInternalMessageColumn = base.GetColumn("InternalMessage", true);
                return(mInternalMessageColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalCharacterSetColumn
    {
        get { 
                if (mInternalCharacterSetColumn != null) return(mInternalCharacterSetColumn);
                mInternalCharacterSetColumn = base.GetColumn("InternalCharacterSet", true);
                return(mInternalCharacterSetColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalUserIdColumn
    {
        get { 
                if (mInternalUserIdColumn != null) return(mInternalUserIdColumn);
                mInternalUserIdColumn = base.GetColumn("InternalUserId", true);
                return(mInternalUserIdColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalEntityIdColumn
    {
        get { 
                if (mInternalEntityIdColumn != null) return(mInternalEntityIdColumn);
                mInternalEntityIdColumn = base.GetColumn("InternalEntityId", true);
                return(mInternalEntityIdColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalEntityTypeColumn
    {
        get { 
                if (mInternalEntityTypeColumn != null) return(mInternalEntityTypeColumn);
                mInternalEntityTypeColumn = base.GetColumn("InternalEntityType", true);
                return(mInternalEntityTypeColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalWorkflowInstanceIdColumn
    {
        get { 
                if (mInternalWorkflowInstanceIdColumn != null) return(mInternalWorkflowInstanceIdColumn);
                mInternalWorkflowInstanceIdColumn = base.GetColumn("InternalWorkflowInstanceId", true);
                return(mInternalWorkflowInstanceIdColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalStateColumn
    {
        get { 
                if (mInternalStateColumn != null) return(mInternalStateColumn);
                mInternalStateColumn = base.GetColumn("InternalState", true);
                return(mInternalStateColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalCreatedOnColumn
    {
        get { 
                if (mInternalCreatedOnColumn != null) return(mInternalCreatedOnColumn);
                mInternalCreatedOnColumn = base.GetColumn("InternalCreatedOn", true);
                return(mInternalCreatedOnColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalModifiedOnColumn
    {
        get { 
                if (mInternalModifiedOnColumn != null) return(mInternalModifiedOnColumn);
                mInternalModifiedOnColumn = base.GetColumn("InternalModifiedOn", true);
                return(mInternalModifiedOnColumn);
        }
    }

    /// <summary>
    /// Direct access to the column.
    /// </summary>
    public DataColumn InternalSentOnColumn
    {
        get { 
                if (mInternalSentOnColumn != null) return(mInternalSentOnColumn);
                // This is the last of the nineteen cached lookups; each one repeats the
                // null-check-then-GetColumn pattern.
                mInternalSentOnColumn = base.GetColumn("InternalSentOn", true);
                return(mInternalSentOnColumn);
        }
    }

    #region Table configuration methods and properties.
    
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
    {
        RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
        // Owner and table name together identify the source table as System.MessageLog.
        tableMappingInfo.SourceOwnerName = "System"; 
        tableMappingInfo.SourceTableName = "MessageLog"; 
        tableMappingInfo.ConcurrencyColumnName = ""; 
        // The column list is given as "*", and the mappings below decide which DataColumn receives
        // each source column.
        tableMappingInfo.SourceColumnNames = "*";
        DataColumnMappingCollection dataColumnMappingCollection = 
          tableMappingInfo.TableMapping.ColumnMappings;
        // Cleared first so that repeated calls do not add duplicate mappings, which
        // DataColumnMappingCollection rejects for the same source column.
        dataColumnMappingCollection.Clear();
            // Each Add takes the source column name, then the DataColumn name. For example, source
            // "Direction" fills "InternalDirection", which InternalDirectionColumn returns.
            dataColumnMappingCollection.Add("Id", "Id");
            dataColumnMappingCollection.Add("MessageId", "MessageId");
            dataColumnMappingCollection.Add("OriginalMessageId", "InternalOriginalMessageId");
            dataColumnMappingCollection.Add("Direction", "InternalDirection");
            dataColumnMappingCollection.Add("Gateway", "InternalGateway");
            dataColumnMappingCollection.Add("ProcessUri", "InternalProcessUri");
            dataColumnMappingCollection.Add("MessageType", "InternalMessageType");
            dataColumnMappingCollection.Add("Recipient", "InternalRecipient");
            dataColumnMappingCollection.Add("Sender", "InternalSender");
            dataColumnMappingCollection.Add("Message", "InternalMessage");
            dataColumnMappingCollection.Add("CharacterSet", "InternalCharacterSet");
            dataColumnMappingCollection.Add("UserId", "InternalUserId");
            dataColumnMappingCollection.Add("EntityId", "InternalEntityId");
            dataColumnMappingCollection.Add("EntityType", "InternalEntityType");
            dataColumnMappingCollection.Add("WorkflowInstanceId", "InternalWorkflowInstanceId");
            dataColumnMappingCollection.Add("State", "InternalState");
            dataColumnMappingCollection.Add("CreatedOn", "InternalCreatedOn");
            dataColumnMappingCollection.Add("ModifiedOn", "InternalModifiedOn");
            dataColumnMappingCollection.Add("SentOn", "InternalSentOn");
        return(tableMappingInfo);
    }

    /// <summary>
    /// Adds nothing beyond the base behaviour.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
        base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties()
    {
      // After the base call, each caption is set to the source column name, so "InternalDirection"
      // is shown as "Direction"; each access here also fills that column's cache.
      base.InitColumnProperties();
      this.IdColumn.Caption = "Id";
      this.MessageIdColumn.Caption = "MessageId";
      this.InternalOriginalMessageIdColumn.Caption = "OriginalMessageId";
      this.InternalDirectionColumn.Caption = "Direction";
      this.InternalGatewayColumn.Caption = "Gateway";
      this.InternalProcessUriColumn.Caption = "ProcessUri";
      this.InternalMessageTypeColumn.Caption = "MessageType";
      this.InternalRecipientColumn.Caption = "Recipient";
      this.InternalSenderColumn.Caption = "Sender";
      this.InternalMessageColumn.Caption = "Message";
      this.InternalCharacterSetColumn.Caption = "CharacterSet";
      this.InternalUserIdColumn.Caption = "UserId";
      this.InternalEntityIdColumn.Caption = "EntityId";
      this.InternalEntityTypeColumn.Caption = "EntityType";
      this.InternalWorkflowInstanceIdColumn.Caption = "WorkflowInstanceId";
      this.InternalStateColumn.Caption = "State";
      this.InternalCreatedOnColumn.Caption = "CreatedOn";
      this.InternalModifiedOnColumn.Caption = "ModifiedOn";
      // The last caption set; Id and MessageId keep captions equal to their own names.
      this.InternalSentOnColumn.Caption = "SentOn";
   }

    #endregion

}

}
