using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	// *********************** DataTable ***********************

	/// <summary>
	/// Represents a typed <see cref="DataTable"/> for primary table 'CdsDeclaration'.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class CdsDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private DataColumn mDeclarationIDColumn;
		private DataColumn mInternalDeclarationTypeIDColumn;
		private DataColumn mDeclarationStatusIDColumn;
		private DataColumn mDeclarationUcrColumn;
		private DataColumn mDeclarationUcrPartNumberColumn;
		private DataColumn mLocalReferenceNumberColumn;
		private DataColumn mMovementReferenceNumberColumn;
		private DataColumn mHeaderDataColumn;
		private DataColumn mAcceptanceDateColumn;
		private DataColumn mCreatedOnColumn;

		// Public constructors

		
		public CdsDeclarationDataTable() : base() {}
		protected CdsDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		// Virtual overrides
		
		/// <summary>
		/// Creates a new DataRow from a given DataRowBuilder. This method only applies
		/// to subclasses of DataRow.
		/// </summary>
		/// <param name="pRowBuilder">the DataRowBuilder used to create a new row instance.</param>
		/// <returns>A DataRow representing a new row instance.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new CdsDeclaration(pRowBuilder);
		}
		/// <summary>
		/// Returns the row type that is valid for this instance of the datatable.
		/// </summary>
		/// <returns>A  type object that represents the data row type.</returns>
		protected override Type GetRowType() { return typeof(CdsDeclaration); }
		
		
		/// <summary>
		/// Returns the key name of the data source.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}
		/// <summary>
		/// Represents the 'DeclarationID' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn DeclarationIDColumn { get {
			if (mDeclarationIDColumn != null) return mDeclarationIDColumn;
			mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
			return mDeclarationIDColumn;
		}}
		/// <summary>
		/// Represents the 'InternalDeclarationTypeID' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn InternalDeclarationTypeIDColumn { get {
			if (mInternalDeclarationTypeIDColumn != null) return mInternalDeclarationTypeIDColumn;
			mInternalDeclarationTypeIDColumn = base.GetColumn("InternalDeclarationTypeID", true);
			return mInternalDeclarationTypeIDColumn;
		}}
		/// <summary>
		/// Represents the 'DeclarationStatusID' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn DeclarationStatusIDColumn { get {
			if (mDeclarationStatusIDColumn != null) return mDeclarationStatusIDColumn;
			mDeclarationStatusIDColumn = base.GetColumn("DeclarationStatusID", true);
			return mDeclarationStatusIDColumn;
		}}
		/// <summary>
		/// Represents the 'DeclarationUcr' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn DeclarationUcrColumn { get {
			if (mDeclarationUcrColumn != null) return mDeclarationUcrColumn;
			mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true);
			return mDeclarationUcrColumn;
		}}
		/// <summary>
		/// Represents the 'DeclarationUcrPartNumber' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn DeclarationUcrPartNumberColumn { get {
			if (mDeclarationUcrPartNumberColumn != null) return mDeclarationUcrPartNumberColumn;
			mDeclarationUcrPartNumberColumn = base.GetColumn("DeclarationUcrPartNumber", true);
			return mDeclarationUcrPartNumberColumn;
		}}
		/// <summary>
		/// Represents the 'LocalReferenceNumber' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn LocalReferenceNumberColumn { get {
			if (mLocalReferenceNumberColumn != null) return mLocalReferenceNumberColumn;
			mLocalReferenceNumberColumn = base.GetColumn("LocalReferenceNumber", true);
			return mLocalReferenceNumberColumn;
		}}
		/// <summary>
		/// Represents the 'MovementReferenceNumber' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn MovementReferenceNumberColumn { get {
			if (mMovementReferenceNumberColumn != null) return mMovementReferenceNumberColumn;
			mMovementReferenceNumberColumn = base.GetColumn("MovementReferenceNumber", true);
			return mMovementReferenceNumberColumn;
		}}
		/// <summary>
		/// Represents the 'HeaderData' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn HeaderDataColumn { get {
			if (mHeaderDataColumn != null) return mHeaderDataColumn;
			mHeaderDataColumn = base.GetColumn("HeaderData", true);
			return mHeaderDataColumn;
		}}
		/// <summary>
		/// Represents the 'AcceptanceDate' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn AcceptanceDateColumn { get {
			if (mAcceptanceDateColumn != null) return mAcceptanceDateColumn;
			mAcceptanceDateColumn = base.GetColumn("AcceptanceDate", true);
			return mAcceptanceDateColumn;
		}}
		/// <summary>
		/// Represents the 'CreatedOn' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn CreatedOnColumn { get {
			if (mCreatedOnColumn != null) return mCreatedOnColumn;
			mCreatedOnColumn = base.GetColumn("CreatedOn", true);
			return mCreatedOnColumn;
		}}

		// Protected methods
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mapping = new RdbTableMappingInfo(this);
			mapping.SourceOwnerName = "Cds";
			mapping.SourceTableName = "CdsDeclaration";
			mapping.ConcurrencyColumnName = "";
			mapping.SourceColumnNames = "*";

			DataColumnMappingCollection columns = mapping.TableMapping.ColumnMappings;
			columns.Clear(); 
			columns.Add("DeclarationID", "DeclarationID");
			columns.Add("InternalDeclarationTypeID", "InternalDeclarationTypeID");
			columns.Add("DeclarationStatusID", "DeclarationStatusID");
			columns.Add("DeclarationUcr", "DeclarationUcr");
			columns.Add("DeclarationUcrPartNumber", "DeclarationUcrPartNumber");
			columns.Add("LocalReferenceNumber", "LocalReferenceNumber");
			columns.Add("MovementReferenceNumber", "MovementReferenceNumber");
			columns.Add("HeaderData", "HeaderData");
			columns.Add("AcceptanceDate", "AcceptanceDate");
			columns.Add("CreatedOn", "CreatedOn");

			return mapping;
		}
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Initialize column properties.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			DeclarationIDColumn.Caption = "DeclarationID";
			InternalDeclarationTypeIDColumn.Caption = "InternalDeclarationTypeID";
			DeclarationStatusIDColumn.Caption = "DeclarationStatusID";
			DeclarationUcrColumn.Caption = "DeclarationUcr";
			DeclarationUcrPartNumberColumn.Caption = "DeclarationUcrPartNumber";
			LocalReferenceNumberColumn.Caption = "LocalReferenceNumber";
			MovementReferenceNumberColumn.Caption = "MovementReferenceNumber";
			HeaderDataColumn.Caption = "HeaderData";
			AcceptanceDateColumn.Caption = "AcceptanceDate";
			CreatedOnColumn.Caption = "CreatedOn";
		}
	}
}
