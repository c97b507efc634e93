namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    
    using FensaFen.Rdb;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Persistence;
    using FensaFen.Util;

    using CYRETIX.Sequoia.DevForce.Filtering;
    
    
	[Serializable()]
	[BindingBrowsableAttribute(false)]
	public class ErtsInventoryStatusDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable {

		#region DataTable DataColumn declarations

		private DataColumn mErtsInventoryStatusIDColumn;
		
		private DataColumn mDescriptionColumn;
		
		private DataColumn mModifiedOnColumn;
		
		#endregion

		#region Custom Members
		#endregion

		#region Construction
	
        /// <summary>
        /// Standard constructor.  The framework calls this when it needs a new table instance.  
        /// Needs to be public because the System.ComponentModel.TypeDescriptor calls it.
        /// </summary>
		public ErtsInventoryStatusDataTable() {
		}
		
		/// <summary>
		/// Used by the framework during deserialization.
		/// </summary>
		protected ErtsInventoryStatusDataTable (
            SerializationInfo pInfo, 
            StreamingContext pContext) : base(pInfo, pContext) {
		}

		#endregion
		
		#region NewRow methods

		/// <summary>
		/// Provides access to the framework's EntityFactory interface.  
		/// Framework-only; Do not use.
		/// </summary>		
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ErtsInventoryStatus(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            return typeof(ErtsInventoryStatus);
        }

		#endregion
        
        #region DataSourceKeyName
        public override string DataSourceKeyName { 
			get { return "default"; } 
		}
		#endregion

		#region Column accessors

		public DataColumn ErtsInventoryStatusIDColumn {
			get {
				if (mErtsInventoryStatusIDColumn != null) return mErtsInventoryStatusIDColumn;
				mErtsInventoryStatusIDColumn =  GetColumn("ErtsInventoryStatusID", true);
				return mErtsInventoryStatusIDColumn;
			}
		}
		
		public DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn =  GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		
		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn =  GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		
		#endregion
		#region TableMappingInfo

        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);

			info.SourceOwnerName = "Ccsuk";
			info.SourceTableName = "ErtsInventoryStatus";
			info.ConcurrencyColumnName = "";

            // setup for query from Sql
			info.SourceColumnNames = "*";

            // setup for insert/update from Sql
            // Ordering of the columns in the dataset must correspond with the ordering of the columns in the table
			DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("ErtsInventoryStatusID", "ErtsInventoryStatusID");
			columnMappings.Add("Description", "Description");
			columnMappings.Add("ModifiedOn", "ModifiedOn");

            return info;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        #endregion

		public override void InitColumnProperties() {
			base.InitColumnProperties();

			ErtsInventoryStatusIDColumn.Caption = "ErtsInventoryStatusID";
			DescriptionColumn.Caption = "Description";
			ModifiedOnColumn.Caption = "ModifiedOn";
		}

	} // End of ErtsInventoryStatusDataTable class
} // End of namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
