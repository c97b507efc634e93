namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents a row in the <c>ConsolidationState</c> data table.
  /// </summary>    
  [Serializable]
  public abstract class ConsolidationStateDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
    /// <summary>
    /// Base constructor for DataRows
    /// </summary>
    /// <param name="pRowBuilder">DataRowBuilder for Row Instance</param>
    protected ConsolidationStateDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    /// <summary>
    /// Gets the strongly typed parent DataTable.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ConsolidationStateDataTable TypedTable {
      get { return (ConsolidationStateDataTable)Table; }
    }

    /// <summary>
    /// Gets the type of underlying <see cref="DataTable"/>.
    /// </summary>
    /// <returns>Underlying DataTable Type.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ConsolidationStateDataTable);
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
    //ConsolidationCreated
    public static ConsolidationState ConsolidationCreated() {
      return ConsolidationCreated(PersistenceManager.DefaultManager);
    }

    public static ConsolidationState ConsolidationCreated(PersistenceManager pManager) {
      return ((ConsolidationState)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationState), "8a22bdac-846c-4fa8-8171-9e4b00e2663d", true))));
    }
    //FinalisationInProgress
    public static ConsolidationState FinalisationInProgress() {
      return FinalisationInProgress(PersistenceManager.DefaultManager);
    }

    public static ConsolidationState FinalisationInProgress(PersistenceManager pManager) {
      return ((ConsolidationState)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationState), "eac03b2e-7c0c-4e88-8ad0-9e4b00e274b7", true))));
    }
    //ConsolidationFinalised
    public static ConsolidationState ConsolidationFinalised() {
      return ConsolidationFinalised(PersistenceManager.DefaultManager);
    }

    public static ConsolidationState ConsolidationFinalised(PersistenceManager pManager) {
      return ((ConsolidationState)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationState), "06b1694f-6c97-46a6-be0f-9e4b00e27b61", true))));
    }
    //ConsolidationUnfinalised
    public static ConsolidationState ConsolidationUnfinalised() {
      return ConsolidationUnfinalised(PersistenceManager.DefaultManager);
    }

    public static ConsolidationState ConsolidationUnfinalised(PersistenceManager pManager) {
      return ((ConsolidationState)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationState), "be4a9a24-f35c-4589-8d1f-9e79011d8065", true))));
    }
    //ErrorInFinalisation
    public static ConsolidationState ErrorInFinalisation() {
      return ErrorInFinalisation(PersistenceManager.DefaultManager);
    }

    public static ConsolidationState ErrorInFinalisation(PersistenceManager pManager) {
      return ((ConsolidationState)(pManager.GetEntity(new PrimaryKey(typeof(ConsolidationState), "8d4fc265-a528-45a4-8eb0-9f49007145bb", true))));
    }

    #endregion EntityEnum Methods

    #region Typed Columns

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which contains the <c>ConsolidationStateID</c> values.
    /// </summary>    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ConsolidationStateIDColumn {
      get { return TypedTable.ConsolidationStateIDColumn; }
    }

    /// <summary>
    /// Gets the value contained by column <c>ConsolidationStateID</c>.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ConsolidationStateID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("ConsolidationStateID", new PropertyGetterCore<System.Guid>(GetConsolidationStateIDImpl), out result))
          return result;
        return GetConsolidationStateIDImpl();
      }
    }

    private System.Guid GetConsolidationStateIDImpl() {
      return (System.Guid)GetColumnValue(ConsolidationStateIDColumn, typeof(System.Guid), false);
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
    [MaxTextLength(50), DBDataType(typeof(string))]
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
    public static readonly EntityColumn ConsolidationStateIDEntityColumn = new EntityColumn(typeof(ConsolidationState), "ConsolidationStateID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ConsolidationState), "Description", typeof(string), false, false, false, default(DataSourceAccessType));

  }
}
