/*
 * Typed row for an error-response record. It exposes a Guid key, a Guid link to the parent
 * OfflineEntryResponse and an error text as properties, plus a navigation property to that parent.
 * Each public property passes its name and a private Impl delegate to InterceptableGet or
 * InterceptableSet. Each Impl reads or writes the column obtained from TypedTable, which casts the
 * row's Table to OfflineEntryErrorResponseDataTable. The OfflineEntryResponse navigation setter
 * and the OfflineEntryResponseID setter both write the same column, OfflineEntryResponseIDColumn.
 * Instances come only through the protected DataRowBuilder constructor of a concrete subclass.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public abstract class OfflineEntryErrorResponseDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Collections & References
  
    /// <summary>
    /// Parent side of the relation named in the attribute. The getter resolves the parent through
    /// GetParent, and the setter rewrites this row's foreign-key column.
    /// </summary>
    [RelationProperty("OfflineEntryResponse_OfflineEntryErrorResponse", QueryDirection.ParentQuery)]
    public virtual OfflineEntryResponse OfflineEntryResponse {
      get {
        return InterceptableGet<OfflineEntryResponse>("OfflineEntryResponse", GetOfflineEntryResponseImpl);
      }
      set {
        InterceptableSet<OfflineEntryResponse>("OfflineEntryResponse", value, SetOfflineEntryResponseImpl);
      }
    }
  
    /// <summary>
    /// Looks the parent up by the OfflineEntryResponse_OfflineEntryErrorResponse relation, using
    /// the persistence manager's default query strategy rather than a field held on this row.
    /// </summary>
    private OfflineEntryResponse GetOfflineEntryResponseImpl() {
      return GetParent<OfflineEntryResponse>(EntityRelations.OfflineEntryResponse_OfflineEntryErrorResponse, PersistenceManager.DefaultQueryStrategy);
    }
  
    /// <summary>
    /// Null clears the foreign key with SetNull. Otherwise the overload that takes the parent and
    /// its key column copies the parent's OfflineEntryResponseID into this row. PropertyChanged for
    /// OfflineEntryResponse is raised in both branches, including when the link is cleared.
    /// </summary>
    private void SetOfflineEntryResponseImpl(OfflineEntryResponse value) {
      if (value == null) { 
        SetNull(OfflineEntryResponseIDColumn);
      } else {
        SetColumnValue(OfflineEntryResponseIDColumn, value, value.OfflineEntryResponseIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("OfflineEntryResponse"));
    }
  
    #endregion Collections & References

    #region Columns
    /// <summary>
    ///  Gets the map of entity columns
    /// </summary>
    public static readonly EntityColumn OfflineEntryErrorResponseIDEntityColumn = new EntityColumn(typeof(OfflineEntryErrorResponse), "OfflineEntryErrorResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Same type and flags as the key column above except the second flag, which is true only on
    /// OfflineEntryErrorResponseIDEntityColumn. Every definition names the concrete
    /// OfflineEntryErrorResponse type, not this abstract class.
    /// </summary>
    public static readonly EntityColumn OfflineEntryResponseIDEntityColumn = new EntityColumn(typeof(OfflineEntryErrorResponse), "OfflineEntryResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ErrorTextEntityColumn = new EntityColumn(typeof(OfflineEntryErrorResponse), "ErrorText", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn OfflineEntryErrorResponseIDColumn {
      get { return TypedTable.OfflineEntryErrorResponseIDColumn; }
    }
    
    /// <summary>
    /// Has no setter; the getter reads the value straight from OfflineEntryErrorResponseIDColumn.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid OfflineEntryErrorResponseID {
      get {
        return InterceptableGet<Guid>("OfflineEntryErrorResponseID", GetOfflineEntryErrorResponseIDImpl);
      }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn OfflineEntryResponseIDColumn {
      get { return TypedTable.OfflineEntryResponseIDColumn; }
    }
    
    /// <summary>
    /// Writes the same column as the OfflineEntryResponse setter. The Impl it calls only sets the
    /// column value and raises no OfflineEntryResponse change notification itself.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid OfflineEntryResponseID {
      get {
        return InterceptableGet<Guid>("OfflineEntryResponseID", GetOfflineEntryResponseIDImpl);
      }
      set {
        InterceptableSet<Guid>("OfflineEntryResponseID", value, SetOfflineEntryResponseIDImpl);
      }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ErrorTextColumn {
      get { return TypedTable.ErrorTextColumn; }
    }
    
    /// <summary>
    /// The 70-character limit is declared by attribute only. SetErrorTextImpl stores the value as
    /// given, without checking its length.
    /// </summary>
    [MaxTextLength(70)]
    [DBDataType(typeof(string))]
    public virtual string ErrorText {
      get {
        return InterceptableGet<string>("ErrorText", GetErrorTextImpl);
      }
      set {
        InterceptableSet<string>("ErrorText", value, SetErrorTextImpl);
      }
    }

    #endregion Columns

    #region .ctor
    /// <summary>
    /// Construct an OfflineEntryErrorResponse row from a <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder instance.</param>
    protected OfflineEntryErrorResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion .ctor

    #region Properties
    /// <summary>
    ///  Gets the typed table this entity is associated with.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public OfflineEntryErrorResponseDataTable TypedTable {
      // Direct cast: a row whose Table is not an OfflineEntryErrorResponseDataTable throws
      // InvalidCastException here. Each *Column property in this class goes through this cast.
      get { return (OfflineEntryErrorResponseDataTable) Table; }
    }

    
    /// <summary>
    ///  For internal use only.
    /// </summary>
    /// <returns></returns>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(OfflineEntryErrorResponseDataTable);
    }

    /// <summary>
    ///  For internal use only.  Gets the extra SQL where clause
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }
    
    /// <summary>
    ///  For internal use only.  Gets if SQL distinct should always be used for the entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion Properties
    #region Column Property Getters and Setters
        
    /// <summary>
    /// The (Guid) cast unboxes whatever GetColumnValue returns, so a null result would throw
    /// instead of giving Guid.Empty.
    /// </summary>
    private Guid GetOfflineEntryErrorResponseIDImpl() {
        return (Guid) GetColumnValue(OfflineEntryErrorResponseIDColumn, typeof(Guid), false);
    }
    
    private Guid GetOfflineEntryResponseIDImpl() {
        return (Guid) GetColumnValue(OfflineEntryResponseIDColumn, typeof(Guid), false);
    }
    
    private void SetOfflineEntryResponseIDImpl(Guid value) {
      SetColumnValue(OfflineEntryResponseIDColumn, value);
    }

    private string GetErrorTextImpl() {
        return (string) GetColumnValue(ErrorTextColumn, typeof(string), false);
    }
    
    private void SetErrorTextImpl(string value) {
      SetColumnValue(ErrorTextColumn, value);
    }

    #endregion Column Property Getters and Setters
  }
}
