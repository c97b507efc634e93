using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// DataTable generated for SadAcceptanceResponseAmendmentResponse table/view.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class SadAcceptanceResponseAmendmentResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable

    {
		private DataColumn mSadAcceptanceResponseAmendmentResponseIDColumn;
		private DataColumn mSadAcceptanceResponseIDColumn;
		private DataColumn mAmendmentResponseIDColumn;
		public  SadAcceptanceResponseAmendmentResponseDataTable()
		{
		}
		
		protected SadAcceptanceResponseAmendmentResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {}
		
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
			return new SadAcceptanceResponseAmendmentResponse(pRowBuilder);
		}
		
		protected override Type GetRowType()
        {
			return typeof(SadAcceptanceResponseAmendmentResponse);
		}
		public override string DataSourceKeyName
        {
			get{ return "default";}
		}
        /// <summary>
        /// Strongly-typed accessor to retrieve the DataColumn that stores the 
        /// "SadAcceptanceResponseAmendmentResponseID" value for each row in this table.
        /// </summary>
        ///
        public DataColumn SadAcceptanceResponseAmendmentResponseIDColumn
        {
			get{
				if(mSadAcceptanceResponseAmendmentResponseIDColumn != null) return mSadAcceptanceResponseAmendmentResponseIDColumn;
				mSadAcceptanceResponseAmendmentResponseIDColumn = GetColumn("SadAcceptanceResponseAmendmentResponseID", true);
				return mSadAcceptanceResponseAmendmentResponseIDColumn;
			}
		}
    
        /// <summary>
        /// Strongly-typed accessor to retrieve the DataColumn that stores the 
        /// "SadAcceptanceResponseID" value for each row in this table.
        /// </summary>
        ///
        public DataColumn SadAcceptanceResponseIDColumn
        {
			get{
				if(mSadAcceptanceResponseIDColumn != null) return mSadAcceptanceResponseIDColumn;
				mSadAcceptanceResponseIDColumn = GetColumn("SadAcceptanceResponseID", true);
				return mSadAcceptanceResponseIDColumn;
			}
		}
    
        /// <summary>
        /// Strongly-typed accessor to retrieve the DataColumn that stores the 
        /// "AmendmentResponseID" value for each row in this table.
        /// </summary>
        ///
        public DataColumn AmendmentResponseIDColumn
        {
			get{
				if(mAmendmentResponseIDColumn != null) return mAmendmentResponseIDColumn;
				mAmendmentResponseIDColumn = GetColumn("AmendmentResponseID", true);
				return mAmendmentResponseIDColumn;
			}
		}
    
		
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			// Creates a mapping between this table and its data source table 
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "Declaration";
			tableMappingInfo.SourceTableName = "SadAcceptanceResponseAmendmentResponse";
			tableMappingInfo.ConcurrencyColumnName = "";
			tableMappingInfo.SourceColumnNames= "*";

			DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("SadAcceptanceResponseAmendmentResponseID", "SadAcceptanceResponseAmendmentResponseID");
			columnMappings.Add("SadAcceptanceResponseID", "SadAcceptanceResponseID");
			columnMappings.Add("AmendmentResponseID", "AmendmentResponseID");

		return tableMappingInfo;
		}
		
		protected override void UpdateTableMappingInfo()
		{
				base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			SadAcceptanceResponseAmendmentResponseIDColumn.Caption = "SadAcceptanceResponseAmendmentResponseID";
			SadAcceptanceResponseIDColumn.Caption = "SadAcceptanceResponseID";
			AmendmentResponseIDColumn.Caption = "AmendmentResponseID";
		}
		

	}
	
}
