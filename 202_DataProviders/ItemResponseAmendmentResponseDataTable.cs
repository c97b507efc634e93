using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Transactions;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>

	/// This class supports the DevForce infrastructure and is not intended to be used directly from your code.

	/// </summary>

	[Serializable]

	[BindingBrowsable(false)]

	public class ItemResponseAmendmentResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

		private DataColumn mItemResponseAmendmentResponseIDColumn;
		private DataColumn mItemResponseIDColumn;
		private DataColumn mAmendmentResponseIDColumn;

		/// <summary>

		/// Creates a new instance of this EntityTable class.

		/// </summary>

		public ItemResponseAmendmentResponseDataTable() {
		}

		/// <summary>

		/// This method supports the DevForce infrastructure and is not intended to be used directly from your code.

		/// </summary>

		protected ItemResponseAmendmentResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

		/// <summary>

		/// This method supports the DevForce infrastructure and is not intended to be used directly from your code.

		/// </summary>

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ItemResponseAmendmentResponse(pRowBuilder);
		}

		/// <summary>

		/// This method supports the DevForce infrastructure and is not intended to be used directly from your code.

		/// </summary>

		protected override Type GetRowType() {
			return typeof(ItemResponseAmendmentResponse);
		}

		/// <summary>

		/// Returns the name of the default IDataSource configuration associated with this EntityTable type.

		/// </summary>

		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		/// <summary>

		/// Gets the <see cref="System.Data.DataColumn"/> corresponding to the <c>ItemResponseAmendmentResponseID</c> property.

		/// </summary>

		public DataColumn ItemResponseAmendmentResponseIDColumn {
			get {
				if (mItemResponseAmendmentResponseIDColumn != null) return mItemResponseAmendmentResponseIDColumn;
				mItemResponseAmendmentResponseIDColumn = base.GetColumn("ItemResponseAmendmentResponseID", true);
				return mItemResponseAmendmentResponseIDColumn;
			}
		}

		/// <summary>

		/// Gets the <see cref="System.Data.DataColumn"/> corresponding to the <c>ItemResponseID</c> property.

		/// </summary>

		public DataColumn ItemResponseIDColumn {
			get {
				if (mItemResponseIDColumn != null) return mItemResponseIDColumn;
				mItemResponseIDColumn = base.GetColumn("ItemResponseID", true);
				return mItemResponseIDColumn;
			}
		}

		/// <summary>

		/// Gets the <see cref="System.Data.DataColumn"/> corresponding to the <c>AmendmentResponseID</c> property.

		/// </summary>

		public DataColumn AmendmentResponseIDColumn {
			get {
				if (mAmendmentResponseIDColumn != null) return mAmendmentResponseIDColumn;
				mAmendmentResponseIDColumn = base.GetColumn("AmendmentResponseID", true);
				return mAmendmentResponseIDColumn;
			}
		}

		/// <summary>

		/// This method supports the DevForce infrastructure and is not intended to be used directly from your code.

		/// </summary>

		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo result = new RdbTableMappingInfo(this);
			result.SourceOwnerName = "Declaration";
			result.SourceTableName = "ItemResponseAmendmentResponse";
			result.ConcurrencyColumnName = "";
			result.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = result.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("ItemResponseAmendmentResponseID", "ItemResponseAmendmentResponseID");
			columnMappings.Add("ItemResponseID", "ItemResponseID");
			columnMappings.Add("AmendmentResponseID", "AmendmentResponseID");
			return result;
		}

		/// <summary>

		/// This method supports the DevForce infrastructure and is not intended to be used directly from your code.

		/// </summary>

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>

		/// This method supports the DevForce infrastructure and is not intended to be used directly from your code.

		/// </summary>

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			ItemResponseAmendmentResponseIDColumn.Caption = "ItemResponseAmendmentResponseID";
			ItemResponseIDColumn.Caption = "ItemResponseID";
			AmendmentResponseIDColumn.Caption = "AmendmentResponseID";
		}
	}
}
