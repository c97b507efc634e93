namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents a row in the <c>ConsolidationType</c> data table.
  /// </summary>    
  [Serializable]
  public abstract class ConsolidationTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
    /// <summary>
    /// Base constructor for DataRows
    /// </summary>
    /// <param name="pRowBuilder">DataRowBuilder for Row Instance</param>
    protected ConsolidationTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    /// <summary>
    /// Gets the strongly typed parent DataTable.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ConsolidationTypeDataTable TypedTable {
      get { return (ConsolidationTypeDataTable)Table; }
    }

    /// <summary>
    /// Gets the type of underlying <see cref="DataTable"/>.
    /// </summary>
    /// <returns>Underlying DataTable Type.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ConsolidationTypeDataTable);
    }

    /// <summary>
    /// Gets the SPECIAL WHERE clause for this DataRow Entity
    /// The standard __tablename___ will Not be included
    /// When not OVERRIDDEN by TABLE, no special clause is generated
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Gets the ForceSqlDistinct flag for forcing distinct queries when we have side-effects of the SqlWhereClause
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
    #region EntityEnum Methods
    //RoadExport
    public static ConsolidationType RoadExport() {
      return RoadExport(PersistenceManager.DefaultManager);
    }

    public static ConsolidationType RoadExport(PersistenceManager pManager) {
      return ((ConsolidationType)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationType), "f7d04800-4c3f-40fb-b6db-3defbc36ba97", true))));
    }
    //AirExport
    public static ConsolidationType AirExport() {
      return AirExport(PersistenceManager.DefaultManager);
    }

    public static ConsolidationType AirExport(PersistenceManager pManager) {
      return ((ConsolidationType)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationType), "1045b021-1f65-4429-897a-9e4b00e0dd50", true))));
    }
    //OceanExport
    public static ConsolidationType OceanExport() {
      return OceanExport(PersistenceManager.DefaultManager);
    }

    public static ConsolidationType OceanExport(PersistenceManager pManager) {
      return ((ConsolidationType)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationType), "7f8f91af-d14c-4e59-be70-9e4b00e0e5ea", true))));
    }
    //RoadImport
    public static ConsolidationType RoadImport() {
      return RoadImport(PersistenceManager.DefaultManager);
    }

    public static ConsolidationType RoadImport(PersistenceManager pManager) {
      return ((ConsolidationType)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationType), "39aeab13-69bd-4ffa-86a3-e89e23b8eeea", true))));
    }

    #endregion EntityEnum Methods

    /// <summary>
    /// Gets and sets the associated parent <see cref="CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject"/> object.
    /// </summary>
    [RelationProperty("ListConsolidationViewObject_ConsolidationType", default(QueryDirection))]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject ListConsolidationViewObject {
      get {
        CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject result;
        if (GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject>("ListConsolidationViewObject", new PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject>(GetListConsolidationViewObjectImpl), out result))
          return result;
        return GetListConsolidationViewObjectImpl();
      }
      set {
        if (!SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject>("ListConsolidationViewObject", value, new PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject>(SetListConsolidationViewObjectImpl)))
          SetListConsolidationViewObjectImpl(value);
      }
    }

    private CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject GetListConsolidationViewObjectImpl() {
      return GetParent<CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject>(EntityRelations.ListConsolidationViewObject_ConsolidationType, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetListConsolidationViewObjectImpl(CYRETIX.Sequoia.BusinessObjectModel.ListConsolidationViewObject value) {
      if (value == null)
         SetNull(ConsolidationTypeIDColumn);
      else
        SetColumnValue(ConsolidationTypeIDColumn, value, value.ConsolidationTypeIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("ListConsolidationViewObject"));
    }

    #region Typed Columns

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which contains the <c>ConsolidationTypeID</c> values.
    /// </summary>    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ConsolidationTypeIDColumn {
      get { return TypedTable.ConsolidationTypeIDColumn; }
    }

    /// <summary>
    /// Gets the value contained by column <c>ConsolidationTypeID</c>.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ConsolidationTypeID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("ConsolidationTypeID", new PropertyGetterCore<System.Guid>(GetConsolidationTypeIDImpl), out result))
          return result;
        return GetConsolidationTypeIDImpl();
      }
    }

    private System.Guid GetConsolidationTypeIDImpl() {
      return (System.Guid)GetColumnValue(ConsolidationTypeIDColumn, typeof(System.Guid), false);
    }

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which contains the <c>Description</c> values.
    /// </summary>    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Gets and sets the value contained by column <c>Description</c>.
    /// </summary>
    [MaxTextLength(20), DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string result;
        if (GetInterceptor<string>("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out result))
          return result;
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor<string>("Description", value, new PropertySetterCore<string>(SetDescriptionImpl)))
          SetDescriptionImpl(value);
      }
    }

    private string GetDescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
    }

    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }

    #endregion
    public static readonly EntityColumn ConsolidationTypeIDEntityColumn = new EntityColumn(typeof(ConsolidationType), "ConsolidationTypeID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ConsolidationType), "Description", typeof(string), false, false, false, default(DataSourceAccessType));

  }
}
