/*
 * Supplies the typed DataTable for produced-document rows. The row factory overrides make every
 * new row an NctsUnloadingRemarksProducedDocument instance. Each column property looks its
 * DataColumn up by name once and then caches it. CreateTableMappingInfo binds the table to source
 * table NctsUnloadingRemarksProducedDocument under owner Ncts, mapping each of the five columns to
 * a source column of the same name. The row class reaches these columns through its TypedTable
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
// Class: NctsUnloadingRemarksProducedDocument

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable, FensaFen.Util.BindingBrowsable(false)]
	public class NctsUnloadingRemarksProducedDocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		//Constructors
		public NctsUnloadingRemarksProducedDocumentDataTable() {
			// No default constructor code
		}

		protected NctsUnloadingRemarksProducedDocumentDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
			// No constructor serialization code
		}

		/// <summary>
		/// DataTable.NewRow calls this, so every row of this table is the concrete
		/// produced-document type, and each such row's TypedTable cast lands on this class.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsUnloadingRemarksProducedDocument(pRowBuilder);
		}

		/// <summary>
		/// This must name the same type that NewRowFromBuilder creates, because DataTable uses it
		/// as the table's row type.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(NctsUnloadingRemarksProducedDocument);
		}

		public override string DataSourceKeyName {
			get {
				return "default";}
		}

		//Columns

		private DataColumn mNctsUnloadingRemarksPrpducedDocumentIDColumn;

		/// <summary>
		/// Works as a lazy cache: the first call fetches the column by name from the base table and
		/// stores it, and later calls return the stored column. A null result is not stored, so the
		/// lookup runs again on the next call.
		/// </summary>
		public DataColumn NctsUnloadingRemarksPrpducedDocumentIDColumn {
			get {
				if (mNctsUnloadingRemarksPrpducedDocumentIDColumn != null) return mNctsUnloadingRemarksPrpducedDocumentIDColumn;
				mNctsUnloadingRemarksPrpducedDocumentIDColumn = base.GetColumn("NctsUnloadingRemarksPrpducedDocumentID", true);
				return mNctsUnloadingRemarksPrpducedDocumentIDColumn;}}

		private DataColumn mNctsUnloadingRemarksItemIDColumn;

		public DataColumn NctsUnloadingRemarksItemIDColumn {
			get {
				if (mNctsUnloadingRemarksItemIDColumn != null) return mNctsUnloadingRemarksItemIDColumn;
				mNctsUnloadingRemarksItemIDColumn = base.GetColumn("NctsUnloadingRemarksItemID", true);
				return mNctsUnloadingRemarksItemIDColumn;}}

		private DataColumn mNctsProducedDocumentTypeIDColumn;

		public DataColumn NctsProducedDocumentTypeIDColumn {
			get {
				if (mNctsProducedDocumentTypeIDColumn != null) return mNctsProducedDocumentTypeIDColumn;
				mNctsProducedDocumentTypeIDColumn = base.GetColumn("NctsProducedDocumentTypeID", true);
				return mNctsProducedDocumentTypeIDColumn;}}

		private DataColumn mReferenceColumn;

		public DataColumn ReferenceColumn {
			get {
				if (mReferenceColumn != null) return mReferenceColumn;
				mReferenceColumn = base.GetColumn("Reference", true);
				return mReferenceColumn;}}

		private DataColumn mOtherInformationColumn;

		public DataColumn OtherInformationColumn {
			get {
				if (mOtherInformationColumn != null) return mOtherInformationColumn;
				mOtherInformationColumn = base.GetColumn("OtherInformation", true);
				return mOtherInformationColumn;}}

		/// <summary>
		/// Builds a new mapping on each call. Clear runs before the Add calls, so the collection
		/// holds exactly these five pairs, each mapping a column to the source column of the same
		/// name.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo vTableMapping = new RdbTableMappingInfo(this);
			vTableMapping.SourceOwnerName = "Ncts";
			vTableMapping.SourceTableName = "NctsUnloadingRemarksProducedDocument";
			vTableMapping.ConcurrencyColumnName = "";
			vTableMapping.SourceColumnNames = "*";
			DataColumnMappingCollection vColumnMappings = vTableMapping.TableMapping.ColumnMappings;
			vColumnMappings.Clear();
			vColumnMappings.Add("NctsUnloadingRemarksPrpducedDocumentID", "NctsUnloadingRemarksPrpducedDocumentID");
			vColumnMappings.Add("NctsUnloadingRemarksItemID", "NctsUnloadingRemarksItemID");
			vColumnMappings.Add("NctsProducedDocumentTypeID", "NctsProducedDocumentTypeID");
			vColumnMappings.Add("Reference", "Reference");
			vColumnMappings.Add("OtherInformation", "OtherInformation");
			return vTableMapping;}
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();}
		/// <summary>
		/// Base initialization runs first. Reading each column property here also fills its cached
		/// field, and each caption is set to the column's own name.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			NctsUnloadingRemarksPrpducedDocumentIDColumn.Caption = "NctsUnloadingRemarksPrpducedDocumentID";
			NctsUnloadingRemarksItemIDColumn.Caption = "NctsUnloadingRemarksItemID";
			NctsProducedDocumentTypeIDColumn.Caption = "NctsProducedDocumentTypeID";
			ReferenceColumn.Caption = "Reference";
			OtherInformationColumn.Caption = "OtherInformation";
		}
	}
}
