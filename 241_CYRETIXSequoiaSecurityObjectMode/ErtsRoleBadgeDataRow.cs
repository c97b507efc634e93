using System;
using System.ComponentModel;
using System.Data;
using System.Security;
using System.Security.Permissions;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Business object representation of a row of the ErtsRoleBadge entity.
	/// </summary>
	[Serializable]
	public abstract class ErtsRoleBadgeDataRow : CyretixBusinessObject, IRdbEntity
	{
		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		protected ErtsRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		/// <summary>
		/// An advanced property that gets the actual DataTable associated with the this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public ErtsRoleBadgeDataTable TypedTable
		{
			get { return (ErtsRoleBadgeDataTable)Table; }
		}

		/// <summary>
		/// An advanced property that returns the Type of the actual DataTable associated with the this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(ErtsRoleBadgeDataTable);
		}

		/// <summary>
		/// Allows the developer to provide a custom WHERE clause and thus control the entities returned from a query.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual String SqlWhereClause
		{
			get { return "";}
		}

		/// <summary>
		/// An advanced property that allows a query to override a TypeCache query of the DataSource.	<b>false</b> by default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct
		{
			get { return false; }
		}

		///<summary>
		///Identifies the 'Badge' child relation that fills the Badge property.  
		///</summary>
		[RelationProperty("Badge_ErtsRoleBadge", QueryDirection.ParentQuery)]
		public virtual Badge Badge
		{
			get
			{
				Badge returnValue;
				if (GetInterceptor("Badge", new PropertyGetterCore<Badge>(GetBadgeImpl), out returnValue))
					return returnValue;
				return GetBadgeImpl();
			}

			set
			{
				if (!SetInterceptor("Badge", value, new PropertySetterCore<Badge>(SetBadgeImpl)))
					SetBadgeImpl(value);
			}
		}
 
		///<summary>
		///	Private implementation
		///</summary>
		private Badge GetBadgeImpl()
		{
			return GetParent<Badge>(EntityRelations.Badge_ErtsRoleBadge, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetBadgeImpl(Badge value)
		{
			if (value == null)
			{
				SetNull(BadgeIDColumn);
			} 
			else
			{
				SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
		}
		///<summary>
		///Identifies the 'ErtsRoleSetting' child relation that fills the ErtsRoleSetting property.  
		///</summary>
		[RelationProperty("ErtsRoleSetting_ErtsRoleBadge", QueryDirection.ParentQuery)]
		public virtual ErtsRoleSetting ErtsRoleSetting
		{
			get
			{
				ErtsRoleSetting returnValue;
				if (GetInterceptor("ErtsRoleSetting", new PropertyGetterCore<ErtsRoleSetting>(GetErtsRoleSettingImpl), out returnValue))
					return returnValue;
				return GetErtsRoleSettingImpl();
			}

			set
			{
				if (!SetInterceptor("ErtsRoleSetting", value, new PropertySetterCore<ErtsRoleSetting>(SetErtsRoleSettingImpl)))
					SetErtsRoleSettingImpl(value);
			}
		}
 
		///<summary>
		///	Private implementation
		///</summary>
		private ErtsRoleSetting GetErtsRoleSettingImpl()
		{
			return GetParent<ErtsRoleSetting>(EntityRelations.ErtsRoleSetting_ErtsRoleBadge, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetErtsRoleSettingImpl(ErtsRoleSetting value)
		{
			if (value == null)
			{
				SetNull(ErtsRoleIDColumn);
			} 
			else
			{
				SetColumnValue(ErtsRoleIDColumn, value, value.ErtsRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ErtsRoleSetting"));
		}

		/// <summary>
		/// The ErtsRoleBadgeID DataColumn.
		/// </summary>
		/// <summary>
		/// An advanced property that gets the DataTable's DataColumn that holds the value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ErtsRoleBadgeIDColumn
		{
			get	{ return TypedTable.ErtsRoleBadgeIDColumn; }
		}

		///<summary>
		///Represents the value in the ErtsRoleBadgeID database column.  This is a primary key column.
		///</summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ErtsRoleBadgeID
		{
			get
			{
				Guid returnValue;
				if (GetInterceptor("ErtsRoleBadgeID", new PropertyGetterCore<Guid>(GetErtsRoleBadgeIDImpl), out returnValue))
					return returnValue;
				return GetErtsRoleBadgeIDImpl();
			}
		}

		private Guid GetErtsRoleBadgeIDImpl()
		{
			return (Guid)GetColumnValue(ErtsRoleBadgeIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// The ErtsRoleID DataColumn.
		/// </summary>
		/// <summary>
		/// An advanced property that gets the DataTable's DataColumn that holds the value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ErtsRoleIDColumn
		{
			get	{ return TypedTable.ErtsRoleIDColumn; }
		}

		///<summary>
		///Represents the value in the ErtsRoleID database column.
		///</summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ErtsRoleID
		{
			get
			{
				Guid returnValue;
				if (GetInterceptor("ErtsRoleID", new PropertyGetterCore<Guid>(GetErtsRoleIDImpl), out returnValue))
					return returnValue;
				return GetErtsRoleIDImpl();
			}

			set
			{
				if (!SetInterceptor("ErtsRoleID", value, new PropertySetterCore<Guid>(SetErtsRoleIDImpl)))
					SetErtsRoleIDImpl(value);
			}
		}

		private Guid GetErtsRoleIDImpl()
		{
			return (Guid)GetColumnValue(ErtsRoleIDColumn, typeof(Guid), false);
		}

		private void SetErtsRoleIDImpl(Guid value)
		{
			SetColumnValue(ErtsRoleIDColumn, value);
		}

		/// <summary>
		/// The BadgeID DataColumn.
		/// </summary>
		/// <summary>
		/// An advanced property that gets the DataTable's DataColumn that holds the value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn BadgeIDColumn
		{
			get	{ return TypedTable.BadgeIDColumn; }
		}

		///<summary>
		///Represents the value in the BadgeID database column.
		///</summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid BadgeID
		{
			get
			{
				Guid returnValue;
				if (GetInterceptor("BadgeID", new PropertyGetterCore<Guid>(GetBadgeIDImpl), out returnValue))
					return returnValue;
				return GetBadgeIDImpl();
			}

			set
			{
				if (!SetInterceptor("BadgeID", value, new PropertySetterCore<Guid>(SetBadgeIDImpl)))
					SetBadgeIDImpl(value);
			}
		}

		private Guid GetBadgeIDImpl()
		{
			return (Guid)GetColumnValue(BadgeIDColumn, typeof(Guid), false);
		}

		private void SetBadgeIDImpl(Guid value)
		{
			SetColumnValue(BadgeIDColumn, value);
		}

		/// <summary>
		/// The CreatedOn DataColumn.
		/// </summary>
		/// <summary>
		/// An advanced property that gets the DataTable's DataColumn that holds the value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn
		{
			get	{ return TypedTable.CreatedOnColumn; }
		}

		///<summary>
		///Represents the value in the CreatedOn database column.
		///</summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn
		{
			get
			{
				DateTime returnValue;
				if (GetInterceptor("CreatedOn", new PropertyGetterCore<DateTime>(GetCreatedOnImpl), out returnValue))
					return returnValue;
				return GetCreatedOnImpl();
			}

			set
			{
				if (!SetInterceptor("CreatedOn", value, new PropertySetterCore<DateTime>(SetCreatedOnImpl)))
					SetCreatedOnImpl(value);
			}
		}

		private DateTime GetCreatedOnImpl()
		{
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value)
		{
			SetColumnValue(CreatedOnColumn, value);
		}

		/// <summary>
		/// The CreatedBy DataColumn.
		/// </summary>
		/// <summary>
		/// An advanced property that gets the DataTable's DataColumn that holds the value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn
		{
			get	{ return TypedTable.CreatedByColumn; }
		}

		///<summary>
		///Represents the value in the CreatedBy database column.
		///</summary>
		[MaxTextLength(85)]
		[DBDataType(typeof(string))]
		public virtual string CreatedBy
		{
			get
			{
				string returnValue;
				if (GetInterceptor("CreatedBy", new PropertyGetterCore<string>(GetCreatedByImpl), out returnValue))
					return returnValue;
				return GetCreatedByImpl();
			}

			set
			{
				if (!SetInterceptor("CreatedBy", value, new PropertySetterCore<string>(SetCreatedByImpl)))
					SetCreatedByImpl(value);
			}
		}

		private string GetCreatedByImpl()
		{
			return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
		}

		private void SetCreatedByImpl(string value)
		{
			SetColumnValue(CreatedByColumn, value);
		}

		/// <summary>
		/// The RowVersion DataColumn.
		/// </summary>
		/// <summary>
		/// An advanced property that gets the DataTable's DataColumn that holds the value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn
		{
			get	{ return TypedTable.RowVersionColumn; }
		}

		///<summary>
		///Represents the value in the RowVersion database column.
		///</summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get
			{
				int returnValue;
				if (GetInterceptor("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out returnValue))
					return returnValue;
				return GetRowVersionImpl();
			}

			set
			{
				if (!SetInterceptor("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl)))
					SetRowVersionImpl(value);
			}
		}

		private int GetRowVersionImpl()
		{
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value)
		{
			SetColumnValue(RowVersionColumn, value);
		}

		/// <summary>
		/// Static metadata element for the ErtsRoleBadgeID column.
		/// </summary>
		public static readonly EntityColumn ErtsRoleBadgeIDEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "ErtsRoleBadgeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Static metadata element for the ErtsRoleID column.
		/// </summary>
		public static readonly EntityColumn ErtsRoleIDEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "ErtsRoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Static metadata element for the BadgeID column.
		/// </summary>
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Static metadata element for the CreatedOn column.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Static metadata element for the CreatedBy column.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Static metadata element for the RowVersion column.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
