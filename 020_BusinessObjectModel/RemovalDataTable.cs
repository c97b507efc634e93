using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// The RemovalDataTable class represents a strongly typed in-memory cache
    /// of Removal entities.
    /// </summary>
    [Serializable]
    [global::FensaFen.Util.BindingBrowsable(false)]
    public class RemovalDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        #region Ctors; Init

        /// <summary>
        /// Default constructor/
        /// </summary>
        public RemovalDataTable() {
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        protected RemovalDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        /// <summary>
        /// Called to create new DataRow instances.
        /// Typically called by DataTable.NewRow and DataTable.LoadDataRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new Removal(pRowBuilder);
        }

        /// <summary>
        /// Gets the runtime type of the table rows.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(Removal);
        }
        #endregion

        /// <summary>
        /// Gets the data source key name.
        /// </summary>
        public override string DataSourceKeyName
        {
            get { return "default"; }
        }

        #region Column Property Getters

        /// <summary>
        /// Gets the RemovalIDColumn that represents Removal.RemovalID in
        /// the logical entity model.
        /// </summary>
        public DataColumn RemovalIDColumn
        {
            get
            {
                if (mRemovalIDColumn != null)
                    return mRemovalIDColumn;
                mRemovalIDColumn = GetColumn("RemovalID", true);
                return mRemovalIDColumn;
            }
        }
        private DataColumn mRemovalIDColumn;

        /// <summary>
        /// Gets the TranshipmentValueCurrencyIDColumn that represents Removal.TranshipmentValueCurrencyID in
        /// the logical entity model.
        /// </summary>
        public DataColumn TranshipmentValueCurrencyIDColumn
        {
            get
            {
                if (mTranshipmentValueCurrencyIDColumn != null)
                    return mTranshipmentValueCurrencyIDColumn;
                mTranshipmentValueCurrencyIDColumn = GetColumn("TranshipmentValueCurrencyID", true);
                return mTranshipmentValueCurrencyIDColumn;
            }
        }
        private DataColumn mTranshipmentValueCurrencyIDColumn;

        /// <summary>
        /// Gets the InterAirportDestinationShedIDColumn that represents Removal.InterAirportDestinationShedID in
        /// the logical entity model.
        /// </summary>
        public DataColumn InterAirportDestinationShedIDColumn
        {
            get
            {
                if (mInterAirportDestinationShedIDColumn != null)
                    return mInterAirportDestinationShedIDColumn;
                mInterAirportDestinationShedIDColumn = GetColumn("InterAirportDestinationShedID", true);
                return mInterAirportDestinationShedIDColumn;
            }
        }
        private DataColumn mInterAirportDestinationShedIDColumn;

        /// <summary>
        /// Gets the DeclarationIDColumn that represents Removal.DeclarationID in
        /// the logical entity model.
        /// </summary>
        public DataColumn DeclarationIDColumn
        {
            get
            {
                if (mDeclarationIDColumn != null)
                    return mDeclarationIDColumn;
                mDeclarationIDColumn = GetColumn("DeclarationID", true);
                return mDeclarationIDColumn;
            }
        }
        private DataColumn mDeclarationIDColumn;

        /// <summary>
        /// Gets the OnwardCarrierIDColumn that represents Removal.OnwardCarrierID in
        /// the logical entity model.
        /// </summary>
        public DataColumn OnwardCarrierIDColumn
        {
            get
            {
                if (mOnwardCarrierIDColumn != null)
                    return mOnwardCarrierIDColumn;
                mOnwardCarrierIDColumn = GetColumn("OnwardCarrierID", true);
                return mOnwardCarrierIDColumn;
            }
        }
        private DataColumn mOnwardCarrierIDColumn;

        /// <summary>
        /// Gets the DestinationLocationIDColumn that represents Removal.DestinationLocationID in
        /// the logical entity model.
        /// </summary>
        public DataColumn DestinationLocationIDColumn
        {
            get
            {
                if (mDestinationLocationIDColumn != null)
                    return mDestinationLocationIDColumn;
                mDestinationLocationIDColumn = GetColumn("DestinationLocationID", true);
                return mDestinationLocationIDColumn;
            }
        }
        private DataColumn mDestinationLocationIDColumn;

        /// <summary>
        /// Gets the TranshipmentShipmentPortIDColumn that represents Removal.TranshipmentShipmentPortID in
        /// the logical entity model.
        /// </summary>
        public DataColumn TranshipmentShipmentPortIDColumn
        {
            get
            {
                if (mTranshipmentShipmentPortIDColumn != null)
                    return mTranshipmentShipmentPortIDColumn;
                mTranshipmentShipmentPortIDColumn = GetColumn("TranshipmentShipmentPortID", true);
                return mTranshipmentShipmentPortIDColumn;
            }
        }
        private DataColumn mTranshipmentShipmentPortIDColumn;

        /// <summary>
        /// Gets the TranshipmentDestinationCountryIDColumn that represents Removal.TranshipmentDestinationCountryID in
        /// the logical entity model.
        /// </summary>
        public DataColumn TranshipmentDestinationCountryIDColumn
        {
            get
            {
                if (mTranshipmentDestinationCountryIDColumn != null)
                    return mTranshipmentDestinationCountryIDColumn;
                mTranshipmentDestinationCountryIDColumn = GetColumn("TranshipmentDestinationCountryID", true);
                return mTranshipmentDestinationCountryIDColumn;
            }
        }
        private DataColumn mTranshipmentDestinationCountryIDColumn;

        /// <summary>
        /// Gets the OnwardAirWaybillPrefixColumn that represents Removal.OnwardAirWaybillPrefix in
        /// the logical entity model.
        /// </summary>
        public DataColumn OnwardAirWaybillPrefixColumn
        {
            get
            {
                if (mOnwardAirWaybillPrefixColumn != null)
                    return mOnwardAirWaybillPrefixColumn;
                mOnwardAirWaybillPrefixColumn = GetColumn("OnwardAirWaybillPrefix", true);
                return mOnwardAirWaybillPrefixColumn;
            }
        }
        private DataColumn mOnwardAirWaybillPrefixColumn;

        /// <summary>
        /// Gets the OnwardAirWaybillMasterColumn that represents Removal.OnwardAirWaybillMaster in
        /// the logical entity model.
        /// </summary>
        public DataColumn OnwardAirWaybillMasterColumn
        {
            get
            {
                if (mOnwardAirWaybillMasterColumn != null)
                    return mOnwardAirWaybillMasterColumn;
                mOnwardAirWaybillMasterColumn = GetColumn("OnwardAirWaybillMaster", true);
                return mOnwardAirWaybillMasterColumn;
            }
        }
        private DataColumn mOnwardAirWaybillMasterColumn;

        /// <summary>
        /// Gets the AgentsReferenceColumn that represents Removal.AgentsReference in
        /// the logical entity model.
        /// </summary>
        public DataColumn AgentsReferenceColumn
        {
            get
            {
                if (mAgentsReferenceColumn != null)
                    return mAgentsReferenceColumn;
                mAgentsReferenceColumn = GetColumn("AgentsReference", true);
                return mAgentsReferenceColumn;
            }
        }
        private DataColumn mAgentsReferenceColumn;

        /// <summary>
        /// Gets the LicenceRestrictionColumn that represents Removal.LicenceRestriction in
        /// the logical entity model.
        /// </summary>
        public DataColumn LicenceRestrictionColumn
        {
            get
            {
                if (mLicenceRestrictionColumn != null)
                    return mLicenceRestrictionColumn;
                mLicenceRestrictionColumn = GetColumn("LicenceRestriction", true);
                return mLicenceRestrictionColumn;
            }
        }
        private DataColumn mLicenceRestrictionColumn;

        /// <summary>
        /// Gets the TranshipmentShipmentPortCodeColumn that represents Removal.TranshipmentShipmentPortCode in
        /// the logical entity model.
        /// </summary>
        public DataColumn TranshipmentShipmentPortCodeColumn
        {
            get
            {
                if (mTranshipmentShipmentPortCodeColumn != null)
                    return mTranshipmentShipmentPortCodeColumn;
                mTranshipmentShipmentPortCodeColumn = GetColumn("TranshipmentShipmentPortCode", true);
                return mTranshipmentShipmentPortCodeColumn;
            }
        }
        private DataColumn mTranshipmentShipmentPortCodeColumn;

        /// <summary>
        /// Gets the TranshipmentValueColumn that represents Removal.TranshipmentValue in
        /// the logical entity model.
        /// </summary>
        public DataColumn TranshipmentValueColumn
        {
            get
            {
                if (mTranshipmentValueColumn != null)
                    return mTranshipmentValueColumn;
                mTranshipmentValueColumn = GetColumn("TranshipmentValue", true);
                return mTranshipmentValueColumn;
            }
        }
        private DataColumn mTranshipmentValueColumn;

        /// <summary>
        /// Gets the CreatedOnColumn that represents Removal.CreatedOn in
        /// the logical entity model.
        /// </summary>
        public DataColumn CreatedOnColumn
        {
            get
            {
                if (mCreatedOnColumn != null)
                    return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        private DataColumn mCreatedOnColumn;

        /// <summary>
        /// Gets the CreatedByColumn that represents Removal.CreatedBy in
        /// the logical entity model.
        /// </summary>
        public DataColumn CreatedByColumn
        {
            get
            {
                if (mCreatedByColumn != null)
                    return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }
        private DataColumn mCreatedByColumn;

        /// <summary>
        /// Gets the ModifiedOnColumn that represents Removal.ModifiedOn in
        /// the logical entity model.
        /// </summary>
        public DataColumn ModifiedOnColumn
        {
            get
            {
                if (mModifiedOnColumn != null)
                    return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        private DataColumn mModifiedOnColumn;

        /// <summary>
        /// Gets the ModifiedByColumn that represents Removal.ModifiedBy in
        /// the logical entity model.
        /// </summary>
        public DataColumn ModifiedByColumn
        {
            get
            {
                if (mModifiedByColumn != null)
                    return mModifiedByColumn;
                mModifiedByColumn = GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }
        private DataColumn mModifiedByColumn;

        /// <summary>
        /// Gets the RowVersionColumn that represents Removal.RowVersion in
        /// the logical entity model.
        /// </summary>
        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null)
                    return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        private DataColumn mRowVersionColumn;

        #endregion

        #region TableMapping methodes

        /// <summary>
        /// Create the TableMappingInfo object for this table.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "Removal";
            info.ConcurrencyColumnName = "RowVersion";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappingCollection = info.TableMapping.ColumnMappings;
            columnMappingCollection.Clear();
            columnMappingCollection.Add("RemovalID", "RemovalID");
            columnMappingCollection.Add("TranshipmentValueCurrencyID", "TranshipmentValueCurrencyID");
            columnMappingCollection.Add("InterAirportDestinationShedID", "InterAirportDestinationShedID");
            columnMappingCollection.Add("DeclarationID", "DeclarationID");
            columnMappingCollection.Add("OnwardCarrierID", "OnwardCarrierID");
            columnMappingCollection.Add("DestinationLocationID", "DestinationLocationID");
            columnMappingCollection.Add("TranshipmentShipmentPortID", "TranshipmentShipmentPortID");
            columnMappingCollection.Add("TranshipmentDestinationCountryID", "TranshipmentDestinationCountryID");
            columnMappingCollection.Add("OnwardAirWaybillPrefix", "OnwardAirWaybillPrefix");
            columnMappingCollection.Add("OnwardAirWaybillMaster", "OnwardAirWaybillMaster");
            columnMappingCollection.Add("AgentsReference", "AgentsReference");
            columnMappingCollection.Add("LicenceRestriction", "LicenceRestriction");
            columnMappingCollection.Add("TranshipmentShipmentPortCode", "TranshipmentShipmentPortCode");
            columnMappingCollection.Add("TranshipmentValue", "TranshipmentValue");
            columnMappingCollection.Add("CreatedOn", "CreatedOn");
            columnMappingCollection.Add("CreatedBy", "CreatedBy");
            columnMappingCollection.Add("ModifiedOn", "ModifiedOn");
            columnMappingCollection.Add("ModifiedBy", "ModifiedBy");
            columnMappingCollection.Add("RowVersion", "RowVersion");
            return info;
        }

        /// <summary>
        /// Update the TableMappingInfo with currently DataAdapter settings.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        #endregion

        /// <summary>
        /// Initialize Columns Properties
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            RemovalIDColumn.Caption = "RemovalID";
            TranshipmentValueCurrencyIDColumn.Caption = "TranshipmentValueCurrencyID";
            InterAirportDestinationShedIDColumn.Caption = "InterAirportDestinationShedID";
            DeclarationIDColumn.Caption = "DeclarationID";
            OnwardCarrierIDColumn.Caption = "OnwardCarrierID";
            DestinationLocationIDColumn.Caption = "DestinationLocationID";
            TranshipmentShipmentPortIDColumn.Caption = "TranshipmentShipmentPortID";
            TranshipmentDestinationCountryIDColumn.Caption = "TranshipmentDestinationCountryID";
            OnwardAirWaybillPrefixColumn.Caption = "OnwardAirWaybillPrefix";
            OnwardAirWaybillMasterColumn.Caption = "OnwardAirWaybillMaster";
            AgentsReferenceColumn.Caption = "AgentsReference";
            LicenceRestrictionColumn.Caption = "LicenceRestriction";
            TranshipmentShipmentPortCodeColumn.Caption = "TranshipmentShipmentPortCode";
            TranshipmentValueColumn.Caption = "TranshipmentValue";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
        }
    }
}
