using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  
  public sealed class ListTextMessageView : ListTextMessageViewDataRow  {
  
    private ListTextMessageView () : this((DataRowBuilder) null) {
    }
  
    public ListTextMessageView (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
  }

  /// <summary>
  /// Represents a strongly typed in-memory cache of ListTextMessageViewDataRow objects.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ListTextMessageViewDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mTextMessageIDColumn;
    private DataColumn mMessageColumn;
    private DataColumn mSenderIDColumn;
    private DataColumn mRecipientIDColumn;
    private DataColumn mMessageStatusIDColumn;
    private DataColumn mSenderColumn;
    private DataColumn mSenderCodeColumn;
    private DataColumn mRecipientColumn;
    private DataColumn mRecipientCodeColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mStatusColumn;
    private DataColumn mIsDeletedColumn;

    public ListTextMessageViewDataTable () {

    }

    protected ListTextMessageViewDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {

    }

    protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder) {

      return new ListTextMessageView(pRowBuilder);
    }

    protected override Type GetRowType () {

      return typeof(ListTextMessageView);
    }


    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

  
    public DataColumn TextMessageIDColumn {
      get {
        if (mTextMessageIDColumn != null) {
          return (mTextMessageIDColumn);
        }
        mTextMessageIDColumn = GetColumn("TextMessageID", true);
        return mTextMessageIDColumn;
      }
    }
    public DataColumn MessageColumn {
      get {
        if (mMessageColumn != null) {
          return (mMessageColumn);
        }
        mMessageColumn = GetColumn("Message", true);
        return mMessageColumn;
      }
    }
    public DataColumn SenderIDColumn {
      get {
        if (mSenderIDColumn != null) {
          return (mSenderIDColumn);
        }
        mSenderIDColumn = GetColumn("SenderID", true);
        return mSenderIDColumn;
      }
    }
    public DataColumn RecipientIDColumn {
      get {
        if (mRecipientIDColumn != null) {
          return (mRecipientIDColumn);
        }
        mRecipientIDColumn = GetColumn("RecipientID", true);
        return mRecipientIDColumn;
      }
    }
    public DataColumn MessageStatusIDColumn {
      get {
        if (mMessageStatusIDColumn != null) {
          return (mMessageStatusIDColumn);
        }
        mMessageStatusIDColumn = GetColumn("MessageStatusID", true);
        return mMessageStatusIDColumn;
      }
    }
    public DataColumn SenderColumn {
      get {
        if (mSenderColumn != null) {
          return (mSenderColumn);
        }
        mSenderColumn = GetColumn("Sender", true);
        return mSenderColumn;
      }
    }
    public DataColumn SenderCodeColumn {
      get {
        if (mSenderCodeColumn != null) {
          return (mSenderCodeColumn);
        }
        mSenderCodeColumn = GetColumn("SenderCode", true);
        return mSenderCodeColumn;
      }
    }
    public DataColumn RecipientColumn {
      get {
        if (mRecipientColumn != null) {
          return (mRecipientColumn);
        }
        mRecipientColumn = GetColumn("Recipient", true);
        return mRecipientColumn;
      }
    }
    public DataColumn RecipientCodeColumn {
      get {
        if (mRecipientCodeColumn != null) {
          return (mRecipientCodeColumn);
        }
        mRecipientCodeColumn = GetColumn("RecipientCode", true);
        return mRecipientCodeColumn;
      }
    }
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) {
          return (mCreatedOnColumn);
        }
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) {
          return (mModifiedOnColumn);
        }
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }
    public DataColumn StatusColumn {
      get {
        if (mStatusColumn != null) {
          return (mStatusColumn);
        }
        mStatusColumn = GetColumn("Status", true);
        return mStatusColumn;
      }
    }
    public DataColumn IsDeletedColumn {
      get {
        if (mIsDeletedColumn != null) {
          return (mIsDeletedColumn);
        }
        mIsDeletedColumn = GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }


    protected override TableMappingInfo CreateTableMappingInfo () {
      var lMappingInfo = new RdbTableMappingInfo(this);
      lMappingInfo.SourceOwnerName = "Ccsuk";
      lMappingInfo.SourceTableName = "ListTextMessageView";
      lMappingInfo.ConcurrencyColumnName = "";
      lMappingInfo.SourceColumnNames = "*"; 
      var lColumnMappings = lMappingInfo.TableMapping.ColumnMappings;
      lColumnMappings.Clear();
      lColumnMappings.Add("TextMessageID", "TextMessageID");
      lColumnMappings.Add("Message", "Message");
      lColumnMappings.Add("SenderID", "SenderID");
      lColumnMappings.Add("RecipientID", "RecipientID");
      lColumnMappings.Add("MessageStatusID", "MessageStatusID");
      lColumnMappings.Add("Sender", "Sender");
      lColumnMappings.Add("SenderCode", "SenderCode");
      lColumnMappings.Add("Recipient", "Recipient");
      lColumnMappings.Add("RecipientCode", "RecipientCode");
      lColumnMappings.Add("CreatedOn", "CreatedOn");
      lColumnMappings.Add("ModifiedOn", "ModifiedOn");
      lColumnMappings.Add("MessageStatus", "Status");
      lColumnMappings.Add("IsDeleted", "IsDeleted");
      return lMappingInfo;
    }

    protected override void UpdateTableMappingInfo () {
      base.UpdateTableMappingInfo();
    }
    
    public override void InitColumnProperties () {
      base.InitColumnProperties();

      TextMessageIDColumn.Caption = "TextMessageID";
      MessageColumn.Caption = "Message";
      SenderIDColumn.Caption = "SenderID";
      RecipientIDColumn.Caption = "RecipientID";
      MessageStatusIDColumn.Caption = "MessageStatusID";
      SenderColumn.Caption = "Sender";
      SenderCodeColumn.Caption = "SenderCode";
      RecipientColumn.Caption = "Recipient";
      RecipientCodeColumn.Caption = "RecipientCode";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedOnColumn.Caption = "ModifiedOn";
      StatusColumn.Caption = "MessageStatus";
      IsDeletedColumn.Caption = "IsDeleted";
    }

    
  }
  /// <summary>
  /// Represents a strongly-typed version of <see cref="DataRow"/>.
  /// </summary>
  [Serializable]
  public abstract class ListTextMessageViewDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected ListTextMessageViewDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    //* IB_Code_Start 
    /// <summary>
    /// Gets the <see cref="ListTextMessageViewDataTable"/> that owns this entity.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
    public ListTextMessageViewDataTable TypedTable {
      get {
        return (ListTextMessageViewDataTable) Table;
      }
    }
    

    //* IB_Code_Start 
    /// <summary>
    /// For internal use only.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType () {

      return typeof(ListTextMessageViewDataTable);
    }

    #region IRdbEntity Implementation

    //* IB_Code_Start 
    /// <summary>
    /// Gets the SQL WHERE clause to use when fetching this entity.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get {
        return  "";
      }
    }

    //* IB_Code_Start 
    /// <summary>
    /// Gets a value indicating whether or not to use SQL DISTINCT when fetching this entity.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get {
        return  false;
      }
    }
    #endregion

    #region Column Accessors
  
  
                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="TextMessageID"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TextMessageIDColumn {
      get {
        return TypedTable.TextMessageIDColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="TextMessageID"/> column.
    /// </summary>
    /// <value>Type: System.Guid</value>
    //* IB_Code_End
    [DBDataType(typeof(Guid))]
    public virtual Guid TextMessageID {
      get {
        Guid lValue;
        if (GetInterceptor("TextMessageID", new PropertyGetterCore<Guid>(this.GetTextMessageIDImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetTextMessageIDImpl();
        }
      }
    }

    private Guid GetTextMessageIDImpl () {      
      return (Guid) GetColumnValue(TextMessageIDColumn, typeof(Guid), false); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="Message"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn MessageColumn {
      get {
        return TypedTable.MessageColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="Message"/> column.
    /// </summary>
    /// <value>Type: System.String</value>
    //* IB_Code_End
    [MaxTextLength(2000)]
    [DBDataType(typeof(string))]
    public virtual string Message {
      get {
        string lValue;
        if (GetInterceptor("Message", new PropertyGetterCore<string>(this.GetMessageImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetMessageImpl();
        }
      }
    }

    private string GetMessageImpl () {      
      return (string) GetColumnValue(MessageColumn, typeof(string), true); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="SenderID"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SenderIDColumn {
      get {
        return TypedTable.SenderIDColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="SenderID"/> column.
    /// </summary>
    /// <value>Type: System.Guid</value>
    //* IB_Code_End
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> SenderID {
      get {
        Nullable<Guid> lValue;
        if (GetInterceptor("SenderID", new PropertyGetterCore<Nullable<Guid>>(this.GetSenderIDImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetSenderIDImpl();
        }
      }
    }

    private Nullable<Guid> GetSenderIDImpl () {      
      return (Nullable<Guid>) GetColumnValue(SenderIDColumn, typeof(Guid), true); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="RecipientID"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RecipientIDColumn {
      get {
        return TypedTable.RecipientIDColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="RecipientID"/> column.
    /// </summary>
    /// <value>Type: System.Guid</value>
    //* IB_Code_End
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> RecipientID {
      get {
        Nullable<Guid> lValue;
        if (GetInterceptor("RecipientID", new PropertyGetterCore<Nullable<Guid>>(this.GetRecipientIDImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetRecipientIDImpl();
        }
      }
    }

    private Nullable<Guid> GetRecipientIDImpl () {      
      return (Nullable<Guid>) GetColumnValue(RecipientIDColumn, typeof(Guid), true); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="MessageStatusID"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn MessageStatusIDColumn {
      get {
        return TypedTable.MessageStatusIDColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="MessageStatusID"/> column.
    /// </summary>
    /// <value>Type: System.Guid</value>
    //* IB_Code_End
    [DBDataType(typeof(Guid))]
    public virtual Guid MessageStatusID {
      get {
        Guid lValue;
        if (GetInterceptor("MessageStatusID", new PropertyGetterCore<Guid>(this.GetMessageStatusIDImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetMessageStatusIDImpl();
        }
      }
    }

    private Guid GetMessageStatusIDImpl () {      
      return (Guid) GetColumnValue(MessageStatusIDColumn, typeof(Guid), false); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="Sender"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SenderColumn {
      get {
        return TypedTable.SenderColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="Sender"/> column.
    /// </summary>
    /// <value>Type: System.String</value>
    //* IB_Code_End
    [MaxTextLength(100)]
    [DBDataType(typeof(string))]
    public virtual string Sender {
      get {
        string lValue;
        if (GetInterceptor("Sender", new PropertyGetterCore<string>(this.GetSenderImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetSenderImpl();
        }
      }
    }

    private string GetSenderImpl () {      
      return (string) GetColumnValue(SenderColumn, typeof(string), true); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="SenderCode"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SenderCodeColumn {
      get {
        return TypedTable.SenderCodeColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="SenderCode"/> column.
    /// </summary>
    /// <value>Type: System.String</value>
    //* IB_Code_End
    [MaxTextLength(3)]
    [DBDataType(typeof(string))]
    public virtual string SenderCode {
      get {
        string lValue;
        if (GetInterceptor("SenderCode", new PropertyGetterCore<string>(this.GetSenderCodeImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetSenderCodeImpl();
        }
      }
    }

    private string GetSenderCodeImpl () {      
      return (string) GetColumnValue(SenderCodeColumn, typeof(string), true); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="Recipient"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RecipientColumn {
      get {
        return TypedTable.RecipientColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="Recipient"/> column.
    /// </summary>
    /// <value>Type: System.String</value>
    //* IB_Code_End
    [MaxTextLength(100)]
    [DBDataType(typeof(string))]
    public virtual string Recipient {
      get {
        string lValue;
        if (GetInterceptor("Recipient", new PropertyGetterCore<string>(this.GetRecipientImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetRecipientImpl();
        }
      }
    }

    private string GetRecipientImpl () {      
      return (string) GetColumnValue(RecipientColumn, typeof(string), true); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="RecipientCode"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RecipientCodeColumn {
      get {
        return TypedTable.RecipientCodeColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="RecipientCode"/> column.
    /// </summary>
    /// <value>Type: System.String</value>
    //* IB_Code_End
    [MaxTextLength(3)]
    [DBDataType(typeof(string))]
    public virtual string RecipientCode {
      get {
        string lValue;
        if (GetInterceptor("RecipientCode", new PropertyGetterCore<string>(this.GetRecipientCodeImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetRecipientCodeImpl();
        }
      }
    }

    private string GetRecipientCodeImpl () {      
      return (string) GetColumnValue(RecipientCodeColumn, typeof(string), true); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="CreatedOn"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn {
      get {
        return TypedTable.CreatedOnColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="CreatedOn"/> column.
    /// </summary>
    /// <value>Type: System.DateTime</value>
    //* IB_Code_End
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get {
        DateTime lValue;
        if (GetInterceptor("CreatedOn", new PropertyGetterCore<DateTime>(this.GetCreatedOnImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetCreatedOnImpl();
        }
      }
    }

    private DateTime GetCreatedOnImpl () {      
      return (DateTime) GetColumnValue(CreatedOnColumn, typeof(DateTime), false); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="ModifiedOn"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn {
      get {
        return TypedTable.ModifiedOnColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="ModifiedOn"/> column.
    /// </summary>
    /// <value>Type: System.DateTime</value>
    //* IB_Code_End
    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      get {
        DateTime lValue;
        if (GetInterceptor("ModifiedOn", new PropertyGetterCore<DateTime>(this.GetModifiedOnImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetModifiedOnImpl();
        }
      }
    }

    private DateTime GetModifiedOnImpl () {      
      return (DateTime) GetColumnValue(ModifiedOnColumn, typeof(DateTime), false); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="Status"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn StatusColumn {
      get {
        return TypedTable.StatusColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="Status"/> column.
    /// </summary>
    /// <value>Type: System.String</value>
    //* IB_Code_End
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string Status {
      get {
        string lValue;
        if (GetInterceptor("Status", new PropertyGetterCore<string>(this.GetStatusImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetStatusImpl();
        }
      }
    }

    private string GetStatusImpl () {      
      return (string) GetColumnValue(StatusColumn, typeof(string), true); 
    }

    // ********************************

                            
    //* IB_Code_Start
    /// <summary>
    /// Gets the <see cref="DataColumn"/> for the <see cref="IsDeleted"/> property.
    /// </summary>
    //* IB_Code_End
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn IsDeletedColumn {
      get {
        return TypedTable.IsDeletedColumn;
      }
    }

    //* IB_Code_Start
    /// <summary>
    /// Gets the (<see cref="DataTable"/> column value for the <see cref="IsDeleted"/> column.
    /// </summary>
    /// <value>Type: System.Boolean</value>
    //* IB_Code_End
    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      get {
        bool lValue;
        if (GetInterceptor("IsDeleted", new PropertyGetterCore<bool>(this.GetIsDeletedImpl), out lValue)) {
          return lValue;
        } else {
          return this.GetIsDeletedImpl();
        }
      }
    }

    private bool GetIsDeletedImpl () {      
      return (bool) GetColumnValue(IsDeletedColumn, typeof(bool), false); 
    }
    #endregion

    #region EntityColumns
  
    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="TextMessageID"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn TextMessageIDEntityColumn = new EntityColumn(typeof(ListTextMessageView), "TextMessageID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="Message"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn MessageEntityColumn = new EntityColumn(typeof(ListTextMessageView), "Message", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="SenderID"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn SenderIDEntityColumn = new EntityColumn(typeof(ListTextMessageView), "SenderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="RecipientID"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn RecipientIDEntityColumn = new EntityColumn(typeof(ListTextMessageView), "RecipientID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="MessageStatusID"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn MessageStatusIDEntityColumn = new EntityColumn(typeof(ListTextMessageView), "MessageStatusID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="Sender"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn SenderEntityColumn = new EntityColumn(typeof(ListTextMessageView), "Sender", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="SenderCode"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn SenderCodeEntityColumn = new EntityColumn(typeof(ListTextMessageView), "SenderCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="Recipient"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn RecipientEntityColumn = new EntityColumn(typeof(ListTextMessageView), "Recipient", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="RecipientCode"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn RecipientCodeEntityColumn = new EntityColumn(typeof(ListTextMessageView), "RecipientCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="CreatedOn"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ListTextMessageView), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="ModifiedOn"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ListTextMessageView), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="Status"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn StatusEntityColumn = new EntityColumn(typeof(ListTextMessageView), "Status", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    //* IB_Code_Start
    /// <summary>
    /// Metadata for the <see cref="IsDeleted"/> entity column.
    /// </summary>
    //* IB_Code_End
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ListTextMessageView), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
