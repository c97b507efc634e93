using System;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// ValidationRuleDataRow provides a base implementation of <see cref="FensaFen.Persistence.Entity"/> specific for 
  /// managing ValidationRule instances. For more information, <see cref="ValidationRule"/>.
  /// </summary>
  /// <remarks>
  /// Instances of the ValidationRuleDataRow are never constructed directly.
  /// </remarks>
  [System.Serializable()]
  public abstract class ValidationRuleDataRow : FensaFen.Persistence.Entity, FensaFen.Persistence.Rdb.IRdbEntity {
    // Properties

    /// <summary>
    /// Constructs a DataRow instance.
    /// </summary>
    protected ValidationRuleDataRow(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    // Typed Accessor
    /// <summary>
    /// Returns the ValidationRuleDataTable associated with this data row.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public ValidationRuleDataTable TypedTable {
      get {
        return (ValidationRuleDataTable)this.Table;
      }
    }
    ///<summary>
    /// <include file='CogsDoc.xml' path='Comments/Member[@name="GetTableType"]/*'/>
    ///</summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ValidationRuleDataTable);
    }

    /// <summary>
    /// <include file='CogsDoc.xml' path='Comments/Property[@name="SqlWhereClause"]/*'/> 
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return @"";}
    }

    /// <summary>
    /// <include file='CogsDoc.xml' path='Comments/Property[@name="ForceSqlDistinct"]/*'/> 
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false;}
    }

    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.ContextName property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ContextNameColumn {
      get { return TypedTable.ContextNameColumn; }
    }
    /// <summary>
    /// Returns the maximum length of data that can be stored in the ContextName property.
    /// </summary>
    /// <returns>15 bytes</returns>
    [MaxTextLength(15), DBDataType(typeof(string))]
    public virtual string ContextName {
      get {

        string value;
        if (GetInterceptor<string>("ContextName", GetContextNameImpl, out value)) {
          return value;
        }
        return GetContextNameImpl();

      }
    }
  
    private string GetContextNameImpl() {
      return (string)GetColumnValue(ContextNameColumn, typeof(string), false);
    }

    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.PropertyPath property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn PropertyPathColumn {
      get { return TypedTable.PropertyPathColumn; }
    }
    /// <summary>
    /// Returns the maximum length of data that can be stored in the PropertyPath property.
    /// </summary>
    /// <returns>130 bytes</returns>
    [MaxTextLength(130), DBDataType(typeof(string))]
    public virtual string PropertyPath {
      get {

        string value;
        if (GetInterceptor<string>("PropertyPath", GetPropertyPathImpl, out value)) {
          return value;
        }
        return GetPropertyPathImpl();

      }
    }
  
    private string GetPropertyPathImpl() {
      return (string)GetColumnValue(PropertyPathColumn, typeof(string), false);
    }

    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.Description property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }
    /// <summary>
    /// Returns the maximum length of data that can be stored in the Description property.
    /// </summary>
    /// <returns>100 bytes</returns>
    [MaxTextLength(100), DBDataType(typeof(string))]
    public virtual string Description {
      get {

        string value;
        if (GetInterceptor<string>("Description", GetDescriptionImpl, out value)) {
          return value;
        }
        return GetDescriptionImpl();

      }
    }
  
    private string GetDescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
    }

    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.Script property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ScriptColumn {
      get { return TypedTable.ScriptColumn; }
    }
    /// <summary>
    /// Returns the maximum length of data that can be stored in the Script property.
    /// </summary>
    /// <returns>1073741823 bytes</returns>
    [MaxTextLength(1073741823), DBDataType(typeof(string))]
    public virtual string Script {
      get {

        string value;
        if (GetInterceptor<string>("Script", GetScriptImpl, out value)) {
          return value;
        }
        return GetScriptImpl();

      }
    }
  
    private string GetScriptImpl() {
      return (string)GetColumnValue(ScriptColumn, typeof(string), false);
    }

    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.Type property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn TypeColumn {
      get { return TypedTable.TypeColumn; }
    }
    /// <summary>
    /// Returns the maximum length of data that can be stored in the Type property.
    /// </summary>
    /// <returns>4 bytes</returns>
    [DBDataType(typeof(Int32))]
    public virtual int Type {
      get {

        int value;
        if (GetInterceptor<int>("Type", GetTypeImpl, out value)) {
          return value;
        }
        return GetTypeImpl();

      }
    }
  
    private int GetTypeImpl() {
      return (int)GetColumnValue(TypeColumn, typeof(Int32), false);
    }

    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.InvalidMessage property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn InvalidMessageColumn {
      get { return TypedTable.InvalidMessageColumn; }
    }
    /// <summary>
    /// Returns the maximum length of data that can be stored in the InvalidMessage property.
    /// </summary>
    /// <returns>150 bytes</returns>
    [MaxTextLength(150), DBDataType(typeof(string))]
    public virtual string InvalidMessage {
      get {

        string value;
        if (GetInterceptor<string>("InvalidMessage", GetInvalidMessageImpl, out value)) {
          return value;
        }
        return GetInvalidMessageImpl();

      }
    }
  
    private string GetInvalidMessageImpl() {
      return (string)GetColumnValue(InvalidMessageColumn, typeof(string), false);
    }

    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.RuleName property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RuleNameColumn {
      get { return TypedTable.RuleNameColumn; }
    }
    /// <summary>
    /// Returns the maximum length of data that can be stored in the RuleName property.
    /// </summary>
    /// <returns>50 bytes</returns>
    [MaxTextLength(50), DBDataType(typeof(string))]
    public virtual string RuleName {
      get {

        string value;
        if (GetInterceptor<string>("RuleName", GetRuleNameImpl, out value)) {
          return value;
        }
        return GetRuleNameImpl();

      }
      set {
        if (!SetInterceptor<string>("RuleName", value, SetRuleNameImpl)) {
          SetRuleNameImpl(value);
        }
      }
    }
    
    private string GetRuleNameImpl() {
      return (string)GetColumnValue(RuleNameColumn, typeof(string), false);
    }
    private void SetRuleNameImpl(string value) {
      SetColumnValue(RuleNameColumn, value);
    }

    /// <summary>
    /// Returns the column associated with the EntityManager ValidationRule.RulePropertyPath property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RulePropertyPathColumn {
      get { return TypedTable.RulePropertyPathColumn; }
    }
    /// <summary>
    /// Returns the maximum length of data that can be stored in the RulePropertyPath property.
    /// </summary>
    /// <returns>150 bytes</returns>
    [MaxTextLength(150), DBDataType(typeof(string))]
    public virtual string RulePropertyPath {
      get {

        string value;
        if (GetInterceptor<string>("RulePropertyPath", GetRulePropertyPathImpl, out value)) {
          return value;
        }
        return GetRulePropertyPathImpl();

      }
      set {
        if (!SetInterceptor<string>("RulePropertyPath", value, SetRulePropertyPathImpl)) {
          SetRulePropertyPathImpl(value);
        }
      }
    }
    
    private string GetRulePropertyPathImpl() {
      return (string)GetColumnValue(RulePropertyPathColumn, typeof(string), true);
    }
    private void SetRulePropertyPathImpl(string value) {
      SetColumnValue(RulePropertyPathColumn, value);
    }

    #region EntityColumn  ///////////////////
    /// <summary> 
    /// The EntityColumn that describes the ContextName property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ContextNameEntityColumn = 
      new FensaFen.Persistence.EntityColumn(
        typeof(ValidationRule), 
        "ContextName", 
        typeof(System.String), 
        false, 
        false, 
        false, 
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary> 
    /// The EntityColumn that describes the PropertyPath property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn PropertyPathEntityColumn = 
      new FensaFen.Persistence.EntityColumn(
        typeof(ValidationRule), 
        "PropertyPath", 
        typeof(System.String), 
        false, 
        false, 
        false, 
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary> 
    /// The EntityColumn that describes the Description property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = 
      new FensaFen.Persistence.EntityColumn(
        typeof(ValidationRule), 
        "Description", 
        typeof(System.String), 
        false, 
        false, 
        false, 
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary> 
    /// The EntityColumn that describes the Script property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ScriptEntityColumn = 
      new FensaFen.Persistence.EntityColumn(
        typeof(ValidationRule), 
        "Script", 
        typeof(System.String), 
        false, 
        false, 
        false, 
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary> 
    /// The EntityColumn that describes the Type property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn TypeEntityColumn = 
      new FensaFen.Persistence.EntityColumn(
        typeof(ValidationRule), 
        "Type", 
        typeof(System.Int32), 
        false, 
        false, 
        false, 
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary> 
    /// The EntityColumn that describes the InvalidMessage property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn InvalidMessageEntityColumn = 
      new FensaFen.Persistence.EntityColumn(
        typeof(ValidationRule), 
        "InvalidMessage", 
        typeof(System.String), 
        false, 
        false, 
        false, 
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary> 
    /// The EntityColumn that describes the RuleName property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RuleNameEntityColumn = 
      new FensaFen.Persistence.EntityColumn(
        typeof(ValidationRule), 
        "RuleName", 
        typeof(System.String), 
        false, 
        true, 
        false, 
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary> 
    /// The EntityColumn that describes the RulePropertyPath property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RulePropertyPathEntityColumn = 
      new FensaFen.Persistence.EntityColumn(
        typeof(ValidationRule), 
        "RulePropertyPath", 
        typeof(System.String), 
        true, 
        false, 
        false, 
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    #endregion EntityColumn

  }
}
