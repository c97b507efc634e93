/*
 * Defines the typed table for standing-data role settings: it creates StandingDataRoleSetting
 * rows, caches its four DataColumn objects on first use, and maps them one to one onto the
 * System.StandingDataRoleSetting source table with RowVersion as the concurrency column. The
 * persistence base class calls CreateTableMappingInfo and InitColumnProperties.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;


    /// <remarks>
    /// Entity table for StandingDataRoleSetting.
    /// This class defines the persistent properties and navigation properties of a 
    /// StandingDataRoleSetting.
    /// Note that this class should not be used to specify an entity type
    /// or an EntityManager.ExecuteQuery{StandingDataRoleSetting} generic query.
    /// Use the concrete StandingDataRoleSetting class instead.
    /// </remarks> 
  [Serializable, BindingBrowsable(false)]
  public class StandingDataRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Ctors

    public StandingDataRoleSettingDataTable() {}

    /// <summary>
    /// Deserialization constructor, needed so the [Serializable] table can be rebuilt from a
    /// SerializationInfo.
    /// </summary>
    protected StandingDataRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext){}

    #endregion Ctors

    #region CreateRowFromBuilder

    /// <summary>
    /// Every row this table creates is a StandingDataRoleSetting, which keeps it in step with
    /// GetRowType below.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new StandingDataRoleSetting(pRowBuilder);
    }

    #endregion CreateRowFromBuilder


    #region GetRowType
    protected override Type GetRowType() {
      return typeof(StandingDataRoleSetting);
    }
    #endregion GetRowType
    
    #region DataSourceKeyName

    /// <summary>
    /// Returns the name "default", which the persistence layer uses to choose the data source for
    /// this table.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    #endregion DataSourceKeyName
    

    #region Properties

    #region StandingDataRoleIDColumn

    
    private DataColumn mStandingDataRoleIDColumn;
    
    
    /// <summary>
    /// The column is looked up once by name and kept in the field, so later reads skip the lookup;
    /// the second argument to GetColumn is true for each of the four columns.
    /// </summary>
    public DataColumn StandingDataRoleIDColumn {
      get {
        if (mStandingDataRoleIDColumn != null) return mStandingDataRoleIDColumn;
        mStandingDataRoleIDColumn = GetColumn("StandingDataRoleID", true);
        return mStandingDataRoleIDColumn;
      }
    }

    #endregion StandingDataRoleIDColumn

    #region RoleIDColumn

    
    private DataColumn mRoleIDColumn;
    
    
    public DataColumn RoleIDColumn {
      get {
        if (mRoleIDColumn != null) return mRoleIDColumn;
        mRoleIDColumn = GetColumn("RoleID", true);
        return mRoleIDColumn;
      }
    }

    #endregion RoleIDColumn

    #region NameColumn

    
    private DataColumn mNameColumn;
    
    
    public DataColumn NameColumn {
      get {
        if (mNameColumn != null) return mNameColumn;
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      }
    }

    #endregion NameColumn

    #region RowVersionColumn

    
    private DataColumn mRowVersionColumn;
    
    
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion RowVersionColumn
    #endregion Properties

    #region CreateTableMappingInfo

    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps to the table StandingDataRoleSetting under owner System.
      var lMappingInfo = new RdbTableMappingInfo(this) {
          SourceOwnerName = "System", 
          SourceTableName = "StandingDataRoleSetting"
      };
      
      // RowVersion is the concurrency column, so updates are checked against the row version that
      // was read.
      lMappingInfo.ConcurrencyColumnName = "RowVersion";
      lMappingInfo.SourceColumnNames = "*";
      
      var lMappings = lMappingInfo.TableMapping.ColumnMappings;
      // Clearing first ensures the mapping holds exactly the four pairs below and nothing left
      // over from the base; each source name maps to the column of the same name.
      lMappings.Clear();
      lMappings.Add("StandingDataRoleID", "StandingDataRoleID");
      lMappings.Add("RoleID", "RoleID");
      lMappings.Add("Name", "Name");
      lMappings.Add("RowVersion", "RowVersion");
      
      return lMappingInfo;
    }
    #endregion CreateTableMappingInfo
    
    #region UpdateTableMappingInfo

    /// <summary>
    /// Adds nothing to the base behaviour; this override only calls base.UpdateTableMappingInfo.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    
    #endregion UpdateTableMappingInfo

    #region InitColumnProperties

    public override void InitColumnProperties() {
      base.InitColumnProperties();

      // The captions equal the column names, so bound displays show the raw names; these lines run
      // after base.InitColumnProperties and so set the final captions.
      StandingDataRoleIDColumn.Caption = "StandingDataRoleID";
      RoleIDColumn.Caption = "RoleID";
      NameColumn.Caption = "Name";
      RowVersionColumn.Caption = "RowVersion";
      
    }

    #endregion InitColumnProperties
  } // End of class StandingDataRoleSettingDataTable

} // End of namespace CYRETIX.Sequoia.BusinessObjectModel
