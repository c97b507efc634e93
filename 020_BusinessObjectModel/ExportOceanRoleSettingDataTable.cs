using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents a strongly typed in-memory cache of <see cref="ExportOceanRoleSetting"/> objects.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class ExportOceanRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        private DataColumn mExportOceanRoleIDColumn;
        private DataColumn mRoleIDColumn;
        private DataColumn mNameColumn;
        private DataColumn mHbolFreeTextColumn;
        private DataColumn mAuthorisedForSDPColumn;
        private DataColumn mDefaultRepresentationIDColumn;
        private DataColumn mRowVersionColumn;

        #region Constructors
        /// <summary>
        /// Creates a new, empty <see cref="ExportOceanRoleSettingDataTable"/>.
        /// </summary>
        public ExportOceanRoleSettingDataTable() {
        }

        /// <summary>
        /// This constructor is used when loading a serialized <see cref="System.Data.DataTable"/>.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// <remarks>Requred for <see cref="System.ICloneable"/> interface.</remarks>
        protected ExportOceanRoleSettingDataTable(SerializationInfo info, StreamingContext context)
            : base(info, context) {
    }
    #endregion

    #region Abstract Method Implementations

        /// <summary>
        /// This method is used by <see cref="EntityFactory"/> to create a new <see cref="ExportOceanRoleSetting"/> 
        /// instance using the provided row builder.
        /// </summary>
        /// <param name="rowBuilder">The <see cref="System.Data.DataRowBuilder"/> to use to construct the <see cref="System.Data.DataRow"/>.</param>
        /// <returns>An <see cref="System.Data.DataRow"/> of the same type as the <see cref="ExportOceanRoleSetting"/> entity.</returns>
        /// <remarks>Requred for <see cref="System.Data.DataTable"/> class.</remarks>
        protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder) {
            return new ExportOceanRoleSetting(rowBuilder);
        }

        /// <summary>
        /// Indicates that this is a typed <see cref="System.Data.DataTable"/> of <see cref="ExportOceanRoleSetting"/>.
        /// </summary>
        /// <returns>The type, <see cref="ExportOceanRoleSetting"/>, which is used to create rows.</returns>
        /// <remarks>Requred for <see cref="System.Data.DataTable"/> class.</remarks>
        protected override Type GetRowType() {
            return typeof(ExportOceanRoleSetting);
        }

        /// <summary>
        /// The name of the data source that this table was generated from.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return @"default";
            }
        }
        #endregion

        #region Column Accessors

        /// <summary>
        /// Gets the single exposed <see cref="System.Data.DataColumn"/> for accessing the
        /// original value of the entity's <see cref="ExportOceanRoleSetting.ExportOceanRoleID"/> property.
        /// </summary>
        public DataColumn ExportOceanRoleIDColumn { 
            get {
                if (mExportOceanRoleIDColumn != null) {
                    return mExportOceanRoleIDColumn;
                }
                mExportOceanRoleIDColumn = GetColumn("ExportOceanRoleID", true);
                return mExportOceanRoleIDColumn;
	        }
        }
        /// <summary>
        /// Gets the single exposed <see cref="System.Data.DataColumn"/> for accessing the
        /// original value of the entity's <see cref="ExportOceanRoleSetting.RoleID"/> property.
        /// </summary>
        public DataColumn RoleIDColumn { 
            get {
                if (mRoleIDColumn != null) {
                    return mRoleIDColumn;
                }
                mRoleIDColumn = GetColumn("RoleID", true);
                return mRoleIDColumn;
	        }
        }
        /// <summary>
        /// Gets the single exposed <see cref="System.Data.DataColumn"/> for accessing the
        /// original value of the entity's <see cref="ExportOceanRoleSetting.Name"/> property.
        /// </summary>
        public DataColumn NameColumn { 
            get {
                if (mNameColumn != null) {
                    return mNameColumn;
                }
                mNameColumn = GetColumn("Name", true);
                return mNameColumn;
	        }
        }
        /// <summary>
        /// Gets the single exposed <see cref="System.Data.DataColumn"/> for accessing the
        /// original value of the entity's <see cref="ExportOceanRoleSetting.HbolFreeText"/> property.
        /// </summary>
        public DataColumn HbolFreeTextColumn { 
            get {
                if (mHbolFreeTextColumn != null) {
                    return mHbolFreeTextColumn;
                }
                mHbolFreeTextColumn = GetColumn("HbolFreeText", true);
                return mHbolFreeTextColumn;
	        }
        }
        /// <summary>
        /// Gets the single exposed <see cref="System.Data.DataColumn"/> for accessing the
        /// original value of the entity's <see cref="ExportOceanRoleSetting.AuthorisedForSDP"/> property.
        /// </summary>
        public DataColumn AuthorisedForSDPColumn { 
            get {
                if (mAuthorisedForSDPColumn != null) {
                    return mAuthorisedForSDPColumn;
                }
                mAuthorisedForSDPColumn = GetColumn("AuthorisedForSDP", true);
                return mAuthorisedForSDPColumn;
	        }
        }
        /// <summary>
        /// Gets the single exposed <see cref="System.Data.DataColumn"/> for accessing the
        /// original value of the entity's <see cref="ExportOceanRoleSetting.DefaultRepresentationID"/> property.
        /// </summary>
        public DataColumn DefaultRepresentationIDColumn { 
            get {
                if (mDefaultRepresentationIDColumn != null) {
                    return mDefaultRepresentationIDColumn;
                }
                mDefaultRepresentationIDColumn = GetColumn("DefaultRepresentationID", true);
                return mDefaultRepresentationIDColumn;
	        }
        }
        /// <summary>
        /// Gets the single exposed <see cref="System.Data.DataColumn"/> for accessing the
        /// original value of the entity's <see cref="ExportOceanRoleSetting.RowVersion"/> property.
        /// </summary>
        public DataColumn RowVersionColumn { 
            get {
                if (mRowVersionColumn != null) {
                    return mRowVersionColumn;
                }
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
	        }
        }
        #endregion
    #region TableMappingInfo Creation

    /// <summary>
    /// Creates the <see cref="RdbTableMappingInfo"/> instance for mapping this table to
    /// the underlying database table.  Called by <see cref="EntityTable.TableMappingInfo"/> 
    /// property when it is lazy loaded.
    /// </summary>
    /// <returns><see cref="RdbTableMappingInfo"/> representing the database table
    /// which is the data source for this table.</returns>
    /// <remarks>Required for <see cref="CYRETIXBusinessObjectDataTable"/> class.</remarks>
    protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
				info.SourceOwnerName = "System";
				info.SourceTableName = "ExportOceanRoleSetting";
        	info.ConcurrencyColumnName = "RowVersion";
            info.SourceColumnNames = @"*";
            DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
            mappings.Clear();
            mappings.Add("ExportOceanRoleID", "ExportOceanRoleID");
            mappings.Add("RoleID", "RoleID");
            mappings.Add("Name", "Name");
            mappings.Add("HbolFreeText", "HbolFreeText");
            mappings.Add("AuthorisedForSDP", "AuthorisedForSDP");
            mappings.Add("DefaultRepresentationID", "DefaultRepresentationID");
            mappings.Add("RowVersion", "RowVersion");
            return info;
        }


    /// <summary>
    /// Refreshes the <see cref="TableMappingInfo"/> for 
    /// run-time customizations.  This method is never called by Cocoon.
    /// If you need to make run-time modifications to any
    /// aspect of the <see cref="TableMappingInfo"/> object, subclass this
    /// generated tableInfo class and refresh the table as shown below.
    /// <code>
    /// // In Constructor, be sure to lazy-load via the
    /// // TableMappingInfo property.
    /// this.UpdateTableMappingInfo();
    /// </code>
    /// </summary>
    protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
    }

    
    #endregion
        #region InitColumnProperties
        /// <summary>
        /// Initializes the properties for all columns in the data table based on meta-data gathered 
        /// from via the Cocoon Entity Generator and stored in <see cref="EntityFactory.MetaLoader"/>.  
        /// </summary>
        /// <remarks>Required for <see cref="CYRETIXBusinessObjectDataTable"/> class.</remarks>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            ExportOceanRoleIDColumn.Caption = @"ExportOceanRoleID";
            RoleIDColumn.Caption = @"RoleID";
            NameColumn.Caption = @"Name";
            HbolFreeTextColumn.Caption = @"HbolFreeText";
            AuthorisedForSDPColumn.Caption = @"AuthorisedForSDP";
            DefaultRepresentationIDColumn.Caption = @"DefaultRepresentationID";
            RowVersionColumn.Caption = @"RowVersion";
        }
        #endregion

    }
}
