namespace CYRETIX.Sequoia.SecurityObjectModel
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    

    #region ExportOceanRoleBadgeDataTable

    /// <summary/> 
  [Serializable()]
  [BindingBrowsable(false)]
  public class ExportOceanRoleBadgeDataTable : CyretixBusinessObjectDataTable, IRdbTable
  {
    private DataColumn mExportOceanRoleBadgeIDColumn;
    private DataColumn mExportOceanRoleIDColumn;
    private DataColumn mBadgeIDColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mRowVersionColumn;

    #region Constructors

    /// <summary>
    ///  Constructor.  Called by <see cref="DataSet.Tables" />when reading the schema, 
    ///  typically from <see cref="DataSet.ReadXml" />.
    ///  You should never need to invoke this constructor explicitly.
    /// </summary>
    public ExportOceanRoleBadgeDataTable() : base()
    {
    }

/// <summary>
/// Constructor used by deserialization.  All FensaFen entity classes must
/// provide a constructor with this signature, though it will always be unused when
/// using Remoting over TCP.
/// </summary>
    protected ExportOceanRoleBadgeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
    {
    }
    #endregion

    /// <exclude/>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new ExportOceanRoleBadge(pRowBuilder); 
    }

    /// <exclude/>
    protected override Type GetRowType() 
    {
      return typeof(ExportOceanRoleBadge); 
    }

    #region DataSourceKeyName
    /// <summary>
    /// This is the EntityManager key name for the DataSource associated with this table.
    /// </summary>
    public override string DataSourceKeyName 
    { 
      get 
      {
        return "default";
      }
    } 
    #endregion

    #region Columns

    #region ExportOceanRoleBadgeIDColumn
    /// <summary>
    /// Column definition for property ExportOceanRoleBadgeID.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRoleBadge.ExportOceanRoleBadgeID" />.
    /// </summary>
    public DataColumn ExportOceanRoleBadgeIDColumn
    {
      get
      {
        if (this.mExportOceanRoleBadgeIDColumn != null)
          return this.mExportOceanRoleBadgeIDColumn;
        this.mExportOceanRoleBadgeIDColumn = this.GetColumn("ExportOceanRoleBadgeID",
          true);
        return this.mExportOceanRoleBadgeIDColumn;
      }
    }
    #endregion

    #region ExportOceanRoleIDColumn
    /// <summary>
    /// Column definition for property ExportOceanRoleID.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRoleBadge.ExportOceanRoleID" />.
    /// </summary>
    public DataColumn ExportOceanRoleIDColumn
    {
      get
      {
        if (this.mExportOceanRoleIDColumn != null)
          return this.mExportOceanRoleIDColumn;
        this.mExportOceanRoleIDColumn = this.GetColumn("ExportOceanRoleID",
          true);
        return this.mExportOceanRoleIDColumn;
      }
    }
    #endregion

    #region BadgeIDColumn
    /// <summary>
    /// Column definition for property BadgeID.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRoleBadge.BadgeID" />.
    /// </summary>
    public DataColumn BadgeIDColumn
    {
      get
      {
        if (this.mBadgeIDColumn != null)
          return this.mBadgeIDColumn;
        this.mBadgeIDColumn = this.GetColumn("BadgeID",
          true);
        return this.mBadgeIDColumn;
      }
    }
    #endregion

    #region CreatedOnColumn
    /// <summary>
    /// Column definition for property CreatedOn.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRoleBadge.CreatedOn" />.
    /// </summary>
    public DataColumn CreatedOnColumn
    {
      get
      {
        if (this.mCreatedOnColumn != null)
          return this.mCreatedOnColumn;
        this.mCreatedOnColumn = this.GetColumn("CreatedOn",
          true);
        return this.mCreatedOnColumn;
      }
    }
    #endregion

    #region CreatedByColumn
    /// <summary>
    /// Column definition for property CreatedBy.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRoleBadge.CreatedBy" />.
    /// </summary>
    public DataColumn CreatedByColumn
    {
      get
      {
        if (this.mCreatedByColumn != null)
          return this.mCreatedByColumn;
        this.mCreatedByColumn = this.GetColumn("CreatedBy",
          true);
        return this.mCreatedByColumn;
      }
    }
    #endregion

    #region RowVersionColumn
    /// <summary>
    /// Column definition for property RowVersion.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRoleBadge.RowVersion" />.
    /// </summary>
    public DataColumn RowVersionColumn
    {
      get
      {
        if (this.mRowVersionColumn != null)
          return this.mRowVersionColumn;
        this.mRowVersionColumn = this.GetColumn("RowVersion",
          true);
        return this.mRowVersionColumn;
      }
    }
    #endregion

    #endregion Columns

    #region TableMappingInfo
    /// <exclude/>
    protected override TableMappingInfo CreateTableMappingInfo() 
    {
      RdbTableMappingInfo mapping;

      // create the IDbTableMapping
      mapping = new RdbTableMappingInfo(this);
      mapping.SourceOwnerName = "System";
      mapping.SourceTableName = "ExportOceanRoleBadge";
      mapping.ConcurrencyColumnName = "";
      mapping.SourceColumnNames = "*";

      System.Data.Common.DataColumnMappingCollection c = mapping.TableMapping.ColumnMappings;
      c.Clear();
      c.Add("ExportOceanRoleBadgeID", "ExportOceanRoleBadgeID");
      c.Add("ExportOceanRoleID", "ExportOceanRoleID");
      c.Add("BadgeID", "BadgeID");
      c.Add("CreatedOn", "CreatedOn");
      c.Add("CreatedBy", "CreatedBy");
      c.Add("RowVersion", "RowVersion");

      return mapping;
    }

    /// <exclude/>
    protected override void UpdateTableMappingInfo() 
    {
      base.UpdateTableMappingInfo();
    }
    #endregion

    /// <exclude/>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      this.ExportOceanRoleBadgeIDColumn.Caption="ExportOceanRoleBadgeID";
      this.ExportOceanRoleIDColumn.Caption="ExportOceanRoleID";
      this.BadgeIDColumn.Caption="BadgeID";
      this.CreatedOnColumn.Caption="CreatedOn";
      this.CreatedByColumn.Caption="CreatedBy";
      this.RowVersionColumn.Caption="RowVersion";
    }
  }
  #endregion
}
