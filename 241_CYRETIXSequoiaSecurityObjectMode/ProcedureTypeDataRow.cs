/*
 * Defines the typed row behind ProcedureType entities. It holds static EntityColumn descriptors
 * for the two columns, typed access to those columns, lookups of two fixed ProcedureType records
 * by key, and the child NctsProfile relation. Each property getter first offers the read to
 * GetInterceptor and otherwise falls back to its private Impl method. Those methods read the
 * column through TypedTable, so every read needs the row to belong to a ProcedureTypeDataTable.
 * The Description setter follows the same pattern with SetInterceptor, and the row itself is
 * abstract, built as a ProcedureType by the table's row factory.
 */
using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  [Serializable]
  public abstract class ProcedureTypeDataRow : CyretixBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity, FensaFen.Persistence.IEntityEnum {
    #region Class Members ***********************************

    /// <summary>
    /// Descriptor of the Guid ProcedureTypeID column, registered against the concrete ProcedureType
    /// type rather than this abstract class; its second boolean is true, unlike the Description
    /// descriptor.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ProcedureTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.ProcedureType),
      "ProcedureTypeID",
      typeof(System.Guid),
      false,
      true,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.ProcedureType),
      "Description",
      typeof(string),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );
    #endregion
    #region Constructors ************************************

    /// <summary>
    /// Constructor for the ProcedureTypeDataRow (used by the DataTable).  Init of the value 
    /// collection is deferired until needed
    /// or until other methods check for null refrences.
    /// </summary>
    /// <param name="pRowBuilder">Builder used to create this row.</param>
    protected ProcedureTypeDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion

    #region Public Props ************************************

    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ProcedureTypeDataTable TypedTable {
        // Hard cast of the owning table, which every column property below goes through; a row
        // held by a table of any other type makes it throw InvalidCastException.
        get { return (ProcedureTypeDataTable) this.Table; }
    }

    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
        return typeof(ProcedureTypeDataTable);
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // Virtual and returns an empty string here; ProcedureType is sealed and does not override
      // it, so every ProcedureType row yields this value.
      get { return ""; }
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion

    #region Query Methods ********************************

    public static CYRETIX.Sequoia.SecurityObjectModel.ProcedureType Normal() {
      // The call through ProcedureType resolves to the inherited static overload below, passing
      // PersistenceManager.DefaultManager.
      return ProcedureType.Normal(PersistenceManager.DefaultManager);
    }

    public static CYRETIX.Sequoia.SecurityObjectModel.ProcedureType Normal(FensaFen.Persistence.PersistenceManager pManager) {
      // Looks up one fixed record by a hard-coded key string; what comes back for a missing record
      // is up to GetEntity, and the reference cast lets a null pass through unchanged.
      return (CYRETIX.Sequoia.SecurityObjectModel.ProcedureType) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(CYRETIX.Sequoia.SecurityObjectModel.ProcedureType), "7ee675e1-ddc2-40bd-97e8-9f8e00aa5fed", true));
    }

    public static CYRETIX.Sequoia.SecurityObjectModel.ProcedureType Simplified() {
      return ProcedureType.Simplified(PersistenceManager.DefaultManager);
    }

    public static CYRETIX.Sequoia.SecurityObjectModel.ProcedureType Simplified(FensaFen.Persistence.PersistenceManager pManager) {
      // Same lookup as Normal but with a second fixed key; the entity GetEntity yields is cast to
      // ProcedureType.
      return (CYRETIX.Sequoia.SecurityObjectModel.ProcedureType) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(CYRETIX.Sequoia.SecurityObjectModel.ProcedureType), "8efe9eab-9a7e-42fb-90fe-9f8e00aa690f", true));
    }

    #endregion

    #region Foreign Key Relation Properties **********************************


    [RelationProperty("ProcedureType_NctsProfile", QueryDirection.ChildQuery)]
    public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsProfile> NctsProfiles {
      get { 
        FensaFen.Persistence.ReadOnlyEntityList<NctsProfile> value;
        // The lambda hands the interceptor the underlying relation load; when GetInterceptor
        // returns false, the load runs directly on the next line.
        if ( this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<NctsProfile>>( "NctsProfiles", () => {
          return GetNctsProfilesImpl();
        }, out value )) return value;
        return GetNctsProfilesImpl();
      }
    }

    private FensaFen.Persistence.ReadOnlyEntityList<NctsProfile> GetNctsProfilesImpl() {
      // Returns a read-only list of NctsProfile children resolved through the
      // ProcedureType_NctsProfile relation.
      return this.GetManagedChildren<NctsProfile>(EntityRelations.ProcedureType_NctsProfile);    }
    #endregion

    #region Column Properties *************************************

    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ProcedureTypeIDColumn {
      get {
         return TypedTable.ProcedureTypeIDColumn; 
      }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ProcedureTypeID {
      get {
        System.Guid value;
        // There is no setter, so the ID cannot be changed through this property; reads follow the
        // same interceptor-then-Impl path as the other columns.
        if ( this.GetInterceptor<System.Guid>( "ProcedureTypeID", () => {
          return GetProcedureTypeIDImpl();
        }, out value )) return value;
        return GetProcedureTypeIDImpl();
      }
    }

    private System.Guid GetProcedureTypeIDImpl() {
     // Unboxing cast: a stored value that is not a Guid makes it throw.
     return (System.Guid) GetColumnValue(ProcedureTypeIDColumn, typeof(System.Guid), false); }
    
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get {
         return TypedTable.DescriptionColumn; 
      }
    }

    /// <summary>
    /// The 35-character limit is declared only as metadata here; the setter below writes the value
    /// without checking its length.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string value;
        if ( this.GetInterceptor<string>( "Description", () => {
          return GetDescriptionImpl();
        }, out value )) return value;
        return GetDescriptionImpl();
      }
      set {
        // A true return from SetInterceptor means it handled the write, possibly through the
        // lambda; only on false is the column written directly.
        if ( ! this.SetInterceptor<string>( "Description", value, (v) => SetDescriptionImpl( v ))) SetDescriptionImpl( value );
      }
    }

    private string GetDescriptionImpl() {
     // Reference cast to string, so a null value stays null.
     return (string) GetColumnValue(DescriptionColumn, typeof(string), false); }
    
    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }
    
    #endregion

  }
}
