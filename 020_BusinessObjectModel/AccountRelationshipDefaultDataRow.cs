namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Class representing an <see cref='System.Data.DataRow'/> within an <see cref='AccountRelationshipDefaultDataTable'/>.
  /// </summary>
  [Serializable()]
  public abstract class AccountRelationshipDefaultDataRow : CYRETIXBusinessObject, IRdbEntity{

    #region EntityRow Properties

    /// <summary>
    /// Gets the <see cref='AccountRelationshipDefaultDataTable'/> for this row.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public AccountRelationshipDefaultDataTable TypedTable {
      get { return (AccountRelationshipDefaultDataTable) (this.Table); }
    }

    /// <summary>
    /// Gets the <see cref='Type'/> for this table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() { return typeof(AccountRelationshipDefaultDataTable); }

    /// <summary>
    /// Gets the <see cref='SqlWhereClause'/> for this table.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }
    /// <summary>
    /// Gets the value of the <see cref='ForceSqlDistinct'/> for this table.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }
    /// <summary>
    /// protected constructor. Called on re-hydration.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    protected AccountRelationshipDefaultDataRow(DataRowBuilder pRowBuilder)
    : base(pRowBuilder) {}

    #endregion // End of EntityRow Properties

    #region Relation Properties
    #region accountRelationshipDefaultLinkAccountRelationship

    /// <summary>
    /// Gets or sets the owning <see cref='AccountRelationship'/> instance. 
    /// </summary>
	[RelationProperty("AccountRelationship_AccountRelationshipDefault", QueryDirection.ParentQuery)]
    public virtual AccountRelationship AccountRelationship {
      get {
        AccountRelationship value;
        if (GetInterceptor<AccountRelationship>("AccountRelationship", delegate {
          return GetAccountRelationshipImpl(); }, out value)) {
          return (AccountRelationship) value;
        }
        else {
          return GetAccountRelationshipImpl();
        }
      }
      set {
        if (!SetInterceptor<AccountRelationship>("AccountRelationship", value, delegate(AccountRelationship v) { SetAccountRelationshipImpl(v); })) {
          SetAccountRelationshipImpl(value);
        }
      }
    }

    /// <summary>
    /// Gets the owning <see cref='AccountRelationship'/> instance.
    /// </summary>
    private AccountRelationship GetAccountRelationshipImpl() {
      return GetParent<AccountRelationship>(EntityRelations.AccountRelationship_AccountRelationshipDefault, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Sets the associated <see cref='AccountRelationship'/> instance.
    /// </summary>
    private void SetAccountRelationshipImpl(AccountRelationship value) {
      if (value == null) {
        this.SetNull(AccountRelationshipIDColumn);
      } else {
        this.SetColumnValue(AccountRelationshipIDColumn, value, value.AccountRelationshipIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AccountRelationship"));
    }
	#endregion

    #region accountRelationshipDefaultLinkValuationAdjustment

    /// <summary>
    /// Gets or sets the owning <see cref='ValuationAdjustment'/> instance. 
    /// </summary>
	[RelationProperty("ValuationAdjustment_AccountRelationshipDefault", QueryDirection.ParentQuery)]
    public virtual ValuationAdjustment ValuationAdjustment {
      get {
        ValuationAdjustment value;
        if (GetInterceptor<ValuationAdjustment>("ValuationAdjustment", delegate {
          return GetValuationAdjustmentImpl(); }, out value)) {
          return (ValuationAdjustment) value;
        }
        else {
          return GetValuationAdjustmentImpl();
        }
      }
      set {
        if (!SetInterceptor<ValuationAdjustment>("ValuationAdjustment", value, delegate(ValuationAdjustment v) { SetValuationAdjustmentImpl(v); })) {
          SetValuationAdjustmentImpl(value);
        }
      }
    }

    /// <summary>
    /// Gets the owning <see cref='ValuationAdjustment'/> instance.
    /// </summary>
    private ValuationAdjustment GetValuationAdjustmentImpl() {
      return GetParent<ValuationAdjustment>(EntityRelations.ValuationAdjustment_AccountRelationshipDefault, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Sets the associated <see cref='ValuationAdjustment'/> instance.
    /// </summary>
    private void SetValuationAdjustmentImpl(ValuationAdjustment value) {
      if (value == null) {
        this.SetNull(ValuationAdjustmentIDColumn);
      } else {
        this.SetColumnValue(ValuationAdjustmentIDColumn, value, value.ValuationAdjustmentIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ValuationAdjustment"));
    }
	#endregion

    #region accountRelationshipDefaultLinkValuationMethod

    /// <summary>
    /// Gets or sets the owning <see cref='ValuationMethod'/> instance. 
    /// </summary>
	[RelationProperty("ValuationMethod_AccountRelationshipDefault", QueryDirection.ParentQuery)]
    public virtual ValuationMethod ValuationMethod {
      get {
        ValuationMethod value;
        if (GetInterceptor<ValuationMethod>("ValuationMethod", delegate {
          return GetValuationMethodImpl(); }, out value)) {
          return (ValuationMethod) value;
        }
        else {
          return GetValuationMethodImpl();
        }
      }
      set {
        if (!SetInterceptor<ValuationMethod>("ValuationMethod", value, delegate(ValuationMethod v) { SetValuationMethodImpl(v); })) {
          SetValuationMethodImpl(value);
        }
      }
    }

    /// <summary>
    /// Gets the owning <see cref='ValuationMethod'/> instance.
    /// </summary>
    private ValuationMethod GetValuationMethodImpl() {
      return GetParent<ValuationMethod>(EntityRelations.ValuationMethod_AccountRelationshipDefault, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Sets the associated <see cref='ValuationMethod'/> instance.
    /// </summary>
    private void SetValuationMethodImpl(ValuationMethod value) {
      if (value == null) {
        this.SetNull(ValuationMethodIDColumn);
      } else {
        this.SetColumnValue(ValuationMethodIDColumn, value, value.ValuationMethodIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ValuationMethod"));
    }
	#endregion

    #region accountRelationshipDefaultLinkIncoTerm

    /// <summary>
    /// Gets or sets the owning <see cref='IncoTerm'/> instance. 
    /// </summary>
	[RelationProperty("IncoTerm_AccountRelationshipDefault", QueryDirection.ParentQuery)]
    public virtual IncoTerm IncoTerm {
      get {
        IncoTerm value;
        if (GetInterceptor<IncoTerm>("IncoTerm", delegate {
          return GetIncoTermImpl(); }, out value)) {
          return (IncoTerm) value;
        }
        else {
          return GetIncoTermImpl();
        }
      }
      set {
        if (!SetInterceptor<IncoTerm>("IncoTerm", value, delegate(IncoTerm v) { SetIncoTermImpl(v); })) {
          SetIncoTermImpl(value);
        }
      }
    }

    /// <summary>
    /// Gets the owning <see cref='IncoTerm'/> instance.
    /// </summary>
    private IncoTerm GetIncoTermImpl() {
      return GetParent<IncoTerm>(EntityRelations.IncoTerm_AccountRelationshipDefault, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Sets the associated <see cref='IncoTerm'/> instance.
    /// </summary>
    private void SetIncoTermImpl(IncoTerm value) {
      if (value == null) {
        this.SetNull(IncotermIDColumn);
      } else {
        this.SetColumnValue(IncotermIDColumn, value, value.IncoTermIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IncoTerm"));
    }
	#endregion

    #endregion

    #region Column Properties

    /// <summary>
    /// Gets the <see cref='DataColumn'/> for the <see cref='AccountRelationshipDefaultID'/> property value.
    /// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AccountRelationshipDefaultIDColumn {
      get { return TypedTable.AccountRelationshipDefaultIDColumn; }
    }

    /// <summary>
    /// Gets the value of the <see cref='AccountRelationshipDefaultID'/> property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountRelationshipDefaultID {
      get {
        System.Guid value;
        if (GetInterceptor<System.Guid>("AccountRelationshipDefaultID", delegate {
          return GetAccountRelationshipDefaultIDImpl(); }, out value)) {
          return (System.Guid) value;
        }
        else {
          return GetAccountRelationshipDefaultIDImpl();
        }
      }
    }

    private System.Guid GetAccountRelationshipDefaultIDImpl() {
      return (System.Guid) GetColumnValue(AccountRelationshipDefaultIDColumn, typeof(System.Guid), /*nullValue*/false);
    }

    /// <summary>
    /// Gets the <see cref='DataColumn'/> for the <see cref='AccountRelationshipID'/> property value.
    /// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AccountRelationshipIDColumn {
      get { return TypedTable.AccountRelationshipIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref='AccountRelationshipID'/> property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountRelationshipID {
      get {
        System.Guid value;
        if (GetInterceptor<System.Guid>("AccountRelationshipID", delegate {
          return GetAccountRelationshipIDImpl(); }, out value)) {
          return (System.Guid) value;
        }
        else {
          return GetAccountRelationshipIDImpl();
        }
      }
      set {
        if (!SetInterceptor<System.Guid>("AccountRelationshipID", value, delegate(System.Guid v) { SetAccountRelationshipIDImpl(v); })) {
          SetAccountRelationshipIDImpl(value);
        }
      }
    }

    private System.Guid GetAccountRelationshipIDImpl() {
      return (System.Guid) GetColumnValue(AccountRelationshipIDColumn, typeof(System.Guid), /*nullValue*/false);
    }

    private void SetAccountRelationshipIDImpl(System.Guid value) {
      this.SetColumnValue(AccountRelationshipIDColumn, value);
    }

    /// <summary>
    /// Gets the <see cref='DataColumn'/> for the <see cref='IncotermID'/> property value.
    /// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn IncotermIDColumn {
      get { return TypedTable.IncotermIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref='IncotermID'/> property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> IncotermID {
      get {
        System.Nullable<System.Guid> value;
        if (GetInterceptor<System.Nullable<System.Guid>>("IncotermID", delegate {
          return GetIncotermIDImpl(); }, out value)) {
          return (System.Nullable<System.Guid>) value;
        }
        else {
          return GetIncotermIDImpl();
        }
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("IncotermID", value, delegate(System.Nullable<System.Guid> v) { SetIncotermIDImpl(v); })) {
          SetIncotermIDImpl(value);
        }
      }
    }

    private System.Nullable<System.Guid> GetIncotermIDImpl() {
      return (System.Nullable<System.Guid>) GetColumnValue(IncotermIDColumn, typeof(System.Guid), /*nullValue*/true);
    }

    private void SetIncotermIDImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(IncotermIDColumn, value);
    }

    /// <summary>
    /// Gets the <see cref='DataColumn'/> for the <see cref='ValuationMethodID'/> property value.
    /// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ValuationMethodIDColumn {
      get { return TypedTable.ValuationMethodIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref='ValuationMethodID'/> property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ValuationMethodID {
      get {
        System.Nullable<System.Guid> value;
        if (GetInterceptor<System.Nullable<System.Guid>>("ValuationMethodID", delegate {
          return GetValuationMethodIDImpl(); }, out value)) {
          return (System.Nullable<System.Guid>) value;
        }
        else {
          return GetValuationMethodIDImpl();
        }
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("ValuationMethodID", value, delegate(System.Nullable<System.Guid> v) { SetValuationMethodIDImpl(v); })) {
          SetValuationMethodIDImpl(value);
        }
      }
    }

    private System.Nullable<System.Guid> GetValuationMethodIDImpl() {
      return (System.Nullable<System.Guid>) GetColumnValue(ValuationMethodIDColumn, typeof(System.Guid), /*nullValue*/true);
    }

    private void SetValuationMethodIDImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(ValuationMethodIDColumn, value);
    }

    /// <summary>
    /// Gets the <see cref='DataColumn'/> for the <see cref='ValuationAdjustmentID'/> property value.
    /// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ValuationAdjustmentIDColumn {
      get { return TypedTable.ValuationAdjustmentIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref='ValuationAdjustmentID'/> property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ValuationAdjustmentID {
      get {
        System.Nullable<System.Guid> value;
        if (GetInterceptor<System.Nullable<System.Guid>>("ValuationAdjustmentID", delegate {
          return GetValuationAdjustmentIDImpl(); }, out value)) {
          return (System.Nullable<System.Guid>) value;
        }
        else {
          return GetValuationAdjustmentIDImpl();
        }
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("ValuationAdjustmentID", value, delegate(System.Nullable<System.Guid> v) { SetValuationAdjustmentIDImpl(v); })) {
          SetValuationAdjustmentIDImpl(value);
        }
      }
    }

    private System.Nullable<System.Guid> GetValuationAdjustmentIDImpl() {
      return (System.Nullable<System.Guid>) GetColumnValue(ValuationAdjustmentIDColumn, typeof(System.Guid), /*nullValue*/true);
    }

    private void SetValuationAdjustmentIDImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(ValuationAdjustmentIDColumn, value);
    }

    /// <summary>
    /// Gets the <see cref='DataColumn'/> for the <see cref='ValuationAdjustmentPercentage'/> property value.
    /// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ValuationAdjustmentPercentageColumn {
      get { return TypedTable.ValuationAdjustmentPercentageColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref='ValuationAdjustmentPercentage'/> property.
    /// </summary>
    [DBDataType(typeof(Decimal))]
    public virtual System.Nullable<Decimal> ValuationAdjustmentPercentage {
      get {
        System.Nullable<Decimal> value;
        if (GetInterceptor<System.Nullable<Decimal>>("ValuationAdjustmentPercentage", delegate {
          return GetValuationAdjustmentPercentageImpl(); }, out value)) {
          return (System.Nullable<Decimal>) value;
        }
        else {
          return GetValuationAdjustmentPercentageImpl();
        }
      }
      set {
        if (!SetInterceptor<System.Nullable<Decimal>>("ValuationAdjustmentPercentage", value, delegate(System.Nullable<Decimal> v) { SetValuationAdjustmentPercentageImpl(v); })) {
          SetValuationAdjustmentPercentageImpl(value);
        }
      }
    }

    private System.Nullable<Decimal> GetValuationAdjustmentPercentageImpl() {
      return (System.Nullable<Decimal>) GetColumnValue(ValuationAdjustmentPercentageColumn, typeof(Decimal), /*nullValue*/true);
    }

    private void SetValuationAdjustmentPercentageImpl(System.Nullable<Decimal> value) {
      this.SetColumnValue(ValuationAdjustmentPercentageColumn, value);
    }

    /// <summary>
    /// Gets the <see cref='DataColumn'/> for the <see cref='RowVersion'/> property value.
    /// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref='RowVersion'/> property.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual System.Int32 RowVersion {
      get {
        System.Int32 value;
        if (GetInterceptor<System.Int32>("RowVersion", delegate {
          return GetRowVersionImpl(); }, out value)) {
          return (System.Int32) value;
        }
        else {
          return GetRowVersionImpl();
        }
      }
      set {
        if (!SetInterceptor<System.Int32>("RowVersion", value, delegate(System.Int32 v) { SetRowVersionImpl(v); })) {
          SetRowVersionImpl(value);
        }
      }
    }

    private System.Int32 GetRowVersionImpl() {
      return (System.Int32) GetColumnValue(RowVersionColumn, typeof(Int32), /*nullValue*/false);
    }

    private void SetRowVersionImpl(System.Int32 value) {
      this.SetColumnValue(RowVersionColumn, value);
    }

    #endregion // eof Column Properties

    #region Entity Columns
    /// <summary>
    /// Provides static <see cref='EntityColumn'/> instances associated with the attributes defined on this class.
    /// </summary>
    public static readonly EntityColumn AccountRelationshipDefaultIDEntityColumn = new EntityColumn(typeof(AccountRelationshipDefault), "AccountRelationshipDefaultID", typeof(System.Guid), /*allowNull*/false, /*isKey*/true, /*isComputed*/false, /*accessType*/DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides static <see cref='EntityColumn'/> instances associated with the attributes defined on this class.
    /// </summary>
    public static readonly EntityColumn AccountRelationshipIDEntityColumn = new EntityColumn(typeof(AccountRelationshipDefault), "AccountRelationshipID", typeof(System.Guid), /*allowNull*/false, /*isKey*/false, /*isComputed*/false, /*accessType*/DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides static <see cref='EntityColumn'/> instances associated with the attributes defined on this class.
    /// </summary>
    public static readonly EntityColumn IncotermIDEntityColumn = new EntityColumn(typeof(AccountRelationshipDefault), "IncotermID", typeof(System.Guid), /*allowNull*/true, /*isKey*/false, /*isComputed*/false, /*accessType*/DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides static <see cref='EntityColumn'/> instances associated with the attributes defined on this class.
    /// </summary>
    public static readonly EntityColumn ValuationMethodIDEntityColumn = new EntityColumn(typeof(AccountRelationshipDefault), "ValuationMethodID", typeof(System.Guid), /*allowNull*/true, /*isKey*/false, /*isComputed*/false, /*accessType*/DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides static <see cref='EntityColumn'/> instances associated with the attributes defined on this class.
    /// </summary>
    public static readonly EntityColumn ValuationAdjustmentIDEntityColumn = new EntityColumn(typeof(AccountRelationshipDefault), "ValuationAdjustmentID", typeof(System.Guid), /*allowNull*/true, /*isKey*/false, /*isComputed*/false, /*accessType*/DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides static <see cref='EntityColumn'/> instances associated with the attributes defined on this class.
    /// </summary>
    public static readonly EntityColumn ValuationAdjustmentPercentageEntityColumn = new EntityColumn(typeof(AccountRelationshipDefault), "ValuationAdjustmentPercentage", typeof(decimal), /*allowNull*/true, /*isKey*/false, /*isComputed*/false, /*accessType*/DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides static <see cref='EntityColumn'/> instances associated with the attributes defined on this class.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(AccountRelationshipDefault), "RowVersion", typeof(System.Int32), /*allowNull*/false, /*isKey*/false, /*isComputed*/false, /*accessType*/DataSourceAccessType.ReadWrite);
    #endregion
  }
}
