/*
 * Typed data row for an exchange rate type. It exposes the ID, a Type text of at most 15
 * characters, a row version, and the list of exchange rates linked to it. Each property offers the
 * access to the base interceptor first and otherwise falls back to a private Impl that reads or
 * writes the column found through TypedTable.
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
    public abstract class ExchangeRateTypeDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        protected ExchangeRateTypeDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {


        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public ExchangeRateTypeDataTable TypedTable
        {
            // The cast throws InvalidCastException if the row's table is not an
            // ExchangeRateTypeDataTable.
            get { return (ExchangeRateTypeDataTable) Table; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(ExchangeRateTypeDataTable);
        }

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
        /// Child side of the relation whose parent side is ExchangeRateDataRow.ExchangeRateType. It
        /// is read-only, so links are changed from the ExchangeRate end through its
        /// ExchangeRateType or ExchangeRateTypeID setter.
        /// </summary>
        [RelationProperty("ExchangeRateType_ExchangeRate", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ExchangeRate> ExchangeRates 
		{
			get
			{
				ReadOnlyEntityList<ExchangeRate> impl;
				if (GetInterceptor<ReadOnlyEntityList<ExchangeRate>>("ExchangeRates", GetExchangeRatesImpl, out impl)) {
					return impl;
				} else {
                    return GetExchangeRatesImpl();
				}
			}
        }

		ReadOnlyEntityList<ExchangeRate> GetExchangeRatesImpl()
		{
			// Uses GetManagedChildren over that relation and passes no query strategy, unlike
			// GetParent on the child row.
			return GetManagedChildren<ExchangeRate>(EntityRelations.ExchangeRateType_ExchangeRate);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ExchangeRateTypeIDColumn
		{
			get { return TypedTable.ExchangeRateTypeIDColumn; }
		}
		
		/// <summary>
		/// No setter, so the ID can only be read; ExchangeRateTypeIDEntityColumn is the only entity
		/// column here whose fifth argument is true.
		/// </summary>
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
		}

		Guid GetExchangeRateTypeIDImpl() 
		{
            return (Guid) GetColumnValue(ExchangeRateTypeIDColumn, typeof(Guid), false);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn TypeColumn
		{
			get { return TypedTable.TypeColumn; }
		}
		
		/// <summary>
		/// The 15-character limit exists only as this attribute; SetTypeImpl passes the string to
		/// SetColumnValue without checking its length.
		/// </summary>
		[MaxTextLength(15), DBDataType(typeof(String))]
		public virtual String Type
		{
			get
			{
				String impl;
				if (GetInterceptor<String>("Type", GetTypeImpl, out impl)) {
					return impl;
				} else {
					return GetTypeImpl();
				}
			}
			set
			{
				if (!SetInterceptor<String>("Type", value, SetTypeImpl)) {
					SetTypeImpl(value);
				}
			}
		}

		String GetTypeImpl() 
		{
            // Read with false, like the other non-nullable columns, then cast to String.
            return (String) GetColumnValue(TypeColumn, typeof(String), false);
        }

		void SetTypeImpl(String value) 
		{
            SetColumnValue(TypeColumn, value);
        }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}
		
		/// <summary>
		/// ExchangeRateTypeDataTable names RowVersion as the concurrency column in its mapping.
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
		/// Metadata declared against typeof(ExchangeRateType); only the ID entry differs in its
		/// flags.
		/// </summary>
		public static readonly EntityColumn ExchangeRateTypeIDEntityColumn = new EntityColumn(typeof(ExchangeRateType), "ExchangeRateTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn TypeEntityColumn = new EntityColumn(typeof(ExchangeRateType), "Type", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExchangeRateType), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
