/*
 * Typed data row for a role setting that refers to one customs warehouse role and one badge and
 * has a list of authorisation children. Getters and setters pass through GetInterceptor and
 * SetInterceptor first and fall back to private Impl methods that read or write the typed table's
 * columns. The CustomsWarehouseRole and Badge setters write the RoleID and BadgeID key columns and
 * then raise PropertyChanged, while the scalar setters only write their column. Static
 * EntityColumn fields describe the four stored columns.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
	/// <summary>
	/// Abstract row created through a subclass; it derives from a different base than
	/// CustomsWarehouseRoleDataRow and declares no instance fields.
	/// </summary>
	[Serializable]
	public abstract class CustomsWarehouseRoleSettingDataRow : CyretixBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
		protected CustomsWarehouseRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region SchemaMetadata and String Names Members

		#region TypedTable

		[Advanced, BindingBrowsable(false)]
		public CustomsWarehouseRoleSettingDataTable TypedTable {
			get {
				// The cast throws InvalidCastException if the row is in a table of another type,
				// and every Column property below depends on it.
				return (CustomsWarehouseRoleSettingDataTable) this.Table;
			}
		}

		#endregion TypedTable

		#region GetTableType

		[Advanced]
		public static Type GetTableType() {
			return typeof (CustomsWarehouseRoleSettingDataTable);
		}

		#endregion GetTableType

		#region SqlWhereClause

		[Advanced, BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get {
				// Adds no filter text, so queries for settings are not narrowed by role type in
				// the way the role row's SqlWhereClause narrows roles.
				return "";
			}
		}

		#endregion SqlWhereClause	

		#region ForceSqlDistinct

		[Advanced, BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		#endregion ForceSqlDistinct

		#region CustomsWarehouseRole

		/// <summary>
		/// Parent role loaded by GetParent; the relation name is the same one used by the role
		/// row's Settings property.
		/// </summary>
		[RelationProperty("CustomsWarehouseRole_CustomsWarehouseRoleSetting", QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseRole CustomsWarehouseRole {
			get {
				CustomsWarehouseRole	lInterceptedValue;
				if(this.GetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", new PropertyGetterCore<CustomsWarehouseRole>(GetCustomsWarehouseRoleImpl), out lInterceptedValue))
					return lInterceptedValue;

				return this.GetCustomsWarehouseRoleImpl();
			}
			set {
				if(!this.SetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", value, new PropertySetterCore<CustomsWarehouseRole>(SetCustomsWarehouseRoleImpl)))
					this.SetCustomsWarehouseRoleImpl(value);
			}
		}
		
		private CustomsWarehouseRole GetCustomsWarehouseRoleImpl() {
			return (CustomsWarehouseRole) this.GetParent<CustomsWarehouseRole>(EntityRelations.CustomsWarehouseRole_CustomsWarehouseRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
	    }

		/// <summary>
		/// Copies the given role's RoleID into this row's RoleID column, so afterwards RoleID
		/// equals value.RoleID; null clears the column through SetNull. The change event is raised
		/// only after the write.
		/// </summary>
		private void SetCustomsWarehouseRoleImpl(CustomsWarehouseRole value) {
			if (value == null)
				this.SetNull(RoleIDColumn);
			else
				this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);

			this.OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseRole"));
 		}
		
		#endregion CustomsWarehouseRole

		#region Badge

		[RelationProperty("Badge_CustomsWarehouseRoleSetting", QueryDirection.ParentQuery)]
		public virtual Badge Badge {
			get {
				Badge	lInterceptedValue;
				if(this.GetInterceptor<Badge>("Badge", new PropertyGetterCore<Badge>(GetBadgeImpl), out lInterceptedValue))
					return lInterceptedValue;

				return this.GetBadgeImpl();
			}
			set {
				if(!this.SetInterceptor<Badge>("Badge", value, new PropertySetterCore<Badge>(SetBadgeImpl)))
					this.SetBadgeImpl(value);
			}
		}
		
		private Badge GetBadgeImpl() {
			return (Badge) this.GetParent<Badge>(EntityRelations.Badge_CustomsWarehouseRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
	    }

		/// <summary>
		/// Same shape as the role setter: BadgeID takes value.BadgeID, or is set to null when value
		/// is null, and then the Badge event is raised.
		/// </summary>
		private void SetBadgeImpl(Badge value) {
			if (value == null)
				this.SetNull(BadgeIDColumn);
			else
				this.SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);

			this.OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
 		}
		
		#endregion Badge

		#region CustomsWarehouseRoleAuthorisations

		/// <summary>
		/// Read-only list of CustomsWarehouseRoleAuthorisation children, loaded by
		/// GetManagedChildren without a query strategy.
		/// </summary>
		[RelationProperty("CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CustomsWarehouseRoleAuthorisation> CustomsWarehouseRoleAuthorisations {
			get {
				ReadOnlyEntityList<CustomsWarehouseRoleAuthorisation> lInterceptedValue;
				if(this.GetInterceptor<ReadOnlyEntityList<CustomsWarehouseRoleAuthorisation>>("CustomsWarehouseRoleAuthorisations", new PropertyGetterCore<ReadOnlyEntityList<CustomsWarehouseRoleAuthorisation>>(GetCustomsWarehouseRoleAuthorisationsImpl), out lInterceptedValue))
					return lInterceptedValue;

				return this.GetCustomsWarehouseRoleAuthorisationsImpl();
			}
		}
		
		private ReadOnlyEntityList<CustomsWarehouseRoleAuthorisation> GetCustomsWarehouseRoleAuthorisationsImpl() {
			return this.GetManagedChildren<CustomsWarehouseRoleAuthorisation>(EntityRelations.CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation);
	    }
		
		#endregion CustomsWarehouseRoleAuthorisations

		#region CustomsWarehouseRoleIDColumn

		[Advanced, BindingBrowsable(false)]
		public virtual DataColumn CustomsWarehouseRoleIDColumn {
			get { return this.TypedTable.CustomsWarehouseRoleIDColumn; }
		}
		
		#endregion CustomsWarehouseRoleIDColumn

		#region CustomsWarehouseRoleID

		/// <summary>
		/// Getter only. Its EntityColumn is the only entry in this class with the second flag set
		/// to true.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid CustomsWarehouseRoleID {
			get {
				Guid	lInterceptedValue;
				if(this.GetInterceptor<Guid>("CustomsWarehouseRoleID", new PropertyGetterCore<Guid>(GetCustomsWarehouseRoleIDImpl), out lInterceptedValue))
					return lInterceptedValue;

				return this.GetCustomsWarehouseRoleIDImpl();
			}
		}

		private System.Guid GetCustomsWarehouseRoleIDImpl() {
	 		return (System.Guid) this.GetColumnValue(CustomsWarehouseRoleIDColumn, typeof(System.Guid), false);
		}

		#endregion CustomsWarehouseRoleID

		#region RoleIDColumn

		[Advanced, BindingBrowsable(false)]
		public virtual DataColumn RoleIDColumn {
			get { return this.TypedTable.RoleIDColumn; }
		}
		
		#endregion RoleIDColumn

		#region RoleID

		/// <summary>
		/// Writes the same column as the CustomsWarehouseRole setter but raises no PropertyChanged
		/// here, so listeners bound to CustomsWarehouseRole are not told about a change made
		/// through RoleID.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid RoleID {
			get {
				Guid	lInterceptedValue;
				if(this.GetInterceptor<Guid>("RoleID", new PropertyGetterCore<Guid>(GetRoleIDImpl), out lInterceptedValue))
					return lInterceptedValue;

				return this.GetRoleIDImpl();
			}
			set {
				if(!this.SetInterceptor<Guid>("RoleID", value, new PropertySetterCore<Guid>(SetRoleIDImpl)))
					this.SetRoleIDImpl(value);
			}
		}

		private System.Guid GetRoleIDImpl() {
	 		return (System.Guid) this.GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
		}

		private void SetRoleIDImpl(Guid value) {
			this.SetColumnValue(RoleIDColumn, value);
	 	}

		#endregion RoleID

		#region BadgeIDColumn

		[Advanced, BindingBrowsable(false)]
		public virtual DataColumn BadgeIDColumn {
			get { return this.TypedTable.BadgeIDColumn; }
		}
		
		#endregion BadgeIDColumn

		#region BadgeID

		/// <summary>
		/// Writes the same column as the Badge setter, again without raising a change event in this
		/// class.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid BadgeID {
			get {
				Guid	lInterceptedValue;
				if(this.GetInterceptor<Guid>("BadgeID", new PropertyGetterCore<Guid>(GetBadgeIDImpl), out lInterceptedValue))
					return lInterceptedValue;

				return this.GetBadgeIDImpl();
			}
			set {
				if(!this.SetInterceptor<Guid>("BadgeID", value, new PropertySetterCore<Guid>(SetBadgeIDImpl)))
					this.SetBadgeIDImpl(value);
			}
		}

		private System.Guid GetBadgeIDImpl() {
	 		return (System.Guid) this.GetColumnValue(BadgeIDColumn, typeof(System.Guid), false);
		}

		private void SetBadgeIDImpl(Guid value) {
			this.SetColumnValue(BadgeIDColumn, value);
	 	}

		#endregion BadgeID

		#region RowVersionColumn

		[Advanced, BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return this.TypedTable.RowVersionColumn; }
		}
		
		#endregion RowVersionColumn

		#region RowVersion

		/// <summary>
		/// Stored as Int32 and read with the nullability flag false; nothing in this class
		/// increments it.
		/// </summary>
		[DBDataType(typeof (System.Int32))]
		public virtual System.Int32 RowVersion {
			get {
				Int32	lInterceptedValue;
				if(this.GetInterceptor<Int32>("RowVersion", new PropertyGetterCore<Int32>(GetRowVersionImpl), out lInterceptedValue))
					return lInterceptedValue;

				return this.GetRowVersionImpl();
			}
			set {
				if(!this.SetInterceptor<Int32>("RowVersion", value, new PropertySetterCore<Int32>(SetRowVersionImpl)))
					this.SetRowVersionImpl(value);
			}
		}

		private System.Int32 GetRowVersionImpl() {
	 		return (System.Int32) this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}

		private void SetRowVersionImpl(Int32 value) {
			this.SetColumnValue(RowVersionColumn, value);
	 	}

		#endregion RowVersion

		#endregion SchemaMetadata and String Names Members

		#region Entity Column Definitions

		#region CustomsWarehouseRoleIDEntityColumn

		/// <summary>
		/// Column metadata for CustomsWarehouseRoleSetting. None of the four entries has its first
		/// flag set to true, which matches getters that all read with the nullability flag false.
		/// </summary>
		public static readonly EntityColumn CustomsWarehouseRoleIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRoleSetting), "CustomsWarehouseRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		#endregion CustomsWarehouseRoleIDEntityColumn

		#region RoleIDEntityColumn

		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion RoleIDEntityColumn

		#region BadgeIDEntityColumn

		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRoleSetting), "BadgeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion BadgeIDEntityColumn

		#region RowVersionEntityColumn

		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRoleSetting), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion RowVersionEntityColumn

		#endregion Entity Column Definitions

	}
}
