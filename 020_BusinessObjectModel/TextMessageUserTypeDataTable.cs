/*
 * Typed DataTable for text message user type rows. Each new row is built as a TextMessageUserType,
 * and the two column properties look their columns up by name once and cache them. The mapping
 * info ties the table to the database table TextMessageUserType with two same-name column
 * mappings. InitColumnProperties sets each caption to its column name after the base
 * initialisation has run.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable()]
	[BindingBrowsable(false)]
	public class TextMessageUserTypeDataTable : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable , IRdbTable {
        #region Private Column Vars
        private DataColumn mTextMessageUserTypeIDColumn;
        private DataColumn mDescriptionColumn;
        #endregion
        #region Constructors
        public TextMessageUserTypeDataTable(){}
        #endregion
        #region Serialization Constructor
        protected TextMessageUserTypeDataTable (SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
        }
        #endregion
        #region Entity Factory Method
        /// <summary>
        /// Row factory that DataTable calls for each new row; it must stay paired with GetRowType,
        /// which names the same class.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
                return new TextMessageUserType(pRowBuilder);
        }
        protected override Type GetRowType() {
            return typeof(TextMessageUserType);
        }
        #endregion
        #region Properties
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }
        public DataColumn TextMessageUserTypeIDColumn {
            get {
                // Same lazy cache as in TextMessageUserDataTable: a null lookup result leaves the
                // field empty and is retried on the next access.
                if (this.mTextMessageUserTypeIDColumn != null) {
                    return this.mTextMessageUserTypeIDColumn;
                }
                this.mTextMessageUserTypeIDColumn = GetColumn("TextMessageUserTypeID", true);
                return this.mTextMessageUserTypeIDColumn;
            }
        }
        public DataColumn DescriptionColumn {
            get {
                if (this.mDescriptionColumn != null) {
                    return this.mDescriptionColumn;
                }
                this.mDescriptionColumn = GetColumn("Description", true);
                return this.mDescriptionColumn;
            }
        }
        #endregion
        #region Create Table Mapping Info
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Dormelio";
			info.SourceTableName = "TextMessageUserType";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection maps = info.TableMapping.ColumnMappings;
            // Mappings already present on the new info are cleared, so only the two same-name
            // mappings below remain.
            maps.Clear();
            maps.Add("TextMessageUserTypeID", "TextMessageUserTypeID");
            maps.Add("Description", "Description");
            return (TableMappingInfo) info;
        }
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties() {
            // The base runs first, then both captions are set; reading the properties here also
            // fills their cached fields.
            base.InitColumnProperties();
            TextMessageUserTypeIDColumn.Caption = "TextMessageUserTypeID";
            DescriptionColumn.Caption = "Description";
        }
        #endregion
    }
}
