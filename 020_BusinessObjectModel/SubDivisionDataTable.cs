using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.ComponentModel.Design;
using System.Data.SqlClient;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// DataTable class for SubDivision.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class SubDivisionDataTable : CYRETIXBusinessObjectDataTable	, IRdbTable {

		private DataColumn mSubDivisionIDColumn;
		private DataColumn mSubDivisionColumn;
		private DataColumn mDescriptionColumn;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SubDivisionDataTable() {

		}

		/// <summary>
		/// Constructor used during deserialization.
		/// </summary>
		protected SubDivisionDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext) {
		}


		/// <summary>
		/// Creates the row.
		/// </summary>
		/// <param name="pRowBuilder">The row builder.</param>
		/// <returns>A SubDivisionDataRow.</returns>
		protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new SubDivision(pRowBuilder);
		}

		/// <summary>
		/// Gets the type of the row.
		/// </summary>
		/// <returns>An EntityRow type.</returns>
		protected override Type GetRowType() {
			return typeof(SubDivision);
		}


		public override string DataSourceKeyName {
			get { return "default"; }
		}

		/// <summary>
		/// Gets the SubDivisionID column.
		/// </summary>
		public DataColumn SubDivisionIDColumn {
			get { 
				if(mSubDivisionIDColumn != null) return mSubDivisionIDColumn;
				mSubDivisionIDColumn = base.GetColumn("SubDivisionID", true);
				return mSubDivisionIDColumn;
			}
		}

		/// <summary>
		/// Gets the SubDivision column.
		/// </summary>
		public DataColumn SubDivisionColumn {
			get { 
				if(mSubDivisionColumn != null) return mSubDivisionColumn;
				mSubDivisionColumn = base.GetColumn("SubDivision", true);
				return mSubDivisionColumn;
			}
		}

		/// <summary>
		/// Gets the Description column.
		/// </summary>
		public DataColumn DescriptionColumn {
			get { 
				if(mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = base.GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}



		/// <summary>
		/// Abstract method implemented by descendant classes that returns a set of mapping information used while performing updates.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
	 
			var info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "Declaration";
			info.SourceTableName = "SubDivision";
			info.ConcurrencyColumnName = "";    // no concurrency
			info.SourceColumnNames="*";

			// Clear any ColumnMappings created from a schema-load and rebuild
			DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("SubDivisionID","SubDivisionID");
			columnMappings.Add("SubDivision","SubDivision");
			columnMappings.Add("Description","Description");
			return info;
		}

	 
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

	 
	 

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			SubDivisionIDColumn.Caption = "SubDivisionID";
			SubDivisionColumn.Caption = "SubDivision";
			DescriptionColumn.Caption = "Description";
  
		}


	}// End of DataTable class



 
}// End of namespace
