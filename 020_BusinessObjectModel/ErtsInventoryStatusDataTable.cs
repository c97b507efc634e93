using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Runtime.Serialization;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// A DataTable class which holds ErtsInventoryStatus objects.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
public class ErtsInventoryStatusDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		private DataColumn mErtsInventoryStatusIDColumn;
		private DataColumn mDescriptionColumn;

		#region Constructors.

		/// <summary>
		/// Default constructor
		/// </summary>
		public ErtsInventoryStatusDataTable() : base() {}

		// Note: Implementation of ISerializable
		// All typed datatables must implement this special constructor to support deserialization.
		protected ErtsInventoryStatusDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
		#endregion

		/// <summary>
		/// Creates a new instance of this datatable
		/// </summary>
		/// <param name="pRowBuilder"></param>
		/// <returns></returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new ErtsInventoryStatus(pRowBuilder);
		}

		/// <summary>
		/// Returns system type of the contianed datarow
		/// </summary>
		/// <returns></returns>
		protected override Type GetRowType()
		{
			return typeof(ErtsInventoryStatus);
		}

        // Gets the name of the associated data source: string value is 'default'
        public override string DataSourceKeyName
		{
			get { return "default";}
		}
        /// <summary>
        /// Returns the DataColumn object for the ErtsInventoryStatusID column
        /// </summary>
		public DataColumn ErtsInventoryStatusIDColumn
		{
			get
			{
                if (mErtsInventoryStatusIDColumn != null)
				{
                    return mErtsInventoryStatusIDColumn;
				}
                mErtsInventoryStatusIDColumn = GetColumn("ErtsInventoryStatusID", true);
                return mErtsInventoryStatusIDColumn;
			}
		}
        /// <summary>
        /// Returns the DataColumn object for the Description column
        /// </summary>
		public DataColumn DescriptionColumn
		{
			get
			{
                if (mDescriptionColumn != null)
				{
                    return mDescriptionColumn;
				}
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
			}
		}
   
		#region RdbTableMappingInfo
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			var tm = new RdbTableMappingInfo(this) { 
				SourceOwnerName = @"Dormelio",
				SourceTableName = @"ErtsInventoryStatus",
				ConcurrencyColumnName = @""
                            ,SourceColumnNames = "*"
			};
			var cm = tm.TableMapping.ColumnMappings;
			cm.Clear();

            cm.Add(@"ErtsInventoryStatusID", "ErtsInventoryStatusID");
			cm.Add(@"Description", "Description");
    		return tm;
  		}
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
        #endregion
        #region InitColumnProperties
		/// <summary>
		/// Initializes properties of each column.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
            ErtsInventoryStatusIDColumn.Caption = "ErtsInventoryStatusID";
            DescriptionColumn.Caption = "Description";
		}
		#endregion
	}
}
