#region ATTENTION!
/****************************************
**** WARNING ****
This file contains generated code and should be modified with caution.
If you make changes to this file, or intend to split the class over
multiple files, add the partial keyword to the types
that exist in this file and pass the generator option
(partialEntity) to the generator to prevent overwrite.
*****************************************/
#endregion
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Abstract typed DataRow for one removal record. It holds its own Guid key, Guid foreign keys
	/// to an ErtsInventory and a Shed, creation and modification audit columns, and an integer
	/// RowVersion. Each value and relation property offers the read or write to the base class's
	/// interceptor hooks before it touches the column.
	/// </summary>
	[Serializable]
	public abstract class InterShedRemovalDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		#region Constructors, etc.
		/// <summary>
		/// Only forwards the DataRowBuilder to the base, because ADO.NET supplies that builder when
		/// the owning table creates a row.
		/// </summary>
		protected InterShedRemovalDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
		#endregion
		#region EntityTable
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InterShedRemovalDataTable TypedTable
		{
			get
			{
				// Each column accessor below finds its DataColumn through this cast. The cast
				// throws InvalidCastException if the row's table is not an
				// InterShedRemovalDataTable.
				return (InterShedRemovalDataTable)Table;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			// Static, so callers can learn the table type without holding a row.
			return typeof(InterShedRemovalDataTable);
		}
		#endregion
		#region DataSource info (generated)
		///<summary>
		/// Variable to store the where clause used in retrieving
		/// data for this entity type.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause 
		{
			// Virtual, so a derived entity can return its own clause in place of this one.
			get
			{
				return @"";
			}
		}

		///<summary>
		/// Variable to store whether to force SQL "Distinct" for
		/// generated queries.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct 
		{
			// Virtual like SqlWhereClause; a derived entity can override it to return true.
			get
			{
				return false;
			}
		}
		#endregion
		#region Relations

		/// <summary>
		/// The relation name ties this property to the ErtsInventory_InterShedRemoval relation,
		/// queried in the parent direction.
		/// </summary>
		[RelationProperty("ErtsInventory_InterShedRemoval", QueryDirection.ParentQuery)]
		public virtual ErtsInventory ErtsInventory 
		{
			get
			{
				ErtsInventory vResult;
				// GetInterceptor gets the first chance to supply the value, keyed by the property
				// name string. The relation is looked up directly only when it returns false.
				if (this.GetInterceptor<ErtsInventory>("ErtsInventory", GetErtsInventoryImpl, out vResult))
				{
					return vResult;
				}
				return GetErtsInventoryImpl();
			}
			set
			{
				// GetErtsInventoryImpl is handed to SetInterceptor as a delegate. It is called
				// here directly only when SetInterceptor returns false.
				if (!this.SetInterceptor<ErtsInventory>("ErtsInventory", value, SetErtsInventoryImpl))
				{
					SetErtsInventoryImpl(value);
				}
			}
		}
		
		private ErtsInventory GetErtsInventoryImpl()
		{
			// Resolves the parent row through the named relation, using the default query strategy
			// of this row's PersistenceManager.
			return GetParent<ErtsInventory>(EntityRelations.ErtsInventory_InterShedRemoval, PersistenceManager.DefaultQueryStrategy);
		}
		
		
		private void SetErtsInventoryImpl(ErtsInventory value)
		{
			// Assigning null clears the foreign key column with SetNull instead of writing any
			// Guid into it.
			if (value == null)
			{
				SetNull(ErtsInventoryIDColumn);
			}
			else
			{
				// This three-argument overload receives the parent entity and the parent's own key
				// column. The foreign key is therefore filled from the parent's
				// ErtsInventoryIDColumn rather than from a Guid passed in.
				SetColumnValue(ErtsInventoryIDColumn, value, value.ErtsInventoryIDColumn);
			}

			// Raised after both branches, under the relation's property name.
			// SetErtsInventoryIDImpl, which writes the same column, makes no OnPropertyChanged
			// call of its own.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsInventory"));
		}

		/// <summary>
		/// Same get, set and interceptor pattern as ErtsInventory, over the Shed_InterShedRemoval
		/// relation.
		/// </summary>
		[RelationProperty("Shed_InterShedRemoval", QueryDirection.ParentQuery)]
		public virtual Shed Shed 
		{
			get
			{
				Shed vResult;
				if (this.GetInterceptor<Shed>("Shed", GetShedImpl, out vResult))
				{
					return vResult;
				}
				return GetShedImpl();
			}
			set
			{
				if (!this.SetInterceptor<Shed>("Shed", value, SetShedImpl))
				{
					SetShedImpl(value);
				}
			}
		}
		
		private Shed GetShedImpl()
		{
			return GetParent<Shed>(EntityRelations.Shed_InterShedRemoval, PersistenceManager.DefaultQueryStrategy);
		}
		
		
		private void SetShedImpl(Shed value)
		{
			if (value == null)
			{
				// As with ErtsInventory, null clears ShedIDColumn, and a non-null Shed supplies
				// the value from its own ShedIDColumn.
				SetNull(ShedIDColumn);
			}
			else
			{
				SetColumnValue(ShedIDColumn, value, value.ShedIDColumn);
			}

			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Shed"));
		}

		#endregion
		#region Columns

        /// <summary>
        /// Column accessors are hidden from the designer and from binding. They resolve through
        /// TypedTable on every call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn InterShedRemovalIDColumn 
		{
			get
			{
				return TypedTable.InterShedRemovalIDColumn;
			}
		}

		/// <summary>
		/// Read-only, because there is no setter. The key is still offered to GetInterceptor before
		/// the column is read.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid InterShedRemovalID 
		{
			get
			{
				Guid vResult;
				if (this.GetInterceptor<Guid>("InterShedRemovalID", GetInterShedRemovalIDImpl, out vResult))
				{
					return vResult;
				}
				return GetInterShedRemovalIDImpl();
			}
		}

        private Guid GetInterShedRemovalIDImpl()
        {
			// The third argument is false for every non-nullable column here. Only ModifiedOn and
			// ModifiedBy pass true.
			return (Guid) GetColumnValue(InterShedRemovalIDColumn, typeof(Guid), false);
        }
		/// <summary>
		/// Of the three flags, the second is true only for this key column, which also has no
		/// property setter. The first flag is false here.
		/// </summary>
		public static readonly EntityColumn InterShedRemovalIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.InterShedRemoval), "InterShedRemovalID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ErtsInventoryIDColumn 
		{
			get
			{
				return TypedTable.ErtsInventoryIDColumn;
			}
		}

		/// <summary>
		/// Writes the same column as the ErtsInventory relation setter, but takes a raw Guid and
		/// never looks at the parent entity.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ErtsInventoryID 
		{
			get
			{
				Guid vResult;
				if (this.GetInterceptor<Guid>("ErtsInventoryID", GetErtsInventoryIDImpl, out vResult))
				{
					return vResult;
				}
				return GetErtsInventoryIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<Guid>("ErtsInventoryID", value, SetErtsInventoryIDImpl))
				{
					SetErtsInventoryIDImpl(value);
				}
			}
		}

        private Guid GetErtsInventoryIDImpl()
        {
			return (Guid) GetColumnValue(ErtsInventoryIDColumn, typeof(Guid), false);
        }

        private void SetErtsInventoryIDImpl(Guid value)
        {
            // Writes the Guid straight into the column, with no OnPropertyChanged call here,
            // unlike the relation setter.
            SetColumnValue(ErtsInventoryIDColumn, value);
        }
		/// <summary>
		/// Its flags are the same as for the other non-nullable columns: first false, second false.
		/// </summary>
		public static readonly EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.InterShedRemoval), "ErtsInventoryID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ShedIDColumn 
		{
			get
			{
				return TypedTable.ShedIDColumn;
			}
		}

		/// <summary>
		/// Raw counterpart of the Shed relation, working on the same ShedIDColumn.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ShedID 
		{
			get
			{
				Guid vResult;
				if (this.GetInterceptor<Guid>("ShedID", GetShedIDImpl, out vResult))
				{
					return vResult;
				}
				return GetShedIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<Guid>("ShedID", value, SetShedIDImpl))
				{
					SetShedIDImpl(value);
				}
			}
		}

        private Guid GetShedIDImpl()
        {
			return (Guid) GetColumnValue(ShedIDColumn, typeof(Guid), false);
        }

        private void SetShedIDImpl(Guid value)
        {
            SetColumnValue(ShedIDColumn, value);
        }
		public static readonly EntityColumn ShedIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.InterShedRemoval), "ShedID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn 
		{
			get
			{
				return TypedTable.CreatedOnColumn;
			}
		}

		/// <summary>
		/// CreatedOn is non-nullable: it is read with the nullable flag false and cast straight to
		/// DateTime.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn 
		{
			get
			{
				DateTime vResult;
				if (this.GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out vResult))
				{
					return vResult;
				}
				return GetCreatedOnImpl();
			}
			set
			{
				if (!this.SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl))
				{
					SetCreatedOnImpl(value);
				}
			}
		}

        private DateTime GetCreatedOnImpl()
        {
			return (DateTime) GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
        }

        private void SetCreatedOnImpl(DateTime value)
        {
            SetColumnValue(CreatedOnColumn, value);
        }
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.InterShedRemoval), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn 
		{
			get
			{
				return TypedTable.CreatedByColumn;
			}
		}

		/// <summary>
		/// CreatedBy is a non-nullable Guid and follows the same pattern as CreatedOn.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid CreatedBy 
		{
			get
			{
				Guid vResult;
				if (this.GetInterceptor<Guid>("CreatedBy", GetCreatedByImpl, out vResult))
				{
					return vResult;
				}
				return GetCreatedByImpl();
			}
			set
			{
				if (!this.SetInterceptor<Guid>("CreatedBy", value, SetCreatedByImpl))
				{
					SetCreatedByImpl(value);
				}
			}
		}

        private Guid GetCreatedByImpl()
        {
			return (Guid) GetColumnValue(CreatedByColumn, typeof(Guid), false);
        }

        private void SetCreatedByImpl(Guid value)
        {
            SetColumnValue(CreatedByColumn, value);
        }
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.InterShedRemoval), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn 
		{
			get
			{
				return TypedTable.ModifiedOnColumn;
			}
		}

		/// <summary>
		/// The property type is DateTime?, while the DBDataType and the column type stay DateTime.
		/// Nullability comes only from the flag passed to GetColumnValue.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn 
		{
			get
			{
				DateTime? vResult;
				if (this.GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out vResult))
				{
					return vResult;
				}
				return GetModifiedOnImpl();
			}
			set
			{
				if (!this.SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl))
				{
					SetModifiedOnImpl(value);
				}
			}
		}

        private DateTime? GetModifiedOnImpl()
        {
			// Passes true as the third argument and casts the result to DateTime?. This is the
			// pattern that nullable columns use here.
			return (DateTime?) GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
        }

        private void SetModifiedOnImpl(DateTime? value)
        {
            // A null value is handed to SetColumnValue as it stands.
            SetColumnValue(ModifiedOnColumn, value);
        }
		/// <summary>
		/// The first flag is true only here and for ModifiedBy, the two properties that are
		/// nullable.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.InterShedRemoval), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn 
		{
			get
			{
				return TypedTable.ModifiedByColumn;
			}
		}

		/// <summary>
		/// ModifiedBy pairs with ModifiedOn. It is nullable in the same way, typed Guid? and read
		/// with the flag true.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ModifiedBy 
		{
			get
			{
				Guid? vResult;
				if (this.GetInterceptor<Guid?>("ModifiedBy", GetModifiedByImpl, out vResult))
				{
					return vResult;
				}
				return GetModifiedByImpl();
			}
			set
			{
				if (!this.SetInterceptor<Guid?>("ModifiedBy", value, SetModifiedByImpl))
				{
					SetModifiedByImpl(value);
				}
			}
		}

        private Guid? GetModifiedByImpl()
        {
			return (Guid?) GetColumnValue(ModifiedByColumn, typeof(Guid), true);
        }

        private void SetModifiedByImpl(Guid? value)
        {
            SetColumnValue(ModifiedByColumn, value);
        }
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.InterShedRemoval), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn 
		{
			get
			{
				return TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// RowVersion is an Int32 column that can be read and written, with the same interceptor
		/// hooks as the other columns.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual int RowVersion 
		{
			get
			{
				int vResult;
				if (this.GetInterceptor<int>("RowVersion", GetRowVersionImpl, out vResult))
				{
					return vResult;
				}
				return GetRowVersionImpl();
			}
			set
			{
				if (!this.SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
				{
					SetRowVersionImpl(value);
				}
			}
		}

        private int GetRowVersionImpl()
        {
			// Int32 and int are the same type, so this cast matches the int property.
			return (Int32) GetColumnValue(RowVersionColumn, typeof(Int32), false);
        }

        private void SetRowVersionImpl(int value)
        {
            SetColumnValue(RowVersionColumn, value);
        }
		/// <summary>
		/// typeof(int) here is the same Int32 type named in the DBDataType attribute.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.InterShedRemoval), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}
