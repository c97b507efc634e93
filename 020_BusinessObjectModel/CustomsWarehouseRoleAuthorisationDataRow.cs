/*
 * Defines the abstract row base for CustomsWarehouseRoleAuthorisation entities, a link row holding
 * its own GUID key plus two foreign keys, CustomsWarehouseRoleID and AuthorisationID. Each foreign
 * key can be set either as a raw Guid property or through a parent-relation property that resolves
 * or assigns the parent entity, and both paths write the same DataColumn. All getters and setters
 * go through GetInterceptor or SetInterceptor first. They fall back to private Impl methods that
 * read or write the typed table's columns.
 */
using System;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary> 
	/// Generated base class for <see cref="CustomsWarehouseRoleAuthorisation"/>.
	/// </summary>
	[Serializable]
	public abstract class CustomsWarehouseRoleAuthorisationDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// Forwards the DataRowBuilder to the base business object. Concrete rows are created
		/// through the typed table.
		/// </summary>
		protected CustomsWarehouseRoleAuthorisationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		#region TypedTable

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public CustomsWarehouseRoleAuthorisationDataTable TypedTable {
			// Casts the owning table, which throws if the row belongs to another table type. Every
			// column accessor below depends on this cast.
			get { return (CustomsWarehouseRoleAuthorisationDataTable)Table; }
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			return typeof(CustomsWarehouseRoleAuthorisationDataTable);
		}

		#region SqlWhereClause

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			// Returns no extra SQL filter text for this entity.
			get { return ""; }
		}

		#endregion

		#region ForceSqlDistinct

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// Virtual with a false default, so a subclass may override it.
			get { return false; }
		}

		#endregion

		#endregion

		#region Relations

		#region CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation

		/// <summary>
		/// Parent relation: reading returns the CustomsWarehouseRoleSetting this link row points
		/// to, resolved through the CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation
		/// relation.
		/// </summary>
		[RelationProperty("CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation", QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseRoleSetting CustomsWarehouseRoleSetting {
			get {
				CustomsWarehouseRoleSetting e;
				// A true result from GetInterceptor returns its out value; otherwise the parent is
				// looked up directly.
				if (GetInterceptor<CustomsWarehouseRoleSetting>("CustomsWarehouseRoleSetting",
						new PropertyGetterCore<CustomsWarehouseRoleSetting>(GetCustomsWarehouseRoleSettingImpl),
						out e)) return e;
				return GetCustomsWarehouseRoleSettingImpl();
			}
			set {
				if (!SetInterceptor<CustomsWarehouseRoleSetting>("CustomsWarehouseRoleSetting", value,
						new PropertySetterCore<CustomsWarehouseRoleSetting>(SetCustomsWarehouseRoleSettingImpl))) 
					SetCustomsWarehouseRoleSettingImpl(value);
			}
		}

		private CustomsWarehouseRoleSetting GetCustomsWarehouseRoleSettingImpl() {
			// Always uses PersistenceManager.DefaultQueryStrategy; this property offers no way to
			// choose another strategy.
			return GetParent<CustomsWarehouseRoleSetting>(
				EntityRelations.CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCustomsWarehouseRoleSettingImpl(CustomsWarehouseRoleSetting value) {
			// A null value sets this row's CustomsWarehouseRoleIDColumn to null. Otherwise the
			// parent entity and its CustomsWarehouseRoleIDColumn are handed to SetColumnValue for
			// this row's column of the same name.
			if (value == null) {
				SetNull(CustomsWarehouseRoleIDColumn);
			} else {
				SetColumnValue(CustomsWarehouseRoleIDColumn, value, value.CustomsWarehouseRoleIDColumn);
			}
			// PropertyChanged is raised under the relation name after either branch. The raw
			// CustomsWarehouseRoleID setter below writes the same column without raising this
			// event in this class.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomsWarehouseRoleSetting"));
		}

		#endregion

		#region CustomsWarehouseAuthorisation_CustomsWarehouseRoleAuthorisation

		[RelationProperty("CustomsWarehouseAuthorisation_CustomsWarehouseRoleAuthorisation", QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseAuthorisation CustomsWarehouseAuthorisation {
			get {
				CustomsWarehouseAuthorisation e;
				if (GetInterceptor<CustomsWarehouseAuthorisation>("CustomsWarehouseAuthorisation",
						new PropertyGetterCore<CustomsWarehouseAuthorisation>(GetCustomsWarehouseAuthorisationImpl),
						out e)) return e;
				return GetCustomsWarehouseAuthorisationImpl();
			}
			set {
				if (!SetInterceptor<CustomsWarehouseAuthorisation>("CustomsWarehouseAuthorisation", value,
						new PropertySetterCore<CustomsWarehouseAuthorisation>(SetCustomsWarehouseAuthorisationImpl))) 
					SetCustomsWarehouseAuthorisationImpl(value);
			}
		}

		private CustomsWarehouseAuthorisation GetCustomsWarehouseAuthorisationImpl() {
			// Looks up the parent through the
			// CustomsWarehouseAuthorisation_CustomsWarehouseRoleAuthorisation relation with the
			// default query strategy.
			return GetParent<CustomsWarehouseAuthorisation>(
				EntityRelations.CustomsWarehouseAuthorisation_CustomsWarehouseRoleAuthorisation, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCustomsWarehouseAuthorisationImpl(CustomsWarehouseAuthorisation value) {
			// The names differ across the two sides: this row's AuthorisationIDColumn is paired
			// with the parent's CustomsWarehouseAuthorisationIDColumn. Null clears
			// AuthorisationIDColumn instead.
			if (value == null) {
				SetNull(AuthorisationIDColumn);
			} else {
				SetColumnValue(AuthorisationIDColumn, value, value.CustomsWarehouseAuthorisationIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomsWarehouseAuthorisation"));
		}

		#endregion

		#endregion
		#region CustomsWarehouseRoleAuthorisationIDColumn Members

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CustomsWarehouseRoleAuthorisationIDColumn {
			get { return TypedTable.CustomsWarehouseRoleAuthorisationIDColumn; }
		}

		/// <summary>
		/// The link row's own key has no setter.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CustomsWarehouseRoleAuthorisationID {
			get { 
				System.Guid e;
				if (GetInterceptor<System.Guid>("CustomsWarehouseRoleAuthorisationID",
						new PropertyGetterCore<System.Guid>(GetCustomsWarehouseRoleAuthorisationIDImpl),
						out e)) return e;
				return GetCustomsWarehouseRoleAuthorisationIDImpl();
			}
		}

		private System.Guid GetCustomsWarehouseRoleAuthorisationIDImpl() {
			// Unboxes to a non-nullable Guid with the false flag, as the two foreign-key getters
			// below also do.
			return (System.Guid)GetColumnValue(CustomsWarehouseRoleAuthorisationIDColumn, typeof(System.Guid), false);
		}
		#endregion
		#region CustomsWarehouseRoleIDColumn Members

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CustomsWarehouseRoleIDColumn {
			get { return TypedTable.CustomsWarehouseRoleIDColumn; }
		}

		/// <summary>
		/// Writing this raw ID changes the same column as the CustomsWarehouseRoleSetting setter,
		/// but skips that setter's PropertyChanged for the relation.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CustomsWarehouseRoleID {
			get { 
				System.Guid e;
				if (GetInterceptor<System.Guid>("CustomsWarehouseRoleID",
						new PropertyGetterCore<System.Guid>(GetCustomsWarehouseRoleIDImpl),
						out e)) return e;
				return GetCustomsWarehouseRoleIDImpl();
			}
			set { 
				if (!SetInterceptor<System.Guid>("CustomsWarehouseRoleID", value,
						new PropertySetterCore<System.Guid>(SetCustomsWarehouseRoleIDImpl))) 
					SetCustomsWarehouseRoleIDImpl(value);
			}
		}

		private System.Guid GetCustomsWarehouseRoleIDImpl() {
			return (System.Guid)GetColumnValue(CustomsWarehouseRoleIDColumn, typeof(System.Guid), false);
		}

		private void SetCustomsWarehouseRoleIDImpl(System.Guid value) {
			SetColumnValue(CustomsWarehouseRoleIDColumn, value);
		}
		#endregion
		#region AuthorisationIDColumn Members

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn AuthorisationIDColumn {
			get { return TypedTable.AuthorisationIDColumn; }
		}

		/// <summary>
		/// Raw counterpart of the CustomsWarehouseAuthorisation relation; it writes
		/// AuthorisationIDColumn with no relation PropertyChanged from this class.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid AuthorisationID {
			get { 
				System.Guid e;
				if (GetInterceptor<System.Guid>("AuthorisationID",
						new PropertyGetterCore<System.Guid>(GetAuthorisationIDImpl),
						out e)) return e;
				return GetAuthorisationIDImpl();
			}
			set { 
				if (!SetInterceptor<System.Guid>("AuthorisationID", value,
						new PropertySetterCore<System.Guid>(SetAuthorisationIDImpl))) 
					SetAuthorisationIDImpl(value);
			}
		}

		private System.Guid GetAuthorisationIDImpl() {
			return (System.Guid)GetColumnValue(AuthorisationIDColumn, typeof(System.Guid), false);
		}

		private void SetAuthorisationIDImpl(System.Guid value) {
			// Writes the Guid as given. An empty Guid is stored like any other value, since no
			// check is made here.
			SetColumnValue(AuthorisationIDColumn, value);
		}
		#endregion

		#region EntityColumn Definition

		/// <summary>
		/// Identifies the <see cref="CustomsWarehouseRoleAuthorisationID"/> <see cref="FensaFen.Persistence.EntityColumn"/>.
		/// </summary>
		public static readonly EntityColumn CustomsWarehouseRoleAuthorisationIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleAuthorisation), 
			"CustomsWarehouseRoleAuthorisationID", typeof(System.Guid), false, true, false, 
			DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Identifies the <see cref="CustomsWarehouseRoleID"/> <see cref="FensaFen.Persistence.EntityColumn"/>.
		/// </summary>
		public static readonly EntityColumn CustomsWarehouseRoleIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleAuthorisation), 
			"CustomsWarehouseRoleID", typeof(System.Guid), false, false, false, 
			DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Identifies the <see cref="AuthorisationID"/> <see cref="FensaFen.Persistence.EntityColumn"/>.
		/// </summary>
		public static readonly EntityColumn AuthorisationIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleAuthorisation), 
			"AuthorisationID", typeof(System.Guid), false, false, false, 
			DataSourceAccessType.ReadWrite);

		#endregion
	}
}
