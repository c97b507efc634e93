using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Data.SqlTypes;
using System.ComponentModel.Design;
using System.Data.SqlClient;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// DataTable class for Taxline.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class TaxlineDataTable : CYRETIXBusinessObjectDataTable	, IRdbTable {

		private DataColumn mTaxlineIDColumn;
		private DataColumn mItemIDColumn;
		private DataColumn mBaseAmountColumn;
		private DataColumn mBaseQuantityColumn;
		private DataColumn mPaymentMethodIDColumn;
		private DataColumn mAmountColumn;
		private DataColumn mTypeIDColumn;
		private DataColumn mRateIDColumn;
		private DataColumn mOverrideCodeIDColumn;
		private DataColumn mRowVersionColumn;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TaxlineDataTable() {

		}

		/// <summary>
		/// Constructor used during deserialization.
		/// </summary>
		protected TaxlineDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext) {
		}


		/// <summary>
		/// Creates the row.
		/// </summary>
		/// <param name="pRowBuilder">The row builder.</param>
		/// <returns>A TaxlineDataRow.</returns>
		protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new Taxline(pRowBuilder);
		}

		/// <summary>
		/// Gets the type of the row.
		/// </summary>
		/// <returns>An EntityRow type.</returns>
		protected override Type GetRowType() {
			return typeof(Taxline);
		}


		public override string DataSourceKeyName {
			get { return "default"; }
		}

		/// <summary>
		/// Gets the TaxlineID column.
		/// </summary>
		public DataColumn TaxlineIDColumn {
			get { 
				if(mTaxlineIDColumn != null) return mTaxlineIDColumn;
				mTaxlineIDColumn = base.GetColumn("TaxlineID", true);
				return mTaxlineIDColumn;
			}
		}

		/// <summary>
		/// Gets the ItemID column.
		/// </summary>
		public DataColumn ItemIDColumn {
			get { 
				if(mItemIDColumn != null) return mItemIDColumn;
				mItemIDColumn = base.GetColumn("ItemID", true);
				return mItemIDColumn;
			}
		}

		/// <summary>
		/// Gets the BaseAmount column.
		/// </summary>
		public DataColumn BaseAmountColumn {
			get { 
				if(mBaseAmountColumn != null) return mBaseAmountColumn;
				mBaseAmountColumn = base.GetColumn("BaseAmount", true);
				return mBaseAmountColumn;
			}
		}

		/// <summary>
		/// Gets the BaseQuantity column.
		/// </summary>
		public DataColumn BaseQuantityColumn {
			get { 
				if(mBaseQuantityColumn != null) return mBaseQuantityColumn;
				mBaseQuantityColumn = base.GetColumn("BaseQuantity", true);
				return mBaseQuantityColumn;
			}
		}

		/// <summary>
		/// Gets the PaymentMethodID column.
		/// </summary>
		public DataColumn PaymentMethodIDColumn {
			get { 
				if(mPaymentMethodIDColumn != null) return mPaymentMethodIDColumn;
				mPaymentMethodIDColumn = base.GetColumn("PaymentMethodID", true);
				return mPaymentMethodIDColumn;
			}
		}

		/// <summary>
		/// Gets the Amount column.
		/// </summary>
		public DataColumn AmountColumn {
			get { 
				if(mAmountColumn != null) return mAmountColumn;
				mAmountColumn = base.GetColumn("Amount", true);
				return mAmountColumn;
			}
		}

		/// <summary>
		/// Gets the TypeID column.
		/// </summary>
		public DataColumn TypeIDColumn {
			get { 
				if(mTypeIDColumn != null) return mTypeIDColumn;
				mTypeIDColumn = base.GetColumn("TypeID", true);
				return mTypeIDColumn;
			}
		}

		/// <summary>
		/// Gets the RateID column.
		/// </summary>
		public DataColumn RateIDColumn {
			get { 
				if(mRateIDColumn != null) return mRateIDColumn;
				mRateIDColumn = base.GetColumn("RateID", true);
				return mRateIDColumn;
			}
		}

		/// <summary>
		/// Gets the OverrideCodeID column.
		/// </summary>
		public DataColumn OverrideCodeIDColumn {
			get { 
				if(mOverrideCodeIDColumn != null) return mOverrideCodeIDColumn;
				mOverrideCodeIDColumn = base.GetColumn("OverrideCodeID", true);
				return mOverrideCodeIDColumn;
			}
		}

		/// <summary>
		/// Gets the RowVersion column.
		/// </summary>
		public DataColumn RowVersionColumn {
			get { 
				if(mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = base.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}



		/// <summary>
		/// Abstract method implemented by descendant classes that returns a set of mapping information used while performing updates.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
	 
			var info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "Declaration";
			info.SourceTableName = "Taxline";
			info.ConcurrencyColumnName = "RowVersion";
			info.SourceColumnNames="*";

			// Clear any ColumnMappings created from a schema-load and rebuild
			DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("TaxlineID","TaxlineID");
			columnMappings.Add("ItemID","ItemID");
			columnMappings.Add("BaseAmount","BaseAmount");
			columnMappings.Add("BaseQuantity","BaseQuantity");
			columnMappings.Add("PaymentMethodID","PaymentMethodID");
			columnMappings.Add("Amount","Amount");
			columnMappings.Add("TypeID","TypeID");
			columnMappings.Add("RateID","RateID");
			columnMappings.Add("OverrideCodeID","OverrideCodeID");
			columnMappings.Add("RowVersion","RowVersion");
			return info;
		}

	 
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

	 
	 

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			TaxlineIDColumn.Caption = "TaxlineID";
			ItemIDColumn.Caption = "ItemID";
			BaseAmountColumn.Caption = "BaseAmount";
			BaseQuantityColumn.Caption = "BaseQuantity";
			PaymentMethodIDColumn.Caption = "PaymentMethodID";
			AmountColumn.Caption = "Amount";
			TypeIDColumn.Caption = "TypeID";
			RateIDColumn.Caption = "RateID";
			OverrideCodeIDColumn.Caption = "OverrideCodeID";
			RowVersionColumn.Caption = "RowVersion";
  
		}


	}// End of DataTable class



 
}// End of namespace
