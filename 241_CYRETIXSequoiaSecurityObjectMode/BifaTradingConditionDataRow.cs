namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Security.Principal;
  using System.Data;
  using System.Data.Common;

  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Typed <see cref="DataRow"/> for the <see cref="BifaTradingConditionDataTable"/>. It is recommended
  /// that all access to <see cref="Entity"/>s occur through the strongly typed API instead of the
  /// <see cref="CyretixBusinessObject.GetValue(String)">GetValue</see> and <see
  /// cref="CyretixBusinessObject.SetValue(String,object)">SetValue</see> methods.
  /// </summary>
  [Serializable()]
  public abstract class BifaTradingConditionDataRow : CyretixBusinessObject, IRdbEntity {

    /// <summary>
    /// Entity constructor
    /// <para>
    /// It is strongly recommended that you do not explicitly construct Entities but instead use
    /// the methods exposed on the <see cref="PersistenceManager" /> class (particularly the 
    /// <see cref="PersistenceManager.CreateEntity{T}()" />
    /// method) to create new instances of an <see cref="Entity" />.
    /// </para>
    /// </summary>
    protected BifaTradingConditionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    /// <summary>
    /// Gets the typed table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new BifaTradingConditionDataTable TypedTable {
      get {
        return (BifaTradingConditionDataTable)base.Table;
      }
    }

    /// <summary>
    /// The <see cref="EntityTable" /> or class associated with this <see cref="Entity" /> type.
    /// </summary>
    /// <returns>
    /// A <see cref="Type"/> with the class associated with this <see cref="Entity" /> type .
    /// </returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(BifaTradingConditionDataTable);
    }

    /// <summary>
    /// A where clause to be applied to all queries for this entity type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual String SqlWhereClause {
      get {
        return "";
      }
    }

    /// <summary>
    /// If true all queries for this entity type will be run as SQL DISTINCT queries.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual Boolean ForceSqlDistinct {
      get {
        return false;
      }
    }

    /// <summary>
    /// Returns the loaded or newly constructed <see cref="ReadOnlyEntityList{ExportAirRoleSetting}"/>of related ExportAirRoleSettings for this BifaTradingCondition,
    /// via the "BifaTradingCondition_ExportAirRoleSetting" relation.
    /// </summary>
    [RelationProperty("BifaTradingCondition_ExportAirRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExportAirRoleSetting> ExportAirRoleSettings {
      get {
				ReadOnlyEntityList<ExportAirRoleSetting> toReturn;
        if (GetInterceptor<ReadOnlyEntityList<ExportAirRoleSetting>>("ExportAirRoleSettings", GetExportAirRoleSettingsImpl, out toReturn)) return toReturn;        
        return GetExportAirRoleSettingsImpl();
      }
			
    }

		ReadOnlyEntityList<ExportAirRoleSetting> GetExportAirRoleSettingsImpl() { 
      return this.GetManagedChildren<ExportAirRoleSetting>(EntityRelations.BifaTradingCondition_ExportAirRoleSetting);
    }

		/// <summary>
		/// The <see cref="DataColumn" /> for Bifa_Trading_Condition_ID.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn BifaTradingConditionIDColumn {
			get {
				return TypedTable.BifaTradingConditionIDColumn;
			}
		}
		/// <summary>
		/// Gets the value of Bifa_Trading_Condition_ID.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		
		public virtual System.Guid BifaTradingConditionID {
			get {
				System.Guid dbReturnValue;
				if (GetInterceptor<System.Guid>("BifaTradingConditionID", GetBifaTradingConditionIDImpl, out dbReturnValue)) return dbReturnValue;				
				return GetBifaTradingConditionIDImpl();
			}
		}
		private System.Guid GetBifaTradingConditionIDImpl() {
			System.Guid result;
			result = ((System.Guid)(GetColumnValue(BifaTradingConditionIDColumn, typeof(System.Guid), false)));
			return result;
		}

		/// <summary>
		/// The <see cref="DataColumn" /> for Description.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn {
			get {
				return TypedTable.DescriptionColumn;
			}
		}
		/// <summary>
		/// Gets or sets the value of Description.
		/// </summary>
		[MaxTextLengthAttribute(50)]
		[DBDataType(typeof(System.String))]      
		public virtual System.String Description { 
			get {
				System.String dbReturnValue;
				if (GetInterceptor<System.String>("Description", GetDescriptionImpl, out dbReturnValue)) return dbReturnValue;				
				return GetDescriptionImpl();
			}
			set {
				if (SetInterceptor<System.String>("Description", value, SetDescriptionImpl)) return;				
				SetDescriptionImpl(value); 
			}
		}
		
		
		private System.String GetDescriptionImpl() {
			System.String result;
			result = ((System.String)(GetColumnValue(DescriptionColumn, typeof(System.String), false)));
			return result;
		}
		private void SetDescriptionImpl(System.String value) {
			SetColumnValue(DescriptionColumn, value);
		}

		/// <summary>
		/// The <see cref="DataColumn" /> for RowVersion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}
		/// <summary>
		/// Gets or sets the value of RowVersion.
		/// </summary>
		[DBDataType(typeof(System.Int32))]      
		public virtual System.Int32 RowVersion { 
			get {
				System.Int32 dbReturnValue;
				if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out dbReturnValue)) return dbReturnValue;				
				return GetRowVersionImpl();
			}
			set {
				if (SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl)) return;				
				SetRowVersionImpl(value); 
			}
		}
		
		
		private System.Int32 GetRowVersionImpl() {
			System.Int32 result;
			result = ((System.Int32)(GetColumnValue(RowVersionColumn, typeof(System.Int32), false)));
			return result;
		}
		private void SetRowVersionImpl(System.Int32 value) {
			SetColumnValue(RowVersionColumn, value);
		}

    /// <summary>
    /// <see cref="EntityColumn" /> metadata object for the property <see cref="BifaTradingConditionID" />.
    /// </summary>
    public static readonly EntityColumn BifaTradingConditionIDEntityColumn = new EntityColumn(typeof(BifaTradingCondition), "BifaTradingConditionID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// <see cref="EntityColumn" /> metadata object for the property <see cref="Description" />.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(BifaTradingCondition), "Description", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// <see cref="EntityColumn" /> metadata object for the property <see cref="RowVersion" />.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(BifaTradingCondition), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

  }
}
