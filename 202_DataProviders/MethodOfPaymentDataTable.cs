using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class MethodOfPaymentDataTable : EntityTable, IRdbTable {
		#region Private Members

		DataColumn mMethodOfPaymentIDColumn;
		DataColumn mCodeColumn;
		DataColumn mNameColumn;
		DataColumn mModifiedOnColumn;
		#endregion

		#region Construction/Finalization
		/// <summary>
		/// Default Construction
		/// </summary>
		public MethodOfPaymentDataTable() : base() {
		}
		protected MethodOfPaymentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// EntityTable abstract API - creates a new row from the given builder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new MethodOfPayment(pRowBuilder);
		}

		/// <summary>
		/// EntityTable abstract API - returns the row type.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(MethodOfPayment);
		}

		#endregion

		#region Schema Properties
		/// <summary>
		/// Overriden. Returns the string "default".
		/// </summary>
		/// <remarks>
		/// This property is used by PersistenceManager to support heterogeneous databases.
		/// </remarks>
		public override string DataSourceKeyName {
			get { return "default"; }
		}
		#endregion

		#region Data Columns
		#region MethodOfPaymentIDColumn

		/// <summary>
		/// Returns the strongly named DataColumn instance.
		/// </summary>
		public System.Data.DataColumn MethodOfPaymentIDColumn {
			get {
				if (mMethodOfPaymentIDColumn != null) return mMethodOfPaymentIDColumn;
				mMethodOfPaymentIDColumn = GetColumn("MethodOfPaymentID", /* throwOnFailure */ true);
				return mMethodOfPaymentIDColumn;
			}
		}
		#endregion
		#region CodeColumn

		/// <summary>
		/// Returns the strongly named DataColumn instance.
		/// </summary>
		public System.Data.DataColumn CodeColumn {
			get {
				if (mCodeColumn != null) return mCodeColumn;
				mCodeColumn = GetColumn("Code", /* throwOnFailure */ true);
				return mCodeColumn;
			}
		}
		#endregion
		#region NameColumn

		/// <summary>
		/// Returns the strongly named DataColumn instance.
		/// </summary>
		public System.Data.DataColumn NameColumn {
			get {
				if (mNameColumn != null) return mNameColumn;
				mNameColumn = GetColumn("Name", /* throwOnFailure */ true);
				return mNameColumn;
			}
		}
		#endregion
		#region ModifiedOnColumn

		/// <summary>
		/// Returns the strongly named DataColumn instance.
		/// </summary>
		public System.Data.DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", /* throwOnFailure */ true);
				return mModifiedOnColumn;
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Creates and returns the original <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo">RdbTableMappingInfo</see> associated with this EntityTable.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			FensaFen.Persistence.Rdb.RdbTableMappingInfo mapInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			mapInfo.SourceOwnerName = "Declaration";
			mapInfo.SourceTableName = "MethodOfPayment";
			mapInfo.ConcurrencyColumnName = "";
			mapInfo.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection columnMappings = mapInfo.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("MethodOfPaymentID", "MethodOfPaymentID");
			columnMappings.Add("Code", "Code");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			return mapInfo;
		}
		/// <summary>
		/// Updates internal state after the mapping details have potentially changed.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Overriden. Initializes the various <see cref="System.Data.DataColumn.Caption" /> properties for all DataColumns in this EntityTable instance.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			MethodOfPaymentIDColumn.Caption = "MethodOfPaymentID";
			CodeColumn.Caption = "Code";
			NameColumn.Caption = "Name";
			ModifiedOnColumn.Caption = "ModifiedOn";
		}
	}
}
