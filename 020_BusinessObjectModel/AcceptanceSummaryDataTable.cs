/*
 * Defines the typed table of acceptance summary rows and how it maps onto the source table
 * AcceptanceSummary under the owner Declaration. Rows the table creates come out as
 * AcceptanceSummary objects through the row-builder override. Each column accessor looks its
 * column up by name on first use and keeps the reference in a private field, so later reads skip
 * the lookup. CreateTableMappingInfo pairs 21 source columns with table columns of identical
 * names. InitColumnProperties runs the base setup first and then captions each column with that
 * same name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable, BindingBrowsable(false)]
	public class AcceptanceSummaryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		/// <summary>
		/// Cached column references, each null until its accessor is first read; nothing in this
		/// class resets them once set.
		/// </summary>
		private DataColumn mAcceptanceSummaryIDColumn;
		private DataColumn mSadheaderIDColumn;
		private DataColumn mAcceptanceTimeColumn;
		private DataColumn mEntryEpuNumberColumn;
		private DataColumn mEntryNumberColumn;
		private DataColumn mEntryRouteIDColumn;
		private DataColumn mStatusOfExportEntryIDColumn;
		private DataColumn mMrnColumn;
		private DataColumn mVatPayableColumn;
		private DataColumn mVatPaidColumn;
		private DataColumn mCustomsDutyPayableColumn;
		private DataColumn mDutyPaidColumn;
		private DataColumn mOtherRevenueColumn;
		private DataColumn mOtherRevenuePaidColumn;
		private DataColumn mRevenuePayableColumn;
		private DataColumn mRevenuePaidColumn;
		private DataColumn mDeferedRevenueColumn;
		private DataColumn mImmediateRevenueColumn;
		private DataColumn mEntryVersionNumberColumn;
		private DataColumn mIcsCodeIDColumn;
		private DataColumn mEntryTimeColumn;

public AcceptanceSummaryDataTable() { }

		/// <summary>
		/// Deserialization constructor that only forwards to the base, so the cached column fields
		/// start null again and are refilled lazily on first access.
		/// </summary>
		protected AcceptanceSummaryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		/// <summary>
		/// The DataTable calls this whenever it builds a row, so NewRow and loaded rows are
		/// AcceptanceSummary instances rather than plain DataRow objects.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new AcceptanceSummary(pRowBuilder);
		}

		/// <summary>
		/// Must agree with NewRowFromBuilder; the DataTable uses this type when it creates typed
		/// row arrays.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(AcceptanceSummary);
		}

	
		/// <summary>
		/// Fixed for every instance, so no table of this kind picks its data source key per call.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}

		#region Column accessors
 		/// <summary>
 		/// Each accessor below works the same way: the first read calls GetColumn with the column
 		/// name and stores the result in its field, and later reads return the stored reference.
 		/// For example, reading MrnColumn twice calls GetColumn("Mrn", true) once. The name string
 		/// must match the name used in the mappings and captions further down.
 		/// </summary>
 		public DataColumn AcceptanceSummaryIDColumn {
			get { return mAcceptanceSummaryIDColumn ?? (mAcceptanceSummaryIDColumn = GetColumn("AcceptanceSummaryID", true)); }
		}
 		public DataColumn SadheaderIDColumn {
			get { return mSadheaderIDColumn ?? (mSadheaderIDColumn = GetColumn("SadheaderID", true)); }
		}
 		public DataColumn AcceptanceTimeColumn {
			get { return mAcceptanceTimeColumn ?? (mAcceptanceTimeColumn = GetColumn("AcceptanceTime", true)); }
		}
 		public DataColumn EntryEpuNumberColumn {
			get { return mEntryEpuNumberColumn ?? (mEntryEpuNumberColumn = GetColumn("EntryEpuNumber", true)); }
		}
 		public DataColumn EntryNumberColumn {
			get { return mEntryNumberColumn ?? (mEntryNumberColumn = GetColumn("EntryNumber", true)); }
		}
 		public DataColumn EntryRouteIDColumn {
			get { return mEntryRouteIDColumn ?? (mEntryRouteIDColumn = GetColumn("EntryRouteID", true)); }
		}
 		public DataColumn StatusOfExportEntryIDColumn {
			get { return mStatusOfExportEntryIDColumn ?? (mStatusOfExportEntryIDColumn = GetColumn("StatusOfExportEntryID", true)); }
		}
 		public DataColumn MrnColumn {
			get { return mMrnColumn ?? (mMrnColumn = GetColumn("Mrn", true)); }
		}
 		public DataColumn VatPayableColumn {
			get { return mVatPayableColumn ?? (mVatPayableColumn = GetColumn("VatPayable", true)); }
		}
 		public DataColumn VatPaidColumn {
			get { return mVatPaidColumn ?? (mVatPaidColumn = GetColumn("VatPaid", true)); }
		}
 		public DataColumn CustomsDutyPayableColumn {
			get { return mCustomsDutyPayableColumn ?? (mCustomsDutyPayableColumn = GetColumn("CustomsDutyPayable", true)); }
		}
 		public DataColumn DutyPaidColumn {
			get { return mDutyPaidColumn ?? (mDutyPaidColumn = GetColumn("DutyPaid", true)); }
		}
 		public DataColumn OtherRevenueColumn {
			get { return mOtherRevenueColumn ?? (mOtherRevenueColumn = GetColumn("OtherRevenue", true)); }
		}
 		public DataColumn OtherRevenuePaidColumn {
			get { return mOtherRevenuePaidColumn ?? (mOtherRevenuePaidColumn = GetColumn("OtherRevenuePaid", true)); }
		}
 		public DataColumn RevenuePayableColumn {
			get { return mRevenuePayableColumn ?? (mRevenuePayableColumn = GetColumn("RevenuePayable", true)); }
		}
 		public DataColumn RevenuePaidColumn {
			get { return mRevenuePaidColumn ?? (mRevenuePaidColumn = GetColumn("RevenuePaid", true)); }
		}
 		public DataColumn DeferedRevenueColumn {
			get { return mDeferedRevenueColumn ?? (mDeferedRevenueColumn = GetColumn("DeferedRevenue", true)); }
		}
 		public DataColumn ImmediateRevenueColumn {
			get { return mImmediateRevenueColumn ?? (mImmediateRevenueColumn = GetColumn("ImmediateRevenue", true)); }
		}
 		public DataColumn EntryVersionNumberColumn {
			get { return mEntryVersionNumberColumn ?? (mEntryVersionNumberColumn = GetColumn("EntryVersionNumber", true)); }
		}
 		public DataColumn IcsCodeIDColumn {
			get { return mIcsCodeIDColumn ?? (mIcsCodeIDColumn = GetColumn("IcsCodeID", true)); }
		}
 		public DataColumn EntryTimeColumn {
			get { return mEntryTimeColumn ?? (mEntryTimeColumn = GetColumn("EntryTime", true)); }
		}
		#endregion

		/// <summary>
		/// Builds the mapping once per call from fixed values: owner and table names, then an
		/// explicit one-to-one column list.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
		    var mi = new RdbTableMappingInfo(this) {
		        SourceOwnerName = "Declaration", 
                SourceTableName = "AcceptanceSummary", 
		        ConcurrencyColumnName = "" 
              };
                 // The column list is given as the single string "*", while the explicit mappings
                 // below still pair each column by name.
                 mi.SourceColumnNames = "*";
                DataColumnMappingCollection mappings = mi.TableMapping.ColumnMappings;
                // Clearing first leaves exactly the 21 pairs added below, whatever the collection
                // held when the mapping info was created.
                mappings.Clear();
 		        // DataColumnMappingCollection.Add takes the source column first and the table
 		        // column second; both are the same here, so names pass through unchanged. Renaming
 		        // a column means changing this pair, its accessor and its caption together.
 		        mappings.Add("AcceptanceSummaryID", "AcceptanceSummaryID");
 		        mappings.Add("SadheaderID", "SadheaderID");
 		        mappings.Add("AcceptanceTime", "AcceptanceTime");
 		        mappings.Add("EntryEpuNumber", "EntryEpuNumber");
 		        mappings.Add("EntryNumber", "EntryNumber");
 		        mappings.Add("EntryRouteID", "EntryRouteID");
 		        mappings.Add("StatusOfExportEntryID", "StatusOfExportEntryID");
 		        mappings.Add("Mrn", "Mrn");
 		        mappings.Add("VatPayable", "VatPayable");
 		        mappings.Add("VatPaid", "VatPaid");
 		        mappings.Add("CustomsDutyPayable", "CustomsDutyPayable");
 		        mappings.Add("DutyPaid", "DutyPaid");
 		        mappings.Add("OtherRevenue", "OtherRevenue");
 		        mappings.Add("OtherRevenuePaid", "OtherRevenuePaid");
 		        mappings.Add("RevenuePayable", "RevenuePayable");
 		        mappings.Add("RevenuePaid", "RevenuePaid");
 		        mappings.Add("DeferedRevenue", "DeferedRevenue");
 		        mappings.Add("ImmediateRevenue", "ImmediateRevenue");
 		        mappings.Add("EntryVersionNumber", "EntryVersionNumber");
 		        mappings.Add("IcsCodeID", "IcsCodeID");
 		        mappings.Add("EntryTime", "EntryTime");
			// The caller receives the mapping with the owner, table and column settings already
			// applied.
			return mi;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// The base setup runs before the captions so that these assignments are applied last.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
 			// Reading each accessor here also fills its cached field, so after this method runs
 			// all 21 column references are cached. Each caption is set to the column's own name.
 			AcceptanceSummaryIDColumn.Caption = "AcceptanceSummaryID";
 			SadheaderIDColumn.Caption = "SadheaderID";
 			AcceptanceTimeColumn.Caption = "AcceptanceTime";
 			EntryEpuNumberColumn.Caption = "EntryEpuNumber";
 			EntryNumberColumn.Caption = "EntryNumber";
 			EntryRouteIDColumn.Caption = "EntryRouteID";
 			StatusOfExportEntryIDColumn.Caption = "StatusOfExportEntryID";
 			MrnColumn.Caption = "Mrn";
 			VatPayableColumn.Caption = "VatPayable";
 			VatPaidColumn.Caption = "VatPaid";
 			CustomsDutyPayableColumn.Caption = "CustomsDutyPayable";
 			DutyPaidColumn.Caption = "DutyPaid";
 			OtherRevenueColumn.Caption = "OtherRevenue";
 			OtherRevenuePaidColumn.Caption = "OtherRevenuePaid";
 			RevenuePayableColumn.Caption = "RevenuePayable";
 			RevenuePaidColumn.Caption = "RevenuePaid";
 			DeferedRevenueColumn.Caption = "DeferedRevenue";
 			ImmediateRevenueColumn.Caption = "ImmediateRevenue";
 			EntryVersionNumberColumn.Caption = "EntryVersionNumber";
 			IcsCodeIDColumn.Caption = "IcsCodeID";
 			EntryTimeColumn.Caption = "EntryTime";
		}
	}
}
