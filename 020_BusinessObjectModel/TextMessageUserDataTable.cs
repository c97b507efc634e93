/*
 * Typed DataTable for text message user rows. It makes each new row a TextMessageUser, hands out
 * its five DataColumn objects, and describes how the table maps to the database table
 * TextMessageUser. Each column property looks its column up by name on first access and caches it
 * in a private field; the row class reads and writes values through these properties.
 * CreateTableMappingInfo and InitColumnProperties list the same five columns in the same order.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable()]
	[BindingBrowsable(false)]
	public class TextMessageUserDataTable : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable , IRdbTable {
        #region Private Column Vars
        private DataColumn mTextMessageUserIDColumn;
        private DataColumn mTextMessageUserTypeIDColumn;
        private DataColumn mCodeColumn;
        private DataColumn mPortColumn;
        private DataColumn mUserNameColumn;
        #endregion
        #region Constructors
        public TextMessageUserDataTable(){}
        #endregion
        #region Serialization Constructor
        /// <summary>
        /// Deserialisation path; it only passes the SerializationInfo to the base table, and the
        /// cached column fields start out null again.
        /// </summary>
        protected TextMessageUserDataTable (SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
        }
        #endregion
        #region Entity Factory Method
        /// <summary>
        /// DataTable calls this whenever it creates a row, so every row in this table is a
        /// TextMessageUser; GetRowType below names the same class and must stay in step with it.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
                return new TextMessageUser(pRowBuilder);
        }
        protected override Type GetRowType() {
            return typeof(TextMessageUser);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Fixed key "default"; TextMessageUserTypeDataTable returns the same value.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }
        public DataColumn TextMessageUserIDColumn {
            get {
                // Lazy cache: the first access calls GetColumn and stores the result. If that
                // lookup yields null, the field stays null and the next access repeats it. The
                // other column properties follow the same pattern.
                if (this.mTextMessageUserIDColumn != null) {
                    return this.mTextMessageUserIDColumn;
                }
                this.mTextMessageUserIDColumn = GetColumn("TextMessageUserID", true);
                return this.mTextMessageUserIDColumn;
            }
        }
        public DataColumn TextMessageUserTypeIDColumn {
            get {
                if (this.mTextMessageUserTypeIDColumn != null) {
                    return this.mTextMessageUserTypeIDColumn;
                }
                this.mTextMessageUserTypeIDColumn = GetColumn("TextMessageUserTypeID", true);
                return this.mTextMessageUserTypeIDColumn;
            }
        }
        public DataColumn CodeColumn {
            get {
                if (this.mCodeColumn != null) {
                    return this.mCodeColumn;
                }
                this.mCodeColumn = GetColumn("Code", true);
                return this.mCodeColumn;
            }
        }
        public DataColumn PortColumn {
            get {
                if (this.mPortColumn != null) {
                    return this.mPortColumn;
                }
                this.mPortColumn = GetColumn("Port", true);
                return this.mPortColumn;
            }
        }
        public DataColumn UserNameColumn {
            get {
                if (this.mUserNameColumn != null) {
                    return this.mUserNameColumn;
                }
                this.mUserNameColumn = GetColumn("UserName", true);
                return this.mUserNameColumn;
            }
        }
        #endregion
        #region Create Table Mapping Info
        protected override TableMappingInfo CreateTableMappingInfo() {
            // Source table name, an empty concurrency column name and "*" as the source column
            // list are set on a new mapping info for this table.
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Dormelio";
			info.SourceTableName = "TextMessageUser";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection maps = info.TableMapping.ColumnMappings;
            // Clear removes any mappings already on the new info, so only the five added below
            // remain, each mapping a source column to the DataColumn of the same name.
            maps.Clear();
            maps.Add("TextMessageUserID", "TextMessageUserID");
            maps.Add("TextMessageUserTypeID", "TextMessageUserTypeID");
            maps.Add("Code", "Code");
            maps.Add("Port", "Port");
            maps.Add("UserName", "UserName");
            return (TableMappingInfo) info;
        }
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties() {
            // Base initialisation runs first. Each caption is then set to the column's own name,
            // and reading each property here also fills its cached column field.
            base.InitColumnProperties();
            TextMessageUserIDColumn.Caption = "TextMessageUserID";
            TextMessageUserTypeIDColumn.Caption = "TextMessageUserTypeID";
            CodeColumn.Caption = "Code";
            PortColumn.Caption = "Port";
            UserNameColumn.Caption = "UserName";
        }
        #endregion
    }
}
