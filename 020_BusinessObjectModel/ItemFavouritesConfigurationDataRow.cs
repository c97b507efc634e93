namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents the type-specific implementation of one row (<see cref="CYRETIXBusinessObject"/>instance) in the data structure, the <see cref="ItemFavouritesConfigurationDataTable"/>, which represents a database table.
  /// <para>
  /// A <see cref="ItemFavouritesConfigurationDataRow"/> represents an instance (i.e. row) of and is provided type-specific access to the data. It also provides business logic for manipulating (e.g. validating) the data in an instance of the <see cref="ItemFavouritesConfigurationDataTable"/>. This behavior is inherited from CYRETIXBusinessObject.
  /// </para>
  /// <para>
  /// Each <see cref="ItemFavouritesConfigurationDataRow"/> contains an FensaFen.Persistence.Rdb.IRdbEntity, which provides most of the implementation. An IRdbEntity contains a strongly-typed <b>MappingInfo</b> property (e.g. ItemFavouritesConfiguration.ItemFavouritesConfigurationMappingInfo) which provides type-safe access to all the <see cref="IRdbMappingInfo"/> objects related to this type of data row.
  /// </para>
  /// <para>
  /// Most developers should not use this class or its related <see cref="ItemFavouritesConfigurationDataTable"/> directly, choosing instead to work with the subclass <see cref="ItemFavouritesConfiguration"/>. 
  /// </para>
  /// </summary>	
  [Serializable()]
  abstract public class ItemFavouritesConfigurationDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pRowBuilder">builder object for creating new instance of ItemFavouritesConfigurationDataRow</param>
    protected ItemFavouritesConfigurationDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Provides strongly-typed access to one row (CYRETIXBusinessObject instance) in the data structure which represents a database table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public ItemFavouritesConfigurationDataTable TypedTable {
      get {
        return (ItemFavouritesConfigurationDataTable)Table;
      }
    }

    /// <summary>
    /// Provides the type of the strongly-typed table represented by this rows, FensaFen.Persistence.Rdb.IRdbTable, which is the runtime implementation of the data structure.
    /// </summary>
    /// <remarks>
    /// This value is used to ensure queries construct the appropriate ItemFavouritesConfigurationDataTable subclass. This property is IDE-visible but otherwise should not be used directly.
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ItemFavouritesConfigurationDataTable); 
    }

    #region Where clause

    /// <summary>
    /// Provides the SQL Where Clause associated with this data row. 
    /// </summary>
    /// <remarks>
    /// This property provides the SQL fragment specified, if applicable, in the associated server-side
    /// FensaFen.Persistence.Rdb.RdbTableMappingInfo configuration. The fragment is injected into all queries
    /// of the related table, i.e. any entity query of any FensaFen.Persistence.Rdb.IRdbEntity of type ItemFavouritesConfiguration (or preferably, the type's subclass), the ItemFavouritesConfigurationDataRow (i.e. the row's table). 
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get { return "";}
    }

    /// <summary>
    /// Indicates whether to force the SQL query of this business type to be SELECT DISTINCT.
    /// </summary>
    /// <remarks>
    /// By default a query ensures all rows matching the criteria are fully populated. Select DISTINCT rows are therefore rarely used. This
    /// property ensures that when queries of this type are executed, they always include DISTINCT in the query. This property is not supported
    /// for FensaFen.Persistence.Rdb.IRdbTableMappingInfo instances involved in FensaFen.Persistence.Rdb.KeyGenQuerys (i.e. ID
    /// retrieval) or FensaFen.Persistence.Rdb.NonQuerys (e.g. DML operations).
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion //Where clause

	#region ItemFavouritesConfigurationID

	/// <summary>
	/// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "ItemFavouritesConfigurationID" column.
	/// </summary>
	public static readonly EntityColumn ItemFavouritesConfigurationIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ItemFavouritesConfiguration), "ItemFavouritesConfigurationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Provides access to the DataColumn for this data table's "ItemFavouritesConfigurationID" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn ItemFavouritesConfigurationIDColumn {
	  get {return TypedTable.ItemFavouritesConfigurationIDColumn;}
	}

    /// <summary>
    /// /// Not documented.
    /// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual System.Guid ItemFavouritesConfigurationID {
	  get {
	    System.Guid returnValue;
        if (GetInterceptor("ItemFavouritesConfigurationID", this.GetItemFavouritesConfigurationIDImpl, out returnValue)) return returnValue;
          else return GetItemFavouritesConfigurationIDImpl();
	  }
	}

    private System.Guid GetItemFavouritesConfigurationIDImpl() {
	    return (System.Guid) GetColumnValue(ItemFavouritesConfigurationIDColumn, typeof(System.Guid), false);
      }

    #endregion // ItemFavouritesConfigurationID

	#region PropertyUri

	/// <summary>
	/// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "PropertyUri" column.
	/// </summary>
	public static readonly EntityColumn PropertyUriEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ItemFavouritesConfiguration), "PropertyUri", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Provides access to the DataColumn for this data table's "PropertyUri" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn PropertyUriColumn {
	  get {return TypedTable.PropertyUriColumn;}
	}

    /// <summary>
    /// Unique URI of the item, i.e. <b>namespace:property</b>.
    /// </summary>
	[MaxTextLength(100)]
	[DBDataType(typeof(System.String))]
	public virtual System.String PropertyUri {
	  get {
	    System.String returnValue;
        if (GetInterceptor("PropertyUri", this.GetPropertyUriImpl, out returnValue)) return returnValue;
          else return GetPropertyUriImpl();
	  }
	  set {
        if (!SetInterceptor("PropertyUri", value, this.SetPropertyUriImpl))
	      SetPropertyUriImpl(value);
	  }
	}

    private System.String GetPropertyUriImpl() {
	    return (System.String) GetColumnValue(PropertyUriColumn, typeof(System.String), false);
      }

    private void SetPropertyUriImpl(System.String value) {
        SetColumnValue(PropertyUriColumn, value);
    }

    #endregion // PropertyUri

	#region PropertyName

	/// <summary>
	/// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "PropertyName" column.
	/// </summary>
	public static readonly EntityColumn PropertyNameEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ItemFavouritesConfiguration), "PropertyName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Provides access to the DataColumn for this data table's "PropertyName" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn PropertyNameColumn {
	  get {return TypedTable.PropertyNameColumn;}
	}

    /// <summary>
    /// Friendly property name, e.g. workorder.statusid.
    /// </summary>
	[MaxTextLength(35)]
	[DBDataType(typeof(System.String))]
	public virtual System.String PropertyName {
	  get {
	    System.String returnValue;
        if (GetInterceptor("PropertyName", this.GetPropertyNameImpl, out returnValue)) return returnValue;
          else return GetPropertyNameImpl();
	  }
	  set {
        if (!SetInterceptor("PropertyName", value, this.SetPropertyNameImpl))
	      SetPropertyNameImpl(value);
	  }
	}

    private System.String GetPropertyNameImpl() {
	    return (System.String) GetColumnValue(PropertyNameColumn, typeof(System.String), false);
      }

    private void SetPropertyNameImpl(System.String value) {
        SetColumnValue(PropertyNameColumn, value);
    }

    #endregion // PropertyName

	#region PropertyPath

	/// <summary>
	/// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "PropertyPath" column.
	/// </summary>
	public static readonly EntityColumn PropertyPathEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ItemFavouritesConfiguration), "PropertyPath", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Provides access to the DataColumn for this data table's "PropertyPath" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn PropertyPathColumn {
	  get {return TypedTable.PropertyPathColumn;}
	}

    /// <summary>
    /// Property URI path (i.e. SO.TJ.SJ) for example, workorder.trav_jobtask_id.code, this is relative to the root property.
    /// </summary>
	[MaxTextLength(256)]
	[DBDataType(typeof(System.String))]
	public virtual System.String PropertyPath {
	  get {
	    System.String returnValue;
        if (GetInterceptor("PropertyPath", this.GetPropertyPathImpl, out returnValue)) return returnValue;
          else return GetPropertyPathImpl();
	  }
	  set {
        if (!SetInterceptor("PropertyPath", value, this.SetPropertyPathImpl))
	      SetPropertyPathImpl(value);
	  }
	}

    private System.String GetPropertyPathImpl() {
	    return (System.String) GetColumnValue(PropertyPathColumn, typeof(System.String), false);
      }

    private void SetPropertyPathImpl(System.String value) {
        SetColumnValue(PropertyPathColumn, value);
    }

    #endregion // PropertyPath

	#region IsStored

	/// <summary>
	/// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "IsStored" column.
	/// </summary>
	public static readonly EntityColumn IsStoredEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ItemFavouritesConfiguration), "IsStored", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Provides access to the DataColumn for this data table's "IsStored" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn IsStoredColumn {
	  get {return TypedTable.IsStoredColumn;}
	}

    /// <summary>
    /// Identifies whether the value is omitted or included (if null or aggregated, it will be omitted).
    /// </summary>
	[DBDataType(typeof(System.Boolean))]
	public virtual System.Boolean IsStored {
	  get {
	    System.Boolean returnValue;
        if (GetInterceptor("IsStored", this.GetIsStoredImpl, out returnValue)) return returnValue;
          else return GetIsStoredImpl();
	  }
	  set {
        if (!SetInterceptor("IsStored", value, this.SetIsStoredImpl))
	      SetIsStoredImpl(value);
	  }
	}

    private System.Boolean GetIsStoredImpl() {
	    return (System.Boolean) GetColumnValue(IsStoredColumn, typeof(System.Boolean), false);
      }

    private void SetIsStoredImpl(System.Boolean value) {
        SetColumnValue(IsStoredColumn, value);
    }

    #endregion // IsStored
  }
}
