using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Entity data table class 'RoleTypeDataTable' that contains a strongly typed collection of <see cref="RoleTypeDataRow" /> objects.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is a generated table.")]
  [Serializable()]
  [BindingBrowsable(false)]
  public class RoleTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Instance Fields
    private DataColumn mRoleTypeIDColumn;
    private DataColumn mRoleTypeKeyColumn;
    private DataColumn mRoleTypeNameColumn;
    private DataColumn mControllerTypeColumn;
    private DataColumn mRowVersionColumn;
    #endregion

    #region Construction and Initialization
    /// <summary>
    /// Creates a new instance of the <see cref="RoleTypeDataTable"/> class.
    /// </summary>
    public RoleTypeDataTable() {

    }
    
    /// <summary>
    /// <see cref="Serializable"/> constructor for <see cref="RoleTypeDataTable"/> class.
    /// </summary>
    protected RoleTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {

    }
    #endregion
    
    #region NewRowFromBuilder Method
    /// <summary>
    /// Creates a new <see cref="RoleTypeDataRow"/> from the given <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    /// <returns></returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is a 'generated' table.")]
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new RoleType(pRowBuilder);
    }
    #endregion
    
    /// <summary>
    /// See the base class method <see cref="DataTable.GetRowType()"/> for more info.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(RoleType);
    }
    
    #region DataSourceKeyName Property
    /// <summary>
    /// Returns DataSourceKeyName for this <see cref="RoleTypeDataTable"/>.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    #endregion // DataSourceKeyName Property

    #region RoleTypeIDColumn Property
    /// <summary>
    /// Gets the strongly typed <see cref="DataColumn" /> instance corresponding to the data source column named &quot;RoleTypeID&quot;.
    /// </summary>
    public DataColumn RoleTypeIDColumn {
      get { 
        if (this.mRoleTypeIDColumn != null) return this.mRoleTypeIDColumn;
        this.mRoleTypeIDColumn = this.GetColumn("RoleTypeID", true);
        return this.mRoleTypeIDColumn;
      }
    }
    #endregion // RoleTypeIDColumn Property

    #region RoleTypeKeyColumn Property
    /// <summary>
    /// Gets the strongly typed <see cref="DataColumn" /> instance corresponding to the data source column named &quot;RoleTypeKey&quot;.
    /// </summary>
    public DataColumn RoleTypeKeyColumn {
      get { 
        if (this.mRoleTypeKeyColumn != null) return this.mRoleTypeKeyColumn;
        this.mRoleTypeKeyColumn = this.GetColumn("RoleTypeKey", true);
        return this.mRoleTypeKeyColumn;
      }
    }
    #endregion // RoleTypeKeyColumn Property

    #region RoleTypeNameColumn Property
    /// <summary>
    /// Gets the strongly typed <see cref="DataColumn" /> instance corresponding to the data source column named &quot;RoleTypeName&quot;.
    /// </summary>
    public DataColumn RoleTypeNameColumn {
      get { 
        if (this.mRoleTypeNameColumn != null) return this.mRoleTypeNameColumn;
        this.mRoleTypeNameColumn = this.GetColumn("RoleTypeName", true);
        return this.mRoleTypeNameColumn;
      }
    }
    #endregion // RoleTypeNameColumn Property

    #region ControllerTypeColumn Property
    /// <summary>
    /// Gets the strongly typed <see cref="DataColumn" /> instance corresponding to the data source column named &quot;ControllerType&quot;.
    /// </summary>
    public DataColumn ControllerTypeColumn {
      get { 
        if (this.mControllerTypeColumn != null) return this.mControllerTypeColumn;
        this.mControllerTypeColumn = this.GetColumn("ControllerType", true);
        return this.mControllerTypeColumn;
      }
    }
    #endregion // ControllerTypeColumn Property

    #region RowVersionColumn Property
    /// <summary>
    /// Gets the strongly typed <see cref="DataColumn" /> instance corresponding to the data source column named &quot;RowVersion&quot;.
    /// </summary>
    public DataColumn RowVersionColumn {
      get { 
        if (this.mRowVersionColumn != null) return this.mRowVersionColumn;
        this.mRowVersionColumn = this.GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }
    #endregion // RowVersionColumn Property

    #region CreateTableMappingInfo Method
    /// <summary>
    /// Create the mapping between this table and an external data source.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "System";
      info.SourceTableName = "RoleType";
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";

      DataColumnMappingCollection dataColumnMappings = info.TableMapping.ColumnMappings;
      dataColumnMappings.Clear();
      dataColumnMappings.Add("RoleTypeID", "RoleTypeID");
      dataColumnMappings.Add("RoleTypeKey", "RoleTypeKey");
      dataColumnMappings.Add("RoleTypeName", "RoleTypeName");
      dataColumnMappings.Add("ControllerType", "ControllerType");
      dataColumnMappings.Add("RowVersion", "RowVersion");


      return info;
    }
    #endregion

    #region UpdateTableMappingInfo Method
    /// <summary>
    /// Update TableMappingInfo with data mapping properties from Database attributes.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion
    
    #region InitColumnProperties Method
    /// <summary>
    /// Initialize <see cref="DataColumn"/> properties.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.RoleTypeIDColumn.Caption = "RoleTypeID";
      this.RoleTypeKeyColumn.Caption = "RoleTypeKey";
      this.RoleTypeNameColumn.Caption = "RoleTypeName";
      this.ControllerTypeColumn.Caption = "ControllerType";
      this.RowVersionColumn.Caption = "RowVersion";

    }
    #endregion
  }
}
