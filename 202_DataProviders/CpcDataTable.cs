// Written for 202: the generated pieces of the Cpc entity that the first commit lacks (CpcDataTable, CpcDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's CpcDataRow that this part uses; relation properties: those the callers use (ExcludedMethodOfPayments, CpcAIStatementCodes, CpcMeasuresList).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="Cpc"/> entities (Declaration.Cpc).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CpcDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// This constructor creates an empty table. Each column is then reached by name through the
    /// accessors below rather than through a field.
    /// </summary>
    public CpcDataTable() { }

    /// <summary>
    /// This is the deserialization constructor that a Serializable DataTable subclass needs for
    /// binary deserialization. It forwards to the base, which restores the table's state.
    /// </summary>
    protected CpcDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is a Cpc, so code reading its rows can rely on the members of
    /// CpcDataRow. This override and GetRowType must name the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Cpc(pRowBuilder); }

    /// <summary>
    /// Reports the same row type that NewRowFromBuilder constructs. If the two ever differ, the
    /// rows the table builds no longer match the type it declares.
    /// </summary>
    protected override Type GetRowType() { return typeof(Cpc); }

    /// <summary>
    /// Each accessor looks up its column by a literal name on every call. The string must equal the
    /// column name exactly, because CpcDataRow's Column properties all resolve through these
    /// accessors via TypedTable.
    /// </summary>
    public DataColumn CpcCodeIDColumn { get { return GetColumn("CpcCodeID"); } }

    public DataColumn ImportExportIndicatorIDColumn { get { return GetColumn("ImportExportIndicatorID"); } }

    public DataColumn ItemPriceRequiredIDColumn { get { return GetColumn("ItemPriceRequiredID"); } }

    public DataColumn StatisticalValueIndicatorIDColumn { get { return GetColumn("StatisticalValueIndicatorID"); } }

    public DataColumn AllowedEntryTypeIDColumn { get { return GetColumn("AllowedEntryTypeID"); } }

    /// <summary>
    /// Code and Series are the two string columns that CpcDataRow reads as non-nullable.
    /// </summary>
    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn SeriesColumn { get { return GetColumn("Series"); } }

    public DataColumn IsCommodityCodeOptionalColumn { get { return GetColumn("IsCommodityCodeOptional"); } }

    public DataColumn IsTaxCalculationOptionalColumn { get { return GetColumn("IsTaxCalculationOptional"); } }

    public DataColumn DotiLicenseWaiverColumn { get { return GetColumn("DotiLicenseWaiver"); } }

    /// <summary>
    /// MinimumValue and MaximumValue are separate columns that CpcDataRow reads as nullable
    /// decimals. Nothing in this table ties one to the other.
    /// </summary>
    public DataColumn MinimumValueColumn { get { return GetColumn("MinimumValue"); } }

    public DataColumn MaximumValueColumn { get { return GetColumn("MaximumValue"); } }

    public DataColumn IsWarehouseColumn { get { return GetColumn("IsWarehouse"); } }

    public DataColumn IsTransportModeOptionalColumn { get { return GetColumn("IsTransportModeOptional"); } }

    public DataColumn IsInvoiceAmountOptionalColumn { get { return GetColumn("IsInvoiceAmountOptional"); } }

    public DataColumn IsAdjustmentOptionalColumn { get { return GetColumn("IsAdjustmentOptional"); } }

    public DataColumn IsOriginCountryOptionalColumn { get { return GetColumn("IsOriginCountryOptional"); } }

    public DataColumn IsValuationRequiredColumn { get { return GetColumn("IsValuationRequired"); } }

    public DataColumn IsLowDutyWaiverColumn { get { return GetColumn("IsLowDutyWaiver"); } }

    /// <summary>
    /// The name is used exactly as spelled, here and in the matching EntityColumn and property of
    /// CpcDataRow. All three must stay identical, or the name lookup will not find the column.
    /// </summary>
    public DataColumn IsPrelodgmentProhibitiedColumn { get { return GetColumn("IsPrelodgmentProhibitied"); } }

    public DataColumn IsConsigneeOptionalColumn { get { return GetColumn("IsConsigneeOptional"); } }

    public DataColumn IsItemGrossMassRequiredColumn { get { return GetColumn("IsItemGrossMassRequired"); } }

    /// <summary>
    /// GoodsCovered and OtherInformation are the string columns that CpcDataRow reads as nullable.
    /// </summary>
    public DataColumn GoodsCoveredColumn { get { return GetColumn("GoodsCovered"); } }

    public DataColumn OtherInformationColumn { get { return GetColumn("OtherInformation"); } }

    public DataColumn IsOutOfWarehouseColumn { get { return GetColumn("IsOutOfWarehouse"); } }

    public DataColumn RequiresOutOfWarehouseDeclarationColumn { get { return GetColumn("RequiresOutOfWarehouseDeclaration"); } }

    public DataColumn RequiresOutOfWarehouseCountryCodeColumn { get { return GetColumn("RequiresOutOfWarehouseCountryCode"); } }

    public DataColumn IsSdiRequiredColumn { get { return GetColumn("IsSdiRequired"); } }

    /// <summary>
    /// CpcDataRow reads ModifiedOn as a nullable DateTime. These classes change it only through
    /// that property's setter.
    /// </summary>
    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps this table to its source object, with owner Declaration and table Cpc. Each call builds
    /// a new RdbTableMappingInfo over this table instead of reusing one.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      // The owner and table name are assigned as separate properties; the mapping needs both.
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "Cpc";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="Cpc"/> entity.</summary>
  [Serializable]
  public abstract class CpcDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The class is abstract with a protected constructor. The concrete row is Cpc, which
    /// CpcDataTable.NewRowFromBuilder constructs from the table's builder and which passes that
    /// builder through here.
    /// </summary>
    protected CpcDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a cast to CpcDataTable. Every Column property below reads
    /// through it, so a row in a table of another type throws InvalidCastException on its first
    /// column access.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CpcDataTable TypedTable { get { return (CpcDataTable)Table; } }

    /// <summary>
    /// Because this method is static and new, it hides the base method only when called through
    /// CpcDataRow. It names the table class whose NewRowFromBuilder creates these rows.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(CpcDataTable); }

    /// <summary>
    /// The EntityColumn arguments follow one pattern in this class. The first flag is true exactly
    /// for the columns whose property is read as nullable. The second flag is true only for
    /// CpcCodeID, the one column without a setter. The third flag is false throughout.
    /// </summary>
    public static readonly EntityColumn CpcCodeIDEntityColumn = new EntityColumn(typeof(Cpc), "CpcCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CpcCodeIDColumn { get { return TypedTable.CpcCodeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CpcCodeID {
      // With only a getter, CpcCodeID cannot be changed through this class. The unboxing cast to
      // Guid throws if GetColumnValue returns null.
      get { return (Guid)GetColumnValue(CpcCodeIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// This is the first nullable column. The true flag here pairs with the Guid? property type and
    /// with the true passed to GetColumnValue below. When a column's nullability changes, keep all
    /// three in step.
    /// </summary>
    public static readonly EntityColumn ImportExportIndicatorIDEntityColumn = new EntityColumn(typeof(Cpc), "ImportExportIndicatorID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImportExportIndicatorIDColumn { get { return TypedTable.ImportExportIndicatorIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? ImportExportIndicatorID {
      // The value is cast to Guid?, so a null result passes through as null instead of failing the
      // unboxing.
      get { return (Guid?)GetColumnValue(ImportExportIndicatorIDColumn, typeof(Guid), true); }
      // Null is stored through the same SetColumnValue call as any other value. This setter makes
      // no separate SetNull call.
      set { SetColumnValue(ImportExportIndicatorIDColumn, value); }
    }

    public static readonly EntityColumn ItemPriceRequiredIDEntityColumn = new EntityColumn(typeof(Cpc), "ItemPriceRequiredID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemPriceRequiredIDColumn { get { return TypedTable.ItemPriceRequiredIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? ItemPriceRequiredID {
      get { return (Guid?)GetColumnValue(ItemPriceRequiredIDColumn, typeof(Guid), true); }
      set { SetColumnValue(ItemPriceRequiredIDColumn, value); }
    }

    public static readonly EntityColumn StatisticalValueIndicatorIDEntityColumn = new EntityColumn(typeof(Cpc), "StatisticalValueIndicatorID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatisticalValueIndicatorIDColumn { get { return TypedTable.StatisticalValueIndicatorIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? StatisticalValueIndicatorID {
      get { return (Guid?)GetColumnValue(StatisticalValueIndicatorIDColumn, typeof(Guid), true); }
      set { SetColumnValue(StatisticalValueIndicatorIDColumn, value); }
    }

    /// <summary>
    /// AllowedEntryTypeID, like the three Guid columns before it, is nullable in its flag, its
    /// property type and its GetColumnValue argument.
    /// </summary>
    public static readonly EntityColumn AllowedEntryTypeIDEntityColumn = new EntityColumn(typeof(Cpc), "AllowedEntryTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AllowedEntryTypeIDColumn { get { return TypedTable.AllowedEntryTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? AllowedEntryTypeID {
      get { return (Guid?)GetColumnValue(AllowedEntryTypeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(AllowedEntryTypeIDColumn, value); }
    }

    /// <summary>
    /// The flag is false for Code, and GetColumnValue is called with false. However, a null result
    /// would not throw here, because casting null to string succeeds where a cast to Guid or bool
    /// would fail.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(Cpc), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn SeriesEntityColumn = new EntityColumn(typeof(Cpc), "Series", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SeriesColumn { get { return TypedTable.SeriesColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Series {
      // Series uses the same non-nullable string pattern as Code.
      get { return (string)GetColumnValue(SeriesColumn, typeof(string), false); }
      set { SetColumnValue(SeriesColumn, value); }
    }

    /// <summary>
    /// All boolean columns from here on are non-nullable. Each getter unboxes to bool, so a null
    /// result would throw, and each setter passes the value to SetColumnValue.
    /// </summary>
    public static readonly EntityColumn IsCommodityCodeOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsCommodityCodeOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsCommodityCodeOptionalColumn { get { return TypedTable.IsCommodityCodeOptionalColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsCommodityCodeOptional {
      get { return (bool)GetColumnValue(IsCommodityCodeOptionalColumn, typeof(bool), false); }
      set { SetColumnValue(IsCommodityCodeOptionalColumn, value); }
    }

    public static readonly EntityColumn IsTaxCalculationOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsTaxCalculationOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsTaxCalculationOptionalColumn { get { return TypedTable.IsTaxCalculationOptionalColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsTaxCalculationOptional {
      get { return (bool)GetColumnValue(IsTaxCalculationOptionalColumn, typeof(bool), false); }
      set { SetColumnValue(IsTaxCalculationOptionalColumn, value); }
    }

    public static readonly EntityColumn DotiLicenseWaiverEntityColumn = new EntityColumn(typeof(Cpc), "DotiLicenseWaiver", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DotiLicenseWaiverColumn { get { return TypedTable.DotiLicenseWaiverColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool DotiLicenseWaiver {
      get { return (bool)GetColumnValue(DotiLicenseWaiverColumn, typeof(bool), false); }
      set { SetColumnValue(DotiLicenseWaiverColumn, value); }
    }

    /// <summary>
    /// The two bounds are stored independently, and neither setter reads the other. For example,
    /// setting MinimumValue to 100 and leaving MaximumValue unset gives a row in which only the
    /// lower bound reads back.
    /// </summary>
    public static readonly EntityColumn MinimumValueEntityColumn = new EntityColumn(typeof(Cpc), "MinimumValue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MinimumValueColumn { get { return TypedTable.MinimumValueColumn; } }

    [DBDataType(typeof(decimal))]
    public virtual decimal? MinimumValue {
      // The value is cast to decimal?, so an unset bound reads as null. Callers must check
      // HasValue before using it as a number.
      get { return (decimal?)GetColumnValue(MinimumValueColumn, typeof(decimal), true); }
      set { SetColumnValue(MinimumValueColumn, value); }
    }

    public static readonly EntityColumn MaximumValueEntityColumn = new EntityColumn(typeof(Cpc), "MaximumValue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MaximumValueColumn { get { return TypedTable.MaximumValueColumn; } }

    [DBDataType(typeof(decimal))]
    public virtual decimal? MaximumValue {
      get { return (decimal?)GetColumnValue(MaximumValueColumn, typeof(decimal), true); }
      // MaximumValue mirrors MinimumValue: both are nullable decimals with a public setter.
      set { SetColumnValue(MaximumValueColumn, value); }
    }

    public static readonly EntityColumn IsWarehouseEntityColumn = new EntityColumn(typeof(Cpc), "IsWarehouse", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsWarehouseColumn { get { return TypedTable.IsWarehouseColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsWarehouse {
      get { return (bool)GetColumnValue(IsWarehouseColumn, typeof(bool), false); }
      set { SetColumnValue(IsWarehouseColumn, value); }
    }

    public static readonly EntityColumn IsTransportModeOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsTransportModeOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsTransportModeOptionalColumn { get { return TypedTable.IsTransportModeOptionalColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsTransportModeOptional {
      get { return (bool)GetColumnValue(IsTransportModeOptionalColumn, typeof(bool), false); }
      set { SetColumnValue(IsTransportModeOptionalColumn, value); }
    }

    public static readonly EntityColumn IsInvoiceAmountOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsInvoiceAmountOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsInvoiceAmountOptionalColumn { get { return TypedTable.IsInvoiceAmountOptionalColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsInvoiceAmountOptional {
      get { return (bool)GetColumnValue(IsInvoiceAmountOptionalColumn, typeof(bool), false); }
      set { SetColumnValue(IsInvoiceAmountOptionalColumn, value); }
    }

    public static readonly EntityColumn IsAdjustmentOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsAdjustmentOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsAdjustmentOptionalColumn { get { return TypedTable.IsAdjustmentOptionalColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsAdjustmentOptional {
      get { return (bool)GetColumnValue(IsAdjustmentOptionalColumn, typeof(bool), false); }
      set { SetColumnValue(IsAdjustmentOptionalColumn, value); }
    }

    public static readonly EntityColumn IsOriginCountryOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsOriginCountryOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsOriginCountryOptionalColumn { get { return TypedTable.IsOriginCountryOptionalColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsOriginCountryOptional {
      get { return (bool)GetColumnValue(IsOriginCountryOptionalColumn, typeof(bool), false); }
      set { SetColumnValue(IsOriginCountryOptionalColumn, value); }
    }

    public static readonly EntityColumn IsValuationRequiredEntityColumn = new EntityColumn(typeof(Cpc), "IsValuationRequired", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsValuationRequiredColumn { get { return TypedTable.IsValuationRequiredColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsValuationRequired {
      get { return (bool)GetColumnValue(IsValuationRequiredColumn, typeof(bool), false); }
      set { SetColumnValue(IsValuationRequiredColumn, value); }
    }

    public static readonly EntityColumn IsLowDutyWaiverEntityColumn = new EntityColumn(typeof(Cpc), "IsLowDutyWaiver", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsLowDutyWaiverColumn { get { return TypedTable.IsLowDutyWaiverColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsLowDutyWaiver {
      get { return (bool)GetColumnValue(IsLowDutyWaiverColumn, typeof(bool), false); }
      set { SetColumnValue(IsLowDutyWaiverColumn, value); }
    }

    public static readonly EntityColumn IsPrelodgmentProhibitiedEntityColumn = new EntityColumn(typeof(Cpc), "IsPrelodgmentProhibitied", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPrelodgmentProhibitiedColumn { get { return TypedTable.IsPrelodgmentProhibitiedColumn; } }

    /// <summary>
    /// The property, its Column accessor, its EntityColumn and the table accessor all use this
    /// exact spelling, and they must continue to match.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsPrelodgmentProhibitied {
      get { return (bool)GetColumnValue(IsPrelodgmentProhibitiedColumn, typeof(bool), false); }
      set { SetColumnValue(IsPrelodgmentProhibitiedColumn, value); }
    }

    public static readonly EntityColumn IsConsigneeOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsConsigneeOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsConsigneeOptionalColumn { get { return TypedTable.IsConsigneeOptionalColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsConsigneeOptional {
      get { return (bool)GetColumnValue(IsConsigneeOptionalColumn, typeof(bool), false); }
      set { SetColumnValue(IsConsigneeOptionalColumn, value); }
    }

    public static readonly EntityColumn IsItemGrossMassRequiredEntityColumn = new EntityColumn(typeof(Cpc), "IsItemGrossMassRequired", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsItemGrossMassRequiredColumn { get { return TypedTable.IsItemGrossMassRequiredColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsItemGrossMassRequired {
      get { return (bool)GetColumnValue(IsItemGrossMassRequiredColumn, typeof(bool), false); }
      set { SetColumnValue(IsItemGrossMassRequiredColumn, value); }
    }

    /// <summary>
    /// GoodsCovered is a nullable string column, so its flag and its GetColumnValue argument are
    /// true, unlike those for Code and Series.
    /// </summary>
    public static readonly EntityColumn GoodsCoveredEntityColumn = new EntityColumn(typeof(Cpc), "GoodsCovered", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsCoveredColumn { get { return TypedTable.GoodsCoveredColumn; } }

    [DBDataType(typeof(string))]
    public virtual string GoodsCovered {
      // Because the nullable flag is passed here, this column can read back as null, while Code
      // and Series are read with false.
      get { return (string)GetColumnValue(GoodsCoveredColumn, typeof(string), true); }
      set { SetColumnValue(GoodsCoveredColumn, value); }
    }

    public static readonly EntityColumn OtherInformationEntityColumn = new EntityColumn(typeof(Cpc), "OtherInformation", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherInformationColumn { get { return TypedTable.OtherInformationColumn; } }

    [DBDataType(typeof(string))]
    public virtual string OtherInformation {
      // OtherInformation follows the same nullable string pattern as GoodsCovered.
      get { return (string)GetColumnValue(OtherInformationColumn, typeof(string), true); }
      set { SetColumnValue(OtherInformationColumn, value); }
    }

    public static readonly EntityColumn IsOutOfWarehouseEntityColumn = new EntityColumn(typeof(Cpc), "IsOutOfWarehouse", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsOutOfWarehouseColumn { get { return TypedTable.IsOutOfWarehouseColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsOutOfWarehouse {
      get { return (bool)GetColumnValue(IsOutOfWarehouseColumn, typeof(bool), false); }
      set { SetColumnValue(IsOutOfWarehouseColumn, value); }
    }

    public static readonly EntityColumn RequiresOutOfWarehouseDeclarationEntityColumn = new EntityColumn(typeof(Cpc), "RequiresOutOfWarehouseDeclaration", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RequiresOutOfWarehouseDeclarationColumn { get { return TypedTable.RequiresOutOfWarehouseDeclarationColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool RequiresOutOfWarehouseDeclaration {
      get { return (bool)GetColumnValue(RequiresOutOfWarehouseDeclarationColumn, typeof(bool), false); }
      set { SetColumnValue(RequiresOutOfWarehouseDeclarationColumn, value); }
    }

    /// <summary>
    /// Despite its name, this column is declared, read and written as bool, like the flags around
    /// it.
    /// </summary>
    public static readonly EntityColumn RequiresOutOfWarehouseCountryCodeEntityColumn = new EntityColumn(typeof(Cpc), "RequiresOutOfWarehouseCountryCode", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RequiresOutOfWarehouseCountryCodeColumn { get { return TypedTable.RequiresOutOfWarehouseCountryCodeColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool RequiresOutOfWarehouseCountryCode {
      get { return (bool)GetColumnValue(RequiresOutOfWarehouseCountryCodeColumn, typeof(bool), false); }
      set { SetColumnValue(RequiresOutOfWarehouseCountryCodeColumn, value); }
    }

    public static readonly EntityColumn IsSdiRequiredEntityColumn = new EntityColumn(typeof(Cpc), "IsSdiRequired", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsSdiRequiredColumn { get { return TypedTable.IsSdiRequiredColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsSdiRequired {
      get { return (bool)GetColumnValue(IsSdiRequiredColumn, typeof(bool), false); }
      set { SetColumnValue(IsSdiRequiredColumn, value); }
    }

    /// <summary>
    /// ModifiedOn is declared nullable, so the DateTime? property can return null.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Cpc), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      // Assigning ModifiedOn through this setter is the only way these classes change it; they
      // never stamp it on their own.
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    /// <summary>
    /// RowVersion is a plain non-nullable int with a public setter. These classes neither increment
    /// it nor compare it.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Cpc), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // The value is unboxed to int, so a null result would throw.
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// Each child list names its relation twice, in the RelationProperty string and in the
    /// EntityRelations member passed to GetManagedChildren. The two must name the same relation.
    /// </summary>
    [RelationProperty("Cpc_ExcludedMethodOfPayment", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExcludedMethodOfPayment> ExcludedMethodOfPayments {
      // GetManagedChildren is called with no query strategy, unlike Container.Item, which passes
      // the persistence manager's default strategy explicitly.
      get { return GetManagedChildren<ExcludedMethodOfPayment>(EntityRelations.Cpc_ExcludedMethodOfPayment); }
    }

    [RelationProperty("Cpc_CpcAIStatementCode", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CpcAIStatementCode> CpcAIStatementCodes {
      // Reads the CpcAIStatementCode children through the Cpc_CpcAIStatementCode relation on each
      // get. This row holds no list of its own.
      get { return GetManagedChildren<CpcAIStatementCode>(EntityRelations.Cpc_CpcAIStatementCode); }
    }

    [RelationProperty("Cpc_CpcMeasures", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CpcMeasures> CpcMeasuresList {
      // The property is named CpcMeasuresList, while the relation and the child type are both
      // named CpcMeasures.
      get { return GetManagedChildren<CpcMeasures>(EntityRelations.Cpc_CpcMeasures); }
    }
  }
}
