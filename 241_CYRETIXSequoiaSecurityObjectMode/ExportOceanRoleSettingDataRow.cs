using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	[Serializable]
	public abstract class ExportOceanRoleSettingDataRow : CyretixBusinessObject, IRdbEntity
	{
		protected ExportOceanRoleSettingDataRow(DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
			
		}

		/// <summary>
		/// Returns the strong typed DataTable associated with the DataRow.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public ExportOceanRoleSettingDataTable TypedTable
		{
			get
			{
				return (ExportOceanRoleSettingDataTable)this.Table;
	        }
		}

        /// <summary>
        /// Application access method that returns the strong typed DataTable Type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(ExportOceanRoleSettingDataTable);
        }

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual String SqlWhereClause
        {
	        get { return ""; }
        }

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual Boolean ForceSqlDistinct
        {
	        get { return false; }
        }

		[RelationProperty("ExportOceanRole_ExportOceanRoleSetting", QueryDirection.ParentQuery)]
	    public virtual ExportOceanRole ExportOceanRole
		{
			get
			{
				ExportOceanRole value;
				if (this.GetInterceptor<ExportOceanRole>("ExportOceanRole", this.GetExportOceanRoleImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetExportOceanRoleImpl(); 
				}
			}
            set
            {
                if (!this.SetInterceptor<ExportOceanRole>("ExportOceanRole", value, this.SetExportOceanRoleImpl))
                {
					this.SetExportOceanRoleImpl(value);
                }
            }
		}
		
		private ExportOceanRole GetExportOceanRoleImpl()
		{
		    return this.GetParent<ExportOceanRole>(EntityRelations.ExportOceanRole_ExportOceanRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
		}
		
        private void SetExportOceanRoleImpl(ExportOceanRole value)
        {
            if (value == null) 
			{
				this.SetNull(this.RoleIDColumn);
			} 
			else 
			{
	            SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn);
			}
			
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExportOceanRole"));
        }

		[RelationProperty("Representation_ExportOceanRoleSetting", QueryDirection.ParentQuery)]
	    public virtual Representation DefaultRepresentation
		{
			get
			{
				Representation value;
				if (this.GetInterceptor<Representation>("DefaultRepresentation", this.GetDefaultRepresentationImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetDefaultRepresentationImpl(); 
				}
			}
            set
            {
                if (!this.SetInterceptor<Representation>("DefaultRepresentation", value, this.SetDefaultRepresentationImpl))
                {
					this.SetDefaultRepresentationImpl(value);
                }
            }
		}
		
		private Representation GetDefaultRepresentationImpl()
		{
		    return this.GetParent<Representation>(EntityRelations.Representation_ExportOceanRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
		}
		
        private void SetDefaultRepresentationImpl(Representation value)
        {
            if (value == null) 
			{
				this.SetNull(this.DefaultRepresentationIDColumn);
			} 
			else 
			{
	            SetColumnValue(this.DefaultRepresentationIDColumn, value, value.RepresentationIDColumn);
			}
			
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DefaultRepresentation"));
        }

		[RelationProperty("ExportOceanRoleSetting_ExportOceanRoleBadge", QueryDirection.ChildQuery)]
	    public virtual ReadOnlyEntityList<ExportOceanRoleBadge> ExportOceanRoleBadges
		{
			get
			{
				ReadOnlyEntityList<ExportOceanRoleBadge> value;
				if (this.GetInterceptor<ReadOnlyEntityList<ExportOceanRoleBadge>>("ExportOceanRoleBadges", this.GetExportOceanRoleBadgesImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetExportOceanRoleBadgesImpl(); 
				}
			}
		}
		
		private ReadOnlyEntityList<ExportOceanRoleBadge> GetExportOceanRoleBadgesImpl()
		{
		    return this.GetManagedChildren<ExportOceanRoleBadge>(EntityRelations.ExportOceanRoleSetting_ExportOceanRoleBadge);
		}

		/// <summary>
		/// Returns the "PK_ExportOceanRoleSetting" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ExportOceanRoleIDColumn
		{
		    get { return this.TypedTable.ExportOceanRoleIDColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the "ExportOceanRoleID" column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
	    public virtual System.Guid ExportOceanRoleID
        {
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("ExportOceanRoleID", this.GetExportOceanRoleIDImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetExportOceanRoleIDImpl(); 
				}
			}
        }
		
		private System.Guid GetExportOceanRoleIDImpl()
		{
            return (System.Guid)this.GetColumnValue(this.ExportOceanRoleIDColumn, typeof(System.Guid), false);
		}
		
		/// <summary>
		/// Returns the "RoleID" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RoleIDColumn
		{
		    get { return this.TypedTable.RoleIDColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the "RoleID" column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
	    public virtual System.Guid RoleID
        {
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("RoleID", this.GetRoleIDImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetRoleIDImpl(); 
				}
			}
            set
            {
                if (!this.SetInterceptor<System.Guid>("RoleID", value, this.SetRoleIDImpl))
                {
					this.SetRoleIDImpl(value);
                }
            }
        }
		
		private System.Guid GetRoleIDImpl()
		{
            return (System.Guid)this.GetColumnValue(this.RoleIDColumn, typeof(System.Guid), false);
		}
		private void SetRoleIDImpl(System.Guid value)
		{
            SetColumnValue(this.RoleIDColumn, value);
		}
		
		/// <summary>
		/// Returns the "Name" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn NameColumn
		{
		    get { return this.TypedTable.NameColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the "Name" column.
		/// </summary>
		[MaxTextLength(30), DBDataType(typeof(System.String))]
	    public virtual System.String Name
        {
			get
			{
				System.String value;
				if (this.GetInterceptor<System.String>("Name", this.GetNameImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetNameImpl(); 
				}
			}
            set
            {
                if (!this.SetInterceptor<System.String>("Name", value, this.SetNameImpl))
                {
					this.SetNameImpl(value);
                }
            }
        }
		
		private System.String GetNameImpl()
		{
            return (System.String)this.GetColumnValue(this.NameColumn, typeof(System.String), false);
		}
		private void SetNameImpl(System.String value)
		{
            SetColumnValue(this.NameColumn, value);
		}
		
		/// <summary>
		/// Returns the "HbolFreeText" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn HbolFreeTextColumn
		{
		    get { return this.TypedTable.HbolFreeTextColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the "HbolFreeText" column.
		/// </summary>
		[MaxTextLength(200), DBDataType(typeof(System.String))]
	    public virtual System.String HbolFreeText
        {
			get
			{
				System.String value;
				if (this.GetInterceptor<System.String>("HbolFreeText", this.GetHbolFreeTextImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetHbolFreeTextImpl(); 
				}
			}
            set
            {
                if (!this.SetInterceptor<System.String>("HbolFreeText", value, this.SetHbolFreeTextImpl))
                {
					this.SetHbolFreeTextImpl(value);
                }
            }
        }
		
		private System.String GetHbolFreeTextImpl()
		{
            return (System.String)this.GetColumnValue(this.HbolFreeTextColumn, typeof(System.String), true);
		}
		private void SetHbolFreeTextImpl(System.String value)
		{
            SetColumnValue(this.HbolFreeTextColumn, value);
		}
		
		/// <summary>
		/// Returns the "AuthorisedForSDP" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn AuthorisedForSDPColumn
		{
		    get { return this.TypedTable.AuthorisedForSDPColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the "AuthorisedForSDP" column.
		/// </summary>
		[DBDataType(typeof(bool))]
	    public virtual bool AuthorisedForSDP
        {
			get
			{
				bool value;
				if (this.GetInterceptor<bool>("AuthorisedForSDP", this.GetAuthorisedForSDPImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetAuthorisedForSDPImpl(); 
				}
			}
            set
            {
                if (!this.SetInterceptor<bool>("AuthorisedForSDP", value, this.SetAuthorisedForSDPImpl))
                {
					this.SetAuthorisedForSDPImpl(value);
                }
            }
        }
		
		private bool GetAuthorisedForSDPImpl()
		{
            return (bool)this.GetColumnValue(this.AuthorisedForSDPColumn, typeof(bool), false);
		}
		private void SetAuthorisedForSDPImpl(bool value)
		{
            SetColumnValue(this.AuthorisedForSDPColumn, value);
		}
		
		/// <summary>
		/// Returns the "DefaultRepresentationID" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DefaultRepresentationIDColumn
		{
		    get { return this.TypedTable.DefaultRepresentationIDColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the "DefaultRepresentationID" column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
	    public virtual System.Nullable<System.Guid> DefaultRepresentationID
        {
			get
			{
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("DefaultRepresentationID", this.GetDefaultRepresentationIDImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetDefaultRepresentationIDImpl(); 
				}
			}
            set
            {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("DefaultRepresentationID", value, this.SetDefaultRepresentationIDImpl))
                {
					this.SetDefaultRepresentationIDImpl(value);
                }
            }
        }
		
		private System.Nullable<System.Guid> GetDefaultRepresentationIDImpl()
		{
            return (System.Nullable<System.Guid>)this.GetColumnValue(this.DefaultRepresentationIDColumn, typeof(System.Guid), true);
		}
		private void SetDefaultRepresentationIDImpl(System.Nullable<System.Guid> value)
		{
            SetColumnValue(this.DefaultRepresentationIDColumn, value);
		}
		
		/// <summary>
		/// Returns the "RowVersion" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn
		{
		    get { return this.TypedTable.RowVersionColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the "RowVersion" column.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
	    public virtual System.Int32 RowVersion
        {
			get
			{
				System.Int32 value;
				if (this.GetInterceptor<System.Int32>("RowVersion", this.GetRowVersionImpl, out value)) 
				{ 
					return value; 
				} 
				else 
				{ 
					return this.GetRowVersionImpl(); 
				}
			}
            set
            {
                if (!this.SetInterceptor<System.Int32>("RowVersion", value, this.SetRowVersionImpl))
                {
					this.SetRowVersionImpl(value);
                }
            }
        }
		
		private System.Int32 GetRowVersionImpl()
		{
            return (System.Int32)this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false);
		}
		private void SetRowVersionImpl(System.Int32 value)
		{
            SetColumnValue(this.RowVersionColumn, value);
		}



		/// <summary>
		/// The EntityColumn for the "PK_ExportOceanRoleSetting" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		
		public static readonly EntityColumn ExportOceanRoleIDEntityColumn = new EntityColumn(typeof(ExportOceanRoleSetting), "ExportOceanRoleID", typeof(System.Guid), 			
		    false, 
		    true, 
		    false, 
		    DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The EntityColumn for the "RoleID" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		
		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ExportOceanRoleSetting), "RoleID", typeof(System.Guid), 			
		    false, 
		    false, 
		    false, 
		    DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The EntityColumn for the "Name" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ExportOceanRoleSetting), "Name", typeof(System.String), 			
		    false, 
		    false, 
		    false, 
		    DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The EntityColumn for the "HbolFreeText" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		
		public static readonly EntityColumn HbolFreeTextEntityColumn = new EntityColumn(typeof(ExportOceanRoleSetting), "HbolFreeText", typeof(System.String), 			
		    true, 
		    false, 
		    false, 
		    DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The EntityColumn for the "AuthorisedForSDP" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		
		public static readonly EntityColumn AuthorisedForSDPEntityColumn = new EntityColumn(typeof(ExportOceanRoleSetting), "AuthorisedForSDP", typeof(bool), 			
		    false, 
		    false, 
		    false, 
		    DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The EntityColumn for the "DefaultRepresentationID" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		
		public static readonly EntityColumn DefaultRepresentationIDEntityColumn = new EntityColumn(typeof(ExportOceanRoleSetting), "DefaultRepresentationID", typeof(System.Guid), 			
		    true, 
		    false, 
		    false, 
		    DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The EntityColumn for the "RowVersion" DataColumn object for this row for
		/// use with EntityColumn attributes.  This enables a class to inherit the 
		/// attributes from the strongly typed column if the class is re-defined in a 
		/// partial class.
		/// </summary>
		
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExportOceanRoleSetting), "RowVersion", typeof(System.Int32), 			
		    false, 
		    false, 
		    false, 
		    DataSourceAccessType.ReadWrite);
	}
}
