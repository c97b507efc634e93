using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    ///<para>The DataRow for the EntityTable.</para>
    ///</summary>
    [Serializable]
    public abstract class JobReferenceFormatDataRow : CyretixBusinessObject, IRdbEntity {

        /// <summary>
        /// Initializes a new instance of the <see cref="JobReferenceFormatDataRow" /> class.
        /// </summary>
        protected JobReferenceFormatDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #region TypedTable
        ///<summary>
        /// Returns the true type of the Table to which this Entity belongs.
        ///</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new JobReferenceFormatDataTable TypedTable {
            get { return (JobReferenceFormatDataTable)Table; }
        }

        ///<summary>
        /// Returns the Type of this Entity's Table.
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() { return typeof(JobReferenceFormatDataTable); }
        #endregion TypedTable

        #region SqlWhereClause
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual  string SqlWhereClause {
            get { return "";  }
        }
        #endregion

        #region ForceSqlDistinct
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }
        #endregion

        #region JobReferenceFormatID
        ///<summary>
        /// Returns the Column object for JobReferenceFormatID.
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn JobReferenceFormatIDColumn {
            get { return TypedTable.JobReferenceFormatIDColumn; }
        }

        ///<summary>
        /// Property for JobReferenceFormatID.
        ///</summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobReferenceFormatID {
            get {
                Guid value;
                if (GetInterceptor("JobReferenceFormatID", GetJobReferenceFormatIDImpl, out value)) {
                    return value;
                }
                return GetJobReferenceFormatIDImpl();
            }
        }
        private Guid GetJobReferenceFormatIDImpl() {
            return (Guid)GetColumnValue(JobReferenceFormatIDColumn, typeof(Guid),
                    /* nullable */ false);
        }
        #endregion

        #region AutoGenerate
        ///<summary>
        /// Returns the Column object for AutoGenerate.
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn AutoGenerateColumn {
            get { return TypedTable.AutoGenerateColumn; }
        }

        ///<summary>
        /// Property for AutoGenerate.
        ///</summary>
        [DBDataType(typeof(Boolean))]
        public virtual Boolean AutoGenerate {
            get {
                Boolean value;
                if (GetInterceptor("AutoGenerate", GetAutoGenerateImpl, out value)) {
                    return value;
                }
                return GetAutoGenerateImpl();
            }
            set {
                if (!SetInterceptor("AutoGenerate", value, SetAutoGenerateImpl)) {
                    SetAutoGenerateImpl(value);
                }
            }
        }
        private Boolean GetAutoGenerateImpl() {
            return (Boolean)GetColumnValue(AutoGenerateColumn, typeof(Boolean),
                    /* nullable */ false);
        }
        private void SetAutoGenerateImpl(Boolean value) {
            SetColumnValue(AutoGenerateColumn, value);
        }
        #endregion

        #region NextJobNumber
        ///<summary>
        /// Returns the Column object for NextJobNumber.
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn NextJobNumberColumn {
            get { return TypedTable.NextJobNumberColumn; }
        }

        ///<summary>
        /// Property for NextJobNumber.
        ///</summary>
        [DBDataType(typeof(Int32))]
        public virtual Int32? NextJobNumber {
            get {
                Int32? value;
                if (GetInterceptor("NextJobNumber", GetNextJobNumberImpl, out value)) {
                    return value;
                }
                return GetNextJobNumberImpl();
            }
            set {
                if (!SetInterceptor("NextJobNumber", value, SetNextJobNumberImpl)) {
                    SetNextJobNumberImpl(value);
                }
            }
        }
        private Int32? GetNextJobNumberImpl() {
            return (Int32?)GetColumnValue(NextJobNumberColumn, typeof(Int32),
                    /* nullable */ true);
        }
        private void SetNextJobNumberImpl(Int32? value) {
            SetColumnValue(NextJobNumberColumn, value);
        }
        #endregion

        #region JobNumberLength
        ///<summary>
        /// Returns the Column object for JobNumberLength.
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn JobNumberLengthColumn {
            get { return TypedTable.JobNumberLengthColumn; }
        }

        ///<summary>
        /// Property for JobNumberLength.
        ///</summary>
        [DBDataType(typeof(Int32))]
        public virtual Int32? JobNumberLength {
            get {
                Int32? value;
                if (GetInterceptor("JobNumberLength", GetJobNumberLengthImpl, out value)) {
                    return value;
                }
                return GetJobNumberLengthImpl();
            }
            set {
                if (!SetInterceptor("JobNumberLength", value, SetJobNumberLengthImpl)) {
                    SetJobNumberLengthImpl(value);
                }
            }
        }
        private Int32? GetJobNumberLengthImpl() {
            return (Int32?)GetColumnValue(JobNumberLengthColumn, typeof(Int32),
                    /* nullable */ true);
        }
        private void SetJobNumberLengthImpl(Int32? value) {
            SetColumnValue(JobNumberLengthColumn, value);
        }
        #endregion

        #region Criteria
        ///<summary>
        /// Returns the Column object for Criteria.
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CriteriaColumn {
            get { return TypedTable.CriteriaColumn; }
        }

        ///<summary>
        /// Property for Criteria.
        /// MaxLength: 150
        ///</summary>
        [DBDataType(typeof(string)), MaxTextLength(150)]
        public virtual String Criteria {
            get {
                string value;
                if (GetInterceptor("Criteria", GetCriteriaImpl, out value)) {
                    return value;
                }
                return GetCriteriaImpl();
            }
            set {
                if (!SetInterceptor("Criteria", value, SetCriteriaImpl)) {
                    SetCriteriaImpl(value);
                }
            }
        }
        private String GetCriteriaImpl() {
            return (String)GetColumnValue(CriteriaColumn, typeof(String),
                    /* nullable */ true);
        }
        private void SetCriteriaImpl(String value) {
            SetColumnValue(CriteriaColumn, value);
        }
        #endregion

        #region RowVersion
        ///<summary>
        /// Returns the Column object for RowVersion.
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }

        ///<summary>
        /// Property for RowVersion.
        ///</summary>
        [DBDataType(typeof(Int32))]
        public virtual int RowVersion {
            get {
                int value;
                if (GetInterceptor("RowVersion", GetRowVersionImpl, out value)) {
                    return value;
                }
                return GetRowVersionImpl();
            }
            set {
                if (!SetInterceptor("RowVersion", value, SetRowVersionImpl)) {
                    SetRowVersionImpl(value);
                }
            }
        }
        private int GetRowVersionImpl() {
            return (int)GetColumnValue(RowVersionColumn, typeof(int),
                    /* nullable */ false);
        }
        private void SetRowVersionImpl(int value) {
            SetColumnValue(RowVersionColumn, value);
        }
        #endregion
        
		#region EntityColumn fields

		///<summary>
		/// Provides access to the EntityColumn objects for this Entity's columns.
		///</summary>
		public static readonly EntityColumn JobReferenceFormatIDEntityColumn = new EntityColumn(
				/* entityType               */ typeof(JobReferenceFormat),
				/* propertyName             */ "JobReferenceFormatID", 
				/* propertyType             */ typeof(Guid),
				/* nullable                 */ false,
				/* isPartOfKey              */ true,
                /* isPartOfConcurrency      */ false,
				/* accessType               */ DataSourceAccessType.ReadWrite); 

		///<summary>
		/// Provides access to the EntityColumn objects for this Entity's columns.
		///</summary>
		public static readonly EntityColumn AutoGenerateEntityColumn = new EntityColumn(
				/* entityType               */ typeof(JobReferenceFormat),
				/* propertyName             */ "AutoGenerate", 
				/* propertyType             */ typeof(Boolean),
				/* nullable                 */ false,
				/* isPartOfKey              */ false,
                /* isPartOfConcurrency      */ false,
				/* accessType               */ DataSourceAccessType.ReadWrite); 

		///<summary>
		/// Provides access to the EntityColumn objects for this Entity's columns.
		///</summary>
		public static readonly EntityColumn NextJobNumberEntityColumn = new EntityColumn(
				/* entityType               */ typeof(JobReferenceFormat),
				/* propertyName             */ "NextJobNumber", 
				/* propertyType             */ typeof(Int32),
				/* nullable                 */ true,
				/* isPartOfKey              */ false,
                /* isPartOfConcurrency      */ false,
				/* accessType               */ DataSourceAccessType.ReadWrite); 

		///<summary>
		/// Provides access to the EntityColumn objects for this Entity's columns.
		///</summary>
		public static readonly EntityColumn JobNumberLengthEntityColumn = new EntityColumn(
				/* entityType               */ typeof(JobReferenceFormat),
				/* propertyName             */ "JobNumberLength", 
				/* propertyType             */ typeof(Int32),
				/* nullable                 */ true,
				/* isPartOfKey              */ false,
                /* isPartOfConcurrency      */ false,
				/* accessType               */ DataSourceAccessType.ReadWrite); 

		///<summary>
		/// Provides access to the EntityColumn objects for this Entity's columns.
		///</summary>
		public static readonly EntityColumn CriteriaEntityColumn = new EntityColumn(
				/* entityType               */ typeof(JobReferenceFormat),
				/* propertyName             */ "Criteria", 
				/* propertyType             */ typeof(String),
				/* nullable                 */ true,
				/* isPartOfKey              */ false,
                /* isPartOfConcurrency      */ false,
				/* accessType               */ DataSourceAccessType.ReadWrite); 

		///<summary>
		/// Provides access to the EntityColumn objects for this Entity's columns.
		///</summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
				/* entityType               */ typeof(JobReferenceFormat),
				/* propertyName             */ "RowVersion", 
				/* propertyType             */ typeof(int),
				/* nullable                 */ false,
				/* isPartOfKey              */ false,
                /* isPartOfConcurrency      */ false,
				/* accessType               */ DataSourceAccessType.ReadWrite); 
		#endregion
    }
}
