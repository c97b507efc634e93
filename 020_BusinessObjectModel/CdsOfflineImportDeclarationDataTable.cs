/*
 * Defines a typed DataTable whose rows are CdsOfflineImportDeclaration objects and whose nineteen
 * columns are reached through cached properties. Each column property looks up its column by name
 * through the base GetColumn call the first time it is read, then keeps the result in a private
 * field so later reads skip the lookup. CreateTableMappingInfo tells the persistence layer which
 * owner and table the data comes from, and maps every source column to a table column of the same
 * name. InitColumnProperties runs the base setup first and then gives each column a caption equal
 * to its name, which also fills every cached field.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Runtime.Serialization;
  #region CdsOfflineImportDeclarationDataTable
  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable, BindingBrowsable(false)]
  public class CdsOfflineImportDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Cached column references, one per mapped column. Each stays null until its property is first
    /// read, and from then on holds the column that GetColumn returned.
    /// </summary>
    private DataColumn mCdsOfflineImportDeclarationIDColumn;
    private DataColumn mAuthorisedTraderIDColumn;
    private DataColumn mWarehouseSiteIDColumn;
    private DataColumn mDeclarationTypeColumn;
    private DataColumn mUniqueConsignmentReferenceColumn;
    private DataColumn mUniqueConsignmentReferencePartColumn;
    private DataColumn mLocalReferenceNumberColumn;
    private DataColumn mWarehouseAuthorisationColumn;
    private DataColumn mAcceptanceDateColumn;
    private DataColumn mCustomsProcedureCodeColumn;
    private DataColumn mMovementReferenceNumberColumn;
    private DataColumn mIsCfspColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;
    private DataColumn mAgentBranchReferenceColumn;
    private DataColumn mIsDeletedColumn;

    #region construction
    /// <summary>
    /// Initializes a new instance of the <see cref='CdsOfflineImportDeclarationDataTable'/> class.
    /// </summary>
    public CdsOfflineImportDeclarationDataTable() {
    }

    /// <summary>
    /// Initializes a new <see cref='CdsOfflineImportDeclarationDataTable'/> class with the specified <see cref='SerializationInfo'/> and <see cref='StreamingContext'/>.
    /// </summary>
    protected CdsOfflineImportDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
    }

    /// <summary>
    /// DataTable calls this whenever it builds a row, for example through NewRow, so every row in
    /// this table is a CdsOfflineImportDeclaration. It must agree with the type reported by
    /// GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      // DataRowBuilder instances come only from System.Data itself, so typed rows are created
      // through the table and not constructed directly.
      return new CdsOfflineImportDeclaration(pRowBuilder);
    }

    /// <summary>
    /// Reports the row class to DataTable. It names the same type that NewRowFromBuilder creates,
    /// so the two must change together.
    /// </summary>
    protected override Type GetRowType()
    {
      return typeof(CdsOfflineImportDeclaration);
    }
    #endregion

    #region Properties
    /// <summary>
    /// Returns the fixed key "default" for every instance; no per-instance choice of data source
    /// key is made here.
    /// </summary>
    public override string DataSourceKeyName { get {
      return "default";
    } }

    /// <summary>
    /// Lazy lookup: the first read asks the base class for the column named
    /// CdsOfflineImportDeclarationID and caches it, and later reads return the cached column
    /// without another lookup. The name string must match the mapping entry in
    /// CreateTableMappingInfo.
    /// </summary>
    public DataColumn CdsOfflineImportDeclarationIDColumn { get {
      if ((mCdsOfflineImportDeclarationIDColumn != null)) {
          return mCdsOfflineImportDeclarationIDColumn;
      }
      mCdsOfflineImportDeclarationIDColumn = base.GetColumn("CdsOfflineImportDeclarationID", true);
      return mCdsOfflineImportDeclarationIDColumn;
    } }

    /// <summary>
    /// Same lazy pattern as the property above, and it is repeated for every column property below.
    /// Each string literal is the column name that is also used in the mapping list and as the
    /// caption in InitColumnProperties.
    /// </summary>
    public DataColumn AuthorisedTraderIDColumn { get {
      if ((mAuthorisedTraderIDColumn != null)) {
          return mAuthorisedTraderIDColumn;
      }
      mAuthorisedTraderIDColumn = base.GetColumn("AuthorisedTraderID", true);
      return mAuthorisedTraderIDColumn;
    } }

    public DataColumn WarehouseSiteIDColumn { get {
      if ((mWarehouseSiteIDColumn != null)) {
          return mWarehouseSiteIDColumn;
      }
      mWarehouseSiteIDColumn = base.GetColumn("WarehouseSiteID", true);
      return mWarehouseSiteIDColumn;
    } }

    public DataColumn DeclarationTypeColumn { get {
      if ((mDeclarationTypeColumn != null)) {
          return mDeclarationTypeColumn;
      }
      mDeclarationTypeColumn = base.GetColumn("DeclarationType", true);
      return mDeclarationTypeColumn;
    } }

    public DataColumn UniqueConsignmentReferenceColumn { get {
      if ((mUniqueConsignmentReferenceColumn != null)) {
          return mUniqueConsignmentReferenceColumn;
      }
      mUniqueConsignmentReferenceColumn = base.GetColumn("UniqueConsignmentReference", true);
      return mUniqueConsignmentReferenceColumn;
    } }

    public DataColumn UniqueConsignmentReferencePartColumn { get {
      if ((mUniqueConsignmentReferencePartColumn != null)) {
          return mUniqueConsignmentReferencePartColumn;
      }
      mUniqueConsignmentReferencePartColumn = base.GetColumn("UniqueConsignmentReferencePart", true);
      return mUniqueConsignmentReferencePartColumn;
    } }

    public DataColumn LocalReferenceNumberColumn { get {
      if ((mLocalReferenceNumberColumn != null)) {
          return mLocalReferenceNumberColumn;
      }
      mLocalReferenceNumberColumn = base.GetColumn("LocalReferenceNumber", true);
      return mLocalReferenceNumberColumn;
    } }

    public DataColumn WarehouseAuthorisationColumn { get {
      if ((mWarehouseAuthorisationColumn != null)) {
          return mWarehouseAuthorisationColumn;
      }
      mWarehouseAuthorisationColumn = base.GetColumn("WarehouseAuthorisation", true);
      return mWarehouseAuthorisationColumn;
    } }

    public DataColumn AcceptanceDateColumn { get {
      if ((mAcceptanceDateColumn != null)) {
          return mAcceptanceDateColumn;
      }
      mAcceptanceDateColumn = base.GetColumn("AcceptanceDate", true);
      return mAcceptanceDateColumn;
    } }

    public DataColumn CustomsProcedureCodeColumn { get {
      if ((mCustomsProcedureCodeColumn != null)) {
          return mCustomsProcedureCodeColumn;
      }
      mCustomsProcedureCodeColumn = base.GetColumn("CustomsProcedureCode", true);
      return mCustomsProcedureCodeColumn;
    } }

    public DataColumn MovementReferenceNumberColumn { get {
      if ((mMovementReferenceNumberColumn != null)) {
          return mMovementReferenceNumberColumn;
      }
      mMovementReferenceNumberColumn = base.GetColumn("MovementReferenceNumber", true);
      return mMovementReferenceNumberColumn;
    } }

    public DataColumn IsCfspColumn { get {
      if ((mIsCfspColumn != null)) {
          return mIsCfspColumn;
      }
      mIsCfspColumn = base.GetColumn("IsCfsp", true);
      return mIsCfspColumn;
    } }

    public DataColumn CreatedOnColumn { get {
      if ((mCreatedOnColumn != null)) {
          return mCreatedOnColumn;
      }
      mCreatedOnColumn = base.GetColumn("CreatedOn", true);
      return mCreatedOnColumn;
    } }

    public DataColumn CreatedByColumn { get {
      if ((mCreatedByColumn != null)) {
          return mCreatedByColumn;
      }
      mCreatedByColumn = base.GetColumn("CreatedBy", true);
      return mCreatedByColumn;
    } }

    public DataColumn ModifiedOnColumn { get {
      if ((mModifiedOnColumn != null)) {
          return mModifiedOnColumn;
      }
      mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
      return mModifiedOnColumn;
    } }

    public DataColumn ModifiedByColumn { get {
      if ((mModifiedByColumn != null)) {
          return mModifiedByColumn;
      }
      mModifiedByColumn = base.GetColumn("ModifiedBy", true);
      return mModifiedByColumn;
    } }

    /// <summary>
    /// Follows the same cached-lookup pattern; nothing in this class reads or compares this
    /// column's values.
    /// </summary>
    public DataColumn RowVersionColumn { get {
      if ((mRowVersionColumn != null)) {
          return mRowVersionColumn;
      }
      mRowVersionColumn = base.GetColumn("RowVersion", true);
      return mRowVersionColumn;
    } }

    public DataColumn AgentBranchReferenceColumn { get {
      if ((mAgentBranchReferenceColumn != null)) {
          return mAgentBranchReferenceColumn;
      }
      mAgentBranchReferenceColumn = base.GetColumn("AgentBranchReference", true);
      return mAgentBranchReferenceColumn;
    } }

    public DataColumn IsDeletedColumn { get {
      if ((mIsDeletedColumn != null)) {
          return mIsDeletedColumn;
      }
      mIsDeletedColumn = base.GetColumn("IsDeleted", true);
      return mIsDeletedColumn;
    } }
    #endregion

    /// <summary>
    /// Builds the persistence mapping for this table. The source is table
    /// CdsOfflineImportDeclaration under owner Cds, the source column list is set to "*", and each
    /// source column is paired with the table column of the same name.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Cds";
      info.SourceTableName = "CdsOfflineImportDeclaration";
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      // The mappings live in the info object's own TableMapping. They are cleared first so the
      // collection holds exactly the nineteen pairs added below, whatever it held before.
      System.Data.Common.DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
      mappings.Clear();
      // Each pair is (source column, DataSet column) in ADO.NET's DataColumnMapping order. Both
      // sides use identical names, so renaming a column in the database or in the column
      // properties means changing this list as well.
      mappings.Add("CdsOfflineImportDeclarationID", "CdsOfflineImportDeclarationID");
      mappings.Add("AuthorisedTraderID", "AuthorisedTraderID");
      mappings.Add("WarehouseSiteID", "WarehouseSiteID");
      mappings.Add("DeclarationType", "DeclarationType");
      mappings.Add("UniqueConsignmentReference", "UniqueConsignmentReference");
      mappings.Add("UniqueConsignmentReferencePart", "UniqueConsignmentReferencePart");
      mappings.Add("LocalReferenceNumber", "LocalReferenceNumber");
      mappings.Add("WarehouseAuthorisation", "WarehouseAuthorisation");
      mappings.Add("AcceptanceDate", "AcceptanceDate");
      mappings.Add("CustomsProcedureCode", "CustomsProcedureCode");
      mappings.Add("MovementReferenceNumber", "MovementReferenceNumber");
      mappings.Add("IsCfsp", "IsCfsp");
      mappings.Add("CreatedOn", "CreatedOn");
      mappings.Add("CreatedBy", "CreatedBy");
      mappings.Add("ModifiedOn", "ModifiedOn");
      mappings.Add("ModifiedBy", "ModifiedBy");
      mappings.Add("RowVersion", "RowVersion");
      mappings.Add("AgentBranchReference", "AgentBranchReference");
      mappings.Add("IsDeleted", "IsDeleted");
      // The filled info goes back to the caller; this method does not keep its own reference to
      // it.
      return info;
    }

    /// <summary>
    /// Adds nothing to the base behaviour: it only forwards, so mapping updates work exactly as the
    /// base class defines them.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Base setup runs before the captions are assigned, so any caption the base class set for
    /// these columns is overwritten by the plain column name.
    /// </summary>
    public override void InitColumnProperties() {
      // Every property read below also runs the lazy lookup, so once this method finishes all
      // nineteen cached column fields are filled.
      base.InitColumnProperties();
      // CdsOfflineImportDeclarationIDColumn
      this.CdsOfflineImportDeclarationIDColumn.Caption = "CdsOfflineImportDeclarationID";
      // AuthorisedTraderIDColumn
      this.AuthorisedTraderIDColumn.Caption = "AuthorisedTraderID";
      // WarehouseSiteIDColumn
      this.WarehouseSiteIDColumn.Caption = "WarehouseSiteID";
      // DeclarationTypeColumn
      this.DeclarationTypeColumn.Caption = "DeclarationType";
      // UniqueConsignmentReferenceColumn
      this.UniqueConsignmentReferenceColumn.Caption = "UniqueConsignmentReference";
      // UniqueConsignmentReferencePartColumn
      this.UniqueConsignmentReferencePartColumn.Caption = "UniqueConsignmentReferencePart";
      // LocalReferenceNumberColumn
      this.LocalReferenceNumberColumn.Caption = "LocalReferenceNumber";
      // WarehouseAuthorisationColumn
      this.WarehouseAuthorisationColumn.Caption = "WarehouseAuthorisation";
      // AcceptanceDateColumn
      this.AcceptanceDateColumn.Caption = "AcceptanceDate";
      // CustomsProcedureCodeColumn
      this.CustomsProcedureCodeColumn.Caption = "CustomsProcedureCode";
      // MovementReferenceNumberColumn
      this.MovementReferenceNumberColumn.Caption = "MovementReferenceNumber";
      // IsCfspColumn
      this.IsCfspColumn.Caption = "IsCfsp";
      // CreatedOnColumn
      this.CreatedOnColumn.Caption = "CreatedOn";
      // CreatedByColumn
      this.CreatedByColumn.Caption = "CreatedBy";
      // ModifiedOnColumn
      this.ModifiedOnColumn.Caption = "ModifiedOn";
      // ModifiedByColumn
      this.ModifiedByColumn.Caption = "ModifiedBy";
      // RowVersionColumn
      this.RowVersionColumn.Caption = "RowVersion";
      // AgentBranchReferenceColumn
      this.AgentBranchReferenceColumn.Caption = "AgentBranchReference";
      // IsDeletedColumn
      this.IsDeletedColumn.Caption = "IsDeleted";
    }
  }
  #endregion
}
