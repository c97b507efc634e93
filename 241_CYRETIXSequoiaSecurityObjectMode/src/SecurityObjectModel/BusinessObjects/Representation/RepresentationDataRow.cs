/*
 * Typed row for Representation entities with four columns: a Guid ID, a Value string of up to six
 * characters, a Description and an integer RowVersion. Static EntityColumn descriptors name each
 * column against the concrete Representation type. Instance properties read and write the live
 * DataRow values through the owning RepresentationDataTable. Every getter offers the read to
 * GetInterceptor before falling back to its private Impl method, and every setter lets
 * SetInterceptor claim the write before the column is written directly; only the ID has no setter.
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
  public abstract class RepresentationDataRow : EntityBase, FensaFen.Persistence.Rdb.IRdbEntity {
    #region Class Members ***********************************

    /// <summary>
    /// All four descriptors share the same boolean pattern except this one, whose second boolean is
    /// true.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RepresentationIDEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Representation),
      "RepresentationID",
      typeof(System.Guid),
      false,
      true,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    public static readonly FensaFen.Persistence.EntityColumn ValueEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Representation),
      "Value",
      typeof(string),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Representation),
      "Description",
      typeof(string),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    /// <summary>
    /// Described as int, matching the int property and the unboxing cast below.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Representation),
      "RowVersion",
      typeof(int),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );
    #endregion
    #region Constructors ************************************

    /// <summary>
    /// Constructor for the RepresentationDataRow (used by the DataTable).  Init of the value 
    /// collection is deferired until needed
    /// or until other methods check for null refrences.
    /// </summary>
    /// <param name="pRowBuilder">Builder used to create this row.</param>
    protected RepresentationDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion

    #region Public Props ************************************

    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public RepresentationDataTable TypedTable {
        // Throws InvalidCastException if the row belongs to any table other than
        // RepresentationDataTable; every column property below depends on it.
        get { return (RepresentationDataTable) this.Table; }
    }

    #endregion

    #region Column Properties *************************************

    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn RepresentationIDColumn {
      get {
         return TypedTable.RepresentationIDColumn; 
      }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RepresentationID {
      get {
        System.Guid value;
        // The lambda gives the interceptor the plain column read; when GetInterceptor returns
        // false, the read happens directly below.
        if ( this.GetInterceptor<System.Guid>( "RepresentationID", () => {
          return GetRepresentationIDImpl();
        }, out value )) return value;
        return GetRepresentationIDImpl();
      }
    }

    private System.Guid GetRepresentationIDImpl() {
     // Unboxing cast: a stored value that is not a Guid makes it throw.
     return (System.Guid) GetColumnValue(RepresentationIDColumn, typeof(System.Guid), false); }
    
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ValueColumn {
      get {
         return TypedTable.ValueColumn; 
      }
    }

    /// <summary>
    /// The six-character limit is metadata only; the setter passes values through without checking
    /// their length.
    /// </summary>
    [MaxTextLength(6)]
    [DBDataType(typeof(string))]
    public virtual string Value {
      get {
        string value;
        if ( this.GetInterceptor<string>( "Value", () => {
          return GetValueImpl();
        }, out value )) return value;
        return GetValueImpl();
      }
      set {
        // A true return from SetInterceptor means the write was handled there; only false writes
        // the column here.
        if ( ! this.SetInterceptor<string>( "Value", value, (v) => SetValueImpl( v ))) SetValueImpl( value );
      }
    }

    private string GetValueImpl() {
     return (string) GetColumnValue(ValueColumn, typeof(string), false); }
    
    private void SetValueImpl(string value) {
      SetColumnValue(ValueColumn, value);
    }
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get {
         return TypedTable.DescriptionColumn; 
      }
    }

    /// <summary>
    /// 300-character limit, again not checked by the setter below.
    /// </summary>
    [MaxTextLength(300)]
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
        if ( ! this.SetInterceptor<string>( "Description", value, (v) => SetDescriptionImpl( v ))) SetDescriptionImpl( value );
      }
    }

    private string GetDescriptionImpl() {
     return (string) GetColumnValue(DescriptionColumn, typeof(string), false); }
    
    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get {
         return TypedTable.RowVersionColumn; 
      }
    }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int value;
        if ( this.GetInterceptor<int>( "RowVersion", () => {
          return GetRowVersionImpl();
        }, out value )) return value;
        return GetRowVersionImpl();
      }
      set {
        if ( ! this.SetInterceptor<int>( "RowVersion", value, (v) => SetRowVersionImpl( v ))) SetRowVersionImpl( value );
      }
    }

    private int GetRowVersionImpl() {
     // Unboxes to int, so a stored value of any other type, such as a long, makes the cast throw.
     return (int) GetColumnValue(RowVersionColumn, typeof(int), false); }
    
    private void SetRowVersionImpl(int value) {
      // Writes the boxed int through the same SetColumnValue path the string columns use.
      SetColumnValue(RowVersionColumn, value);
    }
    
    #endregion

  }
}
