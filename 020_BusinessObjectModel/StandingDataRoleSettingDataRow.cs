namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System.Data;
  using System.Data.Common;


  #region StandingDataRoleSetting

 /// <summary>
 /// Base class for <see cref="StandingDataRoleSetting"/>.
 /// </summary>

  [Serializable()]
  public abstract class StandingDataRoleSettingDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Initializes a new instance of the StandingDataRoleSettingDataRow class using the specified <see cref="DataRowBuilder"/>.
    /// </summary>
    
    protected StandingDataRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
     
    }

    #region TypedTable accessor
    
    /// <summary>
    /// Gets the typed table associated with this row. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public StandingDataRoleSettingDataTable TypedTable { get { return (StandingDataRoleSettingDataTable)this.Table; } }
    #endregion
    #region GetTableType method

    /// <summary>
    /// Gets the Type of the corresponding typed table. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
    	return typeof(StandingDataRoleSettingDataTable);
    }

    #endregion
    #region WhereClause property
    
      /// <summary>
      /// Gets the complete Where clause for this generated entity type.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual string SqlWhereClause { get { return ""; }}    
    #endregion
    
    #region ForceSqlDistinct property
    
      /// <summary>
      /// Gets flag indicating whether a "Select Distinct" should always be sent to the database for this generated entity type.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual bool ForceSqlDistinct { get { return false; }}
    #endregion
    
        #region StandingDataRole property
        /// <summary>Parent <see cref="StandingDataRole"/> of this <see cref="StandingDataRoleSetting"/>.
        /// Getting the StandingDataRole will result in a RDB query if it's not already loaded into memory.
        /// This property may be set to a <see cref="StandingDataRole"/> entity.
        /// </summary>

		#region Relationship Property Attributes 

		[RelationProperty("StandingDataRole_StandingDataRoleSetting", QueryDirection.ParentQuery)]

		#endregion
		public virtual StandingDataRole StandingDataRole {
            get
            {
                StandingDataRole entity;
                if (GetInterceptor("StandingDataRole", GetStandingDataRoleImpl, out entity))
                    return entity;
                else 
                    return GetStandingDataRoleImpl();
            }
            set
            {
                if (!SetInterceptor<StandingDataRole>("StandingDataRole", value, SetStandingDataRoleImpl))
                    SetStandingDataRoleImpl(value);
            }
        }
        private StandingDataRole GetStandingDataRoleImpl()
        {
            return GetParent<StandingDataRole>(EntityRelations.StandingDataRole_StandingDataRoleSetting, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetStandingDataRoleImpl(StandingDataRole value)
        {
            // Set foreign key to record key or DBNull
        
            if (value == null) {
                SetNull(RoleIDColumn);
            }
            else {
                SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StandingDataRole"));
        }
        #endregion


        #region NctsRole property
        /// <summary>Parent <see cref="NctsRole"/> of this <see cref="StandingDataRoleSetting"/>.
        /// Getting the NctsRole will result in a RDB query if it's not already loaded into memory.
        /// This property may be set to a <see cref="NctsRole"/> entity.
        /// </summary>

		#region Relationship Property Attributes 

		[RelationProperty("NctsRole_StandingDataRoleSetting", QueryDirection.ParentQuery)]

		#endregion
		public virtual NctsRole NctsRole {
            get
            {
                NctsRole entity;
                if (GetInterceptor("NctsRole", GetNctsRoleImpl, out entity))
                    return entity;
                else 
                    return GetNctsRoleImpl();
            }
            set
            {
                if (!SetInterceptor<NctsRole>("NctsRole", value, SetNctsRoleImpl))
                    SetNctsRoleImpl(value);
            }
        }
        private NctsRole GetNctsRoleImpl()
        {
            return GetParent<NctsRole>(EntityRelations.NctsRole_StandingDataRoleSetting, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetNctsRoleImpl(NctsRole value)
        {
            // Set foreign key to record key or DBNull
        
            if (value == null) {
                SetNull(RoleIDColumn);
            }
            else {
                SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsRole"));
        }
        #endregion



    // Persistent domain properties.
    
    #region StandingDataRoleID property

      /// <summary>
      /// Gets StandingDataRoleID.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn StandingDataRoleIDColumn { get { return TypedTable.StandingDataRoleIDColumn; } }
      /// <summary>
      /// Gets StandingDataRoleID.
      /// </summary>

		#region Validation Attributes

		// none

		#endregion

    	[DBDataType(typeof(System.Guid))]
      public virtual System.Guid StandingDataRoleID {
        get { return GetInterceptor("StandingDataRoleID", GetStandingDataRoleIDImpl, out System.Guid entity) ? entity : GetStandingDataRoleIDImpl(); }
      }
      private System.Guid GetStandingDataRoleIDImpl() {
        return (System.Guid) GetColumnValue(StandingDataRoleIDColumn, typeof(System.Guid), false);
      }
      #endregion

    #region RoleID property

      /// <summary>
      /// Gets RoleID.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn RoleIDColumn { get { return TypedTable.RoleIDColumn; } }
      /// <summary>
      /// Gets or sets RoleID.
      /// </summary>

		#region Validation Attributes

		// none

		#endregion

    	[DBDataType(typeof(System.Guid))]
      public virtual System.Guid RoleID {
        get { return GetInterceptor("RoleID", GetRoleIDImpl, out System.Guid entity) ? entity : GetRoleIDImpl(); }
        set {             if (!SetInterceptor<System.Guid>("RoleID", value, SetRoleIDImpl)) SetRoleIDImpl(value);  }
      }
      private System.Guid GetRoleIDImpl() {
        return (System.Guid) GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
      }
      private void SetRoleIDImpl(System.Guid value) {
        SetColumnValue(RoleIDColumn, value);
      }
      #endregion

    #region Name property

      /// <summary>
      /// Gets Name.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }
      /// <summary>
      /// Gets or sets Name.
      /// </summary>

		#region Validation Attributes

		[MaxTextLength(35)]

		#endregion

    	[DBDataType(typeof(string))]
      public virtual string Name {
        get { return GetInterceptor("Name", GetNameImpl, out string entity) ? entity : GetNameImpl(); }
        set {             if (!SetInterceptor<string>("Name", value, SetNameImpl)) SetNameImpl(value);  }
      }
      private string GetNameImpl() {
        return (string) GetColumnValue(NameColumn, typeof(string), false);
      }
      private void SetNameImpl(string value) {
        SetColumnValue(NameColumn, value);
      }
      #endregion

    #region RowVersion property

      /// <summary>
      /// Gets RowVersion.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }
      /// <summary>
      /// Gets or sets RowVersion.
      /// </summary>

		#region Validation Attributes

		// none

		#endregion

    	[DBDataType(typeof(int))]
      public virtual int RowVersion {
        get { return GetInterceptor("RowVersion", GetRowVersionImpl, out int entity) ? entity : GetRowVersionImpl(); }
        set {             if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);  }
      }
      private int GetRowVersionImpl() {
        return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
      }
      private void SetRowVersionImpl(int value) {
        SetColumnValue(RowVersionColumn, value);
      }
      #endregion

  	// EntityColumns
    public static readonly EntityColumn StandingDataRoleIDEntityColumn = new EntityColumn(typeof(StandingDataRoleSetting), "StandingDataRoleID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
  	public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(StandingDataRoleSetting), "RoleID", typeof(System.Guid), false, false, false, default(DataSourceAccessType));
  	public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(StandingDataRoleSetting), "Name", typeof(string), false, false, false, default(DataSourceAccessType));
  	public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(StandingDataRoleSetting), "RowVersion", typeof(int), false, false, false, default(DataSourceAccessType));
  	
  }

  #endregion


}
