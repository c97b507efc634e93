using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// ValidationRuleDataTable provides an implementation of <see cref="FensaFen.Persistence.EntityTable"/> specific for 
  /// managing ValidationRule instances.
  /// </summary>
  /// <remarks>
  /// DataTable instances are not typically used directly. 
  /// Instead access is through the EntityManager data structures created using the 'EntityModel Designer'.
  /// </remarks>
  [System.Serializable()]
  // BindingBrowsable is false here because this is a code generated class that should not be bindable.
  [FensaFen.Util.BindingBrowsable(false)]
  public class ValidationRuleDataTable : FensaFen.Persistence.EntityTable, FensaFen.Persistence.Rdb.IRdbTable {
    private System.Data.DataColumn mContextNameColumn;
    private System.Data.DataColumn mPropertyPathColumn;
    private System.Data.DataColumn mDescriptionColumn;
    private System.Data.DataColumn mScriptColumn;
    private System.Data.DataColumn mTypeColumn;
    private System.Data.DataColumn mInvalidMessageColumn;
    private System.Data.DataColumn mRuleNameColumn;
    private System.Data.DataColumn mRulePropertyPathColumn;
    /// <summary>
    /// Initializes a new instance of ValidationRuleDataTable.
    /// </summary>
    public ValidationRuleDataTable() {
    }
    /// <summary>
    /// Initializes a new instance of ValidationRuleDataTable.
    /// </summary>
    protected ValidationRuleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) {
    }
    /// <summary>
    /// <seealso cref="System.Data.DataTable.NewRowFromBuilder"/>.
    /// Creates and returns one or subclass instances, a <see cref="ValidationRule "/>, instead of the 
    /// base EntityTable row type.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new ValidationRule(pRowBuilder);
    }
    /// <summary>
    /// <seealso cref="System.Data.DataTable.GetRowType"/>.
    /// Returns the type of one or subclass instances, a <see cref="ValidationRule "/>, instead of the 
    /// base EntityTable row type.
    /// </summary>
    protected override System.Type GetRowType() {
      return typeof(ValidationRule);
    }
    /// <summary>
    /// <include file='CogsDoc.xml' path='Comments/Property[@name="DataSourceKeyName"]/*'/> 
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    // DataColumns
    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.ContextName property.
    /// </summary>
    public System.Data.DataColumn ContextNameColumn {
      get {
        if (mContextNameColumn != null) {
          return mContextNameColumn;
        }
        mContextNameColumn = base.GetColumn("ContextName", true);
        return mContextNameColumn;
      }
    }
    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.PropertyPath property.
    /// </summary>
    public System.Data.DataColumn PropertyPathColumn {
      get {
        if (mPropertyPathColumn != null) {
          return mPropertyPathColumn;
        }
        mPropertyPathColumn = base.GetColumn("PropertyPath", true);
        return mPropertyPathColumn;
      }
    }
    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.Description property.
    /// </summary>
    public System.Data.DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null) {
          return mDescriptionColumn;
        }
        mDescriptionColumn = base.GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }
    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.Script property.
    /// </summary>
    public System.Data.DataColumn ScriptColumn {
      get {
        if (mScriptColumn != null) {
          return mScriptColumn;
        }
        mScriptColumn = base.GetColumn("Script", true);
        return mScriptColumn;
      }
    }
    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.Type property.
    /// </summary>
    public System.Data.DataColumn TypeColumn {
      get {
        if (mTypeColumn != null) {
          return mTypeColumn;
        }
        mTypeColumn = base.GetColumn("Type", true);
        return mTypeColumn;
      }
    }
    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.InvalidMessage property.
    /// </summary>
    public System.Data.DataColumn InvalidMessageColumn {
      get {
        if (mInvalidMessageColumn != null) {
          return mInvalidMessageColumn;
        }
        mInvalidMessageColumn = base.GetColumn("InvalidMessage", true);
        return mInvalidMessageColumn;
      }
    }
    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.RuleName property.
    /// </summary>
    public System.Data.DataColumn RuleNameColumn {
      get {
        if (mRuleNameColumn != null) {
          return mRuleNameColumn;
        }
        mRuleNameColumn = base.GetColumn("RuleName", true);
        return mRuleNameColumn;
      }
    }
    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.RulePropertyPath property.
    /// </summary>
    public System.Data.DataColumn RulePropertyPathColumn {
      get {
        if (mRulePropertyPathColumn != null) {
          return mRulePropertyPathColumn;
        }
        mRulePropertyPathColumn = base.GetColumn("RulePropertyPath", true);
        return mRulePropertyPathColumn;
      }
    }

    // RDB Table Mapping Info //
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      var mapInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
      // Source properties
      mapInfo.SourceOwnerName = "System";
      mapInfo.SourceTableName = "ValidationRuleContextView";
      mapInfo.ConcurrencyColumnName = @"";
      mapInfo.SourceColumnNames = @"*";
      // Mapping
      var colMap = mapInfo.TableMapping.ColumnMappings;
      colMap.Clear();
      colMap.Add(@"ContextName", @"ContextName");
      colMap.Add(@"PropertyPath", @"PropertyPath");
      colMap.Add(@"Description", @"Description");
      colMap.Add(@"Script", @"Script");
      colMap.Add(@"Type", @"Type");
      colMap.Add(@"InvalidMessage", @"InvalidMessage");
      colMap.Add(@"RuleName", @"RuleName");
      colMap.Add(@"RulePropertyPath", @"RulePropertyPath");
      return mapInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }


    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ContextNameColumn.Caption = "ContextName";
      PropertyPathColumn.Caption = "PropertyPath";
      DescriptionColumn.Caption = "Description";
      ScriptColumn.Caption = "Script";
      TypeColumn.Caption = "Type";
      InvalidMessageColumn.Caption = "InvalidMessage";
      RuleNameColumn.Caption = "RuleName";
      RulePropertyPathColumn.Caption = "RulePropertyPath";
    }
  }
}
