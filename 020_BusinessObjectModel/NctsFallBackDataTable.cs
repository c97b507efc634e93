using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region NctsFallBackDataTable

	/// <summary>
	/// Represents the information contain in the NCTS fallback method.
	/// </summary> 
	[global::System.Serializable()]
	[BindingBrowsable(false)]
	public class NctsFallBackDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private	DataColumn	mNctsFallBackIDColumn;   
		private	DataColumn	mCodeColumn;   
		private	DataColumn	mDescriptionColumn;   
  
		/// <summary>
		/// Constructs an empty NctsFallBackDataTable.
		/// </summary>
		public NctsFallBackDataTable() : base()
		{
		}
		  
		/// <summary>
		/// Constructs an NctsFallBackDataTable that can be serialized. 
		/// </summary>
		protected NctsFallBackDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}  
		
		/// <summary>
		/// Returns a typed row for the supplied DataRowBuilder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new NctsFallBack(pRowBuilder);
		}
		 
		protected override Type GetRowType()
		{
			return typeof(NctsFallBack);
		}
		
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}
		
		/// <summary>
		/// Returns the DataColumn object that corresponds to the "NctsFallBackID" column.  
		/// </summary>
		public DataColumn NctsFallBackIDColumn
		{
			get
			{
				if (mNctsFallBackIDColumn != null) return mNctsFallBackIDColumn;
				mNctsFallBackIDColumn = GetColumn("NctsFallBackID", true);
				return mNctsFallBackIDColumn;
			}
		}
		
		/// <summary>
		/// Returns the DataColumn object that corresponds to the "Code" column.  
		/// </summary>
		public DataColumn CodeColumn
		{
			get
			{
				if (mCodeColumn != null) return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}
		
		/// <summary>
		/// Returns the DataColumn object that corresponds to the "Description" column.  
		/// </summary>
		public DataColumn DescriptionColumn
		{
			get
			{
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo rdbMapInfo = new RdbTableMappingInfo((EntityTable)this);
			rdbMapInfo.SourceOwnerName = "Ncts";
			rdbMapInfo.SourceTableName = "NctsFallBack";
			rdbMapInfo.ConcurrencyColumnName = "";
			rdbMapInfo.SourceColumnNames = "*";
			
			System.Data.Common.DataColumnMappingCollection colMap = ((TableMappingInfo)rdbMapInfo).TableMapping.ColumnMappings;
			colMap.Clear();
			colMap.Add("NctsFallBackID", "NctsFallBackID");
			colMap.Add("Code", "Code");
			colMap.Add("Description", "Description");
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
			NctsFallBackIDColumn.Caption = "NctsFallBackID";
			CodeColumn.Caption = "Code";
			DescriptionColumn.Caption = "Description";
		}    
	}
	#endregion
}
