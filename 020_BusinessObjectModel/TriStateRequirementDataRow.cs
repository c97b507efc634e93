/*
 * Exposes one row of the TriStateRequirement table as typed properties and serves as an abstract
 * base for the TriStateRequirement entity. Each property finds its DataColumn through TypedTable.
 * Each read or write is first offered to the base class interceptor and otherwise falls through to
 * a private Impl method that reads or writes the row's column. The static EntityColumn fields
 * describe the same two columns for the persistence layer.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System;
  using System.Data;
  using System.Data.SqlTypes;
  using System.ComponentModel;

  
  /// <summary>
  /// Represents a row of data in the <c>TriStateRequirementDataTable</c>.
  /// </summary>
  [global::System.Serializable()]
  public abstract class TriStateRequirementDataRow : CYRETIXBusinessObject, IRdbEntity {
    
    /// <summary>
    /// Rows are created from a DataRowBuilder, so this constructor is protected and only forwards
    /// the builder to the base row.
    /// </summary>
    protected TriStateRequirementDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Gets the strongly typed <c>TriStateRequirementDataTable</c> to which the row belongs.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public TriStateRequirementDataTable TypedTable {
      get {
        // This is an explicit cast, so a row whose Table is another table type throws
        // InvalidCastException here, and every column property below depends on it succeeding.
        return (TriStateRequirementDataTable) base.Table;
      }
    }
    
    /// <summary>
    /// The new modifier hides a static member of the same name on the base, so the type returned
    /// depends on the static type named at the call, not on virtual dispatch.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(TriStateRequirementDataTable);
    }
    
    /// <summary>
    /// Virtual, so a derived row can return its own clause; this base returns an empty string.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }
    
    /// <summary>
    /// Returns false unless a derived row overrides it.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    #region Generated Column Infos: TriStateRequirementIdColumn

    /// <summary>
    /// Gets the <c>TriStateRequirementId</c> <c>DataColumn</c>.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TriStateRequirementIdColumn {
      get {
        return TypedTable.TriStateRequirementIdColumn;
      }
    }
    
    /// <summary>
    /// Gets the value of the <c>TriStateRequirementIdColumn</c> column.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid TriStateRequirementId {
      get {
        Guid interceptedValue;
        // When the interceptor reports true, its out value is returned and the column is not read;
        // otherwise the private reader runs directly. The reader is also handed to the interceptor
        // as a delegate.
        if (this.GetInterceptor<Guid>("TriStateRequirementId", new PropertyGetterCore<Guid>(GetTriStateRequirementIdImpl), out interceptedValue))
          return interceptedValue;
        else
          return GetTriStateRequirementIdImpl();
      }
    }

    private Guid GetTriStateRequirementIdImpl() {
      // The false flag matches the non-nullable Guid result; the Guid? columns in
      // UnassignedDeclarationDataRow pass true instead.
      return ((Guid)(this.GetColumnValue(this.TriStateRequirementIdColumn, typeof(Guid), false)));
    }
    #endregion
    #region Generated Column Infos: DescriptionColumn

    /// <summary>
    /// Gets the <c>Description</c> <c>DataColumn</c>.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn {
      get {
        return TypedTable.DescriptionColumn;
      }
    }
    
    /// <summary>
    /// Gets or sets the value of the <c>DescriptionColumn</c> column.
    /// </summary>
    [MaxTextLengthAttribute(20)]
    [DBDataType(typeof(String))]
    public virtual string Description {
      get {
        string interceptedValue;
        if (this.GetInterceptor<string>("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out interceptedValue))
          return interceptedValue;
        else
          return GetDescriptionImpl();
      }
      set {
          // When SetInterceptor returns false the value is written straight to the column; when it
          // returns true the direct write is skipped.
          if (!this.SetInterceptor<string>("Description", value,
            new PropertySetterCore<string>(SetDescriptionImpl)))
            SetDescriptionImpl(value);
      }
    }

    private string GetDescriptionImpl() {
      return ((String)(this.GetColumnValue(this.DescriptionColumn, typeof(String), false)));
    }

    private void SetDescriptionImpl(string value) {
      // No check against the length of 20 declared by MaxTextLength is made in this class.
      this.SetColumnValue(this.DescriptionColumn, value);
    }
    #endregion
    
    /// <summary>
    /// Column metadata for the persistence layer; the fifth argument is true for this id column and
    /// false for DescriptionEntityColumn.
    /// </summary>
    public static readonly EntityColumn TriStateRequirementIdEntityColumn = new EntityColumn(typeof(TriStateRequirement), "TriStateRequirementId", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TriStateRequirement), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
  }
}

#pragma warning restore 1591
