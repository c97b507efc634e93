/*
 * Defines persistence-mapped row and table types for three entity kinds: SpecialMention,
 * SpecialMentionCode and SpecificCircumstanceIndicator, each bound to a table of the same name
 * under the Ncts source owner. Each table type is the row factory for its entity through
 * NewRowFromBuilder and GetRowType. It looks up its DataColumn objects by name on first use and
 * caches them, and CreateTableMappingInfo builds a one-to-one column mapping. The row base classes
 * reach those cached columns through TypedTable, and every value property sends its get or set
 * through GetInterceptor or SetInterceptor first. When the interceptor does not handle the call,
 * the property falls back to a private Impl method that reads or writes the column. SpecialMention
 * also exposes Country and NctsDeclarationItem parents, read through GetParent and written by
 * copying the parent's key into the matching foreign-key column.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using FensaFen.Util;
using System.ComponentModel;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The strongly-typed version of <see cref="SpecialMentionDataRow"/> that represents
  /// a single SpecialMention instance.
  /// </summary>
  [System.Serializable]
	public sealed class SpecialMention : SpecialMentionDataRow {
    /// <summary>
    /// Private parameterless constructor that forwards a null row builder to the public one. Code
    /// outside the class therefore has to supply a DataRowBuilder, as the table's NewRowFromBuilder
    /// does, or go through Create.
    /// </summary>
    private SpecialMention() : this(null) {
    }

    /// <summary>
    /// Called by SpecialMentionDataTable.NewRowFromBuilder, so every row that table materialises is
    /// a SpecialMention.
    /// </summary>
    public SpecialMention(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    /// <summary>
    /// The item must not be null, because its PersistenceManager is read before anything else. A
    /// null argument throws NullReferenceException and no row is created.
    /// </summary>
    internal static SpecialMention Create(NctsDeclarationItem nctsDeclarationItem) {
      // The new row is created under the same persistence manager as the item. The parent relation
      // set on the next line can then resolve against the same manager.
      SpecialMention newSpecialMention = CYRETIXBusinessObject.Create<SpecialMention>(nctsDeclarationItem.PersistenceManager);
      // Goes through the public NctsDeclarationItem setter, so an interceptor may handle it.
      // Otherwise SetNctsDeclarationItemImpl copies the item's key into NctsDeclarationItemID and
      // raises PropertyChanged for "NctsDeclarationItem" before the row is returned.
      newSpecialMention.NctsDeclarationItem = nctsDeclarationItem;
      return newSpecialMention;
    }
	}

  /// <summary>
	/// The strongly-typed <see cref="EntityTable"/> that stores <see cref="SpecialMention"/> instances.
	/// </summary>
	[System.Serializable]
  [BindingBrowsableAttribute(false)]
	public class SpecialMentionDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Private Variables

    /// <summary>
    /// Cached column references, all null until the matching property below is first read. After
    /// that, each property returns the same DataColumn without another name lookup.
    /// </summary>
    private DataColumn mSpecialMentionIDColumn;
    private DataColumn mNctsDeclarationItemIDColumn;
    private DataColumn mCountryIDColumn;
    private DataColumn mSpecialMentionCodeColumn;
    private DataColumn mAdditionalInformationColumn;
    private DataColumn mIsExportFromEcColumn;

	  #endregion
	
    /// <summary>
    /// Ctor.
    /// </summary>
    public SpecialMentionDataTable() {
		}

    #region Protected constructor

    /// <summary>
    /// Required by the serialization architecture.
    /// </summary>
    /// <param name="pInfo"></param>
    /// <param name="pContext"></param>
    protected SpecialMentionDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

    #endregion

    #region Protected (overridden) factory methods

    /// <summary>
    /// Row factory override. It must stay consistent with GetRowType below, which reports the same
    /// SpecialMention type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
		return new SpecialMention(pRowBuilder);
	}

	/// <summary>
	/// Reports the row class this table produces. It matches the object type created in
	/// NewRowFromBuilder.
	/// </summary>
	protected override Type GetRowType() {
		return typeof(SpecialMention);
	}
    #endregion

    #region DataSourceKeyName

    /// <summary>
    /// Returns the DataSourceKeyName for this type.
    /// </summary>
    public override string DataSourceKeyName {
      // Returns the same "default" key as the other two tables in this file.
      get { return "default"; }
    }
    #endregion

    #region SpecialMentionIDColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn SpecialMentionIDColumn {
      // Lazy lookup: the first read calls GetColumn with the column name and caches the result.
      // Later reads return the cached field. The other five column properties follow the same
      // pattern.
      get {
        // If GetColumn ever returned null, the field would stay null and this lookup would run
        // again on every read.
        if (mSpecialMentionIDColumn != null) return mSpecialMentionIDColumn;
        mSpecialMentionIDColumn = GetColumn("SpecialMentionID", true);
        return mSpecialMentionIDColumn;
	  }
    }

    #endregion

      #region NctsDeclarationItemIDColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn NctsDeclarationItemIDColumn {
      get {
        if (mNctsDeclarationItemIDColumn != null) return mNctsDeclarationItemIDColumn;
        mNctsDeclarationItemIDColumn = GetColumn("NctsDeclarationItemID", true);
        return mNctsDeclarationItemIDColumn;
	  }
    }

    #endregion

      #region CountryIDColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn CountryIDColumn {
      get {
        if (mCountryIDColumn != null) return mCountryIDColumn;
        mCountryIDColumn = GetColumn("CountryID", true);
        return mCountryIDColumn;
	  }
    }

    #endregion

      #region SpecialMentionCodeColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn SpecialMentionCodeColumn {
      get {
        if (mSpecialMentionCodeColumn != null) return mSpecialMentionCodeColumn;
        mSpecialMentionCodeColumn = GetColumn("SpecialMentionCode", true);
        return mSpecialMentionCodeColumn;
	  }
    }

    #endregion

      #region AdditionalInformationColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn AdditionalInformationColumn {
      get {
        if (mAdditionalInformationColumn != null) return mAdditionalInformationColumn;
        mAdditionalInformationColumn = GetColumn("AdditionalInformation", true);
        return mAdditionalInformationColumn;
	  }
    }

    #endregion

      #region IsExportFromEcColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn IsExportFromEcColumn {
      get {
        if (mIsExportFromEcColumn != null) return mIsExportFromEcColumn;
        mIsExportFromEcColumn = GetColumn("IsExportFromEc", true);
        return mIsExportFromEcColumn;
	  }
    }

    #endregion

    #region RdbTableMapping (CreateTableMappingInfo)
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Points the table at source owner "Ncts" and source table "SpecialMention", with "*" as the
      // source column list set two lines down.
      var tableMapping = new RdbTableMappingInfo(this) {SourceOwnerName = "Ncts", SourceTableName = "SpecialMention"};
      tableMapping.ConcurrencyColumnName = "";
      tableMapping.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMapping.TableMapping.ColumnMappings;
      // Clearing first means the collection holds exactly the six pairs added below. Each entry
      // maps a source column to a table column of the identical name, so a renamed column must
      // change on both sides.
      mappings.Clear();
      mappings.Add("SpecialMentionID", "SpecialMentionID");
      mappings.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
      mappings.Add("CountryID", "CountryID");
      mappings.Add("SpecialMentionCode", "SpecialMentionCode");
      mappings.Add("AdditionalInformation", "AdditionalInformation");
      mappings.Add("IsExportFromEc", "IsExportFromEc");
      return tableMapping;
    }

    /// <summary>
    /// Adds nothing to the base behaviour; it only forwards to base.UpdateTableMappingInfo.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region InitColumnProperties

    /// <summary>
    /// Base initialisation runs first, then each caption is set to its column name. Reading each
    /// column property here also fills the cached column fields.
    /// </summary>
    public override void InitColumnProperties() {

      base.InitColumnProperties();
      SpecialMentionIDColumn.Caption = "SpecialMentionID";
      NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
      CountryIDColumn.Caption = "CountryID";
      SpecialMentionCodeColumn.Caption = "SpecialMentionCode";
      AdditionalInformationColumn.Caption = "AdditionalInformation";
      IsExportFromEcColumn.Caption = "IsExportFromEc";
    }
    #endregion
  }

  /// <summary>
  /// The base class for <see cref="SpecialMention"/> that represents
  /// a single SpecialMention instance.
  /// </summary>
  [System.Serializable]
  public abstract class SpecialMentionDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Ctor
    /// <summary>
    /// Ctor.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    protected SpecialMentionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #endregion

    #region Public Properties

    #region TypedTable
    /// <summary>
    /// Returns the typed <see cref="EntityTable"/> that this <see cref="Entity"/> belongs to.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public SpecialMentionDataTable TypedTable {
      // Casts the row's owning table. A row held by a table of another type throws
      // InvalidCastException here. A row with no table yields null, and every column property then
      // fails with NullReferenceException.
      get { return (SpecialMentionDataTable)Table; }
    }

    /// <summary>
    /// Returns the type of the typed <see cref="EntityTable"/> that this <see cref="Entity"/> belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static counterpart of TypedTable that gives the table type without needing a row instance.
      return typeof(SpecialMentionDataTable);
    }
    #endregion

    #region Sql Generation Properties

    #region SqlWhereClause
    /// <summary>
    /// Virtual hook with a fixed empty value. Derived row types may override it; SpecialMention
    /// does not.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }
    #endregion
    #region ForceSqlDistince
    /// <summary>
    /// Virtual hook fixed to false here; SpecialMention does not override it.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }
    #endregion
    #endregion

    #region RelatedEntities (Parent Relations)

    /// <summary>
    /// Parent relation through "Country_SpecialMention". When GetInterceptor returns true, its
    /// result is used and GetCountryImpl is skipped.
    /// </summary>
    [RelationProperty("Country_SpecialMention", default(QueryDirection))]
    public virtual Country Country {
      get {
        Country result;
        if (GetInterceptor<Country>("Country", GetCountryImpl, out result)) return result;
        return GetCountryImpl();
      }
      set {
        if (!SetInterceptor<Country>("Country", value, SetCountryImpl)) {
          SetCountryImpl(value);
        }
      }
    }

    /// <summary>
    /// Resolves the parent row through the Country_SpecialMention relation, using the persistence
    /// manager's default query strategy.
    /// </summary>
    private Country GetCountryImpl() {
      return GetParent<Country>(EntityRelations.Country_SpecialMention, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Null clears the CountryID column. Otherwise the value's CountryIDColumn is copied into this
    /// row's CountryIDColumn. PropertyChanged for "Country" is raised in both cases, unlike the
    /// CountryID setter, which only writes the column.
    /// </summary>
    private void SetCountryImpl(Country value) {
      if (value == null) {
        SetNull(CountryIDColumn);
      } else {
        SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
    }

    /// <summary>
    /// Parent relation through "NctsDeclarationItem_SpecialMention". Create assigns it, and it
    /// follows the same interceptor-then-Impl order as Country.
    /// </summary>
    [RelationProperty("NctsDeclarationItem_SpecialMention", default(QueryDirection))]
    public virtual NctsDeclarationItem NctsDeclarationItem {
      get {
        NctsDeclarationItem result;
        if (GetInterceptor<NctsDeclarationItem>("NctsDeclarationItem", GetNctsDeclarationItemImpl, out result)) return result;
        return GetNctsDeclarationItemImpl();
      }
      set {
        if (!SetInterceptor<NctsDeclarationItem>("NctsDeclarationItem", value, SetNctsDeclarationItemImpl)) {
          SetNctsDeclarationItemImpl(value);
        }
      }
    }

    /// <summary>
    /// Resolves the parent item through the NctsDeclarationItem_SpecialMention relation, using the
    /// default query strategy.
    /// </summary>
    private NctsDeclarationItem GetNctsDeclarationItemImpl() {
      return GetParent<NctsDeclarationItem>(EntityRelations.NctsDeclarationItem_SpecialMention, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Null writes a null into NctsDeclarationItemID even though that property is a non-nullable
    /// Guid, so reading NctsDeclarationItemID afterwards goes through the (Guid) cast on a null
    /// column. A non-null item has its key copied, and PropertyChanged for "NctsDeclarationItem"
    /// follows either way.
    /// </summary>
    private void SetNctsDeclarationItemImpl(NctsDeclarationItem value) {
      if (value == null) {
        SetNull(NctsDeclarationItemIDColumn);
      } else {
        SetColumnValue(NctsDeclarationItemIDColumn, value, value.NctsDeclarationItemIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsDeclarationItem"));
    }

    #endregion

      #region SpecialMentionID

    /// <summary>
    /// Gets the SpecialMentionIDColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpecialMentionIDColumn {
      // Returns the table's cached column, so it depends on TypedTable resolving to a
      // SpecialMentionDataTable.
      get { return TypedTable.SpecialMentionIDColumn; }
    }

    /// <summary>
    /// Read-only key: there is no setter, so the value can only come from the column as loaded or
    /// created by the persistence layer.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SpecialMentionID {
      get {
        Guid result;
        if (GetInterceptor<Guid>("SpecialMentionID", GetSpecialMentionIDImpl, out result)) return result;
        return GetSpecialMentionIDImpl();
      }
    }

    private Guid GetSpecialMentionIDImpl() {
      // Passes false as the third GetColumnValue argument, as the other non-nullable properties
      // do, where nullable ones pass true. The result is unboxed straight to Guid.
      return (Guid)GetColumnValue(SpecialMentionIDColumn, typeof(Guid), false);
    }
    #endregion

      #region NctsDeclarationItemID

    /// <summary>
    /// Gets the NctsDeclarationItemIDColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsDeclarationItemIDColumn {
      get { return TypedTable.NctsDeclarationItemIDColumn; }
    }

    /// <summary>
    /// Writing this Guid changes only the foreign-key column and raises no PropertyChanged for
    /// "NctsDeclarationItem", unlike assigning the NctsDeclarationItem relation.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid NctsDeclarationItemID {
      get {
        Guid result;
        if (GetInterceptor<Guid>("NctsDeclarationItemID", GetNctsDeclarationItemIDImpl, out result)) return result;
        return GetNctsDeclarationItemIDImpl();
      }
      set {
        if (!SetInterceptor<Guid>("NctsDeclarationItemID", value, SetNctsDeclarationItemIDImpl)) {
          SetNctsDeclarationItemIDImpl(value);
        }
      }
    }

    private Guid GetNctsDeclarationItemIDImpl() {
      return (Guid)GetColumnValue(NctsDeclarationItemIDColumn, typeof(Guid), false);
    }

    private void SetNctsDeclarationItemIDImpl(Guid value) {
      // Writes the raw Guid with no check that a matching NctsDeclarationItem exists.
      SetColumnValue(NctsDeclarationItemIDColumn, value);
    }
    #endregion

      #region CountryID

    /// <summary>
    /// Gets the CountryIDColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn {
      get { return TypedTable.CountryIDColumn; }
    }

    /// <summary>
    /// The property is Guid? while DBDataType and GetColumnValue both use typeof(Guid). A missing
    /// country reads as null instead of throwing.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? CountryID {
      get {
        Guid? result;
        if (GetInterceptor<Guid?>("CountryID", GetCountryIDImpl, out result)) return result;
        return GetCountryIDImpl();
      }
      set {
        if (!SetInterceptor<Guid?>("CountryID", value, SetCountryIDImpl)) {
          SetCountryIDImpl(value);
        }
      }
    }

    private Guid? GetCountryIDImpl() {
      // The true flag pairs with the nullable Guid? cast. A null column value comes back as a
      // Guid? with no value.
      return (Guid?)GetColumnValue(CountryIDColumn, typeof(Guid), true);
    }

    private void SetCountryIDImpl(Guid? value) {
      // Null is passed straight to SetColumnValue. Clearing through the Country relation uses
      // SetNull instead.
      SetColumnValue(CountryIDColumn, value);
    }
    #endregion

      #region SpecialMentionCode

    /// <summary>
    /// Gets the SpecialMentionCodeColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpecialMentionCodeColumn {
      get { return TypedTable.SpecialMentionCodeColumn; }
    }

    /// <summary>
    /// Held as a plain string with no relation property to the SpecialMentionCode entity. Its
    /// 5-character limit matches SpecialMentionCode.Code.
    /// </summary>
    [MaxTextLength(5)]
    [DBDataType(typeof(String))]
    public virtual string SpecialMentionCode {
      get {
        string result;
        if (GetInterceptor<string>("SpecialMentionCode", GetSpecialMentionCodeImpl, out result)) return result;
        return GetSpecialMentionCodeImpl();
      }
      set {
        if (!SetInterceptor<string>("SpecialMentionCode", value, SetSpecialMentionCodeImpl)) {
          SetSpecialMentionCodeImpl(value);
        }
      }
    }

    private string GetSpecialMentionCodeImpl() {
      // Called with the true flag, so the value may be null.
      return (string)GetColumnValue(SpecialMentionCodeColumn, typeof(String), true);
    }

    private void SetSpecialMentionCodeImpl(string value) {
      // Sends the value straight to SetColumnValue; this setter does no length check against the
      // MaxTextLength of 5.
      SetColumnValue(SpecialMentionCodeColumn, value);
    }
    #endregion

      #region AdditionalInformation

    /// <summary>
    /// Gets the AdditionalInformationColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AdditionalInformationColumn {
      get { return TypedTable.AdditionalInformationColumn; }
    }

    /// <summary>
    /// Free text limited by attribute to 70 characters; the setter below does not check the length
    /// itself.
    /// </summary>
    [MaxTextLength(70)]
    [DBDataType(typeof(String))]
    public virtual string AdditionalInformation {
      get {
        string result;
        if (GetInterceptor<string>("AdditionalInformation", GetAdditionalInformationImpl, out result)) return result;
        return GetAdditionalInformationImpl();
      }
      set {
        if (!SetInterceptor<string>("AdditionalInformation", value, SetAdditionalInformationImpl)) {
          SetAdditionalInformationImpl(value);
        }
      }
    }

    private string GetAdditionalInformationImpl() {
      // Read with the true flag, so the value may be null.
      return (string)GetColumnValue(AdditionalInformationColumn, typeof(String), true);
    }

    private void SetAdditionalInformationImpl(string value) {
      // Sends the value straight to SetColumnValue without trimming or length checks.
      SetColumnValue(AdditionalInformationColumn, value);
    }
    #endregion

      #region IsExportFromEc

    /// <summary>
    /// Gets the IsExportFromEcColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsExportFromEcColumn {
      get { return TypedTable.IsExportFromEcColumn; }
    }

    /// <summary>
    /// Nullable flag: a null value is kept separate from false, because the getter reads with the
    /// true flag and casts to bool?.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual bool? IsExportFromEc {
      get {
        bool? result;
        if (GetInterceptor<bool?>("IsExportFromEc", GetIsExportFromEcImpl, out result)) return result;
        return GetIsExportFromEcImpl();
      }
      set {
        if (!SetInterceptor<bool?>("IsExportFromEc", value, SetIsExportFromEcImpl)) {
          SetIsExportFromEcImpl(value);
        }
      }
    }

    private bool? GetIsExportFromEcImpl() {
      // Unboxes to bool?, so a null column yields null instead of false.
      return (bool?)GetColumnValue(IsExportFromEcColumn, typeof(Boolean), true);
    }

    private void SetIsExportFromEcImpl(bool? value) {
      // Null and false are both written as given, so the two stay distinct in the column.
      SetColumnValue(IsExportFromEcColumn, value);
    }
    #endregion


    #endregion

    #region Public "ColumnEntityMapping" static readonly members

    #region SpecialMentionID

    /// <summary>
    /// A static readonly EntityColumn that identifies the SpecialMentionID's mapping to the SpecialMention Entity.
    /// </summary>
    public static readonly EntityColumn SpecialMentionIDEntityColumn =
      new EntityColumn(typeof(SpecialMention), "SpecialMentionID", typeof(Guid), false, true, false, default(DataSourceAccessType));

    #endregion

      #region NctsDeclarationItemID

    /// <summary>
    /// A static readonly EntityColumn that identifies the NctsDeclarationItemID's mapping to the SpecialMention Entity.
    /// </summary>
    public static readonly EntityColumn NctsDeclarationItemIDEntityColumn =
      new EntityColumn(typeof(SpecialMention), "NctsDeclarationItemID", typeof(Guid), false, false, false, default(DataSourceAccessType));

    #endregion

      #region CountryID

    /// <summary>
    /// A static readonly EntityColumn that identifies the CountryID's mapping to the SpecialMention Entity.
    /// </summary>
    public static readonly EntityColumn CountryIDEntityColumn =
      new EntityColumn(typeof(SpecialMention), "CountryID", typeof(Guid), true, false, false, default(DataSourceAccessType));

    #endregion

      #region SpecialMentionCode

    /// <summary>
    /// A static readonly EntityColumn that identifies the SpecialMentionCode's mapping to the SpecialMention Entity.
    /// </summary>
    public static readonly EntityColumn SpecialMentionCodeEntityColumn =
      new EntityColumn(typeof(SpecialMention), "SpecialMentionCode", typeof(String), true, false, false, default(DataSourceAccessType));

    #endregion

      #region AdditionalInformation

    /// <summary>
    /// A static readonly EntityColumn that identifies the AdditionalInformation's mapping to the SpecialMention Entity.
    /// </summary>
    public static readonly EntityColumn AdditionalInformationEntityColumn =
      new EntityColumn(typeof(SpecialMention), "AdditionalInformation", typeof(String), true, false, false, default(DataSourceAccessType));

    #endregion

      #region IsExportFromEc

    /// <summary>
    /// A static readonly EntityColumn that identifies the IsExportFromEc's mapping to the SpecialMention Entity.
    /// </summary>
    public static readonly EntityColumn IsExportFromEcEntityColumn =
      new EntityColumn(typeof(SpecialMention), "IsExportFromEc", typeof(Boolean), true, false, false, default(DataSourceAccessType));

    #endregion


    #endregion
  }

	/// <summary>
	/// The strongly-typed version of <see cref="SpecialMentionCodeDataRow"/> that represents
  /// a single SpecialMentionCode instance.
  /// </summary>
  [System.Serializable]
	public sealed class SpecialMentionCode : SpecialMentionCodeDataRow {
    /// <summary>
    /// Private parameterless constructor forwarding a null builder, as in SpecialMention.
    /// </summary>
    private SpecialMentionCode() : this(null) {
    }

    /// <summary>
    /// Called by SpecialMentionCodeDataTable.NewRowFromBuilder for every row of that table.
    /// </summary>
    public SpecialMentionCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    /// <summary>
    /// Returns Code, which goes through the Code interceptor. A null Code becomes an empty string,
    /// so ToString never returns null.
    /// </summary>
    public override string ToString() {
      return Code ?? string.Empty;
    }
	}

  /// <summary>
	/// The strongly-typed <see cref="EntityTable"/> that stores <see cref="SpecialMentionCode"/> instances.
	/// </summary>
	[System.Serializable]
  [BindingBrowsableAttribute(false)]
	public class SpecialMentionCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Private Variables

    /// <summary>
    /// Cached column references, null until the matching property is first read.
    /// </summary>
    private DataColumn mSpecialMentionCodeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

	  #endregion
	
    /// <summary>
    /// Ctor.
    /// </summary>
    public SpecialMentionCodeDataTable() {
		}

    #region Protected constructor

    /// <summary>
    /// Required by the serialization architecture.
    /// </summary>
    /// <param name="pInfo"></param>
    /// <param name="pContext"></param>
    protected SpecialMentionCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

    #endregion

    #region Protected (overridden) factory methods

    /// <summary>
    /// Row factory override, consistent with GetRowType returning SpecialMentionCode.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
		return new SpecialMentionCode(pRowBuilder);
	}

	/// <summary>
	/// Reports SpecialMentionCode as the row class, matching the factory above.
	/// </summary>
	protected override Type GetRowType() {
		return typeof(SpecialMentionCode);
	}
    #endregion

    #region DataSourceKeyName

    /// <summary>
    /// Returns the DataSourceKeyName for this type.
    /// </summary>
    public override string DataSourceKeyName {
      // Uses the same "default" key as SpecialMentionDataTable.
      get { return "default"; }
    }
    #endregion

    #region SpecialMentionCodeIDColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn SpecialMentionCodeIDColumn {
      // First read looks the column up by name and caches it; later reads reuse the field.
      get {
        if (mSpecialMentionCodeIDColumn != null) return mSpecialMentionCodeIDColumn;
        mSpecialMentionCodeIDColumn = GetColumn("SpecialMentionCodeID", true);
        return mSpecialMentionCodeIDColumn;
	  }
    }

    #endregion

      #region CodeColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn CodeColumn {
      // Same lazy lookup for the "Code" column name.
      get {
        if (mCodeColumn != null) return mCodeColumn;
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
	  }
    }

    #endregion

      #region DescriptionColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn DescriptionColumn {
      // Same lazy lookup for the "Description" column name.
      get {
        if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
	  }
    }

    #endregion

    #region RdbTableMapping (CreateTableMappingInfo)
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps to source owner "Ncts" and table "SpecialMentionCode", with "*" as the source column
      // list set two lines down.
      var tableMapping = new RdbTableMappingInfo(this) {SourceOwnerName = "Ncts", SourceTableName = "SpecialMentionCode"};
      tableMapping.ConcurrencyColumnName = "";
      tableMapping.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMapping.TableMapping.ColumnMappings;
      // Cleared first so only the three identically named pairs below remain.
      mappings.Clear();
      mappings.Add("SpecialMentionCodeID", "SpecialMentionCodeID");
      mappings.Add("Code", "Code");
      mappings.Add("Description", "Description");
      return tableMapping;
    }

    /// <summary>
    /// Forwards to the base implementation only.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region InitColumnProperties

    /// <summary>
    /// Base initialisation first, then captions equal to the column names. Touching each property
    /// also fills the column caches.
    /// </summary>
    public override void InitColumnProperties() {

      base.InitColumnProperties();
      SpecialMentionCodeIDColumn.Caption = "SpecialMentionCodeID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
    }
    #endregion
  }

  /// <summary>
  /// The base class for <see cref="SpecialMentionCode"/> that represents
  /// a single SpecialMentionCode instance.
  /// </summary>
  [System.Serializable]
  public abstract class SpecialMentionCodeDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Ctor
    /// <summary>
    /// Ctor.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    protected SpecialMentionCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #endregion

    #region Public Properties

    #region TypedTable
    /// <summary>
    /// Returns the typed <see cref="EntityTable"/> that this <see cref="Entity"/> belongs to.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public SpecialMentionCodeDataTable TypedTable {
      // Casts the owning table; a row in a table of another type throws InvalidCastException.
      get { return (SpecialMentionCodeDataTable)Table; }
    }

    /// <summary>
    /// Returns the type of the typed <see cref="EntityTable"/> that this <see cref="Entity"/> belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static way to get the table type without a row instance.
      return typeof(SpecialMentionCodeDataTable);
    }
    #endregion

    #region Sql Generation Properties

    #region SqlWhereClause
    /// <summary>
    /// Virtual hook returning a fixed empty string, with no override here.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }
    #endregion
    #region ForceSqlDistince
    /// <summary>
    /// Virtual hook fixed to false, with no override here.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }
    #endregion
    #endregion

    #region SpecialMentionCodeID

    /// <summary>
    /// Gets the SpecialMentionCodeIDColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpecialMentionCodeIDColumn {
      // Delegates to the table's cached column through TypedTable.
      get { return TypedTable.SpecialMentionCodeIDColumn; }
    }

    /// <summary>
    /// Read-only key with no setter, read as a non-nullable Guid.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SpecialMentionCodeID {
      get {
        Guid result;
        if (GetInterceptor<Guid>("SpecialMentionCodeID", GetSpecialMentionCodeIDImpl, out result)) return result;
        return GetSpecialMentionCodeIDImpl();
      }
    }

    private Guid GetSpecialMentionCodeIDImpl() {
      // Passes false and unboxes straight to Guid, as SpecialMentionID does.
      return (Guid)GetColumnValue(SpecialMentionCodeIDColumn, typeof(Guid), false);
    }
    #endregion

      #region Code

    /// <summary>
    /// Gets the CodeColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      // Delegates to the table's cached Code column.
      get { return TypedTable.CodeColumn; }
    }

    /// <summary>
    /// Unlike SpecialMention.SpecialMentionCode, this value is read with the false flag, and its
    /// EntityColumn is declared with false where the nullable columns use true.
    /// </summary>
    [MaxTextLength(5)]
    [DBDataType(typeof(String))]
    public virtual string Code {
      get {
        string result;
        if (GetInterceptor<string>("Code", GetCodeImpl, out result)) return result;
        return GetCodeImpl();
      }
      set {
        if (!SetInterceptor<string>("Code", value, SetCodeImpl)) {
          SetCodeImpl(value);
        }
      }
    }

    private string GetCodeImpl() {
      // The cast to string accepts a null return, so ToString still guards with the ?? operator.
      return (string)GetColumnValue(CodeColumn, typeof(String), false);
    }

    private void SetCodeImpl(string value) {
      // Writes the value as given; the 5-character limit is not checked here.
      SetColumnValue(CodeColumn, value);
    }
    #endregion

      #region Description

    /// <summary>
    /// Gets the DescriptionColumn exposed as a property.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
      // Delegates to the table's cached Description column.
      get { return TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Attribute limit of 100 characters; the getter reads with the false flag like Code.
    /// </summary>
    [MaxTextLength(100)]
    [DBDataType(typeof(String))]
    public virtual string Description {
      get {
        string result;
        if (GetInterceptor<string>("Description", GetDescriptionImpl, out result)) return result;
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) {
          SetDescriptionImpl(value);
        }
      }
    }

    private string GetDescriptionImpl() {
      // Read with the false flag, matching the non-nullable EntityColumn declaration for
      // Description.
      return (string)GetColumnValue(DescriptionColumn, typeof(String), false);
    }

    private void SetDescriptionImpl(string value) {
      // Passes the value to SetColumnValue without length checks.
      SetColumnValue(DescriptionColumn, value);
    }
    #endregion


    #endregion

    #region Public "ColumnEntityMapping" static readonly members

    #region SpecialMentionCodeID

    /// <summary>
    /// A static readonly EntityColumn that identifies the SpecialMentionCodeID's mapping to the SpecialMentionCode Entity.
    /// </summary>
    public static readonly EntityColumn SpecialMentionCodeIDEntityColumn =
      new EntityColumn(typeof(SpecialMentionCode), "SpecialMentionCodeID", typeof(Guid), false, true, false, default(DataSourceAccessType));

    #endregion

      #region Code

    /// <summary>
    /// A static readonly EntityColumn that identifies the Code's mapping to the SpecialMentionCode Entity.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn =
      new EntityColumn(typeof(SpecialMentionCode), "Code", typeof(String), false, false, false, default(DataSourceAccessType));

    #endregion

      #region Description

    /// <summary>
    /// A static readonly EntityColumn that identifies the Description's mapping to the SpecialMentionCode Entity.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn =
      new EntityColumn(typeof(SpecialMentionCode), "Description", typeof(String), false, false, false, default(DataSourceAccessType));

    #endregion


    #endregion
  }

	/// <summary>
	/// The strongly-typed version of <see cref="SpecificCircumstanceIndicatorDataRow"/> that represents
  /// a single SpecificCircumstanceIndicator instance.
  /// </summary>
  [System.Serializable]
	public sealed class SpecificCircumstanceIndicator : SpecificCircumstanceIndicatorDataRow {
    /// <summary>
    /// Private parameterless constructor forwarding a null builder, as in the other two row types.
    /// </summary>
    private SpecificCircumstanceIndicator() : this(null) {
    }

    /// <summary>
    /// Called by SpecificCircumstanceIndicatorDataTable.NewRowFromBuilder. Unlike
    /// SpecialMentionCode, this class does not override ToString.
    /// </summary>
    public SpecificCircumstanceIndicator(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
	}

  /// <summary>
	/// The strongly-typed <see cref="EntityTable"/> that stores <see cref="SpecificCircumstanceIndicator"/> instances.
	/// </summary>
	[System.Serializable]
  [BindingBrowsableAttribute(false)]
	public class SpecificCircumstanceIndicatorDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Private Variables

    /// <summary>
    /// Cached column references filled on first read of the matching property.
    /// </summary>
    private DataColumn mSpecificCircumstanceIndicatorIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

	  #endregion
	
    /// <summary>
    /// Ctor.
    /// </summary>
    public SpecificCircumstanceIndicatorDataTable() {
		}

    #region Protected constructor

    /// <summary>
    /// Required by the serialization architecture.
    /// </summary>
    /// <param name="pInfo"></param>
    /// <param name="pContext"></param>
    protected SpecificCircumstanceIndicatorDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

    #endregion

    #region Protected (overridden) factory methods

    /// <summary>
    /// Row factory override, paired with GetRowType below.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
		return new SpecificCircumstanceIndicator(pRowBuilder);
	}

	/// <summary>
	/// Reports SpecificCircumstanceIndicator as the row class, matching the factory.
	/// </summary>
	protected override Type GetRowType() {
		return typeof(SpecificCircumstanceIndicator);
	}
    #endregion

    #region DataSourceKeyName

    /// <summary>
    /// Returns the DataSourceKeyName for this type.
    /// </summary>
    public override string DataSourceKeyName {
      // Same "default" key as the other two tables in this file.
      get { return "default"; }
    }
    #endregion

    #region SpecificCircumstanceIndicatorIDColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn SpecificCircumstanceIndicatorIDColumn {
      // Lazy lookup: GetColumn runs on first read, and the cached field is returned afterwards.
      get {
        if (mSpecificCircumstanceIndicatorIDColumn != null) return mSpecificCircumstanceIndicatorIDColumn;
        mSpecificCircumstanceIndicatorIDColumn = GetColumn("SpecificCircumstanceIndicatorID", true);
        return mSpecificCircumstanceIndicatorIDColumn;
	  }
    }

    #endregion

      #region CodeColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn CodeColumn {
      // Same lazy lookup for "Code". This field is separate from the one in
      // SpecialMentionCodeDataTable, because each table caches its own columns.
      get {
        if (mCodeColumn != null) return mCodeColumn;
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
	  }
    }

    #endregion

      #region DescriptionColumn property

    /// <summary>
    /// Returns the typed DataColumn property.
    /// </summary>
    public DataColumn DescriptionColumn {
      // Same lazy lookup for "Description".
      get {
        if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
	  }
    }

    #endregion

    #region RdbTableMapping (CreateTableMappingInfo)
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps to source owner "Ncts" and table "SpecificCircumstanceIndicator", with the same "*"
      // column list as the other tables.
      var tableMapping = new RdbTableMappingInfo(this) {SourceOwnerName = "Ncts", SourceTableName = "SpecificCircumstanceIndicator"};
      tableMapping.ConcurrencyColumnName = "";
      tableMapping.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMapping.TableMapping.ColumnMappings;
      // Cleared first, leaving exactly the three identically named pairs below.
      mappings.Clear();
      mappings.Add("SpecificCircumstanceIndicatorID", "SpecificCircumstanceIndicatorID");
      mappings.Add("Code", "Code");
      mappings.Add("Description", "Description");
      return tableMapping;
    }

    /// <summary>
    /// Forwards to the base implementation only.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region InitColumnProperties

    /// <summary>
    /// Base initialisation first, then captions equal to the column names. Reading each property
    /// here also fills the cached column fields.
    /// </summary>
    public override void InitColumnProperties() {

      base.InitColumnProperties();
      SpecificCircumstanceIndicatorIDColumn.Caption = "SpecificCircumstanceIndicatorID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
    }
    #endregion
  }

}
