using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    [BindingBrowsable(false)]
    public class SadResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        private DataColumn mSadResponseIDColumn;
        private DataColumn mResponseTypeColumn;
        private DataColumn mSadHeaderIDColumn;
        private DataColumn mResponseTimeColumn;
        private DataColumn mRowVersionColumn;
        #region Constructors

		public SadResponseDataTable() {
		}

		protected SadResponseDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
		}
		#endregion
		#region Infrastructure 

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new SadResponse(pRowBuilder);
		}

        protected override Type GetRowType() {
            return typeof(SadResponse);
        }

        #endregion
        #region Properties

        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> object that corresponds to the <see cref="SadResponse.SadResponseIDColumn"/> 
        /// for this table.
        /// </summary>
        public DataColumn SadResponseIDColumn {
            get {
                if (mSadResponseIDColumn != null)
                    return mSadResponseIDColumn;
                mSadResponseIDColumn = GetColumn("SadResponseID", true);
                return mSadResponseIDColumn;
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> object that corresponds to the <see cref="SadResponse.ResponseTypeColumn"/> 
        /// for this table.
        /// </summary>
        public DataColumn ResponseTypeColumn {
            get {
                if (mResponseTypeColumn != null)
                    return mResponseTypeColumn;
                mResponseTypeColumn = GetColumn("ResponseType", true);
                return mResponseTypeColumn;
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> object that corresponds to the <see cref="SadResponse.SadHeaderIDColumn"/> 
        /// for this table.
        /// </summary>
        public DataColumn SadHeaderIDColumn {
            get {
                if (mSadHeaderIDColumn != null)
                    return mSadHeaderIDColumn;
                mSadHeaderIDColumn = GetColumn("SadHeaderID", true);
                return mSadHeaderIDColumn;
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> object that corresponds to the <see cref="SadResponse.ResponseTimeColumn"/> 
        /// for this table.
        /// </summary>
        public DataColumn ResponseTimeColumn {
            get {
                if (mResponseTimeColumn != null)
                    return mResponseTimeColumn;
                mResponseTimeColumn = GetColumn("ResponseTime", true);
                return mResponseTimeColumn;
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> object that corresponds to the <see cref="SadResponse.RowVersionColumn"/> 
        /// for this table.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null)
                    return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        #endregion
        #region EntityTable overrides

        protected override TableMappingInfo CreateTableMappingInfo() {
            var oTableMappingInfo = new RdbTableMappingInfo(this) {
				SourceOwnerName = "Declaration",
				SourceTableName = "SadResponse",
                ConcurrencyColumnName = "RowVersion",
            };
			oTableMappingInfo.SourceColumnNames = "*";
            var oColumnMappings = oTableMappingInfo.TableMapping.ColumnMappings;
            oColumnMappings.Clear();
        	oColumnMappings.Add("SadResponseID", "SadResponseID");
        	oColumnMappings.Add("ResponseType", "ResponseType");
        	oColumnMappings.Add("SadHeaderID", "SadHeaderID");
        	oColumnMappings.Add("ResponseTime", "ResponseTime");
        	oColumnMappings.Add("RowVersion", "RowVersion");
            return oTableMappingInfo;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = @"RowVersion+1";
        }

        /// <summary>
        /// InitColumnProperties is called by the constructor of the <see cref="T:FensaFen.EntityModel.EntityTable"/> 
        /// object to initialize the individual <see cref="T:System.Data.DataColumn"/> objects.
        /// </summary>
        /// <remarks>
        /// This method sets up the relationships between the various DataColumn objects and sets any other necessary column 
        /// properties in preparation for calls to GetColumn. The global column caption definitions files are also used to assign captions to any
        /// columns that does not yet already have one. Note that this method is called before setting up the TableMapping 
        /// and default column values for any 'DataSource' property.
        /// </remarks>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            SadResponseIDColumn.Caption = "SadResponseID";
            ResponseTypeColumn.Caption = "ResponseType";
            SadHeaderIDColumn.Caption = "SadHeaderID";
            ResponseTimeColumn.Caption = "ResponseTime";
            RowVersionColumn.Caption = "RowVersion";
        }

        #endregion
    }
}
