/*
 * A typed table for job-declaration rows. It makes each new row a JobDeclaration, caches its four
 * DataColumn objects on first access, and maps every column to the same-named column of the
 * JobDeclaration source table under owner System. InitColumnProperties reads each column accessor,
 * which also fills the column cache.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class JobDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  
    /// <summary>
    /// Each field stays null until its accessor first runs; after that the found column is reused
    /// for the life of the table.
    /// </summary>
    private System.Data.DataColumn mJobDeclarationIDColumn;
    private System.Data.DataColumn mJobHeaderIDColumn;
    private System.Data.DataColumn mDeclarationIDColumn;
    private System.Data.DataColumn mIsDeletedColumn;

    public JobDeclarationDataTable() : base () { }

    protected JobDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
    /// <summary>
    /// Every row built by this table is a JobDeclaration, which is what lets
    /// JobDeclarationDataRow.TypedTable cast Table back to this type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new JobDeclaration(pRowBuilder);}

    protected override Type GetRowType() { return typeof(JobDeclaration); }
    #region Properties

    public override string DataSourceKeyName { 
      get {
        return "default";
      }
    }
    #endregion

    #region Columns

    public System.Data.DataColumn JobDeclarationIDColumn {
      get {
        if (mJobDeclarationIDColumn != null) { return mJobDeclarationIDColumn; }
        // The result is cached only when it is non-null; if GetColumn returns null, the lookup
        // repeats on the next access. The other three accessors follow the same pattern.
        mJobDeclarationIDColumn = GetColumn("JobDeclarationID", true);
        return mJobDeclarationIDColumn;
      }
    }

    public System.Data.DataColumn JobHeaderIDColumn {
      get {
        if (mJobHeaderIDColumn != null) { return mJobHeaderIDColumn; }
        mJobHeaderIDColumn = GetColumn("JobHeaderID", true);
        return mJobHeaderIDColumn;
      }
    }

    public System.Data.DataColumn DeclarationIDColumn {
      get {
        if (mDeclarationIDColumn != null) { return mDeclarationIDColumn; }
        mDeclarationIDColumn = GetColumn("DeclarationID", true);
        return mDeclarationIDColumn;
      }
    }

    public System.Data.DataColumn IsDeletedColumn {
      get {
        if (mIsDeletedColumn != null) { return mIsDeletedColumn; }
        mIsDeletedColumn = GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }
    #endregion //Columns
    
    #region TableMapping Related Api
    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = @"System";
      info.SourceTableName = @"JobDeclaration";
      info.ConcurrencyColumnName = @"";
      info.SourceColumnNames = @"*";
      DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
      // Clearing first makes the collection hold exactly the four one-to-one mappings added below,
      // whatever the base RdbTableMappingInfo put there.
      mappings.Clear(); 
      mappings.Add("JobDeclarationID", "JobDeclarationID");
      mappings.Add("JobHeaderID", "JobHeaderID");
      mappings.Add("DeclarationID", "DeclarationID");
      mappings.Add("IsDeleted", "IsDeleted");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region InitClass
    public override  void InitColumnProperties() {
      base.InitColumnProperties();
      // Each caption is simply the column's own name. Because these lines call the accessors, this
      // call also fills all four cached column fields.
      JobDeclarationIDColumn.Caption = "JobDeclarationID";
      JobHeaderIDColumn.Caption = "JobHeaderID";
      DeclarationIDColumn.Caption = "DeclarationID";
      IsDeletedColumn.Caption = "IsDeleted";
    }
    #endregion
  }
}
