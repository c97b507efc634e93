using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;

using System.Xml.XPath;

using FensaFen.Util;
using FensaFen.Persistence;

using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  #region AllowedEntryTypeDataRow

  /// <summary>
  /// The domain object base for AllowedEntryType.<br/>
  /// <i>Provides properties for the entity's columns and read-only instance properties based 
  /// on the entity's foreign key properties and associations with other entities.</i>
  /// </summary>
  /// <remarks>
  /// <para>
  /// This base class is designed to provide an easy way to extend the domain
  /// object with additional instance properties and methods. <b>DO NOT modify
  /// the generated base class</b>; your custom properties and methods should be
  /// defined in the <see cref="AllowedEntryType"/> derived class instead.
  /// </para>
  /// </remarks>
  /// <seealso cref="AllowedEntryType"/>
  /// <seealso cref="AllowedEntryTypeDataTable"/>
  [System.Serializable()]
  public abstract class AllowedEntryTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
  {
    #region Constructor(s)

    protected AllowedEntryTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion
    #region Typed Table Accesor

    /// <summary>
    /// Gets the typed <see cref="AllowedEntryTypeDataTable"/> to which this row belongs.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public AllowedEntryTypeDataTable TypedTable {
      get { return (AllowedEntryTypeDataTable)Table; } 
    }

    #endregion
    #region Table and Query

    /// <summary>
    /// Returns the type of this entity's <see cref="EntityTable"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(AllowedEntryTypeDataTable);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return @""; }
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion
    #region Enum Instances

    /// <summary>
    /// Returns the <see cref="AllowedEntryType"/> instance S.
    /// </summary>
    public static AllowedEntryType S() {
      return S(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Returns the <see cref="AllowedEntryType"/> instance S, 
    /// using the specified <see cref="PersistenceManager"/>.
    /// </summary>
    /// <param name="pManager">The <see cref="PersistenceManager"/> used to query result.</param>
    public static AllowedEntryType S(PersistenceManager pManager) {
      return (AllowedEntryType)pManager.GetEntity(new PrimaryKey(typeof(AllowedEntryType), "cf3eff3f-54e9-4fe2-9e0f-9eb500a80203", true));
    }

    /// <summary>
    /// Returns the <see cref="AllowedEntryType"/> instance C.
    /// </summary>
    public static AllowedEntryType C() {
      return C(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Returns the <see cref="AllowedEntryType"/> instance C, 
    /// using the specified <see cref="PersistenceManager"/>.
    /// </summary>
    /// <param name="pManager">The <see cref="PersistenceManager"/> used to query result.</param>
    public static AllowedEntryType C(PersistenceManager pManager) {
      return (AllowedEntryType)pManager.GetEntity(new PrimaryKey(typeof(AllowedEntryType), "919a6a08-d1ad-4bdf-9618-9eb500a82182", true));
    }

    #endregion
    #region Relationship Properties

    /// <summary>
    /// Gets the <see cref="Cpc"/> children related to this entity by the AllowedEntryType_Cpc relationship.
    /// </summary>
    [RelationProperty("AllowedEntryType_Cpc", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Cpc> Cpcs { 
      get {
        ReadOnlyEntityList<Cpc> __value;
        if (this.GetInterceptor("Cpcs", new PropertyGetterCore<ReadOnlyEntityList<Cpc>>(GetCpcsImpl), out __value))
          return __value;
        return GetCpcsImpl();
      }
    }
    private ReadOnlyEntityList<Cpc> GetCpcsImpl() {
      return GetManagedChildren<Cpc>(EntityRelations.AllowedEntryType_Cpc);
    }

    #endregion
    #region Table Columns
    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> for AllowedEntryTypeID.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AllowedEntryTypeIDColumn {
      get { return TypedTable.AllowedEntryTypeIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid AllowedEntryTypeID {
      get {
        Guid __value;
        if (this.GetInterceptor("AllowedEntryTypeID", new PropertyGetterCore<Guid>(GetAllowedEntryTypeIDImpl), out __value))
          return __value;
        return GetAllowedEntryTypeIDImpl();
      }
    }
    private Guid GetAllowedEntryTypeIDImpl() {
      return (Guid)GetColumnValue(AllowedEntryTypeIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> for Code.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn CodeColumn {
      get { return TypedTable.CodeColumn; }
    }

    [MaxTextLength(1)]
    [DBDataType(typeof(string))]
    public virtual string Code {
      get {
        string __value;
        if (this.GetInterceptor("Code", new PropertyGetterCore<string>(GetCodeImpl), out __value))
          return __value;
        return GetCodeImpl();
      }
      set {
        if (!this.SetInterceptor("Code", value, new PropertySetterCore<string>(SetCodeImpl)))
          SetCodeImpl(value);
      }
    }
    private string GetCodeImpl() {
      return (string)GetColumnValue(CodeColumn, typeof(string), false);
    }
    private void SetCodeImpl(string value) {
      SetColumnValue(CodeColumn, value);
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> for Description.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }

    [MaxTextLength(26)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string __value;
        if (this.GetInterceptor("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out __value))
          return __value;
        return GetDescriptionImpl();
      }
      set {
        if (!this.SetInterceptor("Description", value, new PropertySetterCore<string>(SetDescriptionImpl)))
          SetDescriptionImpl(value);
      }
    }
    private string GetDescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
    }
    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> for ModifiedOn.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ModifiedOnColumn {
      get { return TypedTable.ModifiedOnColumn; }
    }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get {
        DateTime? __value;
        if (this.GetInterceptor("ModifiedOn", new PropertyGetterCore<DateTime?>(GetModifiedOnImpl), out __value))
          return __value;
        return GetModifiedOnImpl();
      }
      set {
        if (!this.SetInterceptor("ModifiedOn", value, new PropertySetterCore<DateTime?>(SetModifiedOnImpl)))
          SetModifiedOnImpl(value);
      }
    }
    private DateTime? GetModifiedOnImpl() {
      return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }
    private void SetModifiedOnImpl(DateTime? value) {
      SetColumnValue(ModifiedOnColumn, value);
    }
    #endregion

    #region EntityColumns

    public static readonly EntityColumn AllowedEntryTypeIDEntityColumn = new EntityColumn(typeof(AllowedEntryType), "AllowedEntryTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(AllowedEntryType), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(AllowedEntryType), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(AllowedEntryType), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion  // EntityColumns
  }

  #endregion  // AllowedEntryTypeDataRow
}
