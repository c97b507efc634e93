/*
 * Defines the data table that holds NctsTranshipmentContainer rows and maps them to the
 * NctsTranshipmentContainer table under owner Ncts. Row creation goes through NewRowFromBuilder
 * and GetRowType, so every row the table makes is a NctsTranshipmentContainer. The three column
 * properties each fetch their DataColumn once and keep it in a field. CreateTableMappingInfo pairs
 * each of the three in-memory columns with a source column of the same name, and
 * InitColumnProperties sets each column's caption through those same cached properties.
 */
using System;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	    /// <summary>
	    /// Represents a strongly typed in-memory cache of data.
	    /// </summary>
	    [System.Serializable()]
	    [FensaFen.Util.BindingBrowsable(false)]
        public class NctsTranshipmentContainerDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
        /// <summary>
        /// Cached column objects stay null until the matching property is first read; each is then
        /// filled once and reused.
        /// </summary>
        private System.Data.DataColumn mNctsTranshipmentContainerIDColumn;
		
        private System.Data.DataColumn mNctsTranshipmentIDColumn;
		
        private System.Data.DataColumn mContainerNumberColumn;
		
        public NctsTranshipmentContainerDataTable() 
            {
        }
		
        protected NctsTranshipmentContainerDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        /// <summary>
        /// Called when the table builds a new row, so rows added to this table are always the
        /// NctsTranshipmentContainer type; GetRowType must name that same type.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new NctsTranshipmentContainer(pRowBuilder);
        }

        protected override System.Type GetRowType() {
            return typeof(NctsTranshipmentContainer);
        }

        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
		
        public System.Data.DataColumn NctsTranshipmentContainerIDColumn
        {
			get {
                if ((this.mNctsTranshipmentContainerIDColumn != null)) {
                    return this.mNctsTranshipmentContainerIDColumn;
				}
                // Only on the first read is the column looked up by name and stored, so later
                // reads skip the lookup and return the same DataColumn object.
                this.mNctsTranshipmentContainerIDColumn = this.GetColumn("NctsTranshipmentContainerID", true);
                return this.mNctsTranshipmentContainerIDColumn;
			}
		}
		
        public System.Data.DataColumn NctsTranshipmentIDColumn
        {
			get {
                if ((this.mNctsTranshipmentIDColumn != null)) {
                    return this.mNctsTranshipmentIDColumn;
				}
                this.mNctsTranshipmentIDColumn = this.GetColumn("NctsTranshipmentID", true);
                return this.mNctsTranshipmentIDColumn;
			}
		}
		
        public System.Data.DataColumn ContainerNumberColumn
        {
			get {
                if ((this.mContainerNumberColumn != null)) {
                    return this.mContainerNumberColumn;
				}
                this.mContainerNumberColumn = this.GetColumn("ContainerNumber", true);
                return this.mContainerNumberColumn;
			}
		}

        /// <summary>
        /// The collection is cleared before the three entries are added, so only these name pairs
        /// remain, each mapping a column to a source column of identical name.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName =  "Ncts";	        
            info.SourceTableName =  "NctsTranshipmentContainer";	        
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames =  "*";			   
            DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("NctsTranshipmentContainerID", "NctsTranshipmentContainerID");
            columnMappings.Add("NctsTranshipmentID", "NctsTranshipmentID");
            columnMappings.Add("ContainerNumber", "ContainerNumber");
		    return info; 
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();

        }
		
        /// <summary>
        /// The base initialisation runs first; reading the column properties here also fills any
        /// column cache that is still empty.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
			this.NctsTranshipmentContainerIDColumn.Caption = "NctsTranshipmentContainerID";
			this.NctsTranshipmentIDColumn.Caption = "NctsTranshipmentID";
			this.ContainerNumberColumn.Caption = "ContainerNumber";
        }
    }
}
