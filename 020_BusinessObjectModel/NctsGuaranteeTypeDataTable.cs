using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region NctsGuaranteeTypeDataTable

	/// <summary>
	/// Represents the specific type of guarantee.
	/// </summary> 
	[global::System.Serializable()]
	[BindingBrowsable(false)]
	public class NctsGuaranteeTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private	DataColumn	mNctsGuaranteeTypeIDColumn;   
		private	DataColumn	mNctsGuaranteeTypeCodeColumn;   
		private	DataColumn	mNameColumn;   
  
		/// <summary>
		/// Constructs an empty NctsGuaranteeTypeDataTable.
		/// </summary>
		public NctsGuaranteeTypeDataTable() : base()
		{
		}
		  
		/// <summary>
		/// Constructs an NctsGuaranteeTypeDataTable that can be serialized. 
		/// </summary>
		protected NctsGuaranteeTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}  
		
		/// <summary>
		/// Returns a typed row for the supplied DataRowBuilder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new NctsGuaranteeType(pRowBuilder);
		}
		 
		protected override Type GetRowType()
		{
			return typeof(NctsGuaranteeType);
		}
		
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}
		
		/// <summary>
		/// Returns the DataColumn object that corresponds to the "NctsGuaranteeTypeID" column.  
		/// </summary>
		public DataColumn NctsGuaranteeTypeIDColumn
		{
			get
			{
				if (mNctsGuaranteeTypeIDColumn != null) return mNctsGuaranteeTypeIDColumn;
				mNctsGuaranteeTypeIDColumn = GetColumn("NctsGuaranteeTypeID", true);
				return mNctsGuaranteeTypeIDColumn;
			}
		}
		
		/// <summary>
		/// Returns the DataColumn object that corresponds to the "NctsGuaranteeTypeCode" column.  
		/// </summary>
		public DataColumn NctsGuaranteeTypeCodeColumn
		{
			get
			{
				if (mNctsGuaranteeTypeCodeColumn != null) return mNctsGuaranteeTypeCodeColumn;
				mNctsGuaranteeTypeCodeColumn = GetColumn("NctsGuaranteeTypeCode", true);
				return mNctsGuaranteeTypeCodeColumn;
			}
		}
		
		/// <summary>
		/// Returns the DataColumn object that corresponds to the "Name" column.  
		/// </summary>
		public DataColumn NameColumn
		{
			get
			{
				if (mNameColumn != null) return mNameColumn;
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}
		
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo rdbMapInfo = new RdbTableMappingInfo((EntityTable)this);
			rdbMapInfo.SourceOwnerName = "Ncts";
			rdbMapInfo.SourceTableName = "NctsGuaranteeType";
			rdbMapInfo.ConcurrencyColumnName = "";
			rdbMapInfo.SourceColumnNames = "*";
			
			System.Data.Common.DataColumnMappingCollection colMap = ((TableMappingInfo)rdbMapInfo).TableMapping.ColumnMappings;
			colMap.Clear();
			colMap.Add("NctsGuaranteeTypeID", "NctsGuaranteeTypeID");
			colMap.Add("NctsGuaranteeTypeCode", "NctsGuaranteeTypeCode");
			colMap.Add("Name", "Name");
			return rdbMapInfo;
		}
		
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		
		/// <summary>
		/// Initializes the properties of the columns for this EntityTable.
		/// </summary>  
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			NctsGuaranteeTypeIDColumn.Caption = "NctsGuaranteeTypeID";
			NctsGuaranteeTypeCodeColumn.Caption = "NctsGuaranteeTypeCode";
			NameColumn.Caption = "Name";
		}    
	}
	#endregion
}
