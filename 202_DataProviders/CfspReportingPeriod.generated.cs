namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Data.Common;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Persistence;
    using FensaFen.Util;
    
    /// <summary>
    /// CfspReportingPeriod table.
    /// </summary>
    [Serializable()]
    [BindingBrowsableAttribute(false)]
    public class CfspReportingPeriodDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        
        #region Private Data Members
        
        private DataColumn mCfspReportingPeriodIDColumn;
        
        private DataColumn mStartDateColumn;
        
        private DataColumn mEndDateColumn;
        
        private DataColumn mRowVersionColumn;
        
        #endregion
        
        #region Constructors
        
        /// <summary>
        /// Construct a new <see cref="CfspReportingPeriodDataTable"/> instance.
        /// </summary>
        public CfspReportingPeriodDataTable() {
        }
        
        /// <summary>
        /// Construct a new <see cref="CfspReportingPeriodDataTable"/> instance using the specified serialization information.
        /// </summary>
        /// <param name="pInfo">A <see cref="SerializationInfo"/> object containing information to use for serialization.</param>
        /// <param name="pContext">A <see cref="StreamingContext"/> object indicating the serialization context.</param>
        protected CfspReportingPeriodDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        
        #endregion
        
        #region Protected Methods
        
        /// <summary>
        /// Create a <see cref="CfspReportingPeriod"/> using a builder.
        /// </summary>
        /// <param name="pRowBuilder">A <see cref="DataRowBuilder"/> object.</param>
        /// <returns>DataRow object</returns>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder ) {
            return new CfspReportingPeriod(pRowBuilder);
        }
        
        /// <summary>
        /// Gets the <see cref="Type"/> of the <see cref="CfspReportingPeriod"/> class.
        /// </summary>
        /// <returns><see cref="Type"/> object</returns>
        protected override Type GetRowType() {
            return typeof(CfspReportingPeriod);
        }
        #endregion
        
        #region Public Properties
        
        /// <summary>
        /// Gets the owning data source key name.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// Gets the CfspReportingPeriodID DataColumn.
        /// </summary>
        public DataColumn CfspReportingPeriodIDColumn {
            get {
                if ((this.mCfspReportingPeriodIDColumn != null)) {
                    return this.mCfspReportingPeriodIDColumn;
                }
                this.mCfspReportingPeriodIDColumn = base.GetColumn("CfspReportingPeriodID", true);
                return this.mCfspReportingPeriodIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the StartDate DataColumn.
        /// </summary>
        public DataColumn StartDateColumn {
            get {
                if ((this.mStartDateColumn != null)) {
                    return this.mStartDateColumn;
                }
                this.mStartDateColumn = base.GetColumn("StartDate", true);
                return this.mStartDateColumn;
            }
        }
        
        /// <summary>
        /// Gets the EndDate DataColumn.
        /// </summary>
        public DataColumn EndDateColumn {
            get {
                if ((this.mEndDateColumn != null)) {
                    return this.mEndDateColumn;
                }
                this.mEndDateColumn = base.GetColumn("EndDate", true);
                return this.mEndDateColumn;
            }
        }
        
        /// <summary>
        /// Gets the RowVersion DataColumn.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        #endregion

        #region Protected Members
        
        /// <summary>
        /// Creates the default <see cref="FensaFen.Persistence.TableMappingInfo" /> instance.
        /// </summary>
        /// <returns><see cref="FensaFen.Persistence.TableMappingInfo" /> object</returns>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "CfspReportingPeriod";
            info.ConcurrencyColumnName = @"RowVersion";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
            mappings.Clear();
            mappings.Add(@"CfspReportingPeriodID", @"CfspReportingPeriodID");
            mappings.Add(@"StartDate", @"StartDate");
            mappings.Add(@"EndDate", @"EndDate");
            mappings.Add(@"RowVersion", @"RowVersion");
            return info;
        }
        
        /// <summary>
        /// Invoked after <see cref="DataTable.InitVars()"/> or <see cref="DataTable.InitClass()"/> has been called.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            // To update the default source mapping for this
            // type call UpdateDefaultTableMappingInfo here.
            base.UpdateTableMappingInfo();
        }
        
        #endregion
        
        #region Public Members
        
        /// <summary>
        /// Intializes the data table columns properties.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.CfspReportingPeriodIDColumn.Caption = "CfspReportingPeriodID";
            this.StartDateColumn.Caption = "StartDate";
            this.EndDateColumn.Caption = "EndDate";
            this.RowVersionColumn.Caption = "RowVersion";
        }
        #endregion
    }
    
    /// <summary>
    /// Represents a row of data in the <see cref="CfspReportingPeriodDataTable"/>.
    /// </summary>
    [Serializable()]
    public sealed class CfspReportingPeriod : CfspReportingPeriodDataRow {

        #region Constructors
        
        /// <summary>
        /// Constructs a new instance of <see cref="CfspReportingPeriod"/>.
        /// </summary>
		private CfspReportingPeriod() : this(null) {
	  }

        /// <summary>
        /// Constructs a new instance of <see cref="CfspReportingPeriod"/>.
        /// </summary>
        /// <param name="pRowBuilder">A <see cref="DataRowBuilder" /> object.</param>
        public CfspReportingPeriod(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
        #endregion
    }
}
