using System;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Transactions;


using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce{
	#region Entity DataTable

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [System.SerializableAttribute()]
    [BindingBrowsableAttribute(false)]
	public class QuanebexRelatedDeclarationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

		#region Constructors

		/// <summary>
		/// Creates a new instance of the table.
		/// </summary>
		public QuanebexRelatedDeclarationDataTable() {
		}

		/// <summary>
		/// Creates an instance of the table from serialized data.
		/// </summary>
		protected QuanebexRelatedDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

		#endregion
    
		#region Schema property accessors
        
		/// <summary>
		/// Gets the data source key name of this table.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}

	    private DataColumn mDeclarationIdColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>DeclarationId</c> column.
		/// </summary>
		public DataColumn DeclarationIdColumn {
			get { return mDeclarationIdColumn = mDeclarationIdColumn ?? GetColumn("DeclarationId", true); }
		}
	    private DataColumn mTraderReferenceColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>TraderReference</c> column.
		/// </summary>
		public DataColumn TraderReferenceColumn {
			get { return mTraderReferenceColumn = mTraderReferenceColumn ?? GetColumn("TraderReference", true); }
		}
	    private DataColumn mNominatedAgentIdColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>NominatedAgentId</c> column.
		/// </summary>
		public DataColumn NominatedAgentIdColumn {
			get { return mNominatedAgentIdColumn = mNominatedAgentIdColumn ?? GetColumn("NominatedAgentId", true); }
		}
	    private DataColumn mShedIdColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>ShedId</c> column.
		/// </summary>
		public DataColumn ShedIdColumn {
			get { return mShedIdColumn = mShedIdColumn ?? GetColumn("ShedId", true); }
		}
	    private DataColumn mReceiptLocationIdColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>ReceiptLocationId</c> column.
		/// </summary>
		public DataColumn ReceiptLocationIdColumn {
			get { return mReceiptLocationIdColumn = mReceiptLocationIdColumn ?? GetColumn("ReceiptLocationId", true); }
		}
	    private DataColumn mBadgeIdColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>BadgeId</c> column.
		/// </summary>
		public DataColumn BadgeIdColumn {
			get { return mBadgeIdColumn = mBadgeIdColumn ?? GetColumn("BadgeId", true); }
		}
	    private DataColumn mAirWaybillPrefixColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>AirWaybillPrefix</c> column.
		/// </summary>
		public DataColumn AirWaybillPrefixColumn {
			get { return mAirWaybillPrefixColumn = mAirWaybillPrefixColumn ?? GetColumn("AirWaybillPrefix", true); }
		}
	    private DataColumn mAirWaybillMasterColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>AirWaybillMaster</c> column.
		/// </summary>
		public DataColumn AirWaybillMasterColumn {
			get { return mAirWaybillMasterColumn = mAirWaybillMasterColumn ?? GetColumn("AirWaybillMaster", true); }
		}
	    private DataColumn mAirWaybillHouseColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>AirWaybillHouse</c> column.
		/// </summary>
		public DataColumn AirWaybillHouseColumn {
			get { return mAirWaybillHouseColumn = mAirWaybillHouseColumn ?? GetColumn("AirWaybillHouse", true); }
		}
	    private DataColumn mAirWaybillSplitReferenceColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>AirWaybillSplitReference</c> column.
		/// </summary>
		public DataColumn AirWaybillSplitReferenceColumn {
			get { return mAirWaybillSplitReferenceColumn = mAirWaybillSplitReferenceColumn ?? GetColumn("AirWaybillSplitReference", true); }
		}

		#endregion
		
		#region Table Factory Methods - Protected

		/// <summary>
		/// Creates an instance of the entity DataRow class using the specified DataRowBuilder.
		/// </summary>
        /// <param name="pRowBuilder">The builder used to create the underlying data row for the entity.</param>
		/// <returns>An instance of the entity DataRow class using the specified DataRowBuilder.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new QuanebexRelatedDeclaration(pRowBuilder);
		}

        /// <summary>
        /// Gets the <see cref="Type">Type</see> instance corresponding to the entity DataRow class.
        /// </summary>
        /// <returns>The <see cref="Type">Type</see> instance corresponding to the entity DataRow class.</returns>
		protected override Type GetRowType() {
			return typeof(QuanebexRelatedDeclaration);
		}
		
		#endregion

		#region Table Mapping Methods

		/// <summary>
		/// Creates a new TableMappingInfo instance for this table.
		/// </summary>
		/// <returns>Table mapping information for this table.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			TableMappingInfo info = new RdbTableMappingInfo(this) {
				SourceOwnerName = "Ccsuk", 
				SourceTableName = "QuanebexRelatedDeclaration",
				ConcurrencyColumnName = "",
				SourceColumnNames = "*"
			};

			DataColumnMappingCollection colMapping = info.TableMapping.ColumnMappings;
            colMapping.Clear();
            colMapping.Add("DeclarationId", "DeclarationId");
            colMapping.Add("TraderReference", "TraderReference");
            colMapping.Add("NominatedAgentId", "NominatedAgentId");
            colMapping.Add("ShedId", "ShedId");
            colMapping.Add("ReceiptLocationId", "ReceiptLocationId");
            colMapping.Add("BadgeId", "BadgeId");
            colMapping.Add("AirWaybillPrefix", "AirWaybillPrefix");
            colMapping.Add("AirWaybillMaster", "AirWaybillMaster");
            colMapping.Add("AirWaybillHouse", "AirWaybillHouse");
            colMapping.Add("AirWaybillSplitReference", "AirWaybillSplitReference");
			return info;
		} 

        /// <summary>
        /// Updates the table mapping information for this table from the underlying datasource info.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

		#endregion

        /// <summary>
        /// Initializes <c>DataColumn</c> properties that expose runtime metadata about the corresponding underlying data columns. 
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

            DeclarationIdColumn.Caption = "DeclarationId";
            TraderReferenceColumn.Caption = "TraderReference";
            NominatedAgentIdColumn.Caption = "NominatedAgentId";
            ShedIdColumn.Caption = "ShedId";
            ReceiptLocationIdColumn.Caption = "ReceiptLocationId";
            BadgeIdColumn.Caption = "BadgeId";
            AirWaybillPrefixColumn.Caption = "AirWaybillPrefix";
            AirWaybillMasterColumn.Caption = "AirWaybillMaster";
            AirWaybillHouseColumn.Caption = "AirWaybillHouse";
            AirWaybillSplitReferenceColumn.Caption = "AirWaybillSplitReference";
        }
	}

	#endregion
}
