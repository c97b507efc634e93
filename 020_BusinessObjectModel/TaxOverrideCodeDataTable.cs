namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.BusinessObjectModel; // added 'using CYRETIX.Sequoia.BusinessObjectModel;' to enable easy reference to referenced BOM enitities; //
    
    /// <summary>
    ///  
    ///            /// Sequoia Code: A valid Code contained in the defined 'Tax Override Code'.\n            /// [1]\n            There are three override codes currently envisaged:\n            1. Override - Blank. This indicates that where additional taxes and charges have been incorrectly declared in the manifested amount, the error may be over written. If the Pre Lodgement function is used to identify such errors, no further action may be taken.\n            2. Do Not Over Write. This indicates that where additional taxes and charges have been declared, the value must not be over written. Export Clearance Breaches may be raised requiring correction of the supply EDI (thereby removing the need to either declare the taxes twice or have them over written).\n            3. Over Write with Zero only. This indicates that where additional taxes and or charges have been erroneously declared, the value should not be over written with an amount other than zero. If the Pre Lodgement function is used to identify such errors, ICS Officers only permit alteration to the value to the value of zero.\n        ///        /// Sequoia Code: A valid unique Code for use from recommended code list
    ///        /// eg UN/ECE Recommendation 5305 ( A code indicating possibilities as to overwriting the tax rate declared by the economic agent.\nTax overwriting allowed|\nTax overwriting not allowed|\nTax can only be set to zero
    ///        /// StringMaximumLength: 3; OPT Value: opt-2|Override - Blank - This indicates that where additional taxes and charges have been incorrectly declared in the manifested amount, the error may be over written. If the Pre Lodgement function is used to identify such errors, no further action may be taken.|opt-3|Do Not Over Write - This indicates the where additional taxes and charges have been declared, the value must not be over written. Export  Clearance Breaches may be raised requiring correction of the supply EDI (thereby removing the need to either declare the taxes twice or have them over written).|opt-7|Over Write with Zero only. This indicates that where additional taxes and or charges have been erroneously declared, the value should not be over written with an amount other than zero. If the Pre Lodgement function is used to identify such errors, ICS Officers only permit alteration to the value to the value of zero.| |
    ///        
    ///        /// Sequoia Code: Description of the TaxOverrideCode.
    ///        /// StringMaximumLength: 150; Min Occurs: 0; EDI: |
    ///    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class TaxOverrideCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable

    {
        
        #region Member Variables
        
        private DataColumn mTaxOverrideCodeIDColumn;
        private DataColumn mCodeColumn;
        private DataColumn mDescriptionColumn;

        #endregion

        #region Constructors

        public TaxOverrideCodeDataTable()
            : base() {
        }
       
        protected TaxOverrideCodeDataTable(SerializationInfo pInfo, StreamingContext pContext)
           :base(pInfo, pContext)
        {
        }
        #endregion
        #region Factory Methods
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new TaxOverrideCode(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            return typeof(TaxOverrideCode);
        }
        
        #endregion
        #region Properties
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        public DataColumn TaxOverrideCodeIDColumn {
            get {
                if (mTaxOverrideCodeIDColumn != null) {
                    return mTaxOverrideCodeIDColumn;
                }
                mTaxOverrideCodeIDColumn = base.GetColumn("TaxOverrideCodeID", true);
                return mTaxOverrideCodeIDColumn;
            }
        }
        
        public DataColumn CodeColumn {
            get {
                if (mCodeColumn != null) {
                    return mCodeColumn;
                }
                mCodeColumn = base.GetColumn("Code", true);
                return mCodeColumn;
            }
        }
        
        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null) {
                    return mDescriptionColumn;
                }
                mDescriptionColumn = base.GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        #endregion
        #region Methods

        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "TaxOverrideCode";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection c = info.TableMapping.ColumnMappings;
            c.Clear();
            c.Add("TaxOverrideCodeID", "TaxOverrideCodeID");
            c.Add("Code", "Code");
            c.Add("Description", "Description");
            return info;
        }
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        /// <summary>
        /// OnTableLoaded Members
        /// </summary>
        public override void InitColumnProperties () {
            base.InitColumnProperties ();
            TaxOverrideCodeIDColumn.Caption = "TaxOverrideCodeID";
            CodeColumn.Caption = "Code";
            DescriptionColumn.Caption = "Description";
        }
        #endregion
    }
    /// <summary>
    ///  Methods that can be overridden in a derived class are: OnRowChanging, OnRowChanged, OnColumnChanging, OnColumnChanged. For other overrides, look for other partial methods. Generation can be configured by setting EmitPartialClass to true, and/or EmitPartialMethods to true. 
    ///            /// Sequoia Code: A valid Code contained in the defined 'Tax Override Code'.\n            /// [1]\n            There are three override codes currently envisaged:\n            1. Override - Blank. This indicates that where additional taxes and charges have been incorrectly declared in the manifested amount, the error may be over written. If the Pre Lodgement function is used to identify such errors, no further action may be taken.\n            2. Do Not Over Write. This indicates that where additional taxes and charges have been declared, the value must not be over written. Export Clearance Breaches may be raised requiring correction of the supply EDI (thereby removing the need to either declare the taxes twice or have them over written).\n            3. Over Write with Zero only. This indicates that where additional taxes and or charges have been erroneously declared, the value should not be over written with an amount other than zero. If the Pre Lodgement function is used to identify such errors, ICS Officers only permit alteration to the value to the value of zero.\n        ///        /// Sequoia Code: A valid unique Code for use from recommended code list
    ///        /// eg UN/ECE Recommendation 5305 ( A code indicating possibilities as to overwriting the tax rate declared by the economic agent.\nTax overwriting allowed|\nTax overwriting not allowed|\nTax can only be set to zero
    ///        /// StringMaximumLength: 3; OPT Value: opt-2|Override - Blank - This indicates that where additional taxes and charges have been incorrectly declared in the manifested amount, the error may be over written. If the Pre Lodgement function is used to identify such errors, no further action may be taken.|opt-3|Do Not Over Write - This indicates the where additional taxes and charges have been declared, the value must not be over written. Export  Clearance Breaches may be raised requiring correction of the supply EDI (thereby removing the need to either declare the taxes twice or have them over written).|opt-7|Over Write with Zero only. This indicates that where additional taxes and or charges have been erroneously declared, the value should not be over written with an amount other than zero. If the Pre Lodgement function is used to identify such errors, ICS Officers only permit alteration to the value to the value of zero.| |
    ///        
    ///        /// Sequoia Code: Description of the TaxOverrideCode.
    ///        /// StringMaximumLength: 150; Min Occurs: 0; EDI: |
    ///    /// </summary>
    [Serializable()]
    public abstract class TaxOverrideCodeDataRow : CYRETIXBusinessObject, IRdbEntity

    {
        
        #region Constructors

        protected TaxOverrideCodeDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }
        #endregion
        #region Properties
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new TaxOverrideCodeDataTable TypedTable {
            get {
                return ((TaxOverrideCodeDataTable)(base.Table));
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            return typeof(TaxOverrideCodeDataTable);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TaxOverrideCodeIDColumn {
            get {
                return TypedTable.TaxOverrideCodeIDColumn;
            }
        }
        
        [DBDataType(typeof(Guid))]
        public virtual System.Guid TaxOverrideCodeID {
            get {
                Guid interceptedValue;
				if (this.GetInterceptor<Guid>("TaxOverrideCodeID", GetTaxOverrideCodeIDImpl, out interceptedValue)) {
					return interceptedValue;
				}
                return GetTaxOverrideCodeIDImpl();
			}
        }
        private Guid GetTaxOverrideCodeIDImpl() {
            return ((Guid)(GetColumnValue(TaxOverrideCodeIDColumn, typeof(Guid), false)));
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CodeColumn {
            get {
                return TypedTable.CodeColumn;
            }
        }
        
        [MaxTextLength(3)]
        [DBDataType(typeof(string))]
        public virtual string Code {
            get {
                string interceptedValue;
				if (this.GetInterceptor<string>("Code", GetCodeImpl, out interceptedValue)) {
					return interceptedValue;
				}
                return GetCodeImpl();
			}
        }
        private string GetCodeImpl() {
            return ((string)(GetColumnValue(CodeColumn, typeof(string), false)));
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get {
                return TypedTable.DescriptionColumn;
            }
        }
        
        [MaxTextLength(150)]
        [DBDataType(typeof(string))]
        public virtual string Description {
            get {
                string interceptedValue;
				if (this.GetInterceptor<string>("Description", GetDescriptionImpl, out interceptedValue)) {
					return interceptedValue;
				}
                return GetDescriptionImpl();
			}
        }
        private string GetDescriptionImpl() {
            return ((string)(GetColumnValue(DescriptionColumn, typeof(string), false)));
        }
        #endregion
        #region Fields
        public static readonly EntityColumn TaxOverrideCodeIDEntityColumn = new EntityColumn(typeof(TaxOverrideCode), "TaxOverrideCodeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(TaxOverrideCode), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TaxOverrideCode), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
    
}
