namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Util;
    using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #region GuaranteeValidityLimitationDataTable
  [Serializable()]
  [BindingBrowsable(false)]
  public class GuaranteeValidityLimitationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    public GuaranteeValidityLimitationDataTable() {}

    protected GuaranteeValidityLimitationDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {}

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new GuaranteeValidityLimitation(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(GuaranteeValidityLimitation);
    }

    public override string DataSourceKeyName {
      get {return "default";}
    }

    private DataColumn mGuaranteeValidityLimitationIDColumn;
    public DataColumn GuaranteeValidityLimitationIDColumn {
      get {
        if (mGuaranteeValidityLimitationIDColumn != null)
          return mGuaranteeValidityLimitationIDColumn;
        mGuaranteeValidityLimitationIDColumn = GetColumn("GuaranteeValidityLimitationID", true);
        return mGuaranteeValidityLimitationIDColumn;
      }
    }
    private DataColumn mGuaranteeReferenceIDColumn;
    public DataColumn GuaranteeReferenceIDColumn {
      get {
        if (mGuaranteeReferenceIDColumn != null)
          return mGuaranteeReferenceIDColumn;
        mGuaranteeReferenceIDColumn = GetColumn("GuaranteeReferenceID", true);
        return mGuaranteeReferenceIDColumn;
      }
    }
    private DataColumn mCountryIDColumn;
    public DataColumn CountryIDColumn {
      get {
        if (mCountryIDColumn != null)
          return mCountryIDColumn;
        mCountryIDColumn = GetColumn("CountryID", true);
        return mCountryIDColumn;
      }
    }

    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      var tableMapping = new RdbTableMappingInfo((FensaFen.Persistence.EntityTable)this);
      tableMapping.SourceOwnerName = "Ncts";
      tableMapping.SourceTableName = "GuaranteeValidityLimitation";
      tableMapping.ConcurrencyColumnName = "";
      tableMapping.SourceColumnNames = "*";
      var columnMappings = tableMapping.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("GuaranteeValidityLimitationID", "GuaranteeValidityLimitationID");
      columnMappings.Add("GuaranteeReferenceID", "GuaranteeReferenceID");
      columnMappings.Add("CountryID", "CountryID");
      return tableMapping;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      GuaranteeValidityLimitationIDColumn.Caption = "GuaranteeValidityLimitationID";
      GuaranteeReferenceIDColumn.Caption = "GuaranteeReferenceID";
      CountryIDColumn.Caption = "CountryID";
    }
  }
  #endregion

  #region GuaranteeValidityLimitationDataRow
  [Serializable()]
  public abstract class GuaranteeValidityLimitationDataRow : CYRETIXBusinessObject, IRdbEntity {

    #region Ctor
    protected GuaranteeValidityLimitationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    #endregion

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public GuaranteeValidityLimitationDataTable TypedTable {
      get {return (GuaranteeValidityLimitationDataTable)Table;}
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(GuaranteeValidityLimitationDataTable);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { 
      get { return ""; }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { 
      get { return false; }
    }

    [RelationProperty("Country_GuaranteeValidityLimitation", QueryDirection.ParentQuery)]
    public virtual Country Country {
      get {
        Country value;
        if (GetInterceptor("Country", () => CountryImpl, out value)) return value; 
        return CountryImpl;
      }
      set {
        if (!SetInterceptor("Country", value, newValue => CountryImpl = newValue))
          CountryImpl = value;
      }
    }

    private Country CountryImpl {
      get { return GetParent<Country>(EntityRelations.Country_GuaranteeValidityLimitation, PersistenceManager.DefaultQueryStrategy); }
      set {
        if (value == null)
          SetNull(CountryIDColumn);
        else
          this.SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
        OnPropertyChanged(new PropertyChangedEventArgs("Country"));
      }
    }

    [RelationProperty("GuaranteeReference_GuaranteeValidityLimitation", QueryDirection.ParentQuery)]
    public virtual GuaranteeReference GuaranteeReference {
      get {
        GuaranteeReference value;
        if (GetInterceptor("GuaranteeReference", () => GuaranteeReferenceImpl, out value)) return value; 
        return GuaranteeReferenceImpl;
      }
      set {
        if (!SetInterceptor("GuaranteeReference", value, newValue => GuaranteeReferenceImpl = newValue))
          GuaranteeReferenceImpl = value;
      }
    }

    private GuaranteeReference GuaranteeReferenceImpl {
      get { return GetParent<GuaranteeReference>(EntityRelations.GuaranteeReference_GuaranteeValidityLimitation, PersistenceManager.DefaultQueryStrategy); }
      set {
        if (value == null)
          SetNull(GuaranteeReferenceIDColumn);
        else
          this.SetColumnValue(GuaranteeReferenceIDColumn, value, value.GuaranteeReferenceIDColumn);
        OnPropertyChanged(new PropertyChangedEventArgs("GuaranteeReference"));
      }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeValidityLimitationIDColumn {
      get { return this.TypedTable.GuaranteeValidityLimitationIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid GuaranteeValidityLimitationID {
      get {
        Guid value;
        if (GetInterceptor("GuaranteeValidityLimitationID", () => GuaranteeValidityLimitationIDImpl, out value)) return value;
        return GuaranteeValidityLimitationIDImpl;
      }
    }
    private Guid GuaranteeValidityLimitationIDImpl {
      get { return (Guid)this.GetColumnValue(this.GuaranteeValidityLimitationIDColumn, typeof(Guid), false); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeReferenceIDColumn {
      get { return this.TypedTable.GuaranteeReferenceIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid GuaranteeReferenceID {
      get {
        Guid value;
        if (GetInterceptor("GuaranteeReferenceID", () => GuaranteeReferenceIDImpl, out value)) return value;
        return GuaranteeReferenceIDImpl;
      }
      set {
        if (!SetInterceptor("GuaranteeReferenceID", value, newValue => GuaranteeReferenceIDImpl = newValue))
          GuaranteeReferenceIDImpl = value;
      }
    }

    private Guid GuaranteeReferenceIDImpl {
      get { return (Guid)this.GetColumnValue(this.GuaranteeReferenceIDColumn, typeof(Guid), false); }
      set { this.SetColumnValue(this.GuaranteeReferenceIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn {
      get { return this.TypedTable.CountryIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid CountryID {
      get {
        Guid value;
        if (GetInterceptor("CountryID", () => CountryIDImpl, out value)) return value;
        return CountryIDImpl;
      }
      set {
        if (!SetInterceptor("CountryID", value, newValue => CountryIDImpl = newValue))
          CountryIDImpl = value;
      }
    }

    private Guid CountryIDImpl {
      get { return (Guid)this.GetColumnValue(this.CountryIDColumn, typeof(Guid), false); }
      set { this.SetColumnValue(this.CountryIDColumn, value); }
    }

    public static readonly EntityColumn GuaranteeValidityLimitationIDEntityColumn =
      new EntityColumn(typeof(GuaranteeValidityLimitation), "GuaranteeValidityLimitationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn GuaranteeReferenceIDEntityColumn =
      new EntityColumn(typeof(GuaranteeValidityLimitation), "GuaranteeReferenceID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn CountryIDEntityColumn =
      new EntityColumn(typeof(GuaranteeValidityLimitation), "CountryID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

  }
  #endregion
}
