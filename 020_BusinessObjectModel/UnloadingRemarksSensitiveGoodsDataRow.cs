/*
 * Gives typed access to one row of UnloadingRemarksSensitiveGoodsDataTable and to its parent
 * NctsUnloadingRemarksItem. Every property takes the same path: the public accessor first offers
 * the call to the base class interceptor under the property's name, and only when that declines
 * does a private Impl method read or write the DataColumn obtained through TypedTable. The
 * parent-relation setter writes into the same NctsUnloadingRemarksItemID column that the raw ID
 * property reads and writes. Static EntityColumn fields record each column's name, type, flags and
 * access.
 */
using System;
using System.ComponentModel;
using System.Data;

// For Custom attributes in FensaFen
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	// The base class of this entity.
	[Serializable()]
	public abstract class UnloadingRemarksSensitiveGoodsDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		protected UnloadingRemarksSensitiveGoodsDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		#region "TypedTable"
		[FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public UnloadingRemarksSensitiveGoodsDataTable TypedTable
		{
			get
			{
				// The cast throws InvalidCastException if the row belongs to a table of another
				// type, and every Column property below reads its DataColumn through it.
				return (UnloadingRemarksSensitiveGoodsDataTable) base.Table;
			}
		}
      [EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType()
		{
			// Gives the table type without needing an instance, the same type TypedTable casts to.
			return typeof(UnloadingRemarksSensitiveGoodsDataTable);
		}


		/// <summary>
		/// Return the SQL sent to the database when performing a SqlQuery that needs a WHERE clause.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]		public virtual string SqlWhereClause
		{
			get
			{
				// An empty string adds no extra filter unless a subclass overrides this.
				return "";
			}
		}

		[FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]		public virtual bool ForceSqlDistinct
		{
			get
			{
				// False leaves DISTINCT off unless a subclass overrides this.
				return false;
			}
		}
		#endregion
		// Begin property: NctsUnloadingRemarksItem
		[RelationProperty("NctsUnloadingRemarksItem_UnloadingRemarksSensitiveGoods", QueryDirection.ParentQuery)]
		public virtual NctsUnloadingRemarksItem NctsUnloadingRemarksItem
		{
			get
			{
				NctsUnloadingRemarksItem rValue;
				// When GetInterceptor returns true its out value is returned as is; otherwise the
				// Impl reads the row. Every getter below has this shape.
				if (GetInterceptor<NctsUnloadingRemarksItem>("NctsUnloadingRemarksItem", GetNctsUnloadingRemarksItemImpl, out rValue))
				{
					return rValue;
				}
				return this.GetNctsUnloadingRemarksItemImpl();
			}

			set
			{
				// The Impl runs from here only when SetInterceptor returns false; when it returns
				// true, this line does not call the Impl.
				if (!SetInterceptor<NctsUnloadingRemarksItem>("NctsUnloadingRemarksItem", value, SetNctsUnloadingRemarksItemImpl))
				{
					this.SetNctsUnloadingRemarksItemImpl(value);
				}
			}
		}

		private NctsUnloadingRemarksItem GetNctsUnloadingRemarksItemImpl()
		{
			// Looks up the parent through the named relation using the persistence manager's
			// default query strategy.
			return this.GetParent<NctsUnloadingRemarksItem>(EntityRelations.NctsUnloadingRemarksItem_UnloadingRemarksSensitiveGoods, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetNctsUnloadingRemarksItemImpl(NctsUnloadingRemarksItem value)
		{
			// A null item sets the foreign-key column to null; otherwise the value is taken from
			// the parent's own NctsUnloadingRemarksItemID column.
			if (value == null)
			{
				this.SetNull(NctsUnloadingRemarksItemIDColumn);
			}
			else
			{
				this.SetColumnValue(NctsUnloadingRemarksItemIDColumn, value, value.NctsUnloadingRemarksItemIDColumn);
			}
			// Raised on both branches and only after the column has been written, so listeners
			// read the new value.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsUnloadingRemarksItem"));
		}
		#region "Properties"

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn UnloadingRemarksSensitiveGoodsIDColumn
        {
            get
            {
                return TypedTable.UnloadingRemarksSensitiveGoodsIDColumn;
            }
        }

        /// <summary>
        /// No setter is declared, so this key is read-only through this class.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual Guid UnloadingRemarksSensitiveGoodsID
		{
			get
			{
				Guid rValue;
				if (GetInterceptor<Guid>("UnloadingRemarksSensitiveGoodsID", GetUnloadingRemarksSensitiveGoodsIDImpl, out rValue))
				{
					return rValue;
				}

				return this.GetUnloadingRemarksSensitiveGoodsIDImpl();	
			}

		}

		private Guid GetUnloadingRemarksSensitiveGoodsIDImpl()
		{
			// The false flag and the plain Guid cast rely on GetColumnValue handing back a Guid;
			// Code is the only property here that passes true.
			return (Guid) GetColumnValue(UnloadingRemarksSensitiveGoodsIDColumn, typeof(Guid), false);
		}

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn NctsUnloadingRemarksItemIDColumn
        {
            get
            {
                return TypedTable.NctsUnloadingRemarksItemIDColumn;
            }
        }

        [DBDataType(typeof(Guid))]
		public virtual Guid NctsUnloadingRemarksItemID
		{
			get
			{
				Guid rValue;
				if (GetInterceptor<Guid>("NctsUnloadingRemarksItemID", GetNctsUnloadingRemarksItemIDImpl, out rValue))
				{
					return rValue;
				}

				return this.GetNctsUnloadingRemarksItemIDImpl();	
			}

			set
			{
				// Goes through SetNctsUnloadingRemarksItemIDImpl, which itself raises no
				// NctsUnloadingRemarksItem change notification, unlike
				// SetNctsUnloadingRemarksItemImpl.
				if (!SetInterceptor<Guid>("NctsUnloadingRemarksItemID", value, SetNctsUnloadingRemarksItemIDImpl))
				{
					this.SetNctsUnloadingRemarksItemIDImpl(value);
				}
			}
		}

		private Guid GetNctsUnloadingRemarksItemIDImpl()
		{
			return (Guid) GetColumnValue(NctsUnloadingRemarksItemIDColumn, typeof(Guid), false);
		}

		private void SetNctsUnloadingRemarksItemIDImpl(Guid value)
		{
			SetColumnValue(NctsUnloadingRemarksItemIDColumn, value);
		}
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn CodeColumn
        {
            get
            {
                return TypedTable.CodeColumn;
            }
        }

        [DBDataType(typeof(bool))]
		public virtual Nullable<bool> Code
		{
			get
			{
				Nullable<bool> rValue;
				if (GetInterceptor<Nullable<bool>>("Code", GetCodeImpl, out rValue))
				{
					return rValue;
				}

				return this.GetCodeImpl();	
			}

			set
			{
				if (!SetInterceptor<Nullable<bool>>("Code", value, SetCodeImpl))
				{
					this.SetCodeImpl(value);
				}
			}
		}

		private Nullable<bool> GetCodeImpl()
		{
			// Passes true and casts to Nullable<bool>, so a null column value can come back as
			// null instead of a bool.
			return (Nullable<bool>) GetColumnValue(CodeColumn, typeof(bool), true);
		}

		private void SetCodeImpl(Nullable<bool> value)
		{
			SetColumnValue(CodeColumn, value);
		}
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn QuantityColumn
        {
            get
            {
                return TypedTable.QuantityColumn;
            }
        }

        [DBDataType(typeof(decimal))]
		public virtual decimal Quantity
		{
			get
			{
				decimal rValue;
				if (GetInterceptor<decimal>("Quantity", GetQuantityImpl, out rValue))
				{
					return rValue;
				}

				return this.GetQuantityImpl();	
			}

			set
			{
				if (!SetInterceptor<decimal>("Quantity", value, SetQuantityImpl))
				{
					this.SetQuantityImpl(value);
				}
			}
		}

		private decimal GetQuantityImpl()
		{
			// The non-nullable decimal cast depends on GetColumnValue returning a decimal, since
			// the flag here is false.
			return (decimal) GetColumnValue(QuantityColumn, typeof(decimal), false);
		}

		private void SetQuantityImpl(decimal value)
		{
			SetColumnValue(QuantityColumn, value);
		}

		#endregion "Properties"

		#region "EntityColumns"

		/// <summary>
		/// Arguments give owning entity type, column name, value type, three flags and access type.
		/// The first flag is true only for Code, the one nullable property; the second is true only
		/// for this ID, the one property without a setter. All four columns are ReadWrite.
		/// </summary>
		public static readonly EntityColumn UnloadingRemarksSensitiveGoodsIDEntityColumn = new EntityColumn(typeof(UnloadingRemarksSensitiveGoods), "UnloadingRemarksSensitiveGoodsID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn NctsUnloadingRemarksItemIDEntityColumn = new EntityColumn(typeof(UnloadingRemarksSensitiveGoods), "NctsUnloadingRemarksItemID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(UnloadingRemarksSensitiveGoods), "Code", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(UnloadingRemarksSensitiveGoods), "Quantity", typeof(decimal), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion "EntityColumns"
	}
}
