/*
 * Typed base row for the declaration-type entity. Each property reads or writes a cell of the
 * owning NctsDeclarationTypeDataTable through a column object that the table resolves. Every
 * public getter and setter first passes the call to GetInterceptor or SetInterceptor, and runs its
 * private Impl method directly only when the interceptor returns false. The static T, T1, T2, T2F,
 * T2SM and TIR pairs fetch fixed rows by key from a PersistenceManager, and each parameterless
 * form uses the default manager. Two read-only child lists come from relations declared in
 * EntityRelations.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract: the rows that NctsDeclarationTypeDataTable creates, and the rows the static lookups
  /// cast to, are of the subclass NctsDeclarationType.
  /// </summary>
  [Serializable] abstract public class NctsDeclarationTypeDataRow : CYRETIXBusinessObject, IRdbEntity, FensaFen.Persistence.IEntityEnum {

    /// <summary>
    /// The table's NewRowFromBuilder supplies the DataRowBuilder, and this constructor passes it
    /// unchanged to the base.
    /// </summary>
    protected NctsDeclarationTypeDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public NctsDeclarationTypeDataTable TypedTable {
      get {
        // Plain cast: a row held by a table of another type throws InvalidCastException, and a row
        // with no table gives null.
        return (NctsDeclarationTypeDataTable) base.Table;
      }
    } 

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      // Lets callers learn the table type without a row instance; it pairs with the table's
      // GetRowType, which names NctsDeclarationType.
      return typeof(NctsDeclarationTypeDataTable);
    }

    /// <summary>
    /// Virtual with fixed defaults here (an empty string, and false for ForceSqlDistinct), so a
    /// subclass can override either value.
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

    /// <summary>
    /// Shorthand for T(PersistenceManager.DefaultManager); every lookup below has the same
    /// two-overload shape.
    /// </summary>
    public static NctsDeclarationType T () {
      return T(PersistenceManager.DefaultManager);
    }

    public static NctsDeclarationType T (PersistenceManager pManager) {
      // Builds a PrimaryKey for NctsDeclarationType from a fixed key string with flag true, asks
      // the manager for that entity and casts it; a null pManager throws NullReferenceException.
      return (NctsDeclarationType) pManager.GetEntity(new PrimaryKey(typeof(NctsDeclarationType),(object) "7e0197fd-6972-49d6-b8c5-9f8e00a6eb11",true));
    }

    /// <summary>
    /// T1, T2, T2F, T2SM and TIR repeat the body of T and differ only in their fixed key string.
    /// </summary>
    public static NctsDeclarationType T1 () {
      return T1(PersistenceManager.DefaultManager);
    }

    public static NctsDeclarationType T1 (PersistenceManager pManager) {
      return (NctsDeclarationType) pManager.GetEntity(new PrimaryKey(typeof(NctsDeclarationType),(object) "50bec86b-183a-42a6-b366-9f8e00a731f5",true));
    }

    public static NctsDeclarationType T2 () {
      return T2(PersistenceManager.DefaultManager);
    }

    public static NctsDeclarationType T2 (PersistenceManager pManager) {
      return (NctsDeclarationType) pManager.GetEntity(new PrimaryKey(typeof(NctsDeclarationType),(object) "9430e60b-eb3d-4cb1-b197-9f8e00a754fe",true));
    }

    public static NctsDeclarationType T2F () {
      return T2F(PersistenceManager.DefaultManager);
    }

    public static NctsDeclarationType T2F (PersistenceManager pManager) {
      return (NctsDeclarationType) pManager.GetEntity(new PrimaryKey(typeof(NctsDeclarationType),(object) "d47c7c5a-a41b-408e-9b30-9f8e00a769b5",true));
    }

    public static NctsDeclarationType T2SM () {
      return T2SM(PersistenceManager.DefaultManager);
    }

    public static NctsDeclarationType T2SM (PersistenceManager pManager) {
      return (NctsDeclarationType) pManager.GetEntity(new PrimaryKey(typeof(NctsDeclarationType),(object) "c89bd90b-5d78-4413-8448-9f8e00a79219",true));
    }

    public static NctsDeclarationType TIR () {
      return TIR(PersistenceManager.DefaultManager);
    }

    public static NctsDeclarationType TIR (PersistenceManager pManager) {
      return (NctsDeclarationType) pManager.GetEntity(new PrimaryKey(typeof(NctsDeclarationType),(object) "6490dd8e-28f1-4a53-8a48-9f8e00a7b561",true));
    }

    /// <summary>
    /// Read-only child list: there is no setter, so children are linked from their own side.
    /// </summary>
    [RelationProperty("NctsDeclarationType_NctsDeclaration", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsDeclaration> NctsDeclarations{
      get{
        ReadOnlyEntityList<NctsDeclaration> interceptValue;
        // If the interceptor handles the call it returns its own value; the delegate lets it fall
        // back to the default fetch.
        if(GetInterceptor("NctsDeclarations", delegate{return GetNctsDeclarationsImpl();}, out interceptValue)){
          return interceptValue;
        }
        return GetNctsDeclarationsImpl();
      }
    }
    private ReadOnlyEntityList<NctsDeclaration> GetNctsDeclarationsImpl() {
      // The relation constant names the link that GetManagedChildren follows from this row to its
      // NctsDeclaration rows.
      return this.GetManagedChildren<NctsDeclaration>(EntityRelations.NctsDeclarationType_NctsDeclaration);
    }

    /// <summary>
    /// Built the same way as NctsDeclarations, over the NctsDeclarationItem relation.
    /// </summary>
    [RelationProperty("NctsDeclarationType_NctsDeclarationItem", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsDeclarationItem> NctsDeclarationItems{
      get{
        ReadOnlyEntityList<NctsDeclarationItem> interceptValue;
        if(GetInterceptor("NctsDeclarationItems", delegate{return GetNctsDeclarationItemsImpl();}, out interceptValue)){
          return interceptValue;
        }
        return GetNctsDeclarationItemsImpl();
      }
    }
    private ReadOnlyEntityList<NctsDeclarationItem> GetNctsDeclarationItemsImpl() {
      return this.GetManagedChildren<NctsDeclarationItem>(EntityRelations.NctsDeclarationType_NctsDeclarationItem);
    }

    /// <summary>
    /// The second flag is true only for this ID column; the first flag is false here and matches
    /// the false that the getter passes to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn NctsDeclarationTypeIDEntityColumn = 
      new EntityColumn(typeof(NctsDeclarationType), 
          "NctsDeclarationTypeID", 
          typeof(System.Guid), 
          false,
          true,
          false);
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn NctsDeclarationTypeIDColumn {
      get {
        // Delegates to TypedTable, where the column lookup is done once and cached.
        return TypedTable.NctsDeclarationTypeIDColumn ; }
    }
    /// <summary>
    /// Gets the NctsDeclarationTypeID
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsDeclarationTypeID {
        get {
            System.Guid interceptValue;
            if(GetInterceptor("NctsDeclarationTypeID", delegate{return GetNctsDeclarationTypeIDImpl();}, out interceptValue)){
                return interceptValue;
            }
            return GetNctsDeclarationTypeIDImpl();

        }
    }
    private System.Guid GetNctsDeclarationTypeIDImpl() {
       return (System.Guid) GetColumnValue(NctsDeclarationTypeIDColumn, typeof(System.Guid), false);
    }
    public static readonly EntityColumn CodeEntityColumn = 
      new EntityColumn(typeof(NctsDeclarationType), 
          "Code", 
          typeof(string), 
          false,
          false,
          false);
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn CodeColumn {
      get {
        return TypedTable.CodeColumn ; }
    }
    /// <summary>
    /// Gets/Sets the Code
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(4)]
    public virtual string Code {
        get {
            string interceptValue;
            if(GetInterceptor("Code", delegate{return GetCodeImpl();}, out interceptValue)){
                return interceptValue;
            }
            return GetCodeImpl();

        }
        // If SetInterceptor returns true it has handled the assignment, and SetCodeImpl is
        // skipped.
        set { if(SetInterceptor("Code", value, delegate{SetCodeImpl(value);})){ return; }
            SetCodeImpl(value);}
    }
    private string GetCodeImpl() {
       return (string) GetColumnValue(CodeColumn, typeof(string), false);
    }
    private void SetCodeImpl(string value) {
        this.SetColumnValue(CodeColumn, value) ;
    }
    public static readonly EntityColumn DescriptionEntityColumn = 
      new EntityColumn(typeof(NctsDeclarationType), 
          "Description", 
          typeof(string), 
          false,
          false,
          false);
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get {
        return TypedTable.DescriptionColumn ; }
    }
    /// <summary>
    /// Gets/Sets the Description
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(100)]
    public virtual string Description {
        get {
            string interceptValue;
            if(GetInterceptor("Description", delegate{return GetDescriptionImpl();}, out interceptValue)){
                return interceptValue;
            }
            return GetDescriptionImpl();

        }
        set { if(SetInterceptor("Description", value, delegate{SetDescriptionImpl(value);})){ return; }
            SetDescriptionImpl(value);}
    }
    private string GetDescriptionImpl() {
       return (string) GetColumnValue(DescriptionColumn, typeof(string), false);
    }
    private void SetDescriptionImpl(string value) {
        this.SetColumnValue(DescriptionColumn, value) ;
    }

  } // NctsDeclarationTypeDataRow

} // CYRETIX.Sequoia.BusinessObjectModel
