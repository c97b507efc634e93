/*
 * Typed base row for a document linked to one NctsDeclarationItem and one
 * NctsProducedDocumentCode. Each link is held twice: as a Guid foreign-key column with its own
 * property, and as a relation property that fetches the parent through GetParent or writes that
 * same key column. Getters and setters pass through GetInterceptor or SetInterceptor first and use
 * the private Impl methods only when the interceptor declines. Cell access goes through column
 * objects cached in NctsDocumentDataTable. Reference and OtherInformation are read as nullable
 * strings, while the Guid columns are read as non-nullable.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Unlike the declaration-type row, it does not implement IEntityEnum and has no static lookups
  /// by fixed key.
  /// </summary>
  [Serializable] abstract public class NctsDocumentDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected NctsDocumentDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public NctsDocumentDataTable TypedTable {
      get {
        // Throws InvalidCastException if the row's table is of another type; it gives null for a
        // detached row with no table.
        return (NctsDocumentDataTable) base.Table;
      }
    } 

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(NctsDocumentDataTable);
    }

    /// <summary>
    /// Virtual defaults (an empty string and false) that a subclass may override.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    [RelationProperty("NctsDeclarationItem_NctsDocument", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem NctsDeclarationItem{
      get{
        CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem interceptValue;
        // When the interceptor answers, its value is returned and the parent is not fetched here.
        if(GetInterceptor("NctsDeclarationItem", delegate{return GetNctsDeclarationItemImpl();}, out interceptValue)){
          return interceptValue;
        }
        return GetNctsDeclarationItemImpl();
      }
      set { if(SetInterceptor("NctsDeclarationItem", value, delegate{SetNctsDeclarationItemImpl(value);})){ return; }
        SetNctsDeclarationItemImpl(value);}
    }
    private CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem GetNctsDeclarationItemImpl() {
      // Fetches with the row's own PersistenceManager and its DefaultQueryStrategy, so the result
      // follows that manager's default strategy and not one chosen by the caller.
      return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem>(EntityRelations.NctsDeclarationItem_NctsDocument, this.PersistenceManager.DefaultQueryStrategy);
    } 
    private void SetNctsDeclarationItemImpl(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem value) { 
      // Null clears the link: for example, setting NctsDeclarationItem to null runs SetNull on the
      // key column and then raises PropertyChanged("NctsDeclarationItem").
      if (value == null) {
        this.SetNull(NctsDeclarationItemIDColumn);
      }
      else {
        // Passes the parent together with its own key column, so SetColumnValue can take the key
        // from the parent row.
        this.SetColumnValue(NctsDeclarationItemIDColumn, value, value.NctsDeclarationItemIDColumn);
      }
      // Raised on both branches, so listeners hear about the relation property whether the link
      // was set or cleared.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsDeclarationItem"));
    }

    [RelationProperty("NctsProducedDocumentCode_NctsDocument", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.NctsProducedDocumentCode NctsProducedDocumentCode{
      get{
        CYRETIX.Sequoia.BusinessObjectModel.NctsProducedDocumentCode interceptValue;
        if(GetInterceptor("NctsProducedDocumentCode", delegate{return GetNctsProducedDocumentCodeImpl();}, out interceptValue)){
          return interceptValue;
        }
        return GetNctsProducedDocumentCodeImpl();
      }
      set { if(SetInterceptor("NctsProducedDocumentCode", value, delegate{SetNctsProducedDocumentCodeImpl(value);})){ return; }
        SetNctsProducedDocumentCodeImpl(value);}
    }
    private CYRETIX.Sequoia.BusinessObjectModel.NctsProducedDocumentCode GetNctsProducedDocumentCodeImpl() {
      return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.NctsProducedDocumentCode>(EntityRelations.NctsProducedDocumentCode_NctsDocument, this.PersistenceManager.DefaultQueryStrategy);
    } 
    private void SetNctsProducedDocumentCodeImpl(CYRETIX.Sequoia.BusinessObjectModel.NctsProducedDocumentCode value) { 
      // Null clears the foreign key with SetNull, and any other value writes the parent's key
      // column; both paths then raise PropertyChanged("NctsProducedDocumentCode").
      if (value == null) {
        this.SetNull(NctsProducedDocumentCodeIDColumn);
      }
      else {
        this.SetColumnValue(NctsProducedDocumentCodeIDColumn, value, value.NctsProducedDocumentCodeIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsProducedDocumentCode"));
    }

    /// <summary>
    /// The second flag is true only for this key column; the first flag is false, in line with the
    /// false the getter passes to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn NctsDocumentIDEntityColumn = 
      new EntityColumn(typeof(NctsDocument), 
          "NctsDocumentID", 
          typeof(System.Guid), 
          false,
          true,
          false);
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn NctsDocumentIDColumn {
      get {
        return TypedTable.NctsDocumentIDColumn ; }
    }
    /// <summary>
    /// Gets the NctsDocumentID
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsDocumentID {
        get {
            System.Guid interceptValue;
            if(GetInterceptor("NctsDocumentID", delegate{return GetNctsDocumentIDImpl();}, out interceptValue)){
                return interceptValue;
            }
            return GetNctsDocumentIDImpl();

        }
    }
    private System.Guid GetNctsDocumentIDImpl() {
       return (System.Guid) GetColumnValue(NctsDocumentIDColumn, typeof(System.Guid), false);
    }
    /// <summary>
    /// Foreign-key column with both flags false; the relation setter above writes this column as
    /// well.
    /// </summary>
    public static readonly EntityColumn NctsDeclarationItemIDEntityColumn = 
      new EntityColumn(typeof(NctsDocument), 
          "NctsDeclarationItemID", 
          typeof(System.Guid), 
          false,
          false,
          false);
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn NctsDeclarationItemIDColumn {
      get {
        return TypedTable.NctsDeclarationItemIDColumn ; }
    }
    /// <summary>
    /// Gets/Sets the NctsDeclarationItemID
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsDeclarationItemID {
        get {
            System.Guid interceptValue;
            if(GetInterceptor("NctsDeclarationItemID", delegate{return GetNctsDeclarationItemIDImpl();}, out interceptValue)){
                return interceptValue;
            }
            return GetNctsDeclarationItemIDImpl();

        }
        set { if(SetInterceptor("NctsDeclarationItemID", value, delegate{SetNctsDeclarationItemIDImpl(value);})){ return; }
            SetNctsDeclarationItemIDImpl(value);}
    }
    private System.Guid GetNctsDeclarationItemIDImpl() {
       // Reads with the nullable flag false and casts to Guid.
       return (System.Guid) GetColumnValue(NctsDeclarationItemIDColumn, typeof(System.Guid), false);
    }
    private void SetNctsDeclarationItemIDImpl(System.Guid value) {
        this.SetColumnValue(NctsDeclarationItemIDColumn, value) ;
    }
    public static readonly EntityColumn NctsProducedDocumentCodeIDEntityColumn = 
      new EntityColumn(typeof(NctsDocument), 
          "NctsProducedDocumentCodeID", 
          typeof(System.Guid), 
          false,
          false,
          false);
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn NctsProducedDocumentCodeIDColumn {
      get {
        return TypedTable.NctsProducedDocumentCodeIDColumn ; }
    }
    /// <summary>
    /// Gets/Sets the NctsProducedDocumentCodeID
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsProducedDocumentCodeID {
        get {
            System.Guid interceptValue;
            if(GetInterceptor("NctsProducedDocumentCodeID", delegate{return GetNctsProducedDocumentCodeIDImpl();}, out interceptValue)){
                return interceptValue;
            }
            return GetNctsProducedDocumentCodeIDImpl();

        }
        set { if(SetInterceptor("NctsProducedDocumentCodeID", value, delegate{SetNctsProducedDocumentCodeIDImpl(value);})){ return; }
            SetNctsProducedDocumentCodeIDImpl(value);}
    }
    private System.Guid GetNctsProducedDocumentCodeIDImpl() {
       return (System.Guid) GetColumnValue(NctsProducedDocumentCodeIDColumn, typeof(System.Guid), false);
    }
    private void SetNctsProducedDocumentCodeIDImpl(System.Guid value) {
        this.SetColumnValue(NctsProducedDocumentCodeIDColumn, value) ;
    }
    /// <summary>
    /// First flag true, matching the true that GetReferenceImpl passes to GetColumnValue; the ID
    /// and foreign-key columns pass false.
    /// </summary>
    public static readonly EntityColumn ReferenceEntityColumn = 
      new EntityColumn(typeof(NctsDocument), 
          "Reference", 
          typeof(string), 
          true,
          false,
          false);
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ReferenceColumn {
      get {
        return TypedTable.ReferenceColumn ; }
    }
    /// <summary>
    /// Gets/Sets the Reference
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(35)]
    public virtual string Reference {
        get {
            string interceptValue;
            if(GetInterceptor("Reference", delegate{return GetReferenceImpl();}, out interceptValue)){
                return interceptValue;
            }
            return GetReferenceImpl();

        }
        set { if(SetInterceptor("Reference", value, delegate{SetReferenceImpl(value);})){ return; }
            SetReferenceImpl(value);}
    }
    private string GetReferenceImpl() {
       // The true flag reads the cell as nullable, unlike the Guid columns, which pass false.
       return (string) GetColumnValue(ReferenceColumn, typeof(string), true);
    }
    private void SetReferenceImpl(string value) {
        this.SetColumnValue(ReferenceColumn, value) ;
    }
    /// <summary>
    /// Nullable like Reference: the first flag is true, and GetOtherInformationImpl passes true.
    /// </summary>
    public static readonly EntityColumn OtherInformationEntityColumn = 
      new EntityColumn(typeof(NctsDocument), 
          "OtherInformation", 
          typeof(string), 
          true,
          false,
          false);
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn OtherInformationColumn {
      get {
        return TypedTable.OtherInformationColumn ; }
    }
    /// <summary>
    /// Gets/Sets the OtherInformation
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(26)]
    public virtual string OtherInformation {
        get {
            string interceptValue;
            if(GetInterceptor("OtherInformation", delegate{return GetOtherInformationImpl();}, out interceptValue)){
                return interceptValue;
            }
            return GetOtherInformationImpl();

        }
        // SetInterceptor returning true means it handled the assignment, so
        // SetOtherInformationImpl does not run.
        set { if(SetInterceptor("OtherInformation", value, delegate{SetOtherInformationImpl(value);})){ return; }
            SetOtherInformationImpl(value);}
    }
    private string GetOtherInformationImpl() {
       return (string) GetColumnValue(OtherInformationColumn, typeof(string), true);
    }
    private void SetOtherInformationImpl(string value) {
        this.SetColumnValue(OtherInformationColumn, value) ;
    }

  } // NctsDocumentDataRow

} // CYRETIX.Sequoia.BusinessObjectModel
