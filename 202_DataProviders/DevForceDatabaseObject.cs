/*
 * Binds two relational tables of the Declaration schema, PreviousDocumentClass and
 * PreviousDocument, to typed DataTable and DataRow classes, and adds the sealed
 * PreviousDocumentType entity. Each table class looks up its DataColumn objects on first use and
 * keeps them. It also supplies the source table name and column mappings, and it tells the
 * DataTable machinery which concrete row type to build. Each abstract row class reads and writes
 * fields through its typed table's columns. Every property goes through a Get/SetInterceptor check
 * before it falls back to a private Impl method. PreviousDocument rows reach their parent Item,
 * PreviousDocumentClass and PreviousDocumentType through foreign-key columns, and a
 * PreviousDocumentClass reaches its child PreviousDocument rows through the same named relation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Security.Permissions;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
  #region PreviousDocumentClassDataTable

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable(),
  BindingBrowsable(false)]
  public class PreviousDocumentClassDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
  {

    /// <summary>
    /// Column references filled lazily by the accessors below. Each stays null until its accessor
    /// first runs, so other code should read the properties rather than these fields.
    /// </summary>
    private System.Data.DataColumn mPreviousDocumentClassIDColumn;
    private System.Data.DataColumn mCodeColumn;
    private System.Data.DataColumn mDescriptionColumn;
    private System.Data.DataColumn mModifiedOnColumn;

    #region Constructors

    /// <summary>
    /// Adds nothing to the base constructor; the column fields are filled later by the lazy
    /// accessors or by InitColumnProperties.
    /// </summary>
    public PreviousDocumentClassDataTable()
    {
    }
    /// <summary>
    /// Deserialization constructor in the standard ISerializable pattern that DataTable follows; it
    /// forwards everything to the base so the table's state is restored there.
    /// </summary>
    protected PreviousDocumentClassDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext)
    {
    }
    #endregion

    #region DataTable Overrides
    /// <summary>
    ///  Creates a new typed DataRow from the specified builder.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      // DataTable calls this override to build new rows, so rows of this table are created as the
      // concrete PreviousDocumentClass entity and not as the abstract
      // PreviousDocumentClassDataRow.
      return new PreviousDocumentClass(pRowBuilder);
    }
    /// <summary>
    ///  Retrieves the row type for this DataRow.
    /// </summary>
    protected override System.Type GetRowType()
    {
      // Must name the same type that NewRowFromBuilder creates, because DataTable uses this type
      // when it allocates typed row arrays for the table.
      return typeof(PreviousDocumentClass);
    }
    /// <summary>
    /// Overriden. <see cref="FensaFen.Persistence.Rdb.IRdbTable"/>
    /// </summary>
    public override string DataSourceKeyName
    {
      // Both tables in this file return this same key name, so they resolve their data source
      // under one key.
      get { return "default"; }
    }
    #endregion

    #region Column Accessors

    /// <summary>
    /// Gets the PreviousDocumentClassID column.
    /// </summary>
    public System.Data.DataColumn PreviousDocumentClassIDColumn
    {
      get
      {
        // The column is looked up once and then returned from the field. A null result from
        // GetColumn is not kept, so in that case the lookup would simply run again on the next
        // access.
        if ((this.mPreviousDocumentClassIDColumn != null))
        {
          return this.mPreviousDocumentClassIDColumn;
        }
        // This name must match the DataTable column name used in CreateTableMappingInfo and the
        // name given to CodeEntityColumn's siblings, the static EntityColumn descriptors on the
        // row class.
        this.mPreviousDocumentClassIDColumn = base.GetColumn("PreviousDocumentClassID", true);
        return this.mPreviousDocumentClassIDColumn;
      }
    }

    /// <summary>
    /// Gets the Code column.
    /// </summary>
    public System.Data.DataColumn CodeColumn
    {
      get
      {
        if ((this.mCodeColumn != null))
        {
          return this.mCodeColumn;
        }
        this.mCodeColumn = base.GetColumn("Code", true);
        return this.mCodeColumn;
      }
    }

    /// <summary>
    /// Gets the Description column.
    /// </summary>
    public System.Data.DataColumn DescriptionColumn
    {
      get
      {
        if ((this.mDescriptionColumn != null))
        {
          return this.mDescriptionColumn;
        }
        this.mDescriptionColumn = base.GetColumn("Description", true);
        return this.mDescriptionColumn;
      }
    }

    /// <summary>
    /// Gets the ModifiedOn column.
    /// </summary>
    public System.Data.DataColumn ModifiedOnColumn
    {
      get
      {
        if ((this.mModifiedOnColumn != null))
        {
          return this.mModifiedOnColumn;
        }
        this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
        return this.mModifiedOnColumn;
      }
    }
    #endregion

    #region Table Metadata

    /// <summary>
    /// Overriden. <see cref="FensaFen.Persistence.EntityTable"/>
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    {
      RdbTableMappingInfo rdbTableMappingInfo;
      rdbTableMappingInfo = new RdbTableMappingInfo(this);
      // The owner and table name together identify the relational table that backs this entity.
      rdbTableMappingInfo.SourceOwnerName = "Declaration";
      rdbTableMappingInfo.SourceTableName = "PreviousDocumentClass";
      rdbTableMappingInfo.ConcurrencyColumnName = "";
      rdbTableMappingInfo.SourceColumnNames = "*";
      // Clearing first drops whatever the new RdbTableMappingInfo's TableMapping already holds.
      // The collection then ends with exactly these four identity mappings.
      DataColumnMappingCollection mappings = rdbTableMappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      // Each pair maps a source column to the DataTable column of the same name. Renaming a column
      // therefore also means changing the matching accessor string, caption and EntityColumn name.
      mappings.Add("PreviousDocumentClassID", "PreviousDocumentClassID");
      mappings.Add("Code", "Code");
      mappings.Add("Description", "Description");
      mappings.Add("ModifiedOn", "ModifiedOn");
      return rdbTableMappingInfo;
    }
    /// <summary>
    /// Overriden. <see cref="FensaFen.Persistence.EntityTable"/>
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      // Defers entirely to the base; all mapping data specific to this table comes from
      // CreateTableMappingInfo.
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Overriden. <see cref="FensaFen.Persistence.EntityTable"/>
    /// </summary>
    public override void InitColumnProperties()
    {
      // Base initialization runs first, then each caption is set through the lazy accessors. As a
      // side effect, those accessors fill every cached column field.
      base.InitColumnProperties();
      this.PreviousDocumentClassIDColumn.Caption = "PreviousDocumentClassID";
      this.CodeColumn.Caption = "Code";
      this.DescriptionColumn.Caption = "Description";
      this.ModifiedOnColumn.Caption = "ModifiedOn";
    }
    #endregion

  }
  #endregion

  #region PreviousDocumentClassDataRow
  /// <summary>
  /// Represents strongly named DataRow class.
  /// </summary>
  [Serializable()]
  public abstract class PreviousDocumentClassDataRow : DeclarationBusinessObjectBase, IRdbEntity
  {

    /// <summary>
    /// Reachable only from subclasses because the class is abstract; the builder is passed
    /// unchanged to the base row.
    /// </summary>
    protected PreviousDocumentClassDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {

    }

    #region Table and Row Accessors

    /// <summary>
    /// Gets the typed table.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public PreviousDocumentClassDataTable TypedTable
    {
      get
      {
        // Direct cast of the owning table, so it throws InvalidCastException if this row belongs
        // to any other table type. Every column property of the row depends on it.
        return (PreviousDocumentClassDataTable)(this.Table);
      }
    }

    /// <summary>
    /// Gets the table type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
      // Static counterpart of TypedTable that reports the table type without needing a row
      // instance.
      return typeof(PreviousDocumentClassDataTable);
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets the additional Where clause that will be appended to the Sql Where clause generated by the framework.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause
    {
      // Virtual so a subclass can return its own clause text in place of this one.
      get { return ""; }
    }
    /// <summary>
    /// Gets if the Sql Select statement should force a distinct clause to be generated by the framework.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct
    {
      // Virtual like SqlWhereClause; a subclass can return true to ask the framework for a
      // distinct select.
      get { return false; }
    }
    #endregion

    #region 1-M Relation Properies
    ///<summary>
    /// Gets the collection of <see cref="PreviousDocument"/> entities related to 
    /// this PreviousDocumentClass by the FK_PreviousDocument_PreviousDocumentClass constraint.
    ///</summary>
    [RelationProperty("PreviousDocumentClass_PreviousDocument", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<PreviousDocument> PreviousDocuments
    {
      get
      {
        ReadOnlyEntityList<PreviousDocument> value;
        // When GetInterceptor returns true, its out value is returned unchanged; on false, the
        // default implementation runs directly. The delegate passed in is that same default, so
        // the interceptor can call it itself.
        if (GetInterceptor("PreviousDocuments", delegate { return GetPreviousDocumentsImpl(); }, out value))
          return value;
        else
          return GetPreviousDocumentsImpl();
      }
    }
    private ReadOnlyEntityList<PreviousDocument> GetPreviousDocumentsImpl()
    {
      // Loads the children through the relation named PreviousDocumentClass_PreviousDocument, the
      // same name as in the RelationProperty attribute above and in PreviousDocument's parent
      // lookup for this class.
      return GetManagedChildren<PreviousDocument>(EntityRelations.PreviousDocumentClass_PreviousDocument);
    }
    #endregion

    #region PreviousDocumentClassID

    /// <summary>
    /// Gets the column that contains PreviousDocumentClassID data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousDocumentClassIDColumn
    {
      // Forwards to the table's accessor, so all rows of one table share a single cached
      // DataColumn.
      get { return TypedTable.PreviousDocumentClassIDColumn; }
    }

    /// <summary>
    /// Gets the PreviousDocumentClassID.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid PreviousDocumentClassID
    {
      // Getter only: unlike Code, Description and ModifiedOn, the key has no setter on the entity.
      get
      {
        System.Guid value;
        if (GetInterceptor("PreviousDocumentClassID", delegate{ return GetPreviousDocumentClassIDImpl(); }, out value))
          return value;
        else
          return GetPreviousDocumentClassIDImpl();
      }
    }
    private System.Guid GetPreviousDocumentClassIDImpl()
    {
      // The false flag pairs with the non-nullable Guid return type; ModifiedOn, whose return type
      // is nullable, passes true instead.
      return ((System.Guid)(this.GetColumnValue(this.PreviousDocumentClassIDColumn, typeof(System.Guid), false)));
    }
    #endregion

    #region Code

    /// <summary>
    /// Gets the column that contains Code data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn
    {
      get { return TypedTable.CodeColumn; }
    }

    /// <summary>
    /// Gets or sets the Code.
    /// </summary>
    [MaxTextLength(1),
    DBDataType(typeof(System.String))]
    public virtual string Code
    {
      get
      {
        string value;
        if (GetInterceptor("Code", delegate{ return GetCodeImpl(); }, out value))
          return value;
        else
          return GetCodeImpl();
      }
      set
      {
        // When SetInterceptor returns false, the value is written directly through SetCodeImpl. A
        // true result means this setter writes nothing itself, and SetCodeImpl is handed over as
        // the callback for the default write.
        if (!SetInterceptor("Code", value, SetCodeImpl))
          SetCodeImpl(value);
      }
    }
    private string GetCodeImpl()
    {
      return ((string)(this.GetColumnValue(this.CodeColumn, typeof(System.String), false)));
    }
    private void SetCodeImpl(string value)
    {
      // Writes the value as given; the one-character length appears only as the MaxTextLength
      // attribute on Code.
      this.SetColumnValue(CodeColumn, value);
    }
    #endregion

    #region Description

    /// <summary>
    /// Gets the column that contains Description data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn
    {
      get { return TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Gets or sets the Description.
    /// </summary>
    [MaxTextLength(70),
    DBDataType(typeof(System.String))]
    public virtual string Description
    {
      get
      {
        string value;
        if (GetInterceptor("Description", delegate{ return GetDescriptionImpl(); }, out value))
          return value;
        else
          return GetDescriptionImpl();
      }
      set
      {
        if (!SetInterceptor("Description", value, SetDescriptionImpl))
          SetDescriptionImpl(value);
      }
    }
    private string GetDescriptionImpl()
    {
      // Same read pattern as Code, with the non-nullable flag and a declared length of 70.
      return ((string)(this.GetColumnValue(this.DescriptionColumn, typeof(System.String), false)));
    }
    private void SetDescriptionImpl(string value)
    {
      this.SetColumnValue(DescriptionColumn, value);
    }
    #endregion

    #region ModifiedOn

    /// <summary>
    /// Gets the column that contains ModifiedOn data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn
    {
      get { return TypedTable.ModifiedOnColumn; }
    }

    /// <summary>
    /// Gets or sets the ModifiedOn.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> ModifiedOn
    {
      get
      {
        System.Nullable<System.DateTime> value;
        if (GetInterceptor("ModifiedOn", delegate{ return GetModifiedOnImpl(); }, out value))
          return value;
        else
          return GetModifiedOnImpl();
      }
      set
      {
        if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))
          SetModifiedOnImpl(value);
      }
    }
    private System.Nullable<System.DateTime> GetModifiedOnImpl()
    {
      // The true flag here matches the DateTime? return type. ModifiedOnEntityColumn is likewise
      // this entity's only descriptor with true as its fourth EntityColumn argument.
      return ((System.Nullable<System.DateTime>)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true)));
    }
    private void SetModifiedOnImpl(System.Nullable<System.DateTime> value)
    {
      // Unlike the string setters above, this one can pass a null DateTime? straight through to
      // SetColumnValue.
      this.SetColumnValue(ModifiedOnColumn, value);
    }
    #endregion
    #region EntityColumn Public Static Members

    /// <summary>
    /// Static descriptors created once per type, tagged with the concrete PreviousDocumentClass
    /// type rather than this abstract class. Among the flags, the fourth argument is true only for
    /// ModifiedOn and the fifth only for the key column PreviousDocumentClassID.
    /// </summary>
    public static readonly EntityColumn PreviousDocumentClassIDEntityColumn = new EntityColumn(typeof(PreviousDocumentClass), "PreviousDocumentClassID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(PreviousDocumentClass), "Code", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(PreviousDocumentClass), "Description", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(PreviousDocumentClass), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
  #endregion

  #region PreviousDocumentDataTable

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable(),
  BindingBrowsable(false)]
  public class PreviousDocumentDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
  {

    /// <summary>
    /// Lazily filled column cache, following the same scheme as the PreviousDocumentClass table.
    /// ItemID, TypeID and ClassID hold the parent keys that PreviousDocumentDataRow's relation
    /// setters write.
    /// </summary>
    private System.Data.DataColumn mPreviousDocumentIDColumn;
    private System.Data.DataColumn mItemIDColumn;
    private System.Data.DataColumn mTypeIDColumn;
    private System.Data.DataColumn mClassIDColumn;
    private System.Data.DataColumn mReferenceColumn;

    #region Constructors

    /// <summary>
    /// Adds nothing to the base constructor; columns are bound on first access through the
    /// accessors below.
    /// </summary>
    public PreviousDocumentDataTable()
    {
    }
    /// <summary>
    /// Deserialization constructor; as in the PreviousDocumentClass table, all restoring is left to
    /// the base.
    /// </summary>
    protected PreviousDocumentDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext)
    {
    }
    #endregion

    #region DataTable Overrides
    /// <summary>
    ///  Creates a new typed DataRow from the specified builder.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      // Rows of this table are built as the concrete PreviousDocument entity, matching GetRowType
      // below.
      return new PreviousDocument(pRowBuilder);
    }
    /// <summary>
    ///  Retrieves the row type for this DataRow.
    /// </summary>
    protected override System.Type GetRowType()
    {
      return typeof(PreviousDocument);
    }
    /// <summary>
    /// Overriden. <see cref="FensaFen.Persistence.Rdb.IRdbTable"/>
    /// </summary>
    public override string DataSourceKeyName
    {
      // Same key name as the PreviousDocumentClass table, so both tables point at one data source
      // key.
      get { return "default"; }
    }
    #endregion

    #region Column Accessors

    /// <summary>
    /// Gets the PreviousDocumentID column.
    /// </summary>
    public System.Data.DataColumn PreviousDocumentIDColumn
    {
      get
      {
        if ((this.mPreviousDocumentIDColumn != null))
        {
          return this.mPreviousDocumentIDColumn;
        }
        this.mPreviousDocumentIDColumn = base.GetColumn("PreviousDocumentID", true);
        return this.mPreviousDocumentIDColumn;
      }
    }

    /// <summary>
    /// Gets the ItemID column.
    /// </summary>
    public System.Data.DataColumn ItemIDColumn
    {
      get
      {
        if ((this.mItemIDColumn != null))
        {
          return this.mItemIDColumn;
        }
        this.mItemIDColumn = base.GetColumn("ItemID", true);
        return this.mItemIDColumn;
      }
    }

    /// <summary>
    /// Gets the TypeID column.
    /// </summary>
    public System.Data.DataColumn TypeIDColumn
    {
      get
      {
        if ((this.mTypeIDColumn != null))
        {
          return this.mTypeIDColumn;
        }
        this.mTypeIDColumn = base.GetColumn("TypeID", true);
        return this.mTypeIDColumn;
      }
    }

    /// <summary>
    /// Gets the ClassID column.
    /// </summary>
    public System.Data.DataColumn ClassIDColumn
    {
      get
      {
        if ((this.mClassIDColumn != null))
        {
          return this.mClassIDColumn;
        }
        // This column is named ClassID, while the parent table's key is PreviousDocumentClassID;
        // SetPreviousDocumentClassImpl maps between the two names.
        this.mClassIDColumn = base.GetColumn("ClassID", true);
        return this.mClassIDColumn;
      }
    }

    /// <summary>
    /// Gets the Reference column.
    /// </summary>
    public System.Data.DataColumn ReferenceColumn
    {
      get
      {
        if ((this.mReferenceColumn != null))
        {
          return this.mReferenceColumn;
        }
        this.mReferenceColumn = base.GetColumn("Reference", true);
        return this.mReferenceColumn;
      }
    }
    #endregion

    #region Table Metadata

    /// <summary>
    /// Overriden. <see cref="FensaFen.Persistence.EntityTable"/>
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    {
      RdbTableMappingInfo rdbTableMappingInfo;
      rdbTableMappingInfo = new RdbTableMappingInfo(this);
      rdbTableMappingInfo.SourceOwnerName = "Declaration";
      // Reads and writes the PreviousDocument table in the same Declaration owner as the
      // PreviousDocumentClass table.
      rdbTableMappingInfo.SourceTableName = "PreviousDocument";
      rdbTableMappingInfo.ConcurrencyColumnName = "";
      rdbTableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = rdbTableMappingInfo.TableMapping.ColumnMappings;
      // Five identity mappings, one per column accessor above; ClassID and TypeID keep their short
      // names on both sides.
      mappings.Clear();
      mappings.Add("PreviousDocumentID", "PreviousDocumentID");
      mappings.Add("ItemID", "ItemID");
      mappings.Add("TypeID", "TypeID");
      mappings.Add("ClassID", "ClassID");
      mappings.Add("Reference", "Reference");
      return rdbTableMappingInfo;
    }
    /// <summary>
    /// Overriden. <see cref="FensaFen.Persistence.EntityTable"/>
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      // Defers entirely to the base, as in the PreviousDocumentClass table.
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Overriden. <see cref="FensaFen.Persistence.EntityTable"/>
    /// </summary>
    public override void InitColumnProperties()
    {
      // Base setup runs first, and every accessor call here also fills its cached column field.
      base.InitColumnProperties();
      this.PreviousDocumentIDColumn.Caption = "PreviousDocumentID";
      this.ItemIDColumn.Caption = "ItemID";
      this.TypeIDColumn.Caption = "TypeID";
      this.ClassIDColumn.Caption = "ClassID";
      this.ReferenceColumn.Caption = "Reference";
    }
    #endregion

  }
  #endregion

  #region PreviousDocumentDataRow
  /// <summary>
  /// Represents strongly named DataRow class.
  /// </summary>
  [Serializable()]
  public abstract class PreviousDocumentDataRow : DeclarationBusinessObjectBase, IRdbEntity
  {

    /// <summary>
    /// Reachable only from subclasses; the builder goes straight to the base row.
    /// </summary>
    protected PreviousDocumentDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {

    }

    #region Table and Row Accessors

    /// <summary>
    /// Gets the typed table.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public PreviousDocumentDataTable TypedTable
    {
      get
      {
        // Throws InvalidCastException if this row belongs to a table of any other type, and all
        // column and relation properties below depend on it.
        return (PreviousDocumentDataTable)(this.Table);
      }
    }

    /// <summary>
    /// Gets the table type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
      return typeof(PreviousDocumentDataTable);
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets the additional Where clause that will be appended to the Sql Where clause generated by the framework.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause
    {
      // Virtual so a subclass can return its own extra clause text.
      get { return ""; }
    }
    /// <summary>
    /// Gets if the Sql Select statement should force a distinct clause to be generated by the framework.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct
    {
      get { return false; }
    }
    #endregion

    #region Parent Properies
    ///<summary>
    /// Gets or sets the parent <see cref="Item"/> entitity
    /// related to this PreviousDocument by the FK_PreviousDocument_Item constraint.
    ///</summary>
    [RelationProperty("Item_PreviousDocument", QueryDirection.ParentQuery)]
    public virtual Item Item
    {
      get
      {
        Item value;
        // Same interceptor pattern as the scalar properties: a true result returns the intercepted
        // parent, and false falls back to GetItemImpl.
        if (GetInterceptor("Item", delegate { return GetItemImpl(); }, out value))
          return value;
        else
          return GetItemImpl();
      }
      set
      {
        if (!SetInterceptor("Item", value, SetItemImpl))
          SetItemImpl(value);
      }
    }
    private Item GetItemImpl()
    {
      // Looks up the parent through the Item_PreviousDocument relation. The persistence manager's
      // default query strategy is read on each call, not stored.
      return this.GetParent<Item>(EntityRelations.Item_PreviousDocument, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetItemImpl(Item value)
    {
      // A null parent clears the foreign key with SetNull. Otherwise the key is read from the
      // parent's ItemIDColumn and written into this row's ItemIDColumn; for example, assigning an
      // Item whose ItemID is G leaves G in this row's ItemID.
      if (value == null)
        SetNull(ItemIDColumn);
      else
        SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
      // Raised on both branches and after the write, so listeners see the updated key. Among the
      // setters in this file, only the three parent setters raise PropertyChanged themselves.
      this.OnPropertyChanged(new PropertyChangedEventArgs("Item"));
    }
    ///<summary>
    /// Gets or sets the parent <see cref="PreviousDocumentClass"/> entitity
    /// related to this PreviousDocument by the FK_PreviousDocument_PreviousDocumentClass constraint.
    ///</summary>
    [RelationProperty("PreviousDocumentClass_PreviousDocument", QueryDirection.ParentQuery)]
    public virtual PreviousDocumentClass PreviousDocumentClass
    {
      get
      {
        PreviousDocumentClass value;
        if (GetInterceptor("PreviousDocumentClass", delegate { return GetPreviousDocumentClassImpl(); }, out value))
          return value;
        else
          return GetPreviousDocumentClassImpl();
      }
      set
      {
        if (!SetInterceptor("PreviousDocumentClass", value, SetPreviousDocumentClassImpl))
          SetPreviousDocumentClassImpl(value);
      }
    }
    private PreviousDocumentClass GetPreviousDocumentClassImpl()
    {
      // Uses the same relation name as the parent's PreviousDocuments list, so the parent and
      // child sides query one relation.
      return this.GetParent<PreviousDocumentClass>(EntityRelations.PreviousDocumentClass_PreviousDocument, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetPreviousDocumentClassImpl(PreviousDocumentClass value)
    {
      // ClassID receives the parent's PreviousDocumentClassID value, so the key crosses the
      // relation under a different column name.
      if (value == null)
        SetNull(ClassIDColumn);
      else
        SetColumnValue(ClassIDColumn, value, value.PreviousDocumentClassIDColumn);
      this.OnPropertyChanged(new PropertyChangedEventArgs("PreviousDocumentClass"));
    }
    ///<summary>
    /// Gets or sets the parent <see cref="PreviousDocumentType"/> entitity
    /// related to this PreviousDocument by the FK_PreviousDocument_PreviousDocumentType constraint.
    ///</summary>
    [RelationProperty("PreviousDocumentType_PreviousDocument", QueryDirection.ParentQuery)]
    public virtual PreviousDocumentType PreviousDocumentType
    {
      get
      {
        PreviousDocumentType value;
        if (GetInterceptor("PreviousDocumentType", delegate { return GetPreviousDocumentTypeImpl(); }, out value))
          return value;
        else
          return GetPreviousDocumentTypeImpl();
      }
      set
      {
        if (!SetInterceptor("PreviousDocumentType", value, SetPreviousDocumentTypeImpl))
          SetPreviousDocumentTypeImpl(value);
      }
    }
    private PreviousDocumentType GetPreviousDocumentTypeImpl()
    {
      // Parent lookup for the type, again with the default query strategy read at call time.
      return this.GetParent<PreviousDocumentType>(EntityRelations.PreviousDocumentType_PreviousDocument, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetPreviousDocumentTypeImpl(PreviousDocumentType value)
    {
      // Same null handling as the other parent setters; a non-null parent's
      // PreviousDocumentTypeIDColumn value is copied into TypeID.
      if (value == null)
        SetNull(TypeIDColumn);
      else
        SetColumnValue(TypeIDColumn, value, value.PreviousDocumentTypeIDColumn);
      this.OnPropertyChanged(new PropertyChangedEventArgs("PreviousDocumentType"));
    }
    #endregion

    #region PreviousDocumentID

    /// <summary>
    /// Gets the column that contains PreviousDocumentID data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousDocumentIDColumn
    {
      get { return TypedTable.PreviousDocumentIDColumn; }
    }

    /// <summary>
    /// Gets the PreviousDocumentID.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid PreviousDocumentID
    {
      // Getter only, like the key of PreviousDocumentClass; PreviousDocumentIDEntityColumn is the
      // one descriptor here with its fifth argument true.
      get
      {
        System.Guid value;
        if (GetInterceptor("PreviousDocumentID", delegate{ return GetPreviousDocumentIDImpl(); }, out value))
          return value;
        else
          return GetPreviousDocumentIDImpl();
      }
    }
    private System.Guid GetPreviousDocumentIDImpl()
    {
      // Read with the non-nullable flag, which fits the Guid return type.
      return ((System.Guid)(this.GetColumnValue(this.PreviousDocumentIDColumn, typeof(System.Guid), false)));
    }
    #endregion

    #region ItemID

    /// <summary>
    /// Gets the column that contains ItemID data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemIDColumn
    {
      get { return TypedTable.ItemIDColumn; }
    }

    /// <summary>
    /// Gets or sets the ItemID.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ItemID
    {
      get
      {
        System.Guid value;
        if (GetInterceptor("ItemID", delegate{ return GetItemIDImpl(); }, out value))
          return value;
        else
          return GetItemIDImpl();
      }
      set
      {
        // Setting ItemID directly changes the same column that the Item setter writes, but without
        // the Item PropertyChanged event that SetItemImpl raises.
        if (!SetInterceptor("ItemID", value, SetItemIDImpl))
          SetItemIDImpl(value);
      }
    }
    private System.Guid GetItemIDImpl()
    {
      return ((System.Guid)(this.GetColumnValue(this.ItemIDColumn, typeof(System.Guid), false)));
    }
    private void SetItemIDImpl(System.Guid value)
    {
      this.SetColumnValue(ItemIDColumn, value);
    }
    #endregion

    #region TypeID

    /// <summary>
    /// Gets the column that contains TypeID data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TypeIDColumn
    {
      get { return TypedTable.TypeIDColumn; }
    }

    /// <summary>
    /// Gets or sets the TypeID.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid TypeID
    {
      get
      {
        System.Guid value;
        if (GetInterceptor("TypeID", delegate{ return GetTypeIDImpl(); }, out value))
          return value;
        else
          return GetTypeIDImpl();
      }
      set
      {
        // Writes the same TypeID column that the PreviousDocumentType setter fills from its
        // parent's key; this path raises no PreviousDocumentType change event.
        if (!SetInterceptor("TypeID", value, SetTypeIDImpl))
          SetTypeIDImpl(value);
      }
    }
    private System.Guid GetTypeIDImpl()
    {
      return ((System.Guid)(this.GetColumnValue(this.TypeIDColumn, typeof(System.Guid), false)));
    }
    private void SetTypeIDImpl(System.Guid value)
    {
      this.SetColumnValue(TypeIDColumn, value);
    }
    #endregion

    #region ClassID

    /// <summary>
    /// Gets the column that contains ClassID data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ClassIDColumn
    {
      get { return TypedTable.ClassIDColumn; }
    }

    /// <summary>
    /// Gets or sets the ClassID.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ClassID
    {
      get
      {
        System.Guid value;
        if (GetInterceptor("ClassID", delegate{ return GetClassIDImpl(); }, out value))
          return value;
        else
          return GetClassIDImpl();
      }
      set
      {
        // Writes the same ClassID column that the PreviousDocumentClass setter fills; going this
        // way raises no PreviousDocumentClass change event.
        if (!SetInterceptor("ClassID", value, SetClassIDImpl))
          SetClassIDImpl(value);
      }
    }
    private System.Guid GetClassIDImpl()
    {
      return ((System.Guid)(this.GetColumnValue(this.ClassIDColumn, typeof(System.Guid), false)));
    }
    private void SetClassIDImpl(System.Guid value)
    {
      this.SetColumnValue(ClassIDColumn, value);
    }
    #endregion

    #region Reference

    /// <summary>
    /// Gets the column that contains Reference data.
    /// </summary>
    [BindingBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReferenceColumn
    {
      get { return TypedTable.ReferenceColumn; }
    }

    /// <summary>
    /// Gets or sets the Reference.
    /// </summary>
    [MaxTextLength(35),
    DBDataType(typeof(System.String))]
    public virtual string Reference
    {
      get
      {
        string value;
        // Same interceptor pattern as the other properties; a true result skips GetReferenceImpl
        // entirely.
        if (GetInterceptor("Reference", delegate{ return GetReferenceImpl(); }, out value))
          return value;
        else
          return GetReferenceImpl();
      }
      set
      {
        if (!SetInterceptor("Reference", value, SetReferenceImpl))
          SetReferenceImpl(value);
      }
    }
    private string GetReferenceImpl()
    {
      // Reference is the only column of this entity read with the nullable flag true, matching the
      // true fourth argument of ReferenceEntityColumn.
      return ((string)(this.GetColumnValue(this.ReferenceColumn, typeof(System.String), true)));
    }
    private void SetReferenceImpl(string value)
    {
      // Written as given; its 35-character length appears only as the attribute on Reference.
      this.SetColumnValue(ReferenceColumn, value);
    }
    #endregion
    #region EntityColumn Public Static Members

    /// <summary>
    /// Five static descriptors tagged with the concrete PreviousDocument type. Only the key has its
    /// fifth argument true, and only Reference has its fourth argument true.
    /// </summary>
    public static readonly EntityColumn PreviousDocumentIDEntityColumn = new EntityColumn(typeof(PreviousDocument), "PreviousDocumentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(PreviousDocument), "ItemID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TypeIDEntityColumn = new EntityColumn(typeof(PreviousDocument), "TypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ClassIDEntityColumn = new EntityColumn(typeof(PreviousDocument), "ClassID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(PreviousDocument), "Reference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
  #endregion

  #region PreviousDocumentType
  /// <summary>
  /// Represents the PreviousDocumentType entity.
  /// </summary>
  [Serializable()]
  public sealed class PreviousDocumentType : PreviousDocumentTypeDataRow
  {

    #region Constructors

    /// <summary>
    /// Private, so it can be called only from inside this class; it chains to the public
    /// constructor with a null builder.
    /// </summary>
    private PreviousDocumentType()
      : this(null)
    {

    }

    /// <summary>
    /// Constructor. Called for each row in a result set when fetching entities.
    /// </summary>
    public PreviousDocumentType(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }
    #endregion
  }
  #endregion
}
