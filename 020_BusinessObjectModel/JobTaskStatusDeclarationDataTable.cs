/*
 * Strongly typed DataTable behind JobTaskStatusDeclaration rows: it makes System.Data create that
 * row class, caches its four DataColumn objects on first use, and tells the persistence layer that
 * the rows map column-for-column onto the JobTaskStatusDeclaration table under the Job owner. The
 * row class reads every column through the cached properties here, and InitColumnProperties sets
 * captions after the base initialisation.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Data;
  using System.Data.Common;
  using System.Xml.Serialization;
  using System.Runtime.Serialization;

  /// <summary>
  ///Represents the strongly named DataTable class.
  ///</summary>
  [Serializable()]
  [BindingBrowsableAttribute(false)]
  public class JobTaskStatusDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Column Member Variables

    /// <summary>
    /// Cached columns, null until the matching property first finds them in the table.
    /// </summary>
    private DataColumn mJobTaskStatusDeclarationIDColumn;
    private DataColumn mJobTaskStatusIDColumn;
    private DataColumn mDeclarationIDColumn;
    private DataColumn mIsDeletedColumn;

    #endregion
    #region Constructors

    public JobTaskStatusDeclarationDataTable() {}

    protected JobTaskStatusDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
        base(pInfo, pContext) {}

    #endregion
    #region Public Methods

    /// <summary>
    /// DataTable calls this whenever it builds a row, so new and loaded rows come back as
    /// JobTaskStatusDeclaration objects, matching GetRowType below.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobTaskStatusDeclaration(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(JobTaskStatusDeclaration);
    }

    #endregion
    #region Public Properties
    /// <summary>
    /// Tells which data source this table is mapped to. 
    /// Used to determine the key for the connection string in the .config file.
    /// </summary>        
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    /// <summary>
    /// Looks the column up by name once and caches it; if the lookup gives null the field stays
    /// null and the next call looks again. The other three column properties work the same way.
    /// </summary>
    public DataColumn JobTaskStatusDeclarationIDColumn {
      get {
        if(mJobTaskStatusDeclarationIDColumn != null) {
          return mJobTaskStatusDeclarationIDColumn;
        }
        mJobTaskStatusDeclarationIDColumn = GetColumn("JobTaskStatusDeclarationID", true);
        return mJobTaskStatusDeclarationIDColumn;
      }
    }
    public DataColumn JobTaskStatusIDColumn {
      get {
        if(mJobTaskStatusIDColumn != null) {
          return mJobTaskStatusIDColumn;
        }
        mJobTaskStatusIDColumn = GetColumn("JobTaskStatusID", true);
        return mJobTaskStatusIDColumn;
      }
    }
    public DataColumn DeclarationIDColumn {
      get {
        if(mDeclarationIDColumn != null) {
          return mDeclarationIDColumn;
        }
        mDeclarationIDColumn = GetColumn("DeclarationID", true);
        return mDeclarationIDColumn;
      }
    }

    public DataColumn IsDeletedColumn {
      get {
        if(mIsDeletedColumn != null) {
          return mIsDeletedColumn;
        }
        mIsDeletedColumn = GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }
    #endregion

    protected override TableMappingInfo CreateTableMappingInfo () {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Job";
      info.SourceTableName = "JobTaskStatusDeclaration";
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      var mappings = info.TableMapping.ColumnMappings;
      // Clear runs before the Adds so the mapping list holds exactly these four identity mappings,
      // one per column, whatever it contained before.
      mappings.Clear();
      mappings.Add("JobTaskStatusDeclarationID", "JobTaskStatusDeclarationID");
      mappings.Add("JobTaskStatusID", "JobTaskStatusID");
      mappings.Add("DeclarationID", "DeclarationID");
      mappings.Add("IsDeleted", "IsDeleted");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    /// <summary>
    /// Initialize the column properties for any columns that use them.  This is separate from the 
    /// CreateInstance function simply to speed the creation of new instances.
    /// </summary>
    public override void InitColumnProperties() {
      // The base runs first, then each caption is set to the column's own name; reading each
      // property here also fills its cached field.
      base.InitColumnProperties();
      JobTaskStatusDeclarationIDColumn.Caption = "JobTaskStatusDeclarationID";
      JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
      DeclarationIDColumn.Caption = "DeclarationID";
      IsDeletedColumn.Caption = "IsDeleted";
    }
  }
}
#pragma warning restore 1591
