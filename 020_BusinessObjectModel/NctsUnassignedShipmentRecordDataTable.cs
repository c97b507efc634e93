using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data.Common;
using System.Runtime.Serialization;
using RDB = FensaFen.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel {
		#region NctsUnassignedShipmentRecordDataTable

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Serializable]
		[FensaFen.Util.BindingBrowsable(false)]
		public class NctsUnassignedShipmentRecordDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
			#region Constructors

				public NctsUnassignedShipmentRecordDataTable() {}
				#region Serialization Constructor
					
				protected NctsUnassignedShipmentRecordDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {}
				#endregion
				#region GetNewRow
				
				/// <summary>
				/// Constructs the strongly typed row by invoking the typed NctsUnassignedShipmentRecord's constructor.
				/// A DataRowBuilder object with the appropriate schema information is passed
				/// </summary>
				protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
					return new NctsUnassignedShipmentRecord(pRowBuilder);
				}


				#endregion
				// Returns the type of the strongly typed DataRow.
				protected override Type GetRowType() { 
					return typeof(NctsUnassignedShipmentRecord);
				}

				#region DataSourceKeyName

				public override String DataSourceKeyName { get { return "default"; }}

				#endregion
			#endregion
			#region Columns

			public System.Data.DataColumn ShipmentIDColumn {
				get {
					if (mShipmentIDColumn != null)  { return mShipmentIDColumn; }
					mShipmentIDColumn = GetColumn("ShipmentID", true);
					return mShipmentIDColumn;
				}
			}
			public System.Data.DataColumn ShipmentTypeColumn {
				get {
					if (mShipmentTypeColumn != null)  { return mShipmentTypeColumn; }
					mShipmentTypeColumn = GetColumn("ShipmentType", true);
					return mShipmentTypeColumn;
				}
			}
			public System.Data.DataColumn OriginColumn {
				get {
					if (mOriginColumn != null)  { return mOriginColumn; }
					mOriginColumn = GetColumn("Origin", true);
					return mOriginColumn;
				}
			}
			public System.Data.DataColumn DestinationColumn {
				get {
					if (mDestinationColumn != null)  { return mDestinationColumn; }
					mDestinationColumn = GetColumn("Destination", true);
					return mDestinationColumn;
				}
			}
			public System.Data.DataColumn MasterColumn {
				get {
					if (mMasterColumn != null)  { return mMasterColumn; }
					mMasterColumn = GetColumn("Master", true);
					return mMasterColumn;
				}
			}
			public System.Data.DataColumn HouseColumn {
				get {
					if (mHouseColumn != null)  { return mHouseColumn; }
					mHouseColumn = GetColumn("House", true);
					return mHouseColumn;
				}
			}
			private System.Data.DataColumn mShipmentIDColumn;
			private System.Data.DataColumn mShipmentTypeColumn;
			private System.Data.DataColumn mOriginColumn;
			private System.Data.DataColumn mDestinationColumn;
			private System.Data.DataColumn mMasterColumn;
			private System.Data.DataColumn mHouseColumn;
			#endregion
			#region Type mapping

				#region CreateTableMappingInfo
				
			protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
				RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
				mappingInfo.SourceOwnerName = "Ncts";
				mappingInfo.SourceTableName = "UnassignedShipmentRecordsForNctsView";
				mappingInfo.ConcurrencyColumnName = "";
				mappingInfo.SourceColumnNames = "*";

				DataColumnMappingCollection m = mappingInfo.TableMapping.ColumnMappings;
				m.Clear(); 
				m.Add("ShipmentID", "ShipmentID");
				m.Add("ShipmentType", "ShipmentType");
				m.Add("Origin", "Origin");
				m.Add("Destination", "Destination");
				m.Add("Master", "Master");
				m.Add("House", "House");

				return mappingInfo;
			}

			#endregion
				#region UpdateTableMappingInfo
				
			/// <summary>
			/// Set properties that should be present in the EntityTable after the
			/// TableMappingInfo changes.
			/// </summary>
			/// <remarks>
			/// PersistenceManager calls this method after it resets 
			/// the TableMappingInfo.
			/// </remarks>
			protected override void UpdateTableMappingInfo() {
				base.UpdateTableMappingInfo();		
			}

			#endregion
				#region InitProperties

			/// <summary>
			/// Initialize some properties of the columns in this table.
			/// </summary>
			/// <remarks>
			/// This method is invoked by PersistenceManager right 
			/// before it sets the TableMappingInfo. So it gives 
			/// Entity developers the opportunity to initialize 
			/// columns with EntityProperties that have not 
			/// been exposed by TableMappingInfo columns. </remarks>
			public override void InitColumnProperties() {
				base.InitColumnProperties();		
				ShipmentIDColumn.Caption = "ShipmentID";
				ShipmentTypeColumn.Caption = "ShipmentType";
				OriginColumn.Caption = "Origin";
				DestinationColumn.Caption = "Destination";
				MasterColumn.Caption = "Master";
				HouseColumn.Caption = "House";
			}

			#endregion
		#endregion
		}

		#endregion

}
