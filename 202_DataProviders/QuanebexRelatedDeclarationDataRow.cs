using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  /// <summary>
  // Data object that represents a single row in the QuanebexRelatedDeclarationDataTable.
  /// </summary>
  /// <remarks>
  /// This object encapsulates all of the information for a single row in the QuanebexRelatedDeclarationDataTable
  /// and provides strongly typed properties to access and alter the data.
  /// </remarks>
  /// <seealso cref="QuanebexRelatedDeclarationDataTable"/>
  /// <seealso cref="System.Data.DataRow"/>
  [Serializable()]
  public abstract class QuanebexRelatedDeclarationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    
    #region Public Static Field (metadata)
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn DeclarationIdEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"DeclarationId", typeof(System.Guid), /* IsNullable */false, /* IsPrimaryKey */true, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn TraderReferenceEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"TraderReference", typeof(string), /* IsNullable */true, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn NominatedAgentIdEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"NominatedAgentId", typeof(System.Guid), /* IsNullable */false, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn ShedIdEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"ShedId", typeof(System.Guid), /* IsNullable */true, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn ReceiptLocationIdEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"ReceiptLocationId", typeof(System.Guid), /* IsNullable */true, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn BadgeIdEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"BadgeId", typeof(System.Guid), /* IsNullable */false, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn AirWaybillPrefixEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"AirWaybillPrefix", typeof(string), /* IsNullable */true, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn AirWaybillMasterEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"AirWaybillMaster", typeof(string), /* IsNullable */true, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn AirWaybillHouseEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"AirWaybillHouse", typeof(string), /* IsNullable */true, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    /// <summary>Contains meta-data about the <see cref="QuanebexRelatedDeclaration"/> entity type.</summary>
    /// <seealso cref="FensaFen.Persistence.EntityColumn"/>
    public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn = new EntityColumn(typeof(QuanebexRelatedDeclaration), @"AirWaybillSplitReference", typeof(string), /* IsNullable */true, /* IsPrimaryKey */false, /* IsNavigationKey */false);
    #endregion
    #region Constructors and Destructors
    /// <summary>Initializes a new QuanebexRelatedDeclarationDataRow during the creation of the QuanebexRelatedDeclarationDataTable.</summary>
    protected QuanebexRelatedDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }
    #endregion
    #region Public Properties (strongly-typed data column accessors)
    
    /// <summary>Gets the containing QuanebexRelatedDeclarationDataTable.</summary>
    /// <returns>An instance of type QuanebexRelatedDeclarationDataTable.</returns>
    /// <remarks>This property hides an internal DataTable-typed property inherited from DataRow.</remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new QuanebexRelatedDeclarationDataTable TypedTable {
      get { return (QuanebexRelatedDeclarationDataTable)(base.Table); }
    }
    /// <summary>Returns the type of the QuanebexRelatedDeclarationDataTable or one of its subclasses.</summary>
    /// <returns>The Type of QuanebexRelatedDeclarationDataTable.</returns>
    /// <remarks>This property static method hides an internal DataTable-typed static property inherited from DataRow.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static System.Type GetTableType() {
    return typeof(QuanebexRelatedDeclarationDataTable);
    }

    /// <summary>Gets the SQL where clause when fetching QuanebexRelatedDeclaration entities.</summary>
    /// <remarks>An empty string has been supplied for this value in the data model.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    /// <summary>Gets whether SQL queries for QuanebexRelatedDeclaration entities should include the DISTINCT keyword.</summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.DeclarationId"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn DeclarationIdColumn {
      get { return TypedTable.DeclarationIdColumn; }
    }
    /// <summary>Gets or sets the value of the DeclarationId property.</summary>
    /// <value>An instance of type System.Guid.</value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeclarationId {
      get {
        System.Guid value;
        if (this.GetInterceptor("DeclarationId", GetDeclarationIdImpl, out value)) return value;
        return GetDeclarationIdImpl();
      }
      set {
        if (!this.SetInterceptor("DeclarationId", value, SetDeclarationIdImpl))
          SetDeclarationIdImpl(value);
      }
    }

    private System.Guid GetDeclarationIdImpl() {
      return (System.Guid)this.GetColumnValue(DeclarationIdColumn, typeof(System.Guid), /* nullable */ false);
    }
    private void SetDeclarationIdImpl(System.Guid value) {
      this.SetColumnValue(DeclarationIdColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.TraderReference"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TraderReferenceColumn {
      get { return TypedTable.TraderReferenceColumn; }
    }
    /// <summary>Gets or sets the value of the TraderReference property.</summary>
    /// <value>An instance of type System.String.</value>
    [DBDataType(typeof(string)), MaxTextLength(21)]
    public virtual string TraderReference {
      get {
        string value;
        if (this.GetInterceptor("TraderReference", GetTraderReferenceImpl, out value)) return value;
        return GetTraderReferenceImpl();
      }
      set {
        if (!this.SetInterceptor("TraderReference", value, SetTraderReferenceImpl))
          SetTraderReferenceImpl(value);
      }
    }

    private string GetTraderReferenceImpl() {
      return (string)this.GetColumnValue(TraderReferenceColumn, typeof(string), /* nullable */ true);
    }
    private void SetTraderReferenceImpl(string value) {
      this.SetColumnValue(TraderReferenceColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.NominatedAgentId"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NominatedAgentIdColumn {
      get { return TypedTable.NominatedAgentIdColumn; }
    }
    /// <summary>Gets or sets the value of the NominatedAgentId property.</summary>
    /// <value>An instance of type System.Guid.</value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NominatedAgentId {
      get {
        System.Guid value;
        if (this.GetInterceptor("NominatedAgentId", GetNominatedAgentIdImpl, out value)) return value;
        return GetNominatedAgentIdImpl();
      }
      set {
        if (!this.SetInterceptor("NominatedAgentId", value, SetNominatedAgentIdImpl))
          SetNominatedAgentIdImpl(value);
      }
    }

    private System.Guid GetNominatedAgentIdImpl() {
      return (System.Guid)this.GetColumnValue(NominatedAgentIdColumn, typeof(System.Guid), /* nullable */ false);
    }
    private void SetNominatedAgentIdImpl(System.Guid value) {
      this.SetColumnValue(NominatedAgentIdColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.ShedId"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ShedIdColumn {
      get { return TypedTable.ShedIdColumn; }
    }
    /// <summary>Gets or sets the value of the ShedId property.</summary>
    /// <value>An instance of type Sytem.Nullable&lt;System.Guid&gt;.</value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ShedId {
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor("ShedId", GetShedIdImpl, out value)) return value;
        return GetShedIdImpl();
      }
      set {
        if (!this.SetInterceptor("ShedId", value, SetShedIdImpl))
          SetShedIdImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetShedIdImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(ShedIdColumn, typeof(System.Guid), /* nullable */ true);
    }
    private void SetShedIdImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(ShedIdColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.ReceiptLocationId"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ReceiptLocationIdColumn {
      get { return TypedTable.ReceiptLocationIdColumn; }
    }
    /// <summary>Gets or sets the value of the ReceiptLocationId property.</summary>
    /// <value>An instance of type Sytem.Nullable&lt;System.Guid&gt;.</value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ReceiptLocationId {
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor("ReceiptLocationId", GetReceiptLocationIdImpl, out value)) return value;
        return GetReceiptLocationIdImpl();
      }
      set {
        if (!this.SetInterceptor("ReceiptLocationId", value, SetReceiptLocationIdImpl))
          SetReceiptLocationIdImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetReceiptLocationIdImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(ReceiptLocationIdColumn, typeof(System.Guid), /* nullable */ true);
    }
    private void SetReceiptLocationIdImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(ReceiptLocationIdColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.BadgeId"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn BadgeIdColumn {
      get { return TypedTable.BadgeIdColumn; }
    }
    /// <summary>Gets or sets the value of the BadgeId property.</summary>
    /// <value>An instance of type System.Guid.</value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeId {
      get {
        System.Guid value;
        if (this.GetInterceptor("BadgeId", GetBadgeIdImpl, out value)) return value;
        return GetBadgeIdImpl();
      }
      set {
        if (!this.SetInterceptor("BadgeId", value, SetBadgeIdImpl))
          SetBadgeIdImpl(value);
      }
    }

    private System.Guid GetBadgeIdImpl() {
      return (System.Guid)this.GetColumnValue(BadgeIdColumn, typeof(System.Guid), /* nullable */ false);
    }
    private void SetBadgeIdImpl(System.Guid value) {
      this.SetColumnValue(BadgeIdColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.AirWaybillPrefix"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn AirWaybillPrefixColumn {
      get { return TypedTable.AirWaybillPrefixColumn; }
    }
    /// <summary>Gets or sets the value of the AirWaybillPrefix property.</summary>
    /// <value>An instance of type System.String.</value>
    [DBDataType(typeof(string)), MaxTextLength(3)]
    public virtual string AirWaybillPrefix {
      get {
        string value;
        if (this.GetInterceptor("AirWaybillPrefix", GetAirWaybillPrefixImpl, out value)) return value;
        return GetAirWaybillPrefixImpl();
      }
      set {
        if (!this.SetInterceptor("AirWaybillPrefix", value, SetAirWaybillPrefixImpl))
          SetAirWaybillPrefixImpl(value);
      }
    }

    private string GetAirWaybillPrefixImpl() {
      return (string)this.GetColumnValue(AirWaybillPrefixColumn, typeof(string), /* nullable */ true);
    }
    private void SetAirWaybillPrefixImpl(string value) {
      this.SetColumnValue(AirWaybillPrefixColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.AirWaybillMaster"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn AirWaybillMasterColumn {
      get { return TypedTable.AirWaybillMasterColumn; }
    }
    /// <summary>Gets or sets the value of the AirWaybillMaster property.</summary>
    /// <value>An instance of type System.String.</value>
    [DBDataType(typeof(string)), MaxTextLength(8)]
    public virtual string AirWaybillMaster {
      get {
        string value;
        if (this.GetInterceptor("AirWaybillMaster", GetAirWaybillMasterImpl, out value)) return value;
        return GetAirWaybillMasterImpl();
      }
      set {
        if (!this.SetInterceptor("AirWaybillMaster", value, SetAirWaybillMasterImpl))
          SetAirWaybillMasterImpl(value);
      }
    }

    private string GetAirWaybillMasterImpl() {
      return (string)this.GetColumnValue(AirWaybillMasterColumn, typeof(string), /* nullable */ true);
    }
    private void SetAirWaybillMasterImpl(string value) {
      this.SetColumnValue(AirWaybillMasterColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.AirWaybillHouse"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn AirWaybillHouseColumn {
      get { return TypedTable.AirWaybillHouseColumn; }
    }
    /// <summary>Gets or sets the value of the AirWaybillHouse property.</summary>
    /// <value>An instance of type System.String.</value>
    [DBDataType(typeof(string)), MaxTextLength(8)]
    public virtual string AirWaybillHouse {
      get {
        string value;
        if (this.GetInterceptor("AirWaybillHouse", GetAirWaybillHouseImpl, out value)) return value;
        return GetAirWaybillHouseImpl();
      }
      set {
        if (!this.SetInterceptor("AirWaybillHouse", value, SetAirWaybillHouseImpl))
          SetAirWaybillHouseImpl(value);
      }
    }

    private string GetAirWaybillHouseImpl() {
      return (string)this.GetColumnValue(AirWaybillHouseColumn, typeof(string), /* nullable */ true);
    }
    private void SetAirWaybillHouseImpl(string value) {
      this.SetColumnValue(AirWaybillHouseColumn, value);
    }

    /// <seealso cref="QuanebexRelatedDeclarationDataRow.AirWaybillSplitReference"/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn AirWaybillSplitReferenceColumn {
      get { return TypedTable.AirWaybillSplitReferenceColumn; }
    }
    /// <summary>Gets or sets the value of the AirWaybillSplitReference property.</summary>
    /// <value>An instance of type System.String.</value>
    [DBDataType(typeof(string)), MaxTextLength(2)]
    public virtual string AirWaybillSplitReference {
      get {
        string value;
        if (this.GetInterceptor("AirWaybillSplitReference", GetAirWaybillSplitReferenceImpl, out value)) return value;
        return GetAirWaybillSplitReferenceImpl();
      }
      set {
        if (!this.SetInterceptor("AirWaybillSplitReference", value, SetAirWaybillSplitReferenceImpl))
          SetAirWaybillSplitReferenceImpl(value);
      }
    }

    private string GetAirWaybillSplitReferenceImpl() {
      return (string)this.GetColumnValue(AirWaybillSplitReferenceColumn, typeof(string), /* nullable */ true);
    }
    private void SetAirWaybillSplitReferenceImpl(string value) {
      this.SetColumnValue(AirWaybillSplitReferenceColumn, value);
    }
    #endregion
  }
} // namespace
