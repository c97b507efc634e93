// Written for 202: the generated pieces of the CrmDeclarationDefault entity that the first commit lacks (CrmDeclarationDefaultDataTable, CrmDeclarationDefaultDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's CrmDeclarationDefaultDataRow that this part uses; relation properties: those the callers use (CrmDeclarationDefaultBranchReferences).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="CrmDeclarationDefault"/> entities (Declaration.CrmDeclarationDefault).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CrmDeclarationDefaultDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public CrmDeclarationDefaultDataTable() { }

    /// <summary>
    /// Serialization constructor. The serialization machinery calls it to rebuild the table, and it
    /// hands the stored state straight to the base class.
    /// </summary>
    protected CrmDeclarationDefaultDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// The DataTable calls this hook for every new row, so each row of this table is a
    /// CrmDeclarationDefault. The TypedTable cast in CrmDeclarationDefaultDataRow depends on this;
    /// if another row class were built here, every column property of the row would fail on that
    /// cast.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new CrmDeclarationDefault(pRowBuilder); }

    /// <summary>
    /// Must report the same class that NewRowFromBuilder builds, so the declared row type and the
    /// actual rows agree.
    /// </summary>
    protected override Type GetRowType() { return typeof(CrmDeclarationDefault); }

    /// <summary>
    /// Every column property here looks its column up by a literal name. Each string matches the
    /// name passed to the corresponding EntityColumn field in CrmDeclarationDefaultDataRow, so
    /// renaming a column means changing both strings.
    /// </summary>
    public DataColumn CrmDeclarationDefaultIDColumn { get { return GetColumn("CrmDeclarationDefaultID"); } }

    public DataColumn AccountIDColumn { get { return GetColumn("AccountID"); } }

    public DataColumn DefaultCountryIDColumn { get { return GetColumn("DefaultCountryID"); } }

    public DataColumn RepresentationIDColumn { get { return GetColumn("RepresentationID"); } }

    public DataColumn DefermentPrefixIDColumn { get { return GetColumn("DefermentPrefixID"); } }

    public DataColumn DefaultRemovalCustomerIDColumn { get { return GetColumn("DefaultRemovalCustomerID"); } }

    public DataColumn DefaultIsdBadgeIDColumn { get { return GetColumn("DefaultIsdBadgeID"); } }

    public DataColumn DefermentNumberColumn { get { return GetColumn("DefermentNumber"); } }

    public DataColumn AlwaysUseDefermentColumn { get { return GetColumn("AlwaysUseDeferment"); } }

    public DataColumn IsPrimaryDeclarantColumn { get { return GetColumn("IsPrimaryDeclarant"); } }

    public DataColumn UseEoriOnImportDeclarationsColumn { get { return GetColumn("UseEoriOnImportDeclarations"); } }

    public DataColumn UseEoriOnExportDeclarationsColumn { get { return GetColumn("UseEoriOnExportDeclarations"); } }

    public DataColumn CfspAuthorisedColumn { get { return GetColumn("CfspAuthorised"); } }

    public DataColumn RequiresSupplementaryDeclarationsColumn { get { return GetColumn("RequiresSupplementaryDeclarations"); } }

    public DataColumn RequiresFsdColumn { get { return GetColumn("RequiresFsd"); } }

    public DataColumn DefaultSfdCpcCodeColumn { get { return GetColumn("DefaultSfdCpcCode"); } }

    public DataColumn DefaultIsdCpcCodeColumn { get { return GetColumn("DefaultIsdCpcCode"); } }

    public DataColumn DefaultIswCpcCodeColumn { get { return GetColumn("DefaultIswCpcCode"); } }

    public DataColumn DefaultWarehouseIdentityColumn { get { return GetColumn("DefaultWarehouseIdentity"); } }

    public DataColumn DefaultWarehouseSiteColumn { get { return GetColumn("DefaultWarehouseSite"); } }

    public DataColumn InsurancePercentageColumn { get { return GetColumn("InsurancePercentage"); } }

    public DataColumn AutoAddInsurancePercentageColumn { get { return GetColumn("AutoAddInsurancePercentage"); } }

    /// <summary>
    /// Looked up like the other columns. The row side types it as a non-nullable int.
    /// </summary>
    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    public DataColumn DefaultInventoryLinkedOceanSubDivisionIDColumn { get { return GetColumn("DefaultInventoryLinkedOceanSubDivisionID"); } }

    public DataColumn DefaultNonInventoryLinkedSubDivisionIDColumn { get { return GetColumn("DefaultNonInventoryLinkedSubDivisionID"); } }

    public DataColumn IsPrimaryCfspDeclarantColumn { get { return GetColumn("IsPrimaryCfspDeclarant"); } }

    public DataColumn UsePostponedVatColumn { get { return GetColumn("UsePostponedVat"); } }

    /// <summary>
    /// Binds the table to the object CrmDeclarationDefault owned by Declaration in the relational
    /// source. The owner and table names together pick the database object that reads and writes go
    /// to.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "CrmDeclarationDefault";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="CrmDeclarationDefault"/> entity.</summary>
  [Serializable]
  public abstract class CrmDeclarationDefaultDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract, so concrete rows come only from CrmDeclarationDefault, the class the table's row
    /// factory creates.
    /// </summary>
    protected CrmDeclarationDefaultDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the row's Table to CrmDeclarationDefaultDataTable, and each column property reads
    /// through it. A row held by a table of another type makes the cast throw InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CrmDeclarationDefaultDataTable TypedTable { get { return (CrmDeclarationDefaultDataTable)Table; } }

    /// <summary>
    /// Declared new and static, so asking this row type for its table type gives
    /// CrmDeclarationDefaultDataTable rather than the base class's answer.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(CrmDeclarationDefaultDataTable); }

    /// <summary>
    /// The only EntityColumn in this class whose second flag is true. Its value property below has
    /// a getter and no setter, so the key cannot be assigned through the typed property.
    /// </summary>
    public static readonly EntityColumn CrmDeclarationDefaultIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "CrmDeclarationDefaultID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CrmDeclarationDefaultIDColumn { get { return TypedTable.CrmDeclarationDefaultIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CrmDeclarationDefaultID {
      // Unboxes to Guid, so a null from GetColumnValue would throw NullReferenceException here
      // instead of giving Guid.Empty.
      get { return (Guid)GetColumnValue(CrmDeclarationDefaultIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Each column follows the same three-part pattern: a static EntityColumn that describes it for
    /// the type without needing a row, a DataColumn property that resolves it through TypedTable,
    /// and a value property that calls GetColumnValue and SetColumnValue with that DataColumn.
    /// </summary>
    public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "AccountID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountIDColumn { get { return TypedTable.AccountIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AccountID {
      get { return (Guid)GetColumnValue(AccountIDColumn, typeof(Guid), false); }
      // The Guid is boxed and written through SetColumnValue on this row's own table column.
      set { SetColumnValue(AccountIDColumn, value); }
    }

    /// <summary>
    /// The first flag is true here and on every column whose getter passes true to GetColumnValue
    /// and returns a nullable type or string. It is false on AccountID, the key and the plain bool
    /// and int columns.
    /// </summary>
    public static readonly EntityColumn DefaultCountryIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultCountryIDColumn { get { return TypedTable.DefaultCountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DefaultCountryID {
      // The cast to Guid? means a null from GetColumnValue yields a Guid? without a value instead
      // of throwing, so callers must check HasValue before using .Value.
      get { return (Guid?)GetColumnValue(DefaultCountryIDColumn, typeof(Guid), true); }
      // Assigning null boxes a Guid? that has no value, which gives a null reference.
      // SetColumnValue therefore receives null, not Guid.Empty.
      set { SetColumnValue(DefaultCountryIDColumn, value); }
    }

    public static readonly EntityColumn RepresentationIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "RepresentationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RepresentationIDColumn { get { return TypedTable.RepresentationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? RepresentationID {
      get { return (Guid?)GetColumnValue(RepresentationIDColumn, typeof(Guid), true); }
      set { SetColumnValue(RepresentationIDColumn, value); }
    }

    public static readonly EntityColumn DefermentPrefixIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefermentPrefixID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefermentPrefixIDColumn { get { return TypedTable.DefermentPrefixIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DefermentPrefixID {
      get { return (Guid?)GetColumnValue(DefermentPrefixIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DefermentPrefixIDColumn, value); }
    }

    public static readonly EntityColumn DefaultRemovalCustomerIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultRemovalCustomerID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultRemovalCustomerIDColumn { get { return TypedTable.DefaultRemovalCustomerIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DefaultRemovalCustomerID {
      get { return (Guid?)GetColumnValue(DefaultRemovalCustomerIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DefaultRemovalCustomerIDColumn, value); }
    }

    public static readonly EntityColumn DefaultIsdBadgeIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultIsdBadgeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultIsdBadgeIDColumn { get { return TypedTable.DefaultIsdBadgeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DefaultIsdBadgeID {
      get { return (Guid?)GetColumnValue(DefaultIsdBadgeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DefaultIsdBadgeIDColumn, value); }
    }

    /// <summary>
    /// A string column flagged nullable. The getter passes true, and the cast to string carries
    /// null through unchanged.
    /// </summary>
    public static readonly EntityColumn DefermentNumberEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefermentNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefermentNumberColumn { get { return TypedTable.DefermentNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefermentNumber {
      get { return (string)GetColumnValue(DefermentNumberColumn, typeof(string), true); }
      // The value goes to SetColumnValue as given; nothing here trims it or checks its length or
      // format.
      set { SetColumnValue(DefermentNumberColumn, value); }
    }

    /// <summary>
    /// A non-nullable bool. The first flag is false, and the getter below passes false to
    /// GetColumnValue.
    /// </summary>
    public static readonly EntityColumn AlwaysUseDefermentEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "AlwaysUseDeferment", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AlwaysUseDefermentColumn { get { return TypedTable.AlwaysUseDefermentColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool AlwaysUseDeferment {
      // Unboxes to bool, so a null from GetColumnValue would throw NullReferenceException rather
      // than read as false.
      get { return (bool)GetColumnValue(AlwaysUseDefermentColumn, typeof(bool), false); }
      set { SetColumnValue(AlwaysUseDefermentColumn, value); }
    }

    public static readonly EntityColumn IsPrimaryDeclarantEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "IsPrimaryDeclarant", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPrimaryDeclarantColumn { get { return TypedTable.IsPrimaryDeclarantColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsPrimaryDeclarant {
      get { return (bool)GetColumnValue(IsPrimaryDeclarantColumn, typeof(bool), false); }
      set { SetColumnValue(IsPrimaryDeclarantColumn, value); }
    }

    public static readonly EntityColumn UseEoriOnImportDeclarationsEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "UseEoriOnImportDeclarations", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UseEoriOnImportDeclarationsColumn { get { return TypedTable.UseEoriOnImportDeclarationsColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool UseEoriOnImportDeclarations {
      get { return (bool)GetColumnValue(UseEoriOnImportDeclarationsColumn, typeof(bool), false); }
      set { SetColumnValue(UseEoriOnImportDeclarationsColumn, value); }
    }

    public static readonly EntityColumn UseEoriOnExportDeclarationsEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "UseEoriOnExportDeclarations", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UseEoriOnExportDeclarationsColumn { get { return TypedTable.UseEoriOnExportDeclarationsColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool UseEoriOnExportDeclarations {
      get { return (bool)GetColumnValue(UseEoriOnExportDeclarationsColumn, typeof(bool), false); }
      set { SetColumnValue(UseEoriOnExportDeclarationsColumn, value); }
    }

    public static readonly EntityColumn CfspAuthorisedEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "CfspAuthorised", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CfspAuthorisedColumn { get { return TypedTable.CfspAuthorisedColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool CfspAuthorised {
      get { return (bool)GetColumnValue(CfspAuthorisedColumn, typeof(bool), false); }
      set { SetColumnValue(CfspAuthorisedColumn, value); }
    }

    /// <summary>
    /// Typed bool? with the first flag true, so the value has three states: true, false, or null.
    /// </summary>
    public static readonly EntityColumn RequiresSupplementaryDeclarationsEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "RequiresSupplementaryDeclarations", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RequiresSupplementaryDeclarationsColumn { get { return TypedTable.RequiresSupplementaryDeclarationsColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool? RequiresSupplementaryDeclarations {
      // The cast to bool? keeps null apart from false. For example, a null returned by
      // GetColumnValue reads as a bool? without a value, so a caller testing == false gets false
      // for it.
      get { return (bool?)GetColumnValue(RequiresSupplementaryDeclarationsColumn, typeof(bool), true); }
      set { SetColumnValue(RequiresSupplementaryDeclarationsColumn, value); }
    }

    public static readonly EntityColumn RequiresFsdEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "RequiresFsd", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RequiresFsdColumn { get { return TypedTable.RequiresFsdColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool? RequiresFsd {
      // Same three-state reading as RequiresSupplementaryDeclarations. The two flags are
      // independent, and setting one changes nothing in the other.
      get { return (bool?)GetColumnValue(RequiresFsdColumn, typeof(bool), true); }
      set { SetColumnValue(RequiresFsdColumn, value); }
    }

    /// <summary>
    /// The three CPC code columns are nullable strings, and their setters pass values through
    /// unchanged. For example, "" is written as an empty string, not converted to null.
    /// </summary>
    public static readonly EntityColumn DefaultSfdCpcCodeEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultSfdCpcCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultSfdCpcCodeColumn { get { return TypedTable.DefaultSfdCpcCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefaultSfdCpcCode {
      get { return (string)GetColumnValue(DefaultSfdCpcCodeColumn, typeof(string), true); }
      set { SetColumnValue(DefaultSfdCpcCodeColumn, value); }
    }

    public static readonly EntityColumn DefaultIsdCpcCodeEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultIsdCpcCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultIsdCpcCodeColumn { get { return TypedTable.DefaultIsdCpcCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefaultIsdCpcCode {
      get { return (string)GetColumnValue(DefaultIsdCpcCodeColumn, typeof(string), true); }
      set { SetColumnValue(DefaultIsdCpcCodeColumn, value); }
    }

    public static readonly EntityColumn DefaultIswCpcCodeEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultIswCpcCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultIswCpcCodeColumn { get { return TypedTable.DefaultIswCpcCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefaultIswCpcCode {
      get { return (string)GetColumnValue(DefaultIswCpcCodeColumn, typeof(string), true); }
      set { SetColumnValue(DefaultIswCpcCodeColumn, value); }
    }

    public static readonly EntityColumn DefaultWarehouseIdentityEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultWarehouseIdentity", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultWarehouseIdentityColumn { get { return TypedTable.DefaultWarehouseIdentityColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefaultWarehouseIdentity {
      get { return (string)GetColumnValue(DefaultWarehouseIdentityColumn, typeof(string), true); }
      set { SetColumnValue(DefaultWarehouseIdentityColumn, value); }
    }

    public static readonly EntityColumn DefaultWarehouseSiteEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultWarehouseSite", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultWarehouseSiteColumn { get { return TypedTable.DefaultWarehouseSiteColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefaultWarehouseSite {
      get { return (string)GetColumnValue(DefaultWarehouseSiteColumn, typeof(string), true); }
      set { SetColumnValue(DefaultWarehouseSiteColumn, value); }
    }

    /// <summary>
    /// A nullable decimal that is stored as given with no scaling here. Setting 12.5m writes 12.5m,
    /// and setting null writes null.
    /// </summary>
    public static readonly EntityColumn InsurancePercentageEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "InsurancePercentage", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InsurancePercentageColumn { get { return TypedTable.InsurancePercentageColumn; } }

    [DBDataType(typeof(decimal))]
    public virtual decimal? InsurancePercentage {
      get { return (decimal?)GetColumnValue(InsurancePercentageColumn, typeof(decimal), true); }
      set { SetColumnValue(InsurancePercentageColumn, value); }
    }

    /// <summary>
    /// A nullable bool with no link in this class to InsurancePercentage. Setting either property
    /// leaves the other as it was.
    /// </summary>
    public static readonly EntityColumn AutoAddInsurancePercentageEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "AutoAddInsurancePercentage", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AutoAddInsurancePercentageColumn { get { return TypedTable.AutoAddInsurancePercentageColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool? AutoAddInsurancePercentage {
      get { return (bool?)GetColumnValue(AutoAddInsurancePercentageColumn, typeof(bool), true); }
      set { SetColumnValue(AutoAddInsurancePercentageColumn, value); }
    }

    /// <summary>
    /// A non-nullable int. Unlike the key it has a public setter, so assigning RowVersion goes
    /// through SetColumnValue like any other column.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // Unboxes to int, so a null from GetColumnValue would throw NullReferenceException rather
      // than read as 0.
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// A nullable Guid like DefaultNonInventoryLinkedSubDivisionID below. The two are separate
    /// columns, and neither property reads or sets the other.
    /// </summary>
    public static readonly EntityColumn DefaultInventoryLinkedOceanSubDivisionIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultInventoryLinkedOceanSubDivisionID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultInventoryLinkedOceanSubDivisionIDColumn { get { return TypedTable.DefaultInventoryLinkedOceanSubDivisionIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DefaultInventoryLinkedOceanSubDivisionID {
      get { return (Guid?)GetColumnValue(DefaultInventoryLinkedOceanSubDivisionIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DefaultInventoryLinkedOceanSubDivisionIDColumn, value); }
    }

    public static readonly EntityColumn DefaultNonInventoryLinkedSubDivisionIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultNonInventoryLinkedSubDivisionID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultNonInventoryLinkedSubDivisionIDColumn { get { return TypedTable.DefaultNonInventoryLinkedSubDivisionIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DefaultNonInventoryLinkedSubDivisionID {
      get { return (Guid?)GetColumnValue(DefaultNonInventoryLinkedSubDivisionIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DefaultNonInventoryLinkedSubDivisionIDColumn, value); }
    }

    /// <summary>
    /// A non-nullable bool that is independent of IsPrimaryDeclarant. This class sets nothing
    /// between the two flags.
    /// </summary>
    public static readonly EntityColumn IsPrimaryCfspDeclarantEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "IsPrimaryCfspDeclarant", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPrimaryCfspDeclarantColumn { get { return TypedTable.IsPrimaryCfspDeclarantColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsPrimaryCfspDeclarant {
      get { return (bool)GetColumnValue(IsPrimaryCfspDeclarantColumn, typeof(bool), false); }
      set { SetColumnValue(IsPrimaryCfspDeclarantColumn, value); }
    }

    /// <summary>
    /// Another non-nullable bool. Like the other plain bool columns, it unboxes without a null
    /// check.
    /// </summary>
    public static readonly EntityColumn UsePostponedVatEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "UsePostponedVat", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UsePostponedVatColumn { get { return TypedTable.UsePostponedVatColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool UsePostponedVat {
      get { return (bool)GetColumnValue(UsePostponedVatColumn, typeof(bool), false); }
      set { SetColumnValue(UsePostponedVatColumn, value); }
    }

    /// <summary>
    /// Marks a child-direction relation property named
    /// CrmDeclarationDefault_CrmDeclarationDefaultBranchReference. The children are
    /// CrmDeclarationDefaultBranchReference rows, which carry a CrmDeclarationDefaultID column of
    /// the same type as this row's key.
    /// </summary>
    [RelationProperty("CrmDeclarationDefault_CrmDeclarationDefaultBranchReference", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CrmDeclarationDefaultBranchReference> CrmDeclarationDefaultBranchReferences {
      // Calls GetManagedChildren with the relation constant each time the property is read, and
      // returns a ReadOnlyEntityList. Children cannot be added or removed through this list;
      // changes have to be made on the CrmDeclarationDefaultBranchReference rows themselves.
      get { return GetManagedChildren<CrmDeclarationDefaultBranchReference>(EntityRelations.CrmDeclarationDefault_CrmDeclarationDefaultBranchReference); }
    }
  }
}
