/*
 * Defines a typed table whose rows are Organisation objects. Each named column is looked up by
 * name on first access and then kept in a field. The table also builds the mapping to the
 * System-owned Organisation source table under the "default" data source, with RowVersion named as
 * the concurrency column, and sets each column's caption. Every caption step reads its column
 * through the matching property, so it shares the same cached fields.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.SecurityObjectModel;
namespace CYRETIX.Sequoia.SecurityObjectModel
{
		/// <summary>
		/// Represents the collection of Organisation objects.
		/// </summary>
        [Serializable]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public class OrganisationDataTable : CyretixBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
            /// <summary>
            /// Each field starts null and is filled by its property on first read; none of them is
            /// reset in this class.
            /// </summary>
            private DataColumn mOrganisationIDColumn;
            private DataColumn mAddressIDColumn;
            private DataColumn mOrganisationNameColumn;
            private DataColumn mAirExportFallbackAgentTypeColumn;
            private DataColumn mEoriColumn;
            private DataColumn mPhoneColumn;
            private DataColumn mFaxColumn;
            private DataColumn mCreatedOnColumn;
            private DataColumn mCreatedByColumn;
            private DataColumn mModifiedOnColumn;
            private DataColumn mModifiedByColumn;
            private DataColumn mRowVersionColumn;
            private DataColumn mAirExportFallbackAgentTypeDescriptionColumn;

            /// <summary>
            /// The parameterless constructor adds nothing of its own; everything is set up by the
            /// base constructor.
            /// </summary>
            public OrganisationDataTable() : base() {}

            /// <summary>
            /// This is the standard serialization constructor that DataTable calls when rebuilding
            /// a serialized instance; the state is restored entirely by the base class.
            /// </summary>
            protected OrganisationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

            /// <summary>Initialize the DataRow.</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
              // Every row this table creates is an Organisation built from the framework's row
              // builder, so rows can be cast to Organisation.
              return new Organisation(pRowBuilder);
            }

            /// <summary>Initialize the Type instance for the Organisation class.</summary>
            protected override Type GetRowType() {
              // This must name the same type that NewRowFromBuilder creates, so the table's
              // declared row type and its actual rows agree.
              return typeof(Organisation);
            }

            /// <summary>
            /// This is a fixed key with no per-instance choice, so every instance of this table
            /// resolves to the same data source.
            /// </summary>
            public override string DataSourceKeyName {
              get { return "default"; }
            }
            
            public DataColumn OrganisationIDColumn {
              get {
                // After the first lookup gives a non-null column, it is returned directly without
                // calling GetColumn again. If the lookup gives null, nothing is cached and the
                // next read tries again. The same pattern repeats in each column property below.
                if (mOrganisationIDColumn != null) return mOrganisationIDColumn;
                mOrganisationIDColumn = GetColumn("OrganisationID", true);
				return mOrganisationIDColumn;
              }
            }
            
            public DataColumn AddressIDColumn {
              get {
                if (mAddressIDColumn != null) return mAddressIDColumn;
                mAddressIDColumn = GetColumn("AddressID", true);
				return mAddressIDColumn;
              }
            }
            
            public DataColumn OrganisationNameColumn {
              get {
                if (mOrganisationNameColumn != null) return mOrganisationNameColumn;
                mOrganisationNameColumn = GetColumn("OrganisationName", true);
				return mOrganisationNameColumn;
              }
            }
            
            public DataColumn AirExportFallbackAgentTypeColumn {
              get {
                if (mAirExportFallbackAgentTypeColumn != null) return mAirExportFallbackAgentTypeColumn;
                mAirExportFallbackAgentTypeColumn = GetColumn("AirExportFallbackAgentType", true);
				return mAirExportFallbackAgentTypeColumn;
              }
            }
            
            public DataColumn EoriColumn {
              get {
                if (mEoriColumn != null) return mEoriColumn;
                mEoriColumn = GetColumn("Eori", true);
				return mEoriColumn;
              }
            }
            
            public DataColumn PhoneColumn {
              get {
                if (mPhoneColumn != null) return mPhoneColumn;
                mPhoneColumn = GetColumn("Phone", true);
				return mPhoneColumn;
              }
            }
            
            public DataColumn FaxColumn {
              get {
                if (mFaxColumn != null) return mFaxColumn;
                mFaxColumn = GetColumn("Fax", true);
				return mFaxColumn;
              }
            }
            
            public DataColumn CreatedOnColumn {
              get {
                if (mCreatedOnColumn != null) return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
              }
            }
            
            public DataColumn CreatedByColumn {
              get {
                if (mCreatedByColumn != null) return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
              }
            }
            
            public DataColumn ModifiedOnColumn {
              get {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
              }
            }
            
            public DataColumn ModifiedByColumn {
              get {
                if (mModifiedByColumn != null) return mModifiedByColumn;
                mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
              }
            }
            
            public DataColumn RowVersionColumn {
              get {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
              }
            }
            
            public DataColumn AirExportFallbackAgentTypeDescriptionColumn {
              get {
                if (mAirExportFallbackAgentTypeDescriptionColumn != null) return mAirExportFallbackAgentTypeDescriptionColumn;
                mAirExportFallbackAgentTypeDescriptionColumn = GetColumn("AirExportFallbackAgentTypeDescription", true);
				return mAirExportFallbackAgentTypeDescriptionColumn;
              }
            }
            #region IRdbTable Members

			protected override TableMappingInfo CreateTableMappingInfo() {
				// The mapping names the owner "System", the table "Organisation" and RowVersion as
				// the concurrency column, and sets SourceColumnNames to "*".
				var tableMapping = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) {
							SourceOwnerName = "System",
							SourceTableName = "Organisation",
							ConcurrencyColumnName = "RowVersion",
							SourceColumnNames = "*",
							};
				var mappings = tableMapping.TableMapping.ColumnMappings;
				// Clearing first means the mapping holds exactly the thirteen pairs added below,
				// whatever the new mapping object started with.
				mappings.Clear();
				// Each pair maps a source column to a table column of the same name, so a renamed
				// column must be changed on both sides and also in its property's GetColumn call.
				mappings.Add("OrganisationID", "OrganisationID");
				mappings.Add("AddressID", "AddressID");
				mappings.Add("OrganisationName", "OrganisationName");
				mappings.Add("AirExportFallbackAgentType", "AirExportFallbackAgentType");
				mappings.Add("Eori", "Eori");
				mappings.Add("Phone", "Phone");
				mappings.Add("Fax", "Fax");
				mappings.Add("CreatedOn", "CreatedOn");
				mappings.Add("CreatedBy", "CreatedBy");
				mappings.Add("ModifiedOn", "ModifiedOn");
				mappings.Add("ModifiedBy", "ModifiedBy");
				// RowVersion is mapped like any other column and is also named above as
				// ConcurrencyColumnName, so the two names must stay the same.
				mappings.Add("RowVersion", "RowVersion");
				mappings.Add("AirExportFallbackAgentTypeDescription", "AirExportFallbackAgentTypeDescription");
				return tableMapping;
			}

			protected override void UpdateTableMappingInfo() {
				// This override only calls the base method and adds no steps of its own.
				base.UpdateTableMappingInfo();
			}

            #endregion


            /// <summary>
            /// Sets the captions of the Organisation columns.
            /// </summary>
            public override void InitColumnProperties() {
              // The base setup runs first, so the captions set below replace anything it assigns
              // to these columns.
              base.InitColumnProperties();
              // Reading each property here also fills its cached field if it is still empty. Every
              // caption is the column name unchanged.
              OrganisationIDColumn.Caption = "OrganisationID";
              AddressIDColumn.Caption = "AddressID";
              OrganisationNameColumn.Caption = "OrganisationName";
              AirExportFallbackAgentTypeColumn.Caption = "AirExportFallbackAgentType";
              EoriColumn.Caption = "Eori";
              PhoneColumn.Caption = "Phone";
              FaxColumn.Caption = "Fax";
              CreatedOnColumn.Caption = "CreatedOn";
              CreatedByColumn.Caption = "CreatedBy";
              ModifiedOnColumn.Caption = "ModifiedOn";
              ModifiedByColumn.Caption = "ModifiedBy";
              RowVersionColumn.Caption = "RowVersion";
              // This caption is set the same way as the others, and this is the last column in
              // both the mapping list and the caption list.
              AirExportFallbackAgentTypeDescriptionColumn.Caption = "AirExportFallbackAgentTypeDescription";
            }
        }
}
