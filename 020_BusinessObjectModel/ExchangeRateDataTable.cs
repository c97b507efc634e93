/*
 * Typed DataTable for exchange rate rows. It creates ExchangeRate instances as its rows and caches
 * each of its seven DataColumns the first time it is read. Rows reach those columns through
 * ExchangeRateDataRow.TypedTable. CreateTableMappingInfo maps the table to the source table
 * ExchangeRate under owner System, and InitColumnProperties sets the display captions after the
 * base class has run.
 */
using System;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using System.Data;
using System.Data.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable, BindingBrowsable(false)]
    public class ExchangeRateDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        #region ctors

        public ExchangeRateDataTable()
            : base()
        {
        }

        /// <summary>
        /// Serialization constructor; it passes both arguments unchanged to the base class.
        /// </summary>
        protected ExchangeRateDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }

        #endregion //ctors
        #region CreateNewRow methods
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            // Every row this table builds is an ExchangeRate, which the row's TypedTable cast
            // depends on; GetRowType reports the same type.
            return new ExchangeRate(pRowBuilder);
        }

        protected override Type GetRowType()
        {
            return typeof(ExchangeRate);
        }
        #endregion

        #region Property Metadata
        /// <summary>
        /// Required by EntityTable
        /// </summary>
        public override string DataSourceKeyName
        {
            // Fixed key, the same value that ExchangeRateTypeDataTable returns.
            get { return "default"; }
        }
        #endregion
        #region Column Accessors

        public DataColumn ExchangeRateIDColumn
        {
            get
            {
                // Caches the column after the first GetColumn lookup. A null result is not cached,
                // so later calls look it up again. The other six accessors follow the same
                // pattern.
                if (mExchangeRateIDColumn != null) return mExchangeRateIDColumn;
                mExchangeRateIDColumn = GetColumn("ExchangeRateID", true);
                return mExchangeRateIDColumn;
            }
        }

        public DataColumn CurrencyIDColumn
        {
            get
            {
                if (mCurrencyIDColumn != null) return mCurrencyIDColumn;
                mCurrencyIDColumn = GetColumn("CurrencyID", true);
                return mCurrencyIDColumn;
            }
        }

        public DataColumn ExchangeRateTypeIDColumn
        {
            get
            {
                if (mExchangeRateTypeIDColumn != null) return mExchangeRateTypeIDColumn;
                mExchangeRateTypeIDColumn = GetColumn("ExchangeRateTypeID", true);
                return mExchangeRateTypeIDColumn;
            }
        }

        public DataColumn ExchangeRateColumn
        {
            get
            {
                if (mExchangeRateColumn != null) return mExchangeRateColumn;
                mExchangeRateColumn = GetColumn("ExchangeRate", true);
                return mExchangeRateColumn;
            }
        }

        public DataColumn ValidFromColumn
        {
            get
            {
                if (mValidFromColumn != null) return mValidFromColumn;
                mValidFromColumn = GetColumn("ValidFrom", true);
                return mValidFromColumn;
            }
        }

        public DataColumn ValidToColumn
        {
            get
            {
                if (mValidToColumn != null) return mValidToColumn;
                mValidToColumn = GetColumn("ValidTo", true);
                return mValidToColumn;
            }
        }

        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        #endregion
        #region Variables

        /// <summary>
        /// Caches for the accessors above; each stays null until its accessor is first read.
        /// </summary>
        private DataColumn mExchangeRateIDColumn;
        private DataColumn mCurrencyIDColumn;
        private DataColumn mExchangeRateTypeIDColumn;
        private DataColumn mExchangeRateColumn;
        private DataColumn mValidFromColumn;
        private DataColumn mValidToColumn;
        private DataColumn mRowVersionColumn;
        #endregion //Variables

        #region IRdbTable

		protected override TableMappingInfo CreateTableMappingInfo()
		{
			// Maps to the source table ExchangeRate owned by System, selects all source columns
			// and uses RowVersion for concurrency.
			var info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "System";
			info.SourceTableName = "ExchangeRate";
			info.ConcurrencyColumnName = "RowVersion";
			info.SourceColumnNames = "*";

			DataColumnMappingCollection colMapping = info.TableMapping.ColumnMappings;
			// Cleared first so the mapping holds exactly these seven same-name pairs, whatever the
			// new info object started with.
			colMapping.Clear();
			colMapping.Add("ExchangeRateID", "ExchangeRateID");
			colMapping.Add("CurrencyID", "CurrencyID");
			colMapping.Add("ExchangeRateTypeID", "ExchangeRateTypeID");
			colMapping.Add("ExchangeRate", "ExchangeRate");
			colMapping.Add("ValidFrom", "ValidFrom");
			colMapping.Add("ValidTo", "ValidTo");
			colMapping.Add("RowVersion", "RowVersion");
			return info;
		}

		protected override void UpdateTableMappingInfo()
		{
			// Adds nothing to the base behavior.
			base.UpdateTableMappingInfo();
		}
		#endregion

		#region InitColumnProperties

		public override void InitColumnProperties()
		{
			// The base initialization runs before the captions, each of which is set equal to its
			// column name; reading each accessor here also fills its cache.
			base.InitColumnProperties();
			ExchangeRateIDColumn.Caption = "ExchangeRateID";
			
			CurrencyIDColumn.Caption = "CurrencyID";
			
			ExchangeRateTypeIDColumn.Caption = "ExchangeRateTypeID";
			
			ExchangeRateColumn.Caption = "ExchangeRate";
						
			ValidFromColumn.Caption = "ValidFrom";
			
			ValidToColumn.Caption = "ValidTo";
			
			RowVersionColumn.Caption = "RowVersion";
			
		}
		#endregion //InitColumnProperties
    }
}
