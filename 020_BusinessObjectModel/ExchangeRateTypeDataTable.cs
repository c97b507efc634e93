/*
 * Typed DataTable for exchange rate type rows. It builds ExchangeRateType rows, caches its three
 * DataColumns the first time each is read, and maps itself to the source table ExchangeRateType
 * under owner System, with RowVersion as the concurrency column. Its structure mirrors
 * ExchangeRateDataTable.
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
    public class ExchangeRateTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        #region ctors

        public ExchangeRateTypeDataTable()
            : base()
        {
        }

        protected ExchangeRateTypeDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }

        #endregion //ctors
        #region CreateNewRow methods
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            // This factory and GetRowType must both name ExchangeRateType, because
            // ExchangeRateTypeDataRow.TypedTable casts back to this table type.
            return new ExchangeRateType(pRowBuilder);
        }

        protected override Type GetRowType()
        {
            return typeof(ExchangeRateType);
        }
        #endregion

        #region Property Metadata
        /// <summary>
        /// Required by EntityTable
        /// </summary>
        public override string DataSourceKeyName
        {
            get { return "default"; }
        }
        #endregion
        #region Column Accessors

        public DataColumn ExchangeRateTypeIDColumn
        {
            get
            {
                // Cached once GetColumn returns a non-null column; a null result leaves the field
                // empty, so the lookup repeats on the next call.
                if (mExchangeRateTypeIDColumn != null) return mExchangeRateTypeIDColumn;
                mExchangeRateTypeIDColumn = GetColumn("ExchangeRateTypeID", true);
                return mExchangeRateTypeIDColumn;
            }
        }

        public DataColumn TypeColumn
        {
            get
            {
                if (mTypeColumn != null) return mTypeColumn;
                mTypeColumn = GetColumn("Type", true);
                return mTypeColumn;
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
        private DataColumn mExchangeRateTypeIDColumn;
        private DataColumn mTypeColumn;
        private DataColumn mRowVersionColumn;
        #endregion //Variables

        #region IRdbTable

		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "System";
			info.SourceTableName = "ExchangeRateType";
			info.ConcurrencyColumnName = "RowVersion";
			// All source columns are selected, and the mapping below pairs the three names one to
			// one.
			info.SourceColumnNames = "*";

			DataColumnMappingCollection colMapping = info.TableMapping.ColumnMappings;
			// Cleared before adding, so no earlier mapping entries remain beside these three.
			colMapping.Clear();
			colMapping.Add("ExchangeRateTypeID", "ExchangeRateTypeID");
			colMapping.Add("Type", "Type");
			colMapping.Add("RowVersion", "RowVersion");
			return info;
		}

		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		#endregion

		#region InitColumnProperties

		public override void InitColumnProperties()
		{
			// The base runs first. Each caption is then set to its column name, and reading the
			// accessors also fills their caches.
			base.InitColumnProperties();
			ExchangeRateTypeIDColumn.Caption = "ExchangeRateTypeID";
			
			TypeColumn.Caption = "Type";
						
			RowVersionColumn.Caption = "RowVersion";
			
		}
		#endregion //InitColumnProperties
    }
}
