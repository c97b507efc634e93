/*
 * Defines the data table for NctsTranshipment rows, mapped to the NctsTranshipment table under
 * owner Ncts. NewRowFromBuilder and GetRowType keep every row it creates of type NctsTranshipment.
 * Each of the nine column properties looks up its DataColumn by name on first use and caches it in
 * a field. Unlike the container table, this one names RowVersion as its concurrency column, and
 * UpdateTableMappingInfo adds an update entry for that column after the base class has run.
 * InitColumnProperties sets each caption through the cached properties after calling the base.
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
        public class NctsTranshipmentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
        /// <summary>
        /// Column caches are all null until the matching property is first read; RowVersion is the
        /// one named as the concurrency column in the mapping.
        /// </summary>
        private System.Data.DataColumn mNctsTranshipmentIDColumn;
		
        private System.Data.DataColumn mEventIDColumn;
		
        private System.Data.DataColumn mTransportCountryIDColumn;
		
        private System.Data.DataColumn mEndorsementCountryIDColumn;
		
        private System.Data.DataColumn mTransportIdentityColumn;
		
        private System.Data.DataColumn mEndorsementDateColumn;
		
        private System.Data.DataColumn mEndorsementAuthorityColumn;
		
        private System.Data.DataColumn mEndorsementPlaceColumn;
		
        private System.Data.DataColumn mRowVersionColumn;
		
        public NctsTranshipmentDataTable() 
            {
        }
		
        protected NctsTranshipmentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        /// <summary>
        /// Every row this table builds is a NctsTranshipment, the same row type the container rows
        /// reach through their NctsTranshipment property.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new NctsTranshipment(pRowBuilder);
        }

        protected override System.Type GetRowType() {
            return typeof(NctsTranshipment);
        }

        /// <summary>
        /// Returns the key "default", the same as the container table, so both tables name the same
        /// data source key.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
		
        public System.Data.DataColumn NctsTranshipmentIDColumn
        {
			get {
                if ((this.mNctsTranshipmentIDColumn != null)) {
                    return this.mNctsTranshipmentIDColumn;
				}
                // Fetched by name on the first read and kept in the field, so later reads return
                // the same DataColumn object without a second lookup.
                this.mNctsTranshipmentIDColumn = this.GetColumn("NctsTranshipmentID", true);
                return this.mNctsTranshipmentIDColumn;
			}
		}
		
        public System.Data.DataColumn EventIDColumn
        {
			get {
                if ((this.mEventIDColumn != null)) {
                    return this.mEventIDColumn;
				}
                this.mEventIDColumn = this.GetColumn("EventID", true);
                return this.mEventIDColumn;
			}
		}
		
        public System.Data.DataColumn TransportCountryIDColumn
        {
			get {
                if ((this.mTransportCountryIDColumn != null)) {
                    return this.mTransportCountryIDColumn;
				}
                this.mTransportCountryIDColumn = this.GetColumn("TransportCountryID", true);
                return this.mTransportCountryIDColumn;
			}
		}
		
        public System.Data.DataColumn EndorsementCountryIDColumn
        {
			get {
                if ((this.mEndorsementCountryIDColumn != null)) {
                    return this.mEndorsementCountryIDColumn;
				}
                this.mEndorsementCountryIDColumn = this.GetColumn("EndorsementCountryID", true);
                return this.mEndorsementCountryIDColumn;
			}
		}
		
        public System.Data.DataColumn TransportIdentityColumn
        {
			get {
                if ((this.mTransportIdentityColumn != null)) {
                    return this.mTransportIdentityColumn;
				}
                this.mTransportIdentityColumn = this.GetColumn("TransportIdentity", true);
                return this.mTransportIdentityColumn;
			}
		}
		
        public System.Data.DataColumn EndorsementDateColumn
        {
			get {
                if ((this.mEndorsementDateColumn != null)) {
                    return this.mEndorsementDateColumn;
				}
                this.mEndorsementDateColumn = this.GetColumn("EndorsementDate", true);
                return this.mEndorsementDateColumn;
			}
		}
		
        public System.Data.DataColumn EndorsementAuthorityColumn
        {
			get {
                if ((this.mEndorsementAuthorityColumn != null)) {
                    return this.mEndorsementAuthorityColumn;
				}
                this.mEndorsementAuthorityColumn = this.GetColumn("EndorsementAuthority", true);
                return this.mEndorsementAuthorityColumn;
			}
		}
		
        public System.Data.DataColumn EndorsementPlaceColumn
        {
			get {
                if ((this.mEndorsementPlaceColumn != null)) {
                    return this.mEndorsementPlaceColumn;
				}
                this.mEndorsementPlaceColumn = this.GetColumn("EndorsementPlace", true);
                return this.mEndorsementPlaceColumn;
			}
		}
		
        public System.Data.DataColumn RowVersionColumn
        {
			get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
				}
                this.mRowVersionColumn = this.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
			}
		}

        /// <summary>
        /// The collection is cleared first, then each of the nine in-memory columns is paired with
        /// a same-named source column. RowVersion is named for concurrency, where the container
        /// table sets this to an empty string.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName =  "Ncts";	        
            info.SourceTableName =  "NctsTranshipment";	        
            info.ConcurrencyColumnName = "RowVersion";
            info.SourceColumnNames =  "*";			   
            DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("NctsTranshipmentID", "NctsTranshipmentID");
            columnMappings.Add("EventID", "EventID");
            columnMappings.Add("TransportCountryID", "TransportCountryID");
            columnMappings.Add("EndorsementCountryID", "EndorsementCountryID");
            columnMappings.Add("TransportIdentity", "TransportIdentity");
            columnMappings.Add("EndorsementDate", "EndorsementDate");
            columnMappings.Add("EndorsementAuthority", "EndorsementAuthority");
            columnMappings.Add("EndorsementPlace", "EndorsementPlace");
            columnMappings.Add("RowVersion", "RowVersion");
		    return info; 
        }

        protected override void UpdateTableMappingInfo() {
            // The base runs first, so the RowVersion entry set below is written last and replaces
            // any entry the base may have put under the same key. The stored text adds one to the
            // column's value rather than taking a value from the row.
            base.UpdateTableMappingInfo();

			// RowVersion		
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "Rowversion+1";
        }
		
        /// <summary>
        /// The base initialisation runs before the captions are set; each caption repeats its
        /// column name, and reading the properties here also fills any empty column cache.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
			this.NctsTranshipmentIDColumn.Caption = "NctsTranshipmentID";
			this.EventIDColumn.Caption = "EventID";
			this.TransportCountryIDColumn.Caption = "TransportCountryID";
			this.EndorsementCountryIDColumn.Caption = "EndorsementCountryID";
			this.TransportIdentityColumn.Caption = "TransportIdentity";
			this.EndorsementDateColumn.Caption = "EndorsementDate";
			this.EndorsementAuthorityColumn.Caption = "EndorsementAuthority";
			this.EndorsementPlaceColumn.Caption = "EndorsementPlace";
			this.RowVersionColumn.Caption = "RowVersion";
        }
    }
}
