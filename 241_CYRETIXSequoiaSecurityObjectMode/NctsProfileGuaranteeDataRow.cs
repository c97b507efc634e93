// Written for the build: the first commit holds no generated NctsProfileGuaranteeDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract typed row for NctsProfileGuarantee with twelve columns and one parent relation. The
  /// columns hold the guarantee type, reference number and access code, two validity-limitation
  /// fields, creation and modification audit fields, and a row version. Every accessor reads or
  /// writes the column value directly.
  /// </summary>
  [Serializable]
  public abstract class NctsProfileGuaranteeDataRow : CyretixBusinessObject, IRdbEntity {
    protected NctsProfileGuaranteeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts this.Table to the typed table. A row held by another table type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NctsProfileGuaranteeDataTable TypedTable { get { return (NctsProfileGuaranteeDataTable)this.Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(NctsProfileGuaranteeDataTable); }

    /// <summary>
    /// Every column accessor here looks the column up by name through TypedTable.GetColumn on each
    /// call. Nothing is cached.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsProfileGuaranteeIDColumn { get { return TypedTable.GetColumn("NctsProfileGuaranteeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsProfileGuaranteeID {
      get { return (System.Guid)GetColumnValue(NctsProfileGuaranteeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(NctsProfileGuaranteeIDColumn, value); }
    }

    /// <summary>
    /// NctsProfileID is the foreign key that the NctsProfile relation setter at the end of the
    /// class writes.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsProfileIDColumn { get { return TypedTable.GetColumn("NctsProfileID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsProfileID {
      get { return (System.Guid)GetColumnValue(NctsProfileIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(NctsProfileIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeTypeColumn { get { return TypedTable.GetColumn("GuaranteeType"); } }
    /// <summary>
    /// GuaranteeType is stored as a plain string, with no relation declared on it in this class.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String GuaranteeType {
      get { return (System.String)GetColumnValue(GuaranteeTypeColumn, typeof(System.String), false); }
      set { SetColumnValue(GuaranteeTypeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeReferenceNumberColumn { get { return TypedTable.GetColumn("GuaranteeReferenceNumber"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String GuaranteeReferenceNumber {
      get { return (System.String)GetColumnValue(GuaranteeReferenceNumberColumn, typeof(System.String), false); }
      set { SetColumnValue(GuaranteeReferenceNumberColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeReferenceAccessCodeColumn { get { return TypedTable.GetColumn("GuaranteeReferenceAccessCode"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String GuaranteeReferenceAccessCode {
      get { return (System.String)GetColumnValue(GuaranteeReferenceAccessCodeColumn, typeof(System.String), false); }
      set { SetColumnValue(GuaranteeReferenceAccessCodeColumn, value); }
    }

    /// <summary>
    /// One of only two columns read with true as the third argument. That matches the bool? return
    /// type, and the column's EntityColumn has its fourth argument true.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsGuaranteeValidityLimitationEcColumn { get { return TypedTable.GetColumn("IsGuaranteeValidityLimitationEc"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean? IsGuaranteeValidityLimitationEc {
      // A missing value can only be returned here because the cast target is bool?. A plain bool
      // cast would not allow null.
      get { return (System.Boolean?)GetColumnValue(IsGuaranteeValidityLimitationEcColumn, typeof(System.Boolean), true); }
      set { SetColumnValue(IsGuaranteeValidityLimitationEcColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeValidityLimitationNonEcColumn { get { return TypedTable.GetColumn("GuaranteeValidityLimitationNonEc"); } }
    /// <summary>
    /// The other column read with true as the third argument. The property is a plain string, which
    /// can hold null in any case.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String GuaranteeValidityLimitationNonEc {
      get { return (System.String)GetColumnValue(GuaranteeValidityLimitationNonEcColumn, typeof(System.String), true); }
      set { SetColumnValue(GuaranteeValidityLimitationNonEcColumn, value); }
    }

    /// <summary>
    /// Audit columns. These setters store whatever value the caller passes, and nothing in this
    /// class fills in user names or times.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.GetColumn("CreatedBy"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String CreatedBy {
      get { return (System.String)GetColumnValue(CreatedByColumn, typeof(System.String), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.GetColumn("CreatedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      // Passes false as the third argument and casts straight to DateTime, unlike the two nullable
      // columns above.
      get { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.GetColumn("ModifiedBy"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String ModifiedBy {
      get { return (System.String)GetColumnValue(ModifiedByColumn, typeof(System.String), false); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.GetColumn("ModifiedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get { return (System.DateTime)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    /// <summary>
    /// Plain read and write of the version number. No update expression for it is defined in this
    /// class.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The getter resolves the parent through the NctsProfile_NctsProfileGuarantee relation.
    /// </summary>
    [RelationProperty("NctsProfile_NctsProfileGuarantee", QueryDirection.ParentQuery)]
    public virtual NctsProfile NctsProfile {
      get { return GetParent<NctsProfile>(EntityRelations.NctsProfile_NctsProfileGuarantee); }
      // A null parent, or one marked IsNullEntity, writes null into NctsProfileID. Otherwise the
      // parent's "NctsProfileID" field is copied through its indexer.
      set { SetColumnValue(NctsProfileIDColumn, value == null || value.IsNullEntity ? null : value["NctsProfileID"]); }
    }

    /// <summary>
    /// Static descriptors for entity queries. The fifth argument is true only for
    /// NctsProfileGuaranteeID. The fourth is true only for IsGuaranteeValidityLimitationEc and
    /// GuaranteeValidityLimitationNonEc, the two columns read with true above. All twelve are
    /// ReadWrite.
    /// </summary>
    public static readonly EntityColumn NctsProfileGuaranteeIDEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "NctsProfileGuaranteeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NctsProfileIDEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "NctsProfileID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn GuaranteeTypeEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "GuaranteeType", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn GuaranteeReferenceNumberEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "GuaranteeReferenceNumber", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn GuaranteeReferenceAccessCodeEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "GuaranteeReferenceAccessCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsGuaranteeValidityLimitationEcEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "IsGuaranteeValidityLimitationEc", typeof(System.Boolean), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn GuaranteeValidityLimitationNonEcEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "GuaranteeValidityLimitationNonEc", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "ModifiedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
