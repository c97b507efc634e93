using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
    [Serializable]
    public abstract class ConsignmentCategoryDataRow : QuanebexBusinessObjectBase, IRdbEntity, IEntityEnum {

        protected ConsignmentCategoryDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new ConsignmentCategoryDataTable TypedTable {
            get {return (ConsignmentCategoryDataTable) ((DataRow) this).Table;}
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType () {
            return typeof(ConsignmentCategoryDataTable);
        }

        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }

        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }



        #region Static entity methods

        #region BasicConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'BasicConsignment'.
        /// </summary>
        public static ConsignmentCategory BasicConsignment () {
            return BasicConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'BasicConsignment'.
        /// </summary>
        public static ConsignmentCategory BasicConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "4ef6bf7b-8246-4560-9f53-9b3800887cc8", true));
        }
        #endregion

        #region FreightOnlyConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'FreightOnlyConsignment'.
        /// </summary>
        public static ConsignmentCategory FreightOnlyConsignment () {
            return FreightOnlyConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'FreightOnlyConsignment'.
        /// </summary>
        public static ConsignmentCategory FreightOnlyConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "30eb2ace-cd0f-411e-859c-9dae00984886", true));
        }
        #endregion

        #region HouseConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'HouseConsignment'.
        /// </summary>
        public static ConsignmentCategory HouseConsignment () {
            return HouseConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'HouseConsignment'.
        /// </summary>
        public static ConsignmentCategory HouseConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "b2b32f6a-48ab-4462-8c15-9b380088bc2f", true));
        }
        #endregion

        #region MasterConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'MasterConsignment'.
        /// </summary>
        public static ConsignmentCategory MasterConsignment () {
            return MasterConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'MasterConsignment'.
        /// </summary>
        public static ConsignmentCategory MasterConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "d1ad223e-35a1-4776-9f3c-9b38008893fb", true));
        }
        #endregion

        #region PrearrivalBasicConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'PrearrivalBasicConsignment'.
        /// </summary>
        public static ConsignmentCategory PrearrivalBasicConsignment () {
            return PrearrivalBasicConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'PrearrivalBasicConsignment'.
        /// </summary>
        public static ConsignmentCategory PrearrivalBasicConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "3a01a94b-8de4-4a44-808f-9b53009003ad", true));
        }
        #endregion

        #region PrearrivalHouseConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'PrearrivalHouseConsignment'.
        /// </summary>
        public static ConsignmentCategory PrearrivalHouseConsignment () {
            return PrearrivalHouseConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'PrearrivalHouseConsignment'.
        /// </summary>
        public static ConsignmentCategory PrearrivalHouseConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "496f7763-9523-4ec0-b438-9b53009027ee", true));
        }
        #endregion

        #region PrearrivalMasterConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'PrearrivalMasterConsignment'.
        /// </summary>
        public static ConsignmentCategory PrearrivalMasterConsignment () {
            return PrearrivalMasterConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'PrearrivalMasterConsignment'.
        /// </summary>
        public static ConsignmentCategory PrearrivalMasterConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "c1f6e00c-a636-4315-b4d2-9b5300901742", true));
        }
        #endregion

        #region SplitBasicConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'SplitBasicConsignment'.
        /// </summary>
        public static ConsignmentCategory SplitBasicConsignment () {
            return SplitBasicConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'SplitBasicConsignment'.
        /// </summary>
        public static ConsignmentCategory SplitBasicConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "662d209d-9dc6-4e05-8822-9b380088cc87", true));
        }
        #endregion

        #region SplitHouseConsignment

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'SplitHouseConsignment'.
        /// </summary>
        public static ConsignmentCategory SplitHouseConsignment () {
            return SplitHouseConsignment(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'SplitHouseConsignment'.
        /// </summary>
        public static ConsignmentCategory SplitHouseConsignment (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "961ba509-d2ad-4bc5-9c62-9b380088d763", true));
        }
        #endregion

        #region UnidentifiedFreight

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'UnidentifiedFreight'.
        /// </summary>
        public static ConsignmentCategory UnidentifiedFreight () {
            return UnidentifiedFreight(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Get a ConsignmentCategory instance matching the constant 'UnidentifiedFreight'.
        /// </summary>
        public static ConsignmentCategory UnidentifiedFreight (PersistenceManager pManager) {
            return (ConsignmentCategory) pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "29c6a86e-cfe9-489c-8deb-9d4100c397e0", true));
        }
        #endregion
        #endregion

        #region Entity columns

        /// <summary>
        /// Returns a reference to the '<see cref="ConsignmentCategoryIDEntityColumn"/>' entity column, which contains metadata
        /// about the 'ConsignmentCategoryID' column of the underlying data store.
        /// </summary>
        public static readonly EntityColumn ConsignmentCategoryIDEntityColumn = new EntityColumn(typeof (ConsignmentCategory), "ConsignmentCategoryID", typeof (System.Guid), false, true, false, DataSourceAccessType.Default);

        /// <summary>
        /// Returns a reference to the '<see cref="CategoryDescriptionEntityColumn"/>' entity column, which contains metadata
        /// about the 'CategoryDescription' column of the underlying data store.
        /// </summary>
        public static readonly EntityColumn CategoryDescriptionEntityColumn = new EntityColumn(typeof (ConsignmentCategory), "CategoryDescription", typeof (string), false, false, false, DataSourceAccessType.Default);

        /// <summary>
        /// Returns a reference to the '<see cref="ModifiedOnEntityColumn"/>' entity column, which contains metadata
        /// about the 'ModifiedOn' column of the underlying data store.
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof (ConsignmentCategory), "ModifiedOn", typeof (System.DateTime), true, false, false, DataSourceAccessType.Default);
        #endregion

        #region Properties

        /// <summary>
        /// Returns the '<see cref="System.Data.DataColumn"/>' for this instance's underlying column as it is defined in the data store.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ConsignmentCategoryIDColumn {
            get { return TypedTable.ConsignmentCategoryIDColumn; }
        }

        /// <summary>
        /// This property implements a type-safe accessor for the 'ConsignmentCategoryID' column.
        /// </summary>
        [DBDataType(typeof (System.Guid))]
        public virtual System.Guid ConsignmentCategoryID {

            get {
                System.Guid value;
                if (GetInterceptor("ConsignmentCategoryID", GetConsignmentCategoryIDImpl, out value))
                return value;
                return GetConsignmentCategoryIDImpl();
            }
        }

        private System.Guid GetConsignmentCategoryIDImpl () {
            return (System.Guid) GetColumnValue(ConsignmentCategoryIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Returns a reference to this instance's underlying column as it is defined in the datasource.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CategoryDescriptionColumn {
            get { return TypedTable.CategoryDescriptionColumn; }
        }

        /// <summary>
        /// This property implements a type-safe accessor for the 'CategoryDescription' column.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(50)]
        public virtual string CategoryDescription {

            get {
                string value;
                if (GetInterceptor("CategoryDescription", GetCategoryDescriptionImpl, out value))
                return value;
                return GetCategoryDescriptionImpl();
            }


            set {
                if (SetInterceptor("CategoryDescription", value, SetCategoryDescriptionImpl))
                return;
                SetCategoryDescriptionImpl(value);
            }


        }

        private string GetCategoryDescriptionImpl () {
            return (string) GetColumnValue(CategoryDescriptionColumn, typeof(string), false);
        }

        private void SetCategoryDescriptionImpl (string value) {
            SetColumnValue(CategoryDescriptionColumn, value);
        }

        /// <summary>
        /// Returns a reference to this instance's underlying column as it is defined in the datasource.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn {
            get { return TypedTable.ModifiedOnColumn; }
        }

        /// <summary>
        /// This property implements a type-safe accessor for the 'ModifiedOn' column.
        /// </summary>
        [DBDataType(typeof (System.DateTime))]
        public virtual Nullable<System.DateTime> ModifiedOn {

            get {
                Nullable<System.DateTime> value;
                if (GetInterceptor("ModifiedOn", GetModifiedOnImpl, out value))
                return value;
                return GetModifiedOnImpl();
            }


            set {
                if (SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))
                return;
                SetModifiedOnImpl(value);
            }


        }

        private Nullable<System.DateTime> GetModifiedOnImpl () {
            return (Nullable<System.DateTime>) GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }

        private void SetModifiedOnImpl (Nullable<System.DateTime> value) {
            SetColumnValue(ModifiedOnColumn, value);
        }

        #endregion
    }
}
