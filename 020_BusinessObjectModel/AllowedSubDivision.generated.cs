/*
 * A typed DataTable and an abstract row base for the Declaration.AllowedSubDivision source table,
 * whose rows hold their own ID plus a SubDivisionID and a DeclarationTypeID. The table creates
 * AllowedSubDivision rows, looks up its three columns lazily and caches them, and maps each to a
 * source column of the same name. The row base reaches those columns through TypedTable and sends
 * every property get and set through an interceptor first, falling back to a private Impl method
 * when the interceptor does not handle it. The two foreign key IDs have no setters; they change
 * only when a DeclarationType or SubDivision parent object is assigned.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.ComponentModel;

using System.Xml.XPath;

using FensaFen.Util;
using FensaFen.Persistence;

using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  #region AllowedSubDivisionDataTable

  /// <summary>
  /// Represents a strongly typed in-memory cache of AllowedSubDivision.
  /// </summary>
  [System.Serializable()]
  [BindingBrowsable(false)]
  public class AllowedSubDivisionDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Cache fields for the column properties below; each stays null until its property is first
    /// read.
    /// </summary>
    private DataColumn mAllowedSubDivisionIDColumn;
    private DataColumn mSubDivisionIDColumn;
    private DataColumn mDeclarationTypeIDColumn;

    #region Constructor(s)

    public AllowedSubDivisionDataTable() { }
    /// <summary>
    /// Deserialization constructor for the [Serializable] table; it only forwards to the base.
    /// </summary>
    protected AllowedSubDivisionDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    #endregion
    #region DataTable Creation

    /// <summary>
    /// The DataTable calls this when it builds a row, so every row in this table is the derived
    /// AllowedSubDivision type, never the abstract row base.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new AllowedSubDivision(pRowBuilder);
    }

    protected override System.Type GetRowType() {
      return typeof(AllowedSubDivision);
    }

    /// <summary>
    /// Names the data source key "default" for this table; the same literal is used by the other
    /// tables here.
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    #endregion
    #region Columns

    /// <summary>
    /// Gets the column for AllowedSubDivisionID.
    /// </summary>
    public DataColumn AllowedSubDivisionIDColumn {
      get {
        // The first read looks the column up by name and stores it; later reads return the stored
        // column without another lookup.
        if (mAllowedSubDivisionIDColumn != null) return mAllowedSubDivisionIDColumn;
        mAllowedSubDivisionIDColumn = GetColumn("AllowedSubDivisionID", true);
        return mAllowedSubDivisionIDColumn;
      }
    }

    /// <summary>
    /// Gets the column for SubDivisionID.
    /// </summary>
    public DataColumn SubDivisionIDColumn {
      get {
        if (mSubDivisionIDColumn != null) return mSubDivisionIDColumn;
        mSubDivisionIDColumn = GetColumn("SubDivisionID", true);
        return mSubDivisionIDColumn;
      }
    }

    /// <summary>
    /// Gets the column for DeclarationTypeID.
    /// </summary>
    public DataColumn DeclarationTypeIDColumn {
      get {
        if (mDeclarationTypeIDColumn != null) return mDeclarationTypeIDColumn;
        mDeclarationTypeIDColumn = GetColumn("DeclarationTypeID", true);
        return mDeclarationTypeIDColumn;
      }
    }

    #endregion
    #region Mapping

    /// <summary>
    /// Builds the mapping from the Declaration.AllowedSubDivision source to this table; every data
    /// column keeps its source column's name.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo __mapInfo = new RdbTableMappingInfo(this);
      __mapInfo.SourceOwnerName = "Declaration";
      __mapInfo.SourceTableName = "AllowedSubDivision";
      // An empty name means no concurrency column is set for this table, unlike tables that carry
      // a RowVersion.
      __mapInfo.ConcurrencyColumnName = "";
      __mapInfo.SourceColumnNames = "*";
      DataColumnMappingCollection __colMaps = __mapInfo.TableMapping.ColumnMappings;
      // Starts from an empty mapping collection so that only the three columns added below are
      // mapped.
      __colMaps.Clear();
      __colMaps.Add("AllowedSubDivisionID", "AllowedSubDivisionID");
      __colMaps.Add("SubDivisionID", "SubDivisionID");
      __colMaps.Add("DeclarationTypeID", "DeclarationTypeID");
      return __mapInfo;
    }

    /// <summary>
    /// Adds nothing to the base; there is no column update expression for this table.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion
    #region Column Configuration

    /// <summary>
    /// Calls the base first and then sets each caption to its column name; reading each column
    /// property here also fills its cache field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      // AllowedSubDivisionID column property definitions
      this.AllowedSubDivisionIDColumn.Caption = "AllowedSubDivisionID";
      // SubDivisionID column property definitions
      this.SubDivisionIDColumn.Caption = "SubDivisionID";
      // DeclarationTypeID column property definitions
      this.DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
    }
    #endregion
  }

  #endregion  // AllowedSubDivisionDataTable

  #region AllowedSubDivisionDataRow

  /// <summary>
  /// The domain object base for AllowedSubDivision.<br/>
  /// <i>Provides properties for the entity's columns and read-only instance properties based 
  /// on the entity's foreign key properties and associations with other entities.</i>
  /// </summary>
  /// <remarks>
  /// <para>
  /// This base class is designed to provide an easy way to extend the domain
  /// object with additional instance properties and methods. <b>DO NOT modify
  /// the generated base class</b>; your custom properties and methods should be
  /// defined in the <see cref="AllowedSubDivision"/> derived class instead.
  /// </para>
  /// </remarks>
  /// <seealso cref="AllowedSubDivision"/>
  /// <seealso cref="AllowedSubDivisionDataTable"/>
  [System.Serializable()]
  public abstract class AllowedSubDivisionDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Constructor(s)

    /// <summary>
    /// Only the derived AllowedSubDivision, built through NewRowFromBuilder, calls this
    /// constructor.
    /// </summary>
    protected AllowedSubDivisionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion
    #region Typed Table Accesor

    /// <summary>
    /// Gets the typed <see cref="AllowedSubDivisionDataTable"/> to which this row belongs.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public AllowedSubDivisionDataTable TypedTable {
      // Casts the owning DataTable; the cast throws if the row belongs to a table of another type.
      get { return (AllowedSubDivisionDataTable)Table; } 
    }

    #endregion
    #region Table and Query

    /// <summary>
    /// Returns the type of this entity's <see cref="EntityTable"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(AllowedSubDivisionDataTable);
    }

    /// <summary>
    /// Empty, so no extra SQL filter is added; virtual so that the derived class can supply one.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return @""; }
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion
    #region Related Row: DeclarationType

    /// <summary>
    /// Gets the parent <see cref="DeclarationType"/> related to this entity by the relationship DeclarationType_AllowedSubDivision.
    /// </summary>
    [RelationProperty("DeclarationType_AllowedSubDivision", QueryDirection.ParentQuery)]
    public virtual DeclarationType DeclarationType {
      // If GetInterceptor returns true, its out value is the result; otherwise the parent is
      // loaded through GetDeclarationTypeImpl.
      get {
        DeclarationType __value;
        if (this.GetInterceptor("DeclarationType", new PropertyGetterCore<DeclarationType>(GetDeclarationTypeImpl), out __value))
          return __value;
        return GetDeclarationTypeImpl();
      }
      set {
        // The Impl runs here only when SetInterceptor returns false; otherwise the interceptor
        // decides whether it runs.
        if (!this.SetInterceptor("DeclarationType", value, new PropertySetterCore<DeclarationType>(SetDeclarationTypeImpl)))
          SetDeclarationTypeImpl(value);
      }
    }
    private DeclarationType GetDeclarationTypeImpl() {
      // Resolves the parent over the DeclarationType_AllowedSubDivision relation, using the query
      // strategy of the row's own PersistenceManager.
      return this.GetParent<DeclarationType>(EntityRelations.DeclarationType_AllowedSubDivision, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDeclarationTypeImpl(DeclarationType value) {
      // A null parent clears the foreign key column; otherwise the parent row and its
      // DeclarationTypeIDColumn are passed so that the key value is set from that parent.
      if (value == null)
        SetNull(DeclarationTypeIDColumn);
      else
        this.SetColumnValue(DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn);
	  // Raised in both the null and non-null cases, but only when this Impl actually runs.
	  OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationType"));
    }
    #endregion
    #region Related Row: SubDivision

    /// <summary>
    /// Gets the parent <see cref="SubDivision"/> related to this entity by the relationship SubDivision_AllowedSubDivision.
    /// </summary>
    [RelationProperty("SubDivision_AllowedSubDivision", QueryDirection.ParentQuery)]
    public virtual SubDivision SubDivision {
      get {
        SubDivision __value;
        if (this.GetInterceptor("SubDivision", new PropertyGetterCore<SubDivision>(GetSubDivisionImpl), out __value))
          return __value;
        return GetSubDivisionImpl();
      }
      set {
        if (!this.SetInterceptor("SubDivision", value, new PropertySetterCore<SubDivision>(SetSubDivisionImpl)))
          SetSubDivisionImpl(value);
      }
    }
    private SubDivision GetSubDivisionImpl() {
      // Same as the DeclarationType parent, but over the SubDivision_AllowedSubDivision relation.
      return this.GetParent<SubDivision>(EntityRelations.SubDivision_AllowedSubDivision, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetSubDivisionImpl(SubDivision value) {
      // Null clears SubDivisionID; a parent supplies its SubDivisionIDColumn to set the key, and
      // PropertyChanged for "SubDivision" follows either way.
      if (value == null)
        SetNull(SubDivisionIDColumn);
      else
        this.SetColumnValue(SubDivisionIDColumn, value, value.SubDivisionIDColumn);
	  OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SubDivision"));
    }
    #endregion
    #region Table Columns
    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> for AllowedSubDivisionID.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AllowedSubDivisionIDColumn {
      // Forwards to the table's cached column, so every row shares one DataColumn instance.
      get { return TypedTable.AllowedSubDivisionIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid AllowedSubDivisionID {
      // Read-only; the primary key is only read from the row.
      get {
        Guid __value;
        if (this.GetInterceptor("AllowedSubDivisionID", new PropertyGetterCore<Guid>(GetAllowedSubDivisionIDImpl), out __value))
          return __value;
        return GetAllowedSubDivisionIDImpl();
      }
    }
    private Guid GetAllowedSubDivisionIDImpl() {
      return (Guid)GetColumnValue(AllowedSubDivisionIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> for SubDivisionID.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn SubDivisionIDColumn {
      get { return TypedTable.SubDivisionIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid SubDivisionID {
      // No setter; assign the SubDivision property to change this key.
      get {
        Guid __value;
        if (this.GetInterceptor("SubDivisionID", new PropertyGetterCore<Guid>(GetSubDivisionIDImpl), out __value))
          return __value;
        return GetSubDivisionIDImpl();
      }
    }
    private Guid GetSubDivisionIDImpl() {
      return (Guid)GetColumnValue(SubDivisionIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> for DeclarationTypeID.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DeclarationTypeIDColumn {
      get { return TypedTable.DeclarationTypeIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationTypeID {
      // No setter; assign the DeclarationType property to change this key.
      get {
        Guid __value;
        if (this.GetInterceptor("DeclarationTypeID", new PropertyGetterCore<Guid>(GetDeclarationTypeIDImpl), out __value))
          return __value;
        return GetDeclarationTypeIDImpl();
      }
    }
    private Guid GetDeclarationTypeIDImpl() {
      return (Guid)GetColumnValue(DeclarationTypeIDColumn, typeof(Guid), false);
    }
    #endregion

    #region EntityColumns

    /// <summary>
    /// Static column descriptors, all marked ReadOnly for data source access; they differ in name,
    /// and the fifth argument is true only for AllowedSubDivisionID.
    /// </summary>
    public static readonly EntityColumn AllowedSubDivisionIDEntityColumn = new EntityColumn(typeof(AllowedSubDivision), "AllowedSubDivisionID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn SubDivisionIDEntityColumn = new EntityColumn(typeof(AllowedSubDivision), "SubDivisionID", typeof(Guid), false, false, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(AllowedSubDivision), "DeclarationTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadOnly);
    #endregion  // EntityColumns
  }

  #endregion  // AllowedSubDivisionDataRow
}
