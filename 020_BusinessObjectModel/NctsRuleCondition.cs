#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Omu.ValueInjecter.Injections;
using Omu.ValueInjecter.Utils;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region NctsRuleCondition

  [Serializable]
  public sealed class NctsRuleCondition : NctsRuleConditionDataRow {

    #region Constructors

    private NctsRuleCondition():this((System.Data.DataRowBuilder) null) {}
    public NctsRuleCondition(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {}
    #endregion
  }
  #endregion

  #region Generated Code - Do not modify

  #region NctsRuleConditionDataTable
  [Serializable]
  [BindingBrowsable(false)]
  public class NctsRuleConditionDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Properties

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn NctsRuleConditionIDColumn {
      get {
        if (mNctsRuleConditionIDColumn != null) return mNctsRuleConditionIDColumn;
        mNctsRuleConditionIDColumn = GetColumn("NctsRuleConditionID",true);
        return mNctsRuleConditionIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn CodeColumn {
      get {
        if (mCodeColumn != null) return mCodeColumn;
        mCodeColumn = GetColumn("Code",true);
        return mCodeColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description",true);
        return mDescriptionColumn;
      }
    }
    #endregion

    #region Implementation Details
    private DataColumn mNctsRuleConditionIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;
    #endregion

    #region Constructors

    public NctsRuleConditionDataTable() {}

    protected NctsRuleConditionDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
    #endregion

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new NctsRuleCondition(pRowBuilder);
    }
    protected override System.Type GetRowType() {
      return typeof (NctsRuleCondition);
    }

    /// <summary>Gets the DataSourceKeyName for this DataTable.</summary>
    public override string DataSourceKeyName {
      get {return "default";}
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      var lTableMappingInfo = new RdbTableMappingInfo(this){ SourceOwnerName = "Ncts", SourceTableName = "NctsRuleCondition" };
      lTableMappingInfo.ConcurrencyColumnName = ""; // empty string means: *no* concurrency checking
      lTableMappingInfo.SourceColumnNames = "*";
      var lColMaps = lTableMappingInfo.TableMapping.ColumnMappings;
      // explicit initialization of data column mappings: instead of having to iterate through all columns in the DataTable,
      // it's considerably faster to have explicit initialization for all columns
      lColMaps.Clear();
      lColMaps.Add("NctsRuleConditionID", "NctsRuleConditionID");
      lColMaps.Add("Code", "Code");
      lColMaps.Add("Description", "Description");
      return lTableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      NctsRuleConditionIDColumn.Caption = "NctsRuleConditionID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
    }

  }
  #endregion

  #region NctsRuleConditionDataRow
  [Serializable]
  public abstract class NctsRuleConditionDataRow : CYRETIXBusinessObject, IRdbEntity {

    #region Constructors

    protected NctsRuleConditionDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {}
    #endregion

    #region Properties

    /// <summary>
    /// Gets the strongly typed table instance this row belongs to containing this row.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public NctsRuleConditionDataTable TypedTable {
      get {
        return (NctsRuleConditionDataTable) Table;
      }
    }

    /// <summary>
    /// Returns the type of the strongly typed table instance this row belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
       return typeof(NctsRuleConditionDataTable);
    }

    /// <summary>
    /// The WHERE clause for a query executed by IServerRowProvider or 
    /// an IDataAdapterProvider class when accessing this row. 
    /// </summary>
    /// <remarks>
    /// Make sure the format is compatible with the back-end database server you are referencing. 
    /// Standard SQL is used by default.
    /// This property is required to have a GET because it is accessed by the code generator.       
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { 
      get {
        return string.Empty;
      } 
    }
    /// <summary>
    /// If true, the query will use DISTINCT in the SELECT clause sent to the database.
    /// </summary>
    /// <remarks>
    /// SQL99 SELECT DISTINCT requirement:  ORDER BY expressions must appear in target list.   
    /// This property is required to have a GET because it is accessed by the code generator.        
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { 
      get {
        return false;
      } 
    }
    /// <summary>
    /// This method is for internal use, and should not be called from outside the BOM.
    /// It returns an <see cref="DataColumn"/> to reference the table column that holds property NctsRuleConditionID.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsRuleConditionIDColumn {
      get {
        return TypedTable.NctsRuleConditionIDColumn;
      }
    }

    /// <summary>
    /// Gets the value of the NctsRuleConditionID property, which belongs to the <see cref="NctsRuleConditionDataTable"/> type.    
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsRuleConditionID {
      get {
        System.Guid lValue;
        if (GetInterceptor("NctsRuleConditionID",get_NctsRuleConditionIDImpl,out lValue))
          return lValue;
        return get_NctsRuleConditionIDImpl();
      }
    }
    private System.Guid get_NctsRuleConditionIDImpl() {
        return (System.Guid) this.GetColumnValue(NctsRuleConditionIDColumn, typeof(System.Guid), false);
    }

    /// <summary>
    /// This method is for internal use, and should not be called from outside the BOM.
    /// It returns an <see cref="DataColumn"/> to reference the table column that holds property Code.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      get {
        return TypedTable.CodeColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the Code property, which belongs to the <see cref="NctsRuleConditionDataTable"/> type.
    /// </summary>
    [MaxTextLengthAttribute(6)]
    [DBDataType(typeof(string))]
    public virtual string Code {
      get {
        string lValue;
        if (GetInterceptor("Code",get_CodeImpl,out lValue))
          return lValue;
        return get_CodeImpl();
      }
      set {
        if (!SetInterceptor("Code",value,set_CodeImpl))
          set_CodeImpl(value);
      }
    }
    private string get_CodeImpl() {
        return (string) this.GetColumnValue(CodeColumn, typeof(string), false);
    }
    private void set_CodeImpl(string value) {
        this.SetColumnValue(CodeColumn, value);
    }

    /// <summary>
    /// This method is for internal use, and should not be called from outside the BOM.
    /// It returns an <see cref="DataColumn"/> to reference the table column that holds property Description.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
      get {
        return TypedTable.DescriptionColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the Description property, which belongs to the <see cref="NctsRuleConditionDataTable"/> type.
    /// </summary>
    [MaxTextLengthAttribute(950)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string lValue;
        if (GetInterceptor("Description",get_DescriptionImpl,out lValue))
          return lValue;
        return get_DescriptionImpl();
      }
      set {
        if (!SetInterceptor("Description",value,set_DescriptionImpl))
          set_DescriptionImpl(value);
      }
    }
    private string get_DescriptionImpl() {
        return (string) this.GetColumnValue(DescriptionColumn, typeof(string), false);
    }
    private void set_DescriptionImpl(string value) {
        this.SetColumnValue(DescriptionColumn, value);
    }
    #endregion
    #region Associated Static EntityColumns (for Query)

    /// <summary> 
    /// Static EntityColumn object corresponding to property NctsRuleConditionID.    
    /// </summary> 
    public static readonly EntityColumn NctsRuleConditionIDEntityColumn = new EntityColumn(typeof(NctsRuleCondition),"NctsRuleConditionID",typeof(System.Guid), /*IsReadOnly = */false, /*IsPrimaryKey = */true, /*IsForeignKey = */false, DataSourceAccessType.ReadWrite);
    /// <summary> 
    /// Static EntityColumn object corresponding to property Code.    
    /// </summary> 
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(NctsRuleCondition),"Code",typeof(string), /*IsReadOnly = */false, /*IsPrimaryKey = */false, /*IsForeignKey = */false, DataSourceAccessType.ReadWrite);
    /// <summary> 
    /// Static EntityColumn object corresponding to property Description.    
    /// </summary> 
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(NctsRuleCondition),"Description",typeof(string), /*IsReadOnly = */false, /*IsPrimaryKey = */false, /*IsForeignKey = */false, DataSourceAccessType.ReadWrite);

    #endregion
  }
  #endregion

  #endregion
}
