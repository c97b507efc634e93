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
    public class SadHeaderPartyDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        private DataColumn mSadHeaderPartyIDColumn;
        private DataColumn mSadHeaderIDColumn;
        private DataColumn mPartyIDColumn;
        #region Constructors

		public SadHeaderPartyDataTable() {
		}

		protected SadHeaderPartyDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
		}
		#endregion
		#region Infrastructure 

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new SadHeaderParty(pRowBuilder);
		}

        protected override Type GetRowType() {
            return typeof(SadHeaderParty);
        }

        #endregion
        #region Properties

        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> object that corresponds to the <see cref="SadHeaderParty.SadHeaderPartyIDColumn"/> 
        /// for this table.
        /// </summary>
        public DataColumn SadHeaderPartyIDColumn {
            get {
                if (mSadHeaderPartyIDColumn != null)
                    return mSadHeaderPartyIDColumn;
                mSadHeaderPartyIDColumn = GetColumn("SadHeaderPartyID", true);
                return mSadHeaderPartyIDColumn;
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> object that corresponds to the <see cref="SadHeaderParty.SadHeaderIDColumn"/> 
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
        /// Gets the <see cref="System.Data.DataColumn"/> object that corresponds to the <see cref="SadHeaderParty.PartyIDColumn"/> 
        /// for this table.
        /// </summary>
        public DataColumn PartyIDColumn {
            get {
                if (mPartyIDColumn != null)
                    return mPartyIDColumn;
                mPartyIDColumn = GetColumn("PartyID", true);
                return mPartyIDColumn;
            }
        }

        #endregion
        #region EntityTable overrides

        protected override TableMappingInfo CreateTableMappingInfo() {
            var oTableMappingInfo = new RdbTableMappingInfo(this) {
				SourceOwnerName = "Declaration",
				SourceTableName = "SadHeaderParty",
                ConcurrencyColumnName = String.Empty,
            };
			oTableMappingInfo.SourceColumnNames = "*";
            var oColumnMappings = oTableMappingInfo.TableMapping.ColumnMappings;
            oColumnMappings.Clear();
        	oColumnMappings.Add("SadHeaderPartyID", "SadHeaderPartyID");
        	oColumnMappings.Add("SadHeaderID", "SadHeaderID");
        	oColumnMappings.Add("PartyID", "PartyID");
            return oTableMappingInfo;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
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
            SadHeaderPartyIDColumn.Caption = "SadHeaderPartyID";
            SadHeaderIDColumn.Caption = "SadHeaderID";
            PartyIDColumn.Caption = "PartyID";
        }

        #endregion
    }
}
