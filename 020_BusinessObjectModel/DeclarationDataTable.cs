/*
 * Typed DataTable for declarations that creates Declaration rows, exposes eighteen columns through
 * lazily cached accessors, and describes how the table maps to its database source. Each column
 * accessor looks its column up by name once and keeps it in a private field, so later calls return
 * the same DataColumn. CreateTableMappingInfo names the source owner and table, sets RowVersion as
 * the concurrency column, and maps every column to a source column of the same name.
 * InitColumnProperties then gives each column a caption equal to its name, going through the same
 * cached accessors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Base class for DeclarationDataTable. Do not modify this generated code. 
  /// Any changes made will be overwritten next time generation is run.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class DeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Each field starts null and is filled on the first call of its matching property; nothing
    /// else assigns these fields.
    /// </summary>
    private DataColumn 		mDeclarationIDColumn; 
    private DataColumn 		mDeclarationTypeIDColumn; 
    private DataColumn 		mGatewayIDColumn; 
    private DataColumn 		mDeclarationStatusIDColumn; 
    private DataColumn 		mPreClearanceDeclarationStatusIDColumn; 
    private DataColumn 		mDeclarationTimeColumn; 
    private DataColumn 		mStatusSummaryColumn; 
    private DataColumn 		mStatusModifiedTimeColumn; 
    private DataColumn 		mAcceptanceTimeColumn; 
    private DataColumn 		mDeclarationStatusModifiedTimeColumn; 
    private DataColumn 		mLockedColumn; 
    private DataColumn 		mFinalisedColumn; 
    private DataColumn 		mIsDeletedColumn; 
    private DataColumn 		mCreatedOnColumn; 
    private DataColumn 		mCreatedByColumn; 
    private DataColumn 		mModifiedOnColumn; 
    private DataColumn 		mModifiedByColumn; 
    private DataColumn 		mRowVersionColumn; 
    
    #region Constructors/Destructor

    public DeclarationDataTable() { 
    } 

    /// <summary>
    /// Deserialization constructor that forwards to the base so a serialized table can be rebuilt;
    /// the column fields stay null afterwards and refill on first access.
    /// </summary>
    protected DeclarationDataTable(SerializationInfo pInfo,StreamingContext pContext) : base(pInfo, pContext) {
    }

    #endregion

    #region New Row Methods

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Every row this table creates is a Declaration, which is why rows loaded into the table
      // come back as that type.
      return new Declaration(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(Declaration);
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Names the data source key this table is bound to; DeclarationItemPartyDataTable uses the
    /// same literal.
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } } 

    public DataColumn DeclarationIDColumn { get {
      // Only the first call reaches GetColumn; later calls return the cached DataColumn, so a
      // column replaced on the table afterwards would not be seen through this property.
      return mDeclarationIDColumn ?? (mDeclarationIDColumn = GetColumn("DeclarationID",true)); } 
    } 

    public DataColumn DeclarationTypeIDColumn { get {
      return mDeclarationTypeIDColumn ?? (mDeclarationTypeIDColumn = GetColumn("DeclarationTypeID",true)); } 
    } 

    public DataColumn GatewayIDColumn { get {
      return mGatewayIDColumn ?? (mGatewayIDColumn = GetColumn("GatewayID",true)); } 
    } 

    public DataColumn DeclarationStatusIDColumn { get {
      return mDeclarationStatusIDColumn ?? (mDeclarationStatusIDColumn = GetColumn("DeclarationStatusID",true)); } 
    } 

    public DataColumn PreClearanceDeclarationStatusIDColumn { get {
      return mPreClearanceDeclarationStatusIDColumn ?? (mPreClearanceDeclarationStatusIDColumn = GetColumn("PreClearanceDeclarationStatusID",true)); } 
    } 

    public DataColumn DeclarationTimeColumn { get {
      return mDeclarationTimeColumn ?? (mDeclarationTimeColumn = GetColumn("DeclarationTime",true)); } 
    } 

    public DataColumn StatusSummaryColumn { get {
      return mStatusSummaryColumn ?? (mStatusSummaryColumn = GetColumn("StatusSummary",true)); } 
    } 

    public DataColumn StatusModifiedTimeColumn { get {
      return mStatusModifiedTimeColumn ?? (mStatusModifiedTimeColumn = GetColumn("StatusModifiedTime",true)); } 
    } 

    public DataColumn AcceptanceTimeColumn { get {
      return mAcceptanceTimeColumn ?? (mAcceptanceTimeColumn = GetColumn("AcceptanceTime",true)); } 
    } 

    public DataColumn DeclarationStatusModifiedTimeColumn { get {
      return mDeclarationStatusModifiedTimeColumn ?? (mDeclarationStatusModifiedTimeColumn = GetColumn("DeclarationStatusModifiedTime",true)); } 
    } 

    public DataColumn LockedColumn { get {
      return mLockedColumn ?? (mLockedColumn = GetColumn("Locked",true)); } 
    } 

    public DataColumn FinalisedColumn { get {
      return mFinalisedColumn ?? (mFinalisedColumn = GetColumn("Finalised",true)); } 
    } 

    public DataColumn IsDeletedColumn { get {
      return mIsDeletedColumn ?? (mIsDeletedColumn = GetColumn("IsDeleted",true)); } 
    } 

    public DataColumn CreatedOnColumn { get {
      return mCreatedOnColumn ?? (mCreatedOnColumn = GetColumn("CreatedOn",true)); } 
    } 

    public DataColumn CreatedByColumn { get {
      return mCreatedByColumn ?? (mCreatedByColumn = GetColumn("CreatedBy",true)); } 
    } 

    public DataColumn ModifiedOnColumn { get {
      return mModifiedOnColumn ?? (mModifiedOnColumn = GetColumn("ModifiedOn",true)); } 
    } 

    public DataColumn ModifiedByColumn { get {
      return mModifiedByColumn ?? (mModifiedByColumn = GetColumn("ModifiedBy",true)); } 
    } 

    public DataColumn RowVersionColumn { get {
      return mRowVersionColumn ?? (mRowVersionColumn = GetColumn("RowVersion",true)); } 
    } 
    #endregion

    #region IRdbTable Members

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mapping = new RdbTableMappingInfo(this);
      mapping.SourceOwnerName = "Declaration";
      mapping.SourceTableName = "Declaration";
      // RowVersion is handed to the mapping as its concurrency column, matching the RowVersion
      // column mapped below.
      mapping.ConcurrencyColumnName = "RowVersion";
      // The asterisk selects all source columns; only the eighteen pairs below are mapped
      // explicitly.
      mapping.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = mapping.TableMapping.ColumnMappings;
      // Clearing first means the collection holds exactly these eighteen pairs even if the
      // TableMapping already had entries.
      columnMappings.Clear();
      columnMappings.Add("DeclarationID", "DeclarationID");
      columnMappings.Add("DeclarationTypeID", "DeclarationTypeID");
      columnMappings.Add("GatewayID", "GatewayID");
      columnMappings.Add("DeclarationStatusID", "DeclarationStatusID");
      columnMappings.Add("PreClearanceDeclarationStatusID", "PreClearanceDeclarationStatusID");
      columnMappings.Add("DeclarationTime", "DeclarationTime");
      columnMappings.Add("StatusSummary", "StatusSummary");
      columnMappings.Add("StatusModifiedTime", "StatusModifiedTime");
      columnMappings.Add("AcceptanceTime", "AcceptanceTime");
      columnMappings.Add("DeclarationStatusModifiedTime", "DeclarationStatusModifiedTime");
      columnMappings.Add("Locked", "Locked");
      columnMappings.Add("Finalised", "Finalised");
      columnMappings.Add("IsDeleted", "IsDeleted");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("RowVersion", "RowVersion");
      
      return mapping;
    }

    protected override void UpdateTableMappingInfo() {
      // Only forwards to the base; the override adds no behaviour.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // Base initialisation runs first; the captions below repeat each column's name, and touching
      // each accessor here also fills its cached field.
      base.InitColumnProperties();
      // Alias Column references
      DeclarationIDColumn.Caption = "DeclarationID";
      DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
      GatewayIDColumn.Caption = "GatewayID";
      DeclarationStatusIDColumn.Caption = "DeclarationStatusID";
      PreClearanceDeclarationStatusIDColumn.Caption = "PreClearanceDeclarationStatusID";
      DeclarationTimeColumn.Caption = "DeclarationTime";
      StatusSummaryColumn.Caption = "StatusSummary";
      StatusModifiedTimeColumn.Caption = "StatusModifiedTime";
      AcceptanceTimeColumn.Caption = "AcceptanceTime";
      DeclarationStatusModifiedTimeColumn.Caption = "DeclarationStatusModifiedTime";
      LockedColumn.Caption = "Locked";
      FinalisedColumn.Caption = "Finalised";
      IsDeletedColumn.Caption = "IsDeleted";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
}
