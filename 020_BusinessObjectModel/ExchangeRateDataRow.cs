/*
 * Typed data row for one exchange rate record. Each column has a DataColumn accessor taken from
 * the owning ExchangeRateDataTable, and a property that first offers the read or write to the base
 * class interceptor and otherwise falls back to a private Impl method that works on the column
 * directly. The Currency and ExchangeRateType parent relations are looked up through GetParent and
 * are written into the CurrencyID and ExchangeRateTypeID columns. The static EntityColumn fields
 * describe the same seven columns as metadata. Every column accessor goes through TypedTable, so
 * the row depends on being owned by an ExchangeRateDataTable.
 */
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public abstract class ExchangeRateDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        protected ExchangeRateDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {


        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public ExchangeRateDataTable TypedTable
        {
            // Casts the base DataRow.Table, and every column accessor below relies on this cast; a
            // row owned by any other table type makes it throw InvalidCastException.
            get { return (ExchangeRateDataTable) Table; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(ExchangeRateDataTable);
        }

        /// <summary>
        /// SqlWhereClause returns an empty string and ForceSqlDistinct returns false; both are
        /// virtual, so derived rows may override them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual String SqlWhereClause
        {
            get { return "";  }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

		/// <summary>
		/// Parent side of the Currency_ExchangeRate relation.
		/// </summary>
		[RelationProperty("Currency_ExchangeRate", QueryDirection.ParentQuery)]
		public virtual Currency Currency 
		{
			get
			{
				Currency impl;
				// A true return means the interceptor handled the read, and its out value is
				// returned; on false the parent is looked up directly. GetCurrencyImpl is handed
				// to the interceptor as a delegate.
				if (GetInterceptor<Currency>("Currency", GetCurrencyImpl, out impl)) {
					return impl;
				} else {
					return GetCurrencyImpl();
				}
			}
			set
			{
				// A false return means nothing handled the write, so SetCurrencyImpl stores the
				// value; on true the local write is skipped.
				if (!SetInterceptor<Currency>("Currency", value, SetCurrencyImpl)) {
					SetCurrencyImpl(value);
				}
			}
        }

		Currency GetCurrencyImpl() 
		{
            // Looks up the parent through EntityRelations.Currency_ExchangeRate, using the
            // persistence manager's default query strategy.
            return GetParent<Currency> (EntityRelations.Currency_ExchangeRate, PersistenceManager.DefaultQueryStrategy);
        }

		void SetCurrencyImpl(Currency value) 
		{
            // A null parent clears CurrencyID through SetNull. Otherwise the call passes the
            // parent entity together with the parent's own CurrencyIDColumn as the source of the
            // value.
            if (value == null) 
			{
                SetNull(CurrencyIDColumn);
            } 
			else 
			{
                SetColumnValue(CurrencyIDColumn, value, value.CurrencyIDColumn);
            }

            // Raised after both branches, under the relation property name "Currency" rather than
            // "CurrencyID".
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Currency"));
        }
        /// <summary>
        /// Same pattern as Currency. This is the parent side of ExchangeRateType_ExchangeRate, and
        /// ExchangeRateTypeDataRow.ExchangeRates reads the same relation from the child side.
        /// </summary>
        [RelationProperty("ExchangeRateType_ExchangeRate", QueryDirection.ParentQuery)]
		public virtual ExchangeRateType ExchangeRateType 
		{
			get
			{
				ExchangeRateType impl;
				if (GetInterceptor<ExchangeRateType>("ExchangeRateType", GetExchangeRateTypeImpl, out impl)) {
					return impl;
				} else {
					return GetExchangeRateTypeImpl();
				}
			}
			set
			{
				if (!SetInterceptor<ExchangeRateType>("ExchangeRateType", value, SetExchangeRateTypeImpl)) {
					SetExchangeRateTypeImpl(value);
				}
			}
        }

		ExchangeRateType GetExchangeRateTypeImpl() 
		{
            return GetParent<ExchangeRateType> (EntityRelations.ExchangeRateType_ExchangeRate, PersistenceManager.DefaultQueryStrategy);
        }

		void SetExchangeRateTypeImpl(ExchangeRateType value) 
		{
            // As with Currency, null goes to SetNull, and any other value is taken from the
            // parent's ExchangeRateTypeIDColumn.
            if (value == null) 
			{
                SetNull(ExchangeRateTypeIDColumn);
            } 
			else 
			{
                SetColumnValue(ExchangeRateTypeIDColumn, value, value.ExchangeRateTypeIDColumn);
            }

            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExchangeRateType"));
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ExchangeRateIDColumn
		{
			get { return TypedTable.ExchangeRateIDColumn; }
		}
		
		/// <summary>
		/// Read-only: unlike every other column here, it has no setter, and
		/// ExchangeRateIDEntityColumn is the only entity column whose fifth constructor argument is
		/// true.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ExchangeRateID
		{
			get
			{
				Guid impl;
				if (GetInterceptor<Guid>("ExchangeRateID", GetExchangeRateIDImpl, out impl)) {
					return impl;
				} else {
					return GetExchangeRateIDImpl();
				}
			}
		}

		Guid GetExchangeRateIDImpl() 
		{
            // Every non-nullable column here passes false as the third argument; only ValidTo
            // passes true.
            return (Guid) GetColumnValue(ExchangeRateIDColumn, typeof(Guid), false);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CurrencyIDColumn
		{
			get { return TypedTable.CurrencyIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid CurrencyID
		{
			get
			{
				Guid impl;
				if (GetInterceptor<Guid>("CurrencyID", GetCurrencyIDImpl, out impl)) {
					return impl;
				} else {
					return GetCurrencyIDImpl();
				}
			}
			set
			{
				if (!SetInterceptor<Guid>("CurrencyID", value, SetCurrencyIDImpl)) {
					SetCurrencyIDImpl(value);
				}
			}
		}

		Guid GetCurrencyIDImpl() 
		{
            return (Guid) GetColumnValue(CurrencyIDColumn, typeof(Guid), false);
        }

		void SetCurrencyIDImpl(Guid value) 
		{
            SetColumnValue(CurrencyIDColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ExchangeRateTypeIDColumn
		{
			get { return TypedTable.ExchangeRateTypeIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid ExchangeRateTypeID
		{
			get
			{
				Guid impl;
				if (GetInterceptor<Guid>("ExchangeRateTypeID", GetExchangeRateTypeIDImpl, out impl)) {
					return impl;
				} else {
					return GetExchangeRateTypeIDImpl();
				}
			}
			set
			{
				if (!SetInterceptor<Guid>("ExchangeRateTypeID", value, SetExchangeRateTypeIDImpl)) {
					SetExchangeRateTypeIDImpl(value);
				}
			}
		}

		Guid GetExchangeRateTypeIDImpl() 
		{
            return (Guid) GetColumnValue(ExchangeRateTypeIDColumn, typeof(Guid), false);
        }

		void SetExchangeRateTypeIDImpl(Guid value) 
		{
            SetColumnValue(ExchangeRateTypeIDColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ExchangeRateColumn
		{
			get { return TypedTable.ExchangeRateColumn; }
		}
		
		[DBDataType(typeof(decimal))]
		public virtual decimal ExchangeRate
		{
			get
			{
				decimal impl;
				if (GetInterceptor<decimal>("ExchangeRate", GetExchangeRateImpl, out impl)) {
					return impl;
				} else {
					return GetExchangeRateImpl();
				}
			}
			set
			{
				if (!SetInterceptor<decimal>("ExchangeRate", value, SetExchangeRateImpl)) {
					SetExchangeRateImpl(value);
				}
			}
		}

		decimal GetExchangeRateImpl() 
		{
            return (decimal) GetColumnValue(ExchangeRateColumn, typeof(decimal), false);
        }

		void SetExchangeRateImpl(decimal value) 
		{
            SetColumnValue(ExchangeRateColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ValidFromColumn
		{
			get { return TypedTable.ValidFromColumn; }
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime ValidFrom
		{
			get
			{
				DateTime impl;
				if (GetInterceptor<DateTime>("ValidFrom", GetValidFromImpl, out impl)) {
					return impl;
				} else {
					return GetValidFromImpl();
				}
			}
			set
			{
				if (!SetInterceptor<DateTime>("ValidFrom", value, SetValidFromImpl)) {
					SetValidFromImpl(value);
				}
			}
		}

		DateTime GetValidFromImpl() 
		{
            return (DateTime) GetColumnValue(ValidFromColumn, typeof(DateTime), false);
        }

		void SetValidFromImpl(DateTime value) 
		{
            SetColumnValue(ValidFromColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ValidToColumn
		{
			get { return TypedTable.ValidToColumn; }
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ValidTo
		{
			get
			{
				DateTime? impl;
				if (GetInterceptor<DateTime?>("ValidTo", GetValidToImpl, out impl)) {
					return impl;
				} else {
					return GetValidToImpl();
				}
			}
			set
			{
				if (!SetInterceptor<DateTime?>("ValidTo", value, SetValidToImpl)) {
					SetValidToImpl(value);
				}
			}
		}

		DateTime? GetValidToImpl() 
		{
            // Reads with typeof(DateTime) and true, then casts to DateTime?. This is the only
            // nullable column, which matches the true fourth argument of ValidToEntityColumn.
            return (DateTime?) GetColumnValue(ValidToColumn, typeof(DateTime), true);
        }

		void SetValidToImpl(DateTime? value) 
		{
            // A null value goes straight to SetColumnValue; unlike the relation setters, there is
            // no SetNull branch.
            SetColumnValue(ValidToColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}
		
		/// <summary>
		/// ExchangeRateDataTable names RowVersion as the concurrency column in its table mapping.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get
			{
				int impl;
				if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out impl)) {
					return impl;
				} else {
					return GetRowVersionImpl();
				}
			}
			set
			{
				if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) {
					SetRowVersionImpl(value);
				}
			}
		}

		int GetRowVersionImpl() 
		{
            return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
        }

		void SetRowVersionImpl(int value) 
		{
            SetColumnValue(RowVersionColumn, value);
        }

		/// <summary>
		/// Static metadata for the seven columns, each declared against typeof(ExchangeRate) rather
		/// than this abstract type. The flag arguments differ only for ExchangeRateID (fifth
		/// argument true) and ValidTo (fourth argument true).
		/// </summary>
		public static readonly EntityColumn ExchangeRateIDEntityColumn = new EntityColumn(typeof(ExchangeRate), "ExchangeRateID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CurrencyIDEntityColumn = new EntityColumn(typeof(ExchangeRate), "CurrencyID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ExchangeRateTypeIDEntityColumn = new EntityColumn(typeof(ExchangeRate), "ExchangeRateTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ExchangeRateEntityColumn = new EntityColumn(typeof(ExchangeRate), "ExchangeRate", typeof(decimal), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ValidFromEntityColumn = new EntityColumn(typeof(ExchangeRate), "ValidFrom", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ValidToEntityColumn = new EntityColumn(typeof(ExchangeRate), "ValidTo", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExchangeRate), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
