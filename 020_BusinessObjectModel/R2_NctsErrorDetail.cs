/*
 * Maps rows of the Ncts.NctsErrorDetail table to typed objects. NctsErrorDetail is the row entity.
 * NctsErrorDetailDataTable builds those rows through NewRowFromBuilder, reports the same type from
 * GetRowType, and describes how its nine columns map to the source table under the "Ncts" owner.
 * Column objects are found by name on first access and then cached in private fields. Create
 * builds a new detail through the owning error response's persistence manager and links it to that
 * response.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Entity for a row of the Ncts.NctsErrorDetail database table.
	/// </summary>
	[Serializable]
	public sealed class NctsErrorDetail : NctsErrorDetailDataRow {

		/// <summary>
		/// Passes a null row builder to the public constructor. Being private, it cannot be called
		/// from outside this class.
		/// </summary>
		private NctsErrorDetail() : this(null) { }

		/// <summary>
		/// The data table's NewRowFromBuilder calls this constructor to build each row.
		/// </summary>
		public NctsErrorDetail(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		/// <summary>
		/// Creates a new detail belonging to the given error response.
		/// </summary>
		internal static NctsErrorDetail Create(NctsErrorResponse nctsErrorResponse) {
			// Uses the response's persistence manager, so the new detail is managed alongside its
			// owner. A null nctsErrorResponse throws a NullReferenceException here, before any
			// detail exists.
			NctsErrorDetail detail = CYRETIXBusinessObject.Create<NctsErrorDetail>(nctsErrorResponse.PersistenceManager);
			// Links the detail to its owning response only after construction, so the persistence
			// manager has already created the row.
			detail.NctsErrorResponse = nctsErrorResponse;
			return detail;
		}
	}

	/// <summary>
	/// Typed rows for the Ncts.NctsErrorDetail database table.
	/// </summary>
	[Serializable]
	[FensaFen.Util.BindingBrowsable(false)]
	public class NctsErrorDetailDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		#region DataColumn - public no virtual acceess properties and private column variables.

		public DataColumn NctsErrorDetailIDColumn { 
			get {
				// Returns the cached column once it has been found. Otherwise it looks the column
				// up by name and caches it. If GetColumn returns null, nothing is cached and the
				// lookup repeats on every read.
				if (mNctsErrorDetailIDColumn != null) return mNctsErrorDetailIDColumn;
				mNctsErrorDetailIDColumn = GetColumn("NctsErrorDetailID", true);
				return mNctsErrorDetailIDColumn;
			}
		}
		private DataColumn mNctsErrorDetailIDColumn;

		/// <summary>
		/// Uses the same lazy lookup and cache as NctsErrorDetailIDColumn, here keyed by
		/// "NctsErrorResponseID".
		/// </summary>
		public DataColumn NctsErrorResponseIDColumn { 
			get {
				if (mNctsErrorResponseIDColumn != null) return mNctsErrorResponseIDColumn;
				mNctsErrorResponseIDColumn = GetColumn("NctsErrorResponseID", true);
				return mNctsErrorResponseIDColumn;
			}
		}
		private DataColumn mNctsErrorResponseIDColumn;

		public DataColumn NctsErrorCodeIDColumn { 
			get {
				if (mNctsErrorCodeIDColumn != null) return mNctsErrorCodeIDColumn;
				mNctsErrorCodeIDColumn = GetColumn("NctsErrorCodeID", true);
				return mNctsErrorCodeIDColumn;
			}
		}
		private DataColumn mNctsErrorCodeIDColumn;

		public DataColumn NctsRuleConditionIDColumn { 
			get {
				if (mNctsRuleConditionIDColumn != null) return mNctsRuleConditionIDColumn;
				mNctsRuleConditionIDColumn = GetColumn("NctsRuleConditionID", true);
				return mNctsRuleConditionIDColumn;
			}
		}
		private DataColumn mNctsRuleConditionIDColumn;

		/// <summary>
		/// The column names "Type", "Pointer", "Reason" and the others must match the keys used in
		/// CreateTableMappingInfo, or the getters and the mapping refer to different columns.
		/// </summary>
		public DataColumn TypeColumn { 
			get {
				if (mTypeColumn != null) return mTypeColumn;
				mTypeColumn = GetColumn("Type", true);
				return mTypeColumn;
			}
		}
		private DataColumn mTypeColumn;

		public DataColumn PointerColumn { 
			get {
				if (mPointerColumn != null) return mPointerColumn;
				mPointerColumn = GetColumn("Pointer", true);
				return mPointerColumn;
			}
		}
		private DataColumn mPointerColumn;

		public DataColumn FormattedErrorColumn { 
			get {
				if (mFormattedErrorColumn != null) return mFormattedErrorColumn;
				mFormattedErrorColumn = GetColumn("FormattedError", true);
				return mFormattedErrorColumn;
			}
		}
		private DataColumn mFormattedErrorColumn;

		public DataColumn ReasonColumn { 
			get {
				if (mReasonColumn != null) return mReasonColumn;
				mReasonColumn = GetColumn("Reason", true);
				return mReasonColumn;
			}
		}
		private DataColumn mReasonColumn;

		public DataColumn OriginalValueColumn { 
			get {
				if (mOriginalValueColumn != null) return mOriginalValueColumn;
				mOriginalValueColumn = GetColumn("OriginalValue", true);
				return mOriginalValueColumn;
			}
		}
		private DataColumn mOriginalValueColumn;

		#endregion DataColumn - public no virtual acceess properties and private column variables.

		/// <summary>
		/// Creates a new <see cref="NctsErrorDetailDataTable"/> instance.
		/// </summary>
		public NctsErrorDetailDataTable() { }

		/// <summary>
		/// Add support for Binary Serialization.
		/// </summary>
		protected NctsErrorDetailDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext) { }

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseDataRecordTable{T}.NewRowFromBuilder"/>.
		/// </summary>
		override protected DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// Every row this table creates is an NctsErrorDetail, so callers can cast its rows to
			// that type.
			return new NctsErrorDetail(pRowBuilder);
		}

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseEntityTable.GetRowType"/>.
		/// </summary>
		override protected Type GetRowType() {
			// Must name the same type that NewRowFromBuilder constructs.
			return typeof(NctsErrorDetail);
		}

		#region Properties: Initial SelectCommand, DeleteCommand, TableMappingInfo and NamingConvention

		/// <summary>
		/// Returns the default data source key assigned to this type during construction.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> containing the data source key.
		/// </returns>
		override public string DataSourceKeyName {
			// Every instance returns the constant "default", so all tables of this type share one
			// data source key.
			get { return "default"; }
		}

		#endregion Properties:  Initial SelectCommand, DeleteCommand, TableMappingInfo and NamingConvention

		/// <summary>
		/// Creates and initializes a <see cref="RdbTableMappingInfo"/> based on the current Naming Convention and other properties.
		/// </summary>
		/// <returns>
		/// An initialized instance.
		/// </returns>
		override protected TableMappingInfo CreateTableMappingInfo() {
			
			// Builds a fresh mapping on each call, setting the owner "Ncts" and the table
			// "NctsErrorDetail" before it adds any column mappings.
			RdbTableMappingInfo mi = new RdbTableMappingInfo(this as EntityTable);
			mi.SourceOwnerName = "Ncts";
			mi.SourceTableName = "NctsErrorDetail";
			mi.ConcurrencyColumnName = "";

			mi.SourceColumnNames = "*";

			DataColumnMappingCollection tableMapping = mi.TableMapping.ColumnMappings;
			// Clears the collection first so that no earlier mappings survive or appear twice next
			// to the nine added below.
			tableMapping.Clear();

			// Each mapping pairs a source column with the DataColumn of the same name. A renamed
			// database column would need both sides changed here and in the matching getter.
			tableMapping.Add("NctsErrorDetailID", "NctsErrorDetailID");
			tableMapping.Add("NctsErrorResponseID", "NctsErrorResponseID");
			tableMapping.Add("NctsErrorCodeID", "NctsErrorCodeID");
			tableMapping.Add("NctsRuleConditionID", "NctsRuleConditionID");
			tableMapping.Add("Type", "Type");
			tableMapping.Add("Pointer", "Pointer");
			tableMapping.Add("FormattedError", "FormattedError");
			tableMapping.Add("Reason", "Reason");
			tableMapping.Add("OriginalValue", "OriginalValue");

			return mi;
		}

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseEntityTable.UpdateTableMappingInfo"/>.
		/// </summary>
		override protected void UpdateTableMappingInfo() {
			// Adds nothing to the base behaviour.
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseEntityTable.InitColumnProperties"/>.
		/// </summary>
		public override void InitColumnProperties() {
			// Runs the base setup first. Each property read below also triggers its lazy lookup,
			// so each caption is set on the column that the getter finds, and every column must be
			// present.
			base.InitColumnProperties();
NctsErrorDetailIDColumn.Caption = "NctsErrorDetailID";
NctsErrorResponseIDColumn.Caption = "NctsErrorResponseID";
NctsErrorCodeIDColumn.Caption = "NctsErrorCodeID";
NctsRuleConditionIDColumn.Caption = "NctsRuleConditionID";
TypeColumn.Caption = "Type";
PointerColumn.Caption = "Pointer";
FormattedErrorColumn.Caption = "FormattedError";
ReasonColumn.Caption = "Reason";
OriginalValueColumn.Caption = "OriginalValue";
		}
	}
}
