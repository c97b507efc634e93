/*
 * Supplies the typed DataTable for result-of-control rows. New rows are created as
 * NctsUnloadingRemarksResultOfControl. The three column properties look their DataColumn up by
 * name once and cache it. CreateTableMappingInfo binds the table to source table
 * NctsUnloadingRemarksResultOfControl under owner Ncts, with same-named column mappings. The
 * layout follows the produced-document table, including the "default" data source key.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
// Class: NctsUnloadingRemarksResultOfControl

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable, FensaFen.Util.BindingBrowsable(false)]
	public class NctsUnloadingRemarksResultOfControlDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		//Constructors
		public NctsUnloadingRemarksResultOfControlDataTable() {
			// No default constructor code
		}

		protected NctsUnloadingRemarksResultOfControlDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
			// No constructor serialization code
		}

		/// <summary>
		/// DataTable.NewRow calls this, so every row of this table is the sealed
		/// NctsUnloadingRemarksResultOfControl type, and each such row's TypedTable cast lands on
		/// this class.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsUnloadingRemarksResultOfControl(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(NctsUnloadingRemarksResultOfControl);
		}

		public override string DataSourceKeyName {
			get {
				return "default";}
		}

		//Columns

		private DataColumn mNctsUnloadingRemarksResultOfControlIDColumn;

		/// <summary>
		/// The column is cached on first access; a null lookup result is not stored, so the name
		/// lookup runs again on the next call.
		/// </summary>
		public DataColumn NctsUnloadingRemarksResultOfControlIDColumn {
			get {
				if (mNctsUnloadingRemarksResultOfControlIDColumn != null) return mNctsUnloadingRemarksResultOfControlIDColumn;
				mNctsUnloadingRemarksResultOfControlIDColumn = base.GetColumn("NctsUnloadingRemarksResultOfControlID", true);
				return mNctsUnloadingRemarksResultOfControlIDColumn;}}

		private DataColumn mNctsUnloadingRemarksHeaderIDColumn;

		public DataColumn NctsUnloadingRemarksHeaderIDColumn {
			get {
				if (mNctsUnloadingRemarksHeaderIDColumn != null) return mNctsUnloadingRemarksHeaderIDColumn;
				mNctsUnloadingRemarksHeaderIDColumn = base.GetColumn("NctsUnloadingRemarksHeaderID", true);
				return mNctsUnloadingRemarksHeaderIDColumn;}}

		private DataColumn mNctsResultsOfControlIDColumn;

		public DataColumn NctsResultsOfControlIDColumn {
			get {
				if (mNctsResultsOfControlIDColumn != null) return mNctsResultsOfControlIDColumn;
				mNctsResultsOfControlIDColumn = base.GetColumn("NctsResultsOfControlID", true);
				return mNctsResultsOfControlIDColumn;}}

		/// <summary>
		/// Clear runs before the three Add calls, so each call yields a mapping holding exactly
		/// these same-named pairs.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo vTableMapping = new RdbTableMappingInfo(this);
			vTableMapping.SourceOwnerName = "Ncts";
			vTableMapping.SourceTableName = "NctsUnloadingRemarksResultOfControl";
			vTableMapping.ConcurrencyColumnName = "";
			vTableMapping.SourceColumnNames = "*";
			DataColumnMappingCollection vColumnMappings = vTableMapping.TableMapping.ColumnMappings;
			vColumnMappings.Clear();
			vColumnMappings.Add("NctsUnloadingRemarksResultOfControlID", "NctsUnloadingRemarksResultOfControlID");
			vColumnMappings.Add("NctsUnloadingRemarksHeaderID", "NctsUnloadingRemarksHeaderID");
			vColumnMappings.Add("NctsResultsOfControlID", "NctsResultsOfControlID");
			return vTableMapping;}
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();}
		/// <summary>
		/// Base initialization runs first; each caption becomes the column's own name, and these
		/// reads also fill the cached column fields.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			NctsUnloadingRemarksResultOfControlIDColumn.Caption = "NctsUnloadingRemarksResultOfControlID";
			NctsUnloadingRemarksHeaderIDColumn.Caption = "NctsUnloadingRemarksHeaderID";
			NctsResultsOfControlIDColumn.Caption = "NctsResultsOfControlID";
		}
	}
}
