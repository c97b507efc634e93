using System;
using System.Data;
using System.Data.Common;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    ///<summary>
    ///Abstract class that contains most row-specific properties for the "ImportExportIndicator" data row.
    ///</summary>
    [Serializable]
    public abstract class ImportExportIndicatorDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {

        ///<summary>
        ///Protected base constructor.
        ///</summary>
        ///<param name="pRowBuilder">A <see cref="System.Data.DataRowBuilder"/> object used to build the related <see cref="System.Data.DataRow"/>.</param>
        protected ImportExportIndicatorDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        ///<summary>
        ///<para>This typed property provides access to the <see cref="ImportExportIndicatorDataTable"/> associated with this row.  </para>
        ///</summary>
        ///<remarks>This property hides the <see cref="System.Data.DataRow.Table"/> property on the base class.</remarks>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new ImportExportIndicatorDataTable TypedTable {
            get { return (ImportExportIndicatorDataTable) Table; }
        }

        ///<summary>
        ///Called by the framework to return the <see cref="System.Type"/> of the <see cref="DataTable" /> associated with this row-specific class.
        ///</summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new static Type GetTableType() {
            return typeof(ImportExportIndicatorDataTable);
        }

        ///<summary>
        ///Query predicate which is applied to the <see cref="ImportExportIndicator"/> entities when they are fetched from the database.
        ///</summary>
        [BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }

        ///<summary>
        ///Override which forces this entity's results to be distinct.
        ///</summary>
        [BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }

        ///<summary>
        ///<para>
        ///Returns (or creates) the "ImportExportIndicator" with the "Import" ImportExportIndicatorID.
        ///</para>
        ///<para>
        ///Displayed as "Import".
        ///</para>
        ///</summary>
        public static new ImportExportIndicator Import() {
            return Import(PersistenceManager.DefaultManager);
        }

        ///<summary>
        ///<para>
        ///Returns (or creates) the "ImportExportIndicator" associated with the "Import" ImportExportIndicatorID.
        ///</para>
        ///<para>
        ///Displayed as "Import".
        ///</para>
        ///</summary>
        public static new ImportExportIndicator Import(PersistenceManager pManager) {
            return (ImportExportIndicator) pManager.GetEntity(new PrimaryKey(typeof(ImportExportIndicator), "ecfbb5e0-37dd-4696-a50b-9eb500a1bf42", true));
        }

        ///<summary>
        ///<para>
        ///Returns (or creates) the "ImportExportIndicator" with the "Export" ImportExportIndicatorID.
        ///</para>
        ///<para>
        ///Displayed as "Export".
        ///</para>
        ///</summary>
        public static new ImportExportIndicator Export() {
            return Export(PersistenceManager.DefaultManager);
        }

        ///<summary>
        ///<para>
        ///Returns (or creates) the "ImportExportIndicator" associated with the "Export" ImportExportIndicatorID.
        ///</para>
        ///<para>
        ///Displayed as "Export".
        ///</para>
        ///</summary>
        public static new ImportExportIndicator Export(PersistenceManager pManager) {
            return (ImportExportIndicator) pManager.GetEntity(new PrimaryKey(typeof(ImportExportIndicator), "243a09c6-3de0-4743-a4bb-9eb500a1cb5b", true));
        }

        ///<summary>
        ///Returns a <see cref="ReadOnlyEntityList"/> of <see cref="Cpc"/> matching the criteria specified by the associated <see cref="EntityRelation"/>, <see cref="EntityRelations.ImportExportIndicator_Cpc"/>.
        ///</summary>
        ///<remarks>This relation is defined as <see cref="QueryDirection.Inverse"/> and therefore will use the <see cref="Entity.PersistenceManager"/>'s <see cref="EntityQueryStrategy"/> to perform a query if the child collection has not already been fetched.</remarks>
        [RelationProperty("ImportExportIndicator_Cpc", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Cpc> Cpcs {
            get{
                ReadOnlyEntityList<Cpc> value;
                if (GetInterceptor<ReadOnlyEntityList<Cpc>>("Cpcs", () => GetCpcsImpl(), out value))
                    return value;
                return GetCpcsImpl();
            }
        }

        private ReadOnlyEntityList<Cpc> GetCpcsImpl() {
            return GetManagedChildren<Cpc>(EntityRelations.ImportExportIndicator_Cpc);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportExportIndicator.ImportExportIndicatorID"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn ImportExportIndicatorIDColumn {
            get { return TypedTable.ImportExportIndicatorIDColumn; }
        }

        ///<summary>
        ///Gets the <see cref="ImportExportIndicator.ImportExportIndicatorID"/> property.
        ///</summary>
        ///<remarks>
        ///From the ImportExportIndicator table<br />
        ///ImportExportIndicatorID (PK, uniqueidentifier, not null)
        ///</remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid ImportExportIndicatorID {
            get{
                Guid value;
                if (GetInterceptor<Guid>("ImportExportIndicatorID", () => GetImportExportIndicatorIDImpl(), out value))
                    return value;
                return GetImportExportIndicatorIDImpl();
            }
        }

        private Guid GetImportExportIndicatorIDImpl() {
            return (Guid) GetColumnValue(ImportExportIndicatorIDColumn, typeof(Guid), false);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportExportIndicator.Code"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn CodeColumn {
            get { return TypedTable.CodeColumn; }
        }

        ///<summary>
        ///Gets or sets the <see cref="ImportExportIndicator.Code"/> property;  Will trigger property changed notifications.
        ///</summary>
        ///<remarks>
        ///From the ImportExportIndicator table<br />
        ///Code (nvarchar, not null) [Maximum length: 6]
        ///</remarks>
        [MaxTextLength(6)]
        [DBDataType(typeof(string))]
        public virtual string Code {
            get{
                string value;
                if (GetInterceptor<string>("Code", () => GetCodeImpl(), out value))
                    return value;
                return GetCodeImpl();
            }
            set {
                if (!SetInterceptor<string>("Code", 
									value, 
									(newValue) => SetCodeImpl(newValue)))
                    SetCodeImpl(value);
            }
        }

        private string GetCodeImpl() {
            return (string) GetColumnValue(CodeColumn, typeof(string), false);
        }

        private void SetCodeImpl(string value) {
            SetColumnValue(CodeColumn, value);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportExportIndicator.ModifiedOn"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get { return TypedTable.ModifiedOnColumn; }
        }

        ///<summary>
        ///Gets or sets the <see cref="ImportExportIndicator.ModifiedOn"/> property;  Will trigger property changed notifications.
        ///</summary>
        ///<remarks>
        ///From the ImportExportIndicator table<br />
        ///ModifiedOn (datetime, null)
        ///</remarks>
        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> ModifiedOn {
            get{
                Nullable<DateTime> value;
                if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", () => GetModifiedOnImpl(), out value))
                    return value;
                return GetModifiedOnImpl();
            }
            set {
                if (!SetInterceptor<Nullable<DateTime>>("ModifiedOn", 
									value, 
									(newValue) => SetModifiedOnImpl(newValue)))
                    SetModifiedOnImpl(value);
            }
        }

        private Nullable<DateTime> GetModifiedOnImpl() {
            return (Nullable<DateTime>) GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
        }

        private void SetModifiedOnImpl(Nullable<DateTime> value) {
            SetColumnValue(ModifiedOnColumn, value);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportExportIndicator.IsUserUpdated"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn IsUserUpdatedColumn {
            get { return TypedTable.IsUserUpdatedColumn; }
        }

        ///<summary>
        ///Gets or sets the <see cref="ImportExportIndicator.IsUserUpdated"/> property;  Will trigger property changed notifications.
        ///</summary>
        ///<remarks>
        ///From the ImportExportIndicator table<br />
        ///IsUserUpdated (bit, null)
        ///</remarks>
        [DBDataType(typeof(Boolean))]
        public virtual Nullable<Boolean> IsUserUpdated {
            get{
                Nullable<Boolean> value;
                if (GetInterceptor<Nullable<Boolean>>("IsUserUpdated", () => GetIsUserUpdatedImpl(), out value))
                    return value;
                return GetIsUserUpdatedImpl();
            }
            set {
                if (!SetInterceptor<Nullable<Boolean>>("IsUserUpdated", 
									value, 
									(newValue) => SetIsUserUpdatedImpl(newValue)))
                    SetIsUserUpdatedImpl(value);
            }
        }

        private Nullable<Boolean> GetIsUserUpdatedImpl() {
            return (Nullable<Boolean>) GetColumnValue(IsUserUpdatedColumn, typeof(bool), true);
        }

        private void SetIsUserUpdatedImpl(Nullable<Boolean> value) {
            SetColumnValue(IsUserUpdatedColumn, value);
        }

        #region PropertyEntityColumns

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportExportIndicator.ImportExportIndicatorID"/> property.
        ///</summary>
        public static readonly EntityColumn ImportExportIndicatorIDEntityColumn = new EntityColumn(typeof(ImportExportIndicator), "ImportExportIndicatorID", typeof(Guid), false, true, false, default(DataSourceAccessType));

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportExportIndicator.Code"/> property.
        ///</summary>
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(ImportExportIndicator), "Code", typeof(string), false, false, false, default(DataSourceAccessType));

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportExportIndicator.ModifiedOn"/> property.
        ///</summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ImportExportIndicator), "ModifiedOn", typeof(DateTime), true, false, false, default(DataSourceAccessType));

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportExportIndicator.IsUserUpdated"/> property.
        ///</summary>
        public static readonly EntityColumn IsUserUpdatedEntityColumn = new EntityColumn(typeof(ImportExportIndicator), "IsUserUpdated", typeof(bool), true, false, false, default(DataSourceAccessType));

        #endregion

    }
}
