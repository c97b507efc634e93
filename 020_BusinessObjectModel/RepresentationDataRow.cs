/*
 * Strongly typed, read-only row for the Representation table, used as the abstract base of the
 * concrete Representation entity. Each column (RepresentationID, Value, Description, RowVersion)
 * has three parts: a DataColumn taken from the typed parent table, a static EntityColumn declared
 * read-only, and a value property. The value property first offers the read to an interceptor and
 * otherwise reads the row itself. Child relation properties return read-only lists of the four
 * import/export air/ocean role settings that point at this representation. Static query helpers
 * load three fixed Representation records by primary key through a PersistenceManager.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Represents a strongly named DataRow class.
    /// </summary>
    [Serializable] // DataRows are not usually serialized directly but we want to define it as serializable for inheriting classes.
    public abstract class RepresentationDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
        /// <summary>
        /// Protected, so only derived row types can be built; the DataRowBuilder supplied by the
        /// owning DataTable is passed straight to the base row.
        /// </summary>
        protected RepresentationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #region EntityEnum Table and Relation definitions

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public RepresentationDataTable TypedTable {
            // Casts the untyped Table to the typed table so the column accessors below can reach
            // its typed DataColumns; a row placed in any other table type throws
            // InvalidCastException on this cast.
            get { return (RepresentationDataTable) Table; }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() { return typeof(RepresentationDataTable); }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause { get { return ""; } }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct { get { return false; } }

    #endregion

        #region Query Methods

        /// <summary>
        /// Convenience overload that resolves the record through the process-wide default manager.
        /// </summary>
        public static Representation TradersOwn() { return TradersOwn(PersistenceManager.DefaultManager); }
        public static Representation TradersOwn(PersistenceManager pManager) {
            // Builds a PrimaryKey for type Representation from a fixed key string and asks the
            // given manager for that entity. The result is cast to Representation, so an entity of
            // any other type would throw InvalidCastException.
            return (Representation) pManager.GetEntity(new PrimaryKey(typeof(Representation), "d2b35dd8-5141-4369-a6e8-9a850145870d", true));
        }
        public static Representation Direct() { return Direct(PersistenceManager.DefaultManager); }
        public static Representation Direct(PersistenceManager pManager) {
            // Same lookup pattern as TradersOwn, using a different fixed key.
            return (Representation) pManager.GetEntity(new PrimaryKey(typeof(Representation), "ae05b63e-8a26-4eeb-8ea8-9a8501458d94", true));
        }
        public static Representation Indirect() { return Indirect(PersistenceManager.DefaultManager); }
        public static Representation Indirect(PersistenceManager pManager) {
            // Same lookup pattern again, with a third fixed key.
            return (Representation) pManager.GetEntity(new PrimaryKey(typeof(Representation), "4f56a44a-eeea-4dd8-bac1-9a85014592a4", true));
        }
        #endregion

        #region Relation Properties

        /// <summary>
        /// The attribute ties the property to the named entity relation and marks it as a child
        /// query, meaning this row acts as the parent.
        /// </summary>
        [RelationProperty("Representation_ExportAirRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ExportAirRoleSetting> ExportAirRoleSettings {
            get {
                ReadOnlyEntityList<ExportAirRoleSetting> result;
                // GetInterceptor receives the property name and the implementation delegate. When
                // it returns true, its out value is returned as is; otherwise the list is loaded
                // directly through the Impl method below.
                if (GetInterceptor<ReadOnlyEntityList<ExportAirRoleSetting>>("ExportAirRoleSettings", GetExportAirRoleSettingsImpl, out result)) return result;
                return GetExportAirRoleSettingsImpl();
            }
        }


        /// <summary>
        /// Asks the base class for the managed children along the
        /// Representation_ExportAirRoleSetting relation; the same shape repeats for the other three
        /// settings.
        /// </summary>
        private ReadOnlyEntityList<ExportAirRoleSetting> GetExportAirRoleSettingsImpl() {return GetManagedChildren<ExportAirRoleSetting>(EntityRelations.Representation_ExportAirRoleSetting); }
        [RelationProperty("Representation_ExportOceanRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ExportOceanRoleSetting> ExportOceanRoleSettings {
            get {
                ReadOnlyEntityList<ExportOceanRoleSetting> result;
                if (GetInterceptor<ReadOnlyEntityList<ExportOceanRoleSetting>>("ExportOceanRoleSettings", GetExportOceanRoleSettingsImpl, out result)) return result;
                return GetExportOceanRoleSettingsImpl();
            }
        }


        private ReadOnlyEntityList<ExportOceanRoleSetting> GetExportOceanRoleSettingsImpl() {return GetManagedChildren<ExportOceanRoleSetting>(EntityRelations.Representation_ExportOceanRoleSetting); }
        [RelationProperty("Representation_ImportAirRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ImportAirRoleSetting> ImportAirRoleSettings {
            get {
                ReadOnlyEntityList<ImportAirRoleSetting> result;
                if (GetInterceptor<ReadOnlyEntityList<ImportAirRoleSetting>>("ImportAirRoleSettings", GetImportAirRoleSettingsImpl, out result)) return result;
                return GetImportAirRoleSettingsImpl();
            }
        }


        private ReadOnlyEntityList<ImportAirRoleSetting> GetImportAirRoleSettingsImpl() {return GetManagedChildren<ImportAirRoleSetting>(EntityRelations.Representation_ImportAirRoleSetting); }
        [RelationProperty("Representation_ImportOceanRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ImportOceanRoleSetting> ImportOceanRoleSettings {
            get {
                ReadOnlyEntityList<ImportOceanRoleSetting> result;
                if (GetInterceptor<ReadOnlyEntityList<ImportOceanRoleSetting>>("ImportOceanRoleSettings", GetImportOceanRoleSettingsImpl, out result)) return result;
                return GetImportOceanRoleSettingsImpl();
            }
        }


        private ReadOnlyEntityList<ImportOceanRoleSetting> GetImportOceanRoleSettingsImpl() {return GetManagedChildren<ImportOceanRoleSetting>(EntityRelations.Representation_ImportOceanRoleSetting); }
        #endregion

        #region Column Definitions
        /// <summary>
        /// Gets the DataColumn object that describes the schema for the Representation table's  entity column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RepresentationIDColumn { get { return TypedTable.RepresentationIDColumn; } }
        /// <summary>
        /// Static metadata for the key column. The constructor arguments follow the order annotated
        /// in RoleMembershipDataRow (nullable false, key true, foreign key false), and access is
        /// ReadOnly, which matches the lack of any setter here.
        /// </summary>
        public static readonly EntityColumn RepresentationIDEntityColumn =
            new EntityColumn(typeof(Representation), "RepresentationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadOnly);

        /// <summary>
        /// Gets the value of the Representation table's  entity column.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid RepresentationID {
            get {
                System.Guid result;
                if (GetInterceptor<System.Guid>("RepresentationID", GetRepresentationIDImpl, out result)) return result;
                return GetRepresentationIDImpl();
            }
        }

        private System.Guid GetRepresentationIDImpl() {
            // The returned object is unboxed straight to Guid, so the column must hold a Guid; any
            // other stored type throws InvalidCastException.
            return (System.Guid)GetColumnValue(RepresentationIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Gets the DataColumn object that describes the schema for the Representation table's  entity column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ValueColumn { get { return TypedTable.ValueColumn; } }
        /// <summary>
        /// Metadata for Value: a non-key string column, read-only, with MaxTextLength 1 declared on
        /// the property below.
        /// </summary>
        public static readonly EntityColumn ValueEntityColumn =
            new EntityColumn(typeof(Representation), "Value", typeof(System.String), false, false, false, DataSourceAccessType.ReadOnly);

        /// <summary>
        /// Gets the value of the Representation table's  entity column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(1)]
        public virtual string Value {
            get {
                string result;
                // Same interceptor-then-Impl read as RepresentationID.
                if (GetInterceptor<string>("Value", GetValueImpl, out result)) return result;
                return GetValueImpl();
            }
        }

        private string GetValueImpl() {
            // Reads the Value column and casts it to string.
            return (string)GetColumnValue(ValueColumn, typeof(string), false);
        }

        /// <summary>
        /// Gets the DataColumn object that describes the schema for the Representation table's  entity column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }
        /// <summary>
        /// Metadata for Description, a read-only string column whose property declares
        /// MaxTextLength 23.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn =
            new EntityColumn(typeof(Representation), "Description", typeof(System.String), false, false, false, DataSourceAccessType.ReadOnly);

        /// <summary>
        /// Gets the value of the Representation table's  entity column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(23)]
        public virtual string Description {
            get {
                string result;
                if (GetInterceptor<string>("Description", GetDescriptionImpl, out result)) return result;
                return GetDescriptionImpl();
            }
        }

        private string GetDescriptionImpl() {
            // Reads the Description column and casts it to string, as Value does.
            return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
        }

        /// <summary>
        /// Gets the DataColumn object that describes the schema for the Representation table's RowVersion column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }
        /// <summary>
        /// Metadata for RowVersion, an Int32 read-only column with no key flags.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn =
            new EntityColumn(typeof(Representation), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadOnly);

        /// <summary>
        /// Gets the value of the Representation table's RowVersion column.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion {
            get {
                int result;
                if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out result)) return result;
                return GetRowVersionImpl();
            }
        }

        private int GetRowVersionImpl() {
            // The cast unboxes to int, so the column must hold an Int32 for this read to succeed.
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        #endregion
    }
}
