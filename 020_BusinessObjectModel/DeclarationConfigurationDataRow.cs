/*
 * Generated abstract base for the declaration configuration row, exposing four typed columns
 * through properties that can be intercepted. Each getter first offers the read to GetInterceptor
 * and reads the column directly only when the interceptor reports it did not handle the read;
 * setters follow the same pattern with SetInterceptor. Column objects come from the typed
 * DeclarationConfigurationDataTable. Static EntityColumn fields describe the same four columns as
 * metadata.
 */
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Base class for DeclarationConfigurationDataRow. Do not modify this generated code. 
  /// Any changes made will be overwritten next time generation is run.
  /// </summary>
  [Serializable]
  public abstract class DeclarationConfigurationDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Constructor called when creating a new entity instance from a data row (code and BindingManager)
    /// </summary>
    protected DeclarationConfigurationDataRow(DataRowBuilder pRowBuilder) : base (pRowBuilder){ 
    }

    #region Table and Metadata Accessors

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public DeclarationConfigurationDataTable TypedTable { get {  
      // The cast assumes the row belongs to a DeclarationConfigurationDataTable; a row in any
      // other table type throws InvalidCastException here and in every column accessor that goes
      // through it.
      return  (DeclarationConfigurationDataTable)Table; } 
    } 

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return  typeof(DeclarationConfigurationDataTable);
    } 

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get {  
      // An empty string and false are the defaults here; both properties are virtual, so
      // subclasses may override them.
      return "" ; }
    } 

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get {
      return false; }
    } 

    #endregion

    #region Column Accessors

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationConfigurationIDColumn { get { return TypedTable.DeclarationConfigurationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationConfigurationID { 
      // The ID has only a getter, so the row exposes no way to change its key; the false flag asks
      // GetColumnValue for a non-nullable value.
      get { Guid result; return GetInterceptor<Guid>("DeclarationConfigurationID", GetDeclarationConfigurationIDImpl, out result) ? result : GetDeclarationConfigurationIDImpl(); } 
    }
    private Guid GetDeclarationConfigurationIDImpl() { 
      return (Guid) GetColumnValue(DeclarationConfigurationIDColumn, typeof(Guid), false); }
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UseItemFavouritesColumn { get { return TypedTable.UseItemFavouritesColumn; } }

    [DBDataType(typeof(Boolean))]
    public virtual Boolean UseItemFavourites { 
      get { Boolean result; return GetInterceptor<Boolean>("UseItemFavourites", GetUseItemFavouritesImpl, out result) ? result : GetUseItemFavouritesImpl(); } 
      // If SetInterceptor returns true, the interceptor has taken the write and the column is not
      // written directly; only a false result falls through to SetUseItemFavouritesImpl.
      set { if (!SetInterceptor<Boolean>("UseItemFavourites", value, SetUseItemFavouritesImpl)) SetUseItemFavouritesImpl(value); }
    }
    private Boolean GetUseItemFavouritesImpl() { 
      return (Boolean) GetColumnValue(UseItemFavouritesColumn, typeof(Boolean), false); }
    private void SetUseItemFavouritesImpl(Boolean value) {
      SetColumnValue(UseItemFavouritesColumn, value);
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CfspStartDateColumn { get { return TypedTable.CfspStartDateColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? CfspStartDate { 
      get { DateTime? result; return GetInterceptor<DateTime?>("CfspStartDate", GetCfspStartDateImpl, out result) ? result : GetCfspStartDateImpl(); } 
      set { if (!SetInterceptor<DateTime?>("CfspStartDate", value, SetCfspStartDateImpl)) SetCfspStartDateImpl(value); }
    }
    private DateTime? GetCfspStartDateImpl() { 
      // The column type is passed as DateTime while the result is cast to DateTime?, and the true
      // flag lets a null database value come back as null instead of a default date.
      return (DateTime?) GetColumnValue(CfspStartDateColumn, typeof(DateTime), true); }
    private void SetCfspStartDateImpl(DateTime? value) {
      SetColumnValue(CfspStartDateColumn, value);
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion { 
      // RowVersion is read and written like any other column here; nothing in this row increments
      // it.
      get { Int32 result; return GetInterceptor<Int32>("RowVersion", GetRowVersionImpl, out result) ? result : GetRowVersionImpl(); } 
      set { if (!SetInterceptor<Int32>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value); }
    }
    private Int32 GetRowVersionImpl() { 
      return (Int32) GetColumnValue(RowVersionColumn, typeof(Int32), false); }
    private void SetRowVersionImpl(Int32 value) {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion
    #region EntityColumns

        /// <summary>
        /// The fourth constructor argument is true only for CfspStartDate, matching the one
        /// nullable property, and the fifth is true only for the ID column.
        /// </summary>
        public static readonly EntityColumn DeclarationConfigurationIDEntityColumn = new EntityColumn(typeof(DeclarationConfiguration), "DeclarationConfigurationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn UseItemFavouritesEntityColumn = new EntityColumn(typeof(DeclarationConfiguration), "UseItemFavourites", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CfspStartDateEntityColumn = new EntityColumn(typeof(DeclarationConfiguration), "CfspStartDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DeclarationConfiguration), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
