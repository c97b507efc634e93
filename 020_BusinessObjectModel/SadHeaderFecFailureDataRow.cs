using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Security.Permissions;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region SadHeaderFecFailureDataRow Class
  /// <summary>
  /// Represents a row of the <see cref="SadHeaderFecFailureDataTable" />.  
  /// </summary>
  [Serializable()]
  public abstract class SadHeaderFecFailureDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Initializes a new <see cref="SadHeaderFecFailureDataRow" /> instance.
    /// </summary>
    /// <param name="pRowBuilder">Automatically generated when getting/creating rows.</param>
    protected SadHeaderFecFailureDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    #region RowParent properties
    /// <summary>
    /// This property is the strongly-typed version of the native <see cref="EntityRow.Table" /> property, and returns the "parent" <see cref="EntityTable" />.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public SadHeaderFecFailureDataTable TypedTable {
      get { return (SadHeaderFecFailureDataTable)Table; }
    }
    #endregion

    #region Table TableType accessor
    /// <summary>
    /// Gets the <see cref="Type" /> of the <see cref="EntityTable" /> containing this class.
    /// </summary>
    /// <returns>The <see cref="Type" /> of the <see cref="EntityTable" />  containing this class.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(SadHeaderFecFailureDataTable);
    }
    #endregion

    #region ForeignKeyRelationship Properties
    /// <summary>
    /// This property returns <see cref="CYRETIX.Sequoia.BusinessObjectModel.FecFailure" /> related to this object.
    /// </summary>
    [RelationProperty("FecFailure_SadHeaderFecFailure")]
    public virtual FecFailure FecFailure {
      get {
        FecFailure lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<FecFailure>("FecFailure", GetFecFailureImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetFecFailureImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<FecFailure>("FecFailure", value, SetFecFailureImpl)) return;
        // No interceptor found, just call setter directly.
        SetFecFailureImpl(value);
      }
    }
    private FecFailure GetFecFailureImpl() {
      return GetParent<FecFailure>(EntityRelations.FecFailure_SadHeaderFecFailure, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetFecFailureImpl(FecFailure value) {
      if (value==null) {
        SetNull(FecFailureIDColumn);  
      }
      else {
        SetColumnValue(FecFailureIDColumn, value, value.FecFailureIDColumn);
      }
      PropertyChangedEventArgs lArgs = new PropertyChangedEventArgs("FecFailure");
      OnPropertyChanged(lArgs);
    }
    /// <summary>
    /// This property returns <see cref="SadHeader" /> related to this object.
    /// </summary>
    [RelationProperty("SadHeader_SadHeaderFecFailure")]
    public virtual SadHeader SadHeader {
      get {
        SadHeader lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<SadHeader>("SadHeader", GetSadHeaderImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetSadHeaderImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<SadHeader>("SadHeader", value, SetSadHeaderImpl)) return;
        // No interceptor found, just call setter directly.
        SetSadHeaderImpl(value);
      }
    }
    private SadHeader GetSadHeaderImpl() {
      return GetParent<SadHeader>(EntityRelations.SadHeader_SadHeaderFecFailure, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetSadHeaderImpl(SadHeader value) {
      if (value==null) {
        SetNull(SadHeaderIDColumn);  
      }
      else {
        SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
      }
      PropertyChangedEventArgs lArgs = new PropertyChangedEventArgs("SadHeader");
      OnPropertyChanged(lArgs);
    }

    #endregion

    #region SqlWhereClause/ForceSqlDistinct properties

    /// <summary>
    /// This property holds the SQL WHERE for this FetchEntityType.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Should a distinct clause be forced when going to the database.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion

    #region Column property generated access methods
    #region SadHeaderFecFailureID PrimaryKey column

    /// <summary>
    /// Returns the <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderFecFailureID" /> property.
    /// </summary>
    /// <returns>The <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderFecFailureID" /> property.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderFecFailureIDColumn {
      get { return TypedTable.SadHeaderFecFailureIDColumn; }
    }


    /// <summary>
    /// Gets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderFecFailureID" />.
    /// </summary>
    /// <value>
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderFecFailureID" />
    /// </value>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderFecFailureID {
      get {
        Guid lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<Guid>("SadHeaderFecFailureID", GetSadHeaderFecFailureIDImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetSadHeaderFecFailureIDImpl();
      }
    }
    private Guid GetSadHeaderFecFailureIDImpl() {
      return (Guid)GetColumnValue(SadHeaderFecFailureIDColumn, typeof(Guid), false);
    }

    #endregion

    #region SadHeaderID column

    /// <summary>
    /// Returns the <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderID" /> property.
    /// </summary>
    /// <returns>The <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderID" /> property.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn {
      get { return TypedTable.SadHeaderIDColumn; }
    }


    /// <summary>
    /// Gets or Sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderID" />.
    /// </summary>
    /// <value>
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderID" />
    /// </value>
    [DBDataType(typeof(Guid))]
    public virtual Guid? SadHeaderID {
      get {
        Guid? lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<Guid?>("SadHeaderID", GetSadHeaderIDImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetSadHeaderIDImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<Guid?>("SadHeaderID", value, SetSadHeaderIDImpl)) return;
        // No interceptor found, just call setter directly.
        SetSadHeaderIDImpl(value);
      }
    }
    private Guid? GetSadHeaderIDImpl() {
      return (Guid?)GetColumnValue(SadHeaderIDColumn, typeof(Guid), true);
    }
    private void SetSadHeaderIDImpl(Guid? value) {
      SetColumnValue(SadHeaderIDColumn, value);
    }

    #endregion

    #region FecFailureID column

    /// <summary>
    /// Returns the <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.FecFailureID" /> property.
    /// </summary>
    /// <returns>The <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.FecFailureID" /> property.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FecFailureIDColumn {
      get { return TypedTable.FecFailureIDColumn; }
    }


    /// <summary>
    /// Gets or Sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.FecFailureID" />.
    /// </summary>
    /// <value>
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.FecFailureID" />
    /// </value>
    [DBDataType(typeof(Guid))]
    public virtual Guid? FecFailureID {
      get {
        Guid? lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<Guid?>("FecFailureID", GetFecFailureIDImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetFecFailureIDImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<Guid?>("FecFailureID", value, SetFecFailureIDImpl)) return;
        // No interceptor found, just call setter directly.
        SetFecFailureIDImpl(value);
      }
    }
    private Guid? GetFecFailureIDImpl() {
      return (Guid?)GetColumnValue(FecFailureIDColumn, typeof(Guid), true);
    }
    private void SetFecFailureIDImpl(Guid? value) {
      SetColumnValue(FecFailureIDColumn, value);
    }

    #endregion

    #region IsDeleted column

    /// <summary>
    /// Returns the <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.IsDeleted" /> property.
    /// </summary>
    /// <returns>The <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.IsDeleted" /> property.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn {
      get { return TypedTable.IsDeletedColumn; }
    }

    /// <summary>
    /// Gets or Sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.IsDeleted" />.
    /// </summary>
    /// <value>
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.IsDeleted" />
    /// </value>
    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      get {
        bool lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<bool>("IsDeleted", GetIsDeletedImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetIsDeletedImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<bool>("IsDeleted", value, SetIsDeletedImpl)) return;
        // No interceptor found, just call setter directly.
        SetIsDeletedImpl(value);
      }
    }
    private bool GetIsDeletedImpl() {
      return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false);
    }
    private void SetIsDeletedImpl(bool value) {
      SetColumnValue(IsDeletedColumn, value);
    }

    #endregion

    #endregion

    #region Column EntityColumn accessor

    /// <summary>
    /// The <see cref="EntityColumn" /> for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderFecFailureIDColumn" /> column.
    /// </summary>
    public static readonly EntityColumn SadHeaderFecFailureIDEntityColumn = new EntityColumn(typeof(SadHeaderFecFailure), "SadHeaderFecFailureID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="EntityColumn" /> for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderIDColumn" /> column.
    /// </summary>
    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadHeaderFecFailure), "SadHeaderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="EntityColumn" /> for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.FecFailureIDColumn" /> column.
    /// </summary>
    public static readonly EntityColumn FecFailureIDEntityColumn = new EntityColumn(typeof(SadHeaderFecFailure), "FecFailureID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="EntityColumn" /> for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.IsDeletedColumn" /> column.
    /// </summary>
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(SadHeaderFecFailure), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
  #endregion
}
