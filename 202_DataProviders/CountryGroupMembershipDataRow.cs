using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	#region CountryGroupMembershipDataRow

	/// <summary>
	/// The strongly-named DataRow class for <see cref="CountryGroupMembershipDataTable"/> objects.<br/>
	/// Generation Date: 26/02/2015 14:21:35
	/// </summary>
	/// <remarks>
	/// Data Row class containing all columns, relations, enums of the <b>CountryGroupMembership</b> table, defined within the <b>default</b> data source.
	/// <para>For more information on the table, see <see cref="CountryGroupMembershipDataTable"/>.</para>
	/// </remarks>
	[System.Serializable]
	public abstract class CountryGroupMembershipDataRow : DeclarationBusinessObjectBase, IRdbEntity
	{
		#region Constrctors

		/// <summary>
		/// Initializes a new instance of the CountryGroupMembershipDataRow class.
		/// </summary>
		protected CountryGroupMembershipDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion

		#region Public Custom Properties

		/// <summary>
		/// Provides strongly-typed access to the owning <see cref="CountryGroupMembershipDataTable" /> for this instance.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public new CountryGroupMembershipDataTable TypedTable
		{
			get { return (CountryGroupMembershipDataTable)Table; }
		}

		/// <summary>
		/// Returns the type of the <see cref="CountryGroupMembershipDataTable"/> class.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static new System.Type GetTableType()
		{
			return typeof(CountryGroupMembershipDataTable);
		}

		/// <summary>
		/// SqlWhereClause describes criteria used when retrieving CountryGroupMembershipDataRow objects. The SqlWhereClause property is always appended to the QueryBuilder when fetching.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get {return "";}
		}

		/// <summary>
		/// ForceSqlDistinct is used to force a select distinct query. Override this property to force a distinct query. When true, the SqlWhereClause property should be set to a non empty string.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get {return false;}
		}

		#endregion

		#region Relationship Accessors

		/// <summary>
		/// Gets or sets the parent <see cref="Country"/> related via the "Country_CountryGroupMembership" relationship.
		/// </summary>
		[RelationProperty("Country_CountryGroupMembership", QueryDirection.Backward)]
		public virtual Country Country
		{
			get 
			{
				Country parent;
				if (GetInterceptor("Country",
					new PropertyGetterCore<Country>(GetCountryImpl),
					out parent))
				return parent;
				return GetCountryImpl();
			}
			set
			{
				if (!SetInterceptor("Country", value,
					new PropertySetterCore<Country>(SetCountryImpl)))
				SetCountryImpl(value);
			}
		}

		private Country GetCountryImpl()
		{
			return GetParent<Country>(EntityRelations.Country_CountryGroupMembership, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCountryImpl(Country value)
		{
			if (value == null)
			{
				SetNull(CountryIDColumn);
			}
			else
			{
				this.SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			}	
 			OnPropertyChanged(new PropertyChangedEventArgs("Country"));
		}

		/// <summary>
		/// Gets or sets the parent <see cref="CountryGroup"/> related via the "CountryGroup_CountryGroupMembership" relationship.
		/// </summary>
		[RelationProperty("CountryGroup_CountryGroupMembership", QueryDirection.Backward)]
		public virtual CountryGroup CountryGroup
		{
			get 
			{
				CountryGroup parent;
				if (GetInterceptor("CountryGroup",
					new PropertyGetterCore<CountryGroup>(GetCountryGroupImpl),
					out parent))
				return parent;
				return GetCountryGroupImpl();
			}
			set
			{
				if (!SetInterceptor("CountryGroup", value,
					new PropertySetterCore<CountryGroup>(SetCountryGroupImpl)))
				SetCountryGroupImpl(value);
			}
		}

		private CountryGroup GetCountryGroupImpl()
		{
			return GetParent<CountryGroup>(EntityRelations.CountryGroup_CountryGroupMembership, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCountryGroupImpl(CountryGroup value)
		{
			if (value == null)
			{
				SetNull(CountryGroupIDColumn);
			}
			else
			{
				this.SetColumnValue(CountryGroupIDColumn, value, value.CountryGroupIDColumn);
			}	
 			OnPropertyChanged(new PropertyChangedEventArgs("CountryGroup"));
		}

		#endregion

		#region Column Accessors

		/// <summary>
		/// Returns the <see cref="DataColumn"/> object for the <see cref="CountryCountryGroupID"/> property.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn CountryCountryGroupIDColumn
		{
			get { return TypedTable.CountryCountryGroupIDColumn; }
		}

		/// <summary>
		/// Gets the CountryCountryGroupID value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CountryCountryGroupID
		{
			get 
			{
				System.Guid interceptValue;
				if (GetInterceptor("CountryCountryGroupID",
					new PropertyGetterCore<System.Guid>(GetCountryCountryGroupIDImpl),
					out interceptValue))
				return interceptValue;
				return GetCountryCountryGroupIDImpl();
			}
		}

		private System.Guid GetCountryCountryGroupIDImpl()
		{
			return (System.Guid)GetColumnValue(CountryCountryGroupIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// Returns the <see cref="DataColumn"/> object for the <see cref="CountryID"/> property.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn CountryIDColumn
		{
			get { return TypedTable.CountryIDColumn; }
		}

		/// <summary>
		/// Gets or sets the CountryID value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CountryID
		{
			get 
			{
				System.Guid interceptValue;
				if (GetInterceptor("CountryID",
					new PropertyGetterCore<System.Guid>(GetCountryIDImpl),
					out interceptValue))
				return interceptValue;
				return GetCountryIDImpl();
			}
			set
			{
				if (!SetInterceptor("CountryID", value,
					new PropertySetterCore<System.Guid>(SetCountryIDImpl)))
				SetCountryIDImpl(value);
			}
		}

		private System.Guid GetCountryIDImpl()
		{
			return (System.Guid)GetColumnValue(CountryIDColumn, typeof(System.Guid), false);
		}

		private void SetCountryIDImpl(System.Guid value)
		{
			this.SetColumnValue(CountryIDColumn, value);
		}

		/// <summary>
		/// Returns the <see cref="DataColumn"/> object for the <see cref="CountryGroupID"/> property.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn CountryGroupIDColumn
		{
			get { return TypedTable.CountryGroupIDColumn; }
		}

		/// <summary>
		/// Gets or sets the CountryGroupID value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CountryGroupID
		{
			get 
			{
				System.Guid interceptValue;
				if (GetInterceptor("CountryGroupID",
					new PropertyGetterCore<System.Guid>(GetCountryGroupIDImpl),
					out interceptValue))
				return interceptValue;
				return GetCountryGroupIDImpl();
			}
			set
			{
				if (!SetInterceptor("CountryGroupID", value,
					new PropertySetterCore<System.Guid>(SetCountryGroupIDImpl)))
				SetCountryGroupIDImpl(value);
			}
		}

		private System.Guid GetCountryGroupIDImpl()
		{
			return (System.Guid)GetColumnValue(CountryGroupIDColumn, typeof(System.Guid), false);
		}

		private void SetCountryGroupIDImpl(System.Guid value)
		{
			this.SetColumnValue(CountryGroupIDColumn, value);
		}

		/// <summary>
		/// Returns the <see cref="DataColumn"/> object for the <see cref="RowVersion"/> property.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// Gets or sets the RowVersion value.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual System.Int32 RowVersion
		{
			get 
			{
				System.Int32 interceptValue;
				if (GetInterceptor("RowVersion",
					new PropertyGetterCore<System.Int32>(GetRowVersionImpl),
					out interceptValue))
				return interceptValue;
				return GetRowVersionImpl();
			}
			set
			{
				if (!SetInterceptor("RowVersion", value,
					new PropertySetterCore<System.Int32>(SetRowVersionImpl)))
				SetRowVersionImpl(value);
			}
		}

		private System.Int32 GetRowVersionImpl()
		{
			return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}

		private void SetRowVersionImpl(System.Int32 value)
		{
			this.SetColumnValue(RowVersionColumn, value);
		}

		/// <summary>
		/// Returns the <see cref="DataColumn"/> object for the <see cref="ModifiedOn"/> property.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// Gets or sets the ModifiedOn value.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime? ModifiedOn
		{
			get 
			{
				System.DateTime? interceptValue;
				if (GetInterceptor("ModifiedOn",
					new PropertyGetterCore<System.DateTime?>(GetModifiedOnImpl),
					out interceptValue))
				return interceptValue;
				return GetModifiedOnImpl();
			}
			set
			{
				if (!SetInterceptor("ModifiedOn", value,
					new PropertySetterCore<System.DateTime?>(SetModifiedOnImpl)))
				SetModifiedOnImpl(value);
			}
		}

		private System.DateTime? GetModifiedOnImpl()
		{
			return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
		}

		private void SetModifiedOnImpl(System.DateTime? value)
		{
			this.SetColumnValue(ModifiedOnColumn, value);
		}

		#endregion

		#region EntityColumn Public Static Fields

		/// <summary>
		/// Metadata about the CountryCountryGroupID property.
		/// </summary>
		public static readonly EntityColumn CountryCountryGroupIDEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "CountryCountryGroupID", typeof(System.Guid), false, true);

		/// <summary>
		/// Metadata about the CountryID property.
		/// </summary>
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "CountryID", typeof(System.Guid), false, false);

		/// <summary>
		/// Metadata about the CountryGroupID property.
		/// </summary>
		public static readonly EntityColumn CountryGroupIDEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "CountryGroupID", typeof(System.Guid), false, false);

		/// <summary>
		/// Metadata about the RowVersion property.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "RowVersion", typeof(System.Int32), false, false);

		/// <summary>
		/// Metadata about the ModifiedOn property.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "ModifiedOn", typeof(System.DateTime), true, false);

		#endregion
	}

	#endregion
}
