/*
 * Exposes one row of the CfspReportingPeriod table as typed properties: a Guid key, a start date,
 * an end date and an Int32 row version. Each getter first offers the read to GetInterceptor,
 * passing its private Impl method, and reads the column itself only when the interceptor returns
 * false. Each setter does the same with SetInterceptor. Every column is found through TypedTable,
 * so the row has to belong to a CfspReportingPeriodDataTable. Static EntityColumn fields describe
 * the same four columns by name and CLR type.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Strongly typed class for working with rows in the <c>CfspReportingPeriod</c> table.
    /// </summary>

    [Serializable()]
    public abstract class CfspReportingPeriodDataRow
               : DeclarationBusinessObjectBase
               , IRdbEntity {

        /// <summary>
        /// Constructor required by DataRow.
        /// </summary>
        /// <param name="pRowBuilder">Builder used by framework</param>
        protected CfspReportingPeriodDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #region Properties
        /// <summary>
        /// Casts the base Table to the generated table type. Every column property below depends on
        /// this cast, so a row held by any other table type throws InvalidCastException on first
        /// column access.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public CfspReportingPeriodDataTable TypedTable {
            get {
                return (CfspReportingPeriodDataTable) Table;
            }
        }

        /// <summary>
        /// Static, so callers can get the table type for this row class without having a row
        /// instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(CfspReportingPeriodDataTable);
        }

        /// <summary>
        /// Virtual hook that a derived row class can override to supply clause text; this base
        /// supplies none.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }

        /// <summary>
        /// Virtual hook that returns false here, so only an override in a derived row class can
        /// change the answer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }

        /// <summary>
        /// The column accessors are virtual, and each Impl method reads or writes through them
        /// rather than through TypedTable directly. A derived row can therefore point a property at
        /// another column by overriding just the accessor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CfspReportingPeriodIDColumn {
            get {
                return TypedTable.CfspReportingPeriodIDColumn;
            }
        }

        /// <summary>
        /// Gets <c>CfspReportingPeriodID</c> for this row.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid CfspReportingPeriodID {
            // There is no setter, so the key cannot be changed through this property. When
            // GetInterceptor returns true, its out value is returned as it is and the column is
            // not read here.
            get {
                Guid retValue;
                if (GetInterceptor<Guid>("CfspReportingPeriodID",
                            GetCfspReportingPeriodIDImpl, out retValue)) {
                    return retValue;
                }
                // This is the fallback when the interceptor does not supply a value: the column is
                // read directly.
                return GetCfspReportingPeriodIDImpl();
            }
        }
        private Guid GetCfspReportingPeriodIDImpl() {
            // The direct cast means a stored value of any type other than Guid throws
            // InvalidCastException.
            return(Guid) GetColumnValue(CfspReportingPeriodIDColumn, typeof(Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn StartDateColumn {
            get {
                return TypedTable.StartDateColumn;
            }
        }

        /// <summary>
        /// Gets or sets <c>StartDate</c> for this row.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime StartDate {
            get {
                DateTime retValue;
                if (GetInterceptor<DateTime>("StartDate",
                            GetStartDateImpl, out retValue)) {
                    return retValue;
                }
                return GetStartDateImpl();
            }
            // A true result from SetInterceptor means it handled the write. The column is written
            // directly only on false, so a value is never stored twice by this setter.
            set {
                if (!SetInterceptor<DateTime>("StartDate", value,
                            SetStartDateImpl)) {
                    SetStartDateImpl(value);
                }
            }
        }
        private DateTime GetStartDateImpl() {
            // The cast to DateTime throws if the column holds a value of another type.
            return(DateTime) GetColumnValue(StartDateColumn, typeof(DateTime), false);
        }
        private void SetStartDateImpl(DateTime value) {
            SetColumnValue(StartDateColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn EndDateColumn {
            get {
                return TypedTable.EndDateColumn;
            }
        }

        /// <summary>
        /// Gets or sets <c>EndDate</c> for this row.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime EndDate {
            // This follows the same intercept-then-fallback pattern as StartDate. Nothing in this
            // class checks that EndDate is later than StartDate.
            get {
                DateTime retValue;
                if (GetInterceptor<DateTime>("EndDate",
                            GetEndDateImpl, out retValue)) {
                    return retValue;
                }
                return GetEndDateImpl();
            }
            set {
                if (!SetInterceptor<DateTime>("EndDate", value,
                            SetEndDateImpl)) {
                    SetEndDateImpl(value);
                }
            }
        }
        private DateTime GetEndDateImpl() {
            return(DateTime) GetColumnValue(EndDateColumn, typeof(DateTime), false);
        }
        private void SetEndDateImpl(DateTime value) {
            SetColumnValue(EndDateColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn {
            get {
                return TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Gets or sets <c>RowVersion</c> for this row.
        /// <para>
        /// Concurrency column for optimistic concurrency checks.
        /// </para>
        /// </summary>
        [DBDataType(typeof(Int32))]
        public virtual Int32 RowVersion {
            // Reads and writes of the concurrency value go through the same interceptor hooks as
            // the date properties, so any interceptor also sees changes to RowVersion.
            get {
                Int32 retValue;
                if (GetInterceptor<Int32>("RowVersion",
                            GetRowVersionImpl, out retValue)) {
                    return retValue;
                }
                return GetRowVersionImpl();
            }
            set {
                if (!SetInterceptor<Int32>("RowVersion", value,
                            SetRowVersionImpl)) {
                    SetRowVersionImpl(value);
                }
            }
        }
        private Int32 GetRowVersionImpl() {
            // The value is unboxed as Int32, so the column must hold exactly that type.
            return(Int32) GetColumnValue(RowVersionColumn, typeof(Int32), false);
        }
        private void SetRowVersionImpl(Int32 value) {
            SetColumnValue(RowVersionColumn, value);
        }

        #endregion Properties

        #region EntityColumns
        /// <summary>
        /// Static descriptors pair each column name with its CLR type. The key column differs from
        /// the other three only in its fifth argument, which is true.
        /// </summary>
        public static readonly EntityColumn CfspReportingPeriodIDEntityColumn = new EntityColumn(typeof(CfspReportingPeriod), "CfspReportingPeriodID", typeof(Guid), false, true, false, DataSourceAccessType.None);
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(CfspReportingPeriod), "StartDate", typeof(DateTime), false, false, false, DataSourceAccessType.None);
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(CfspReportingPeriod), "EndDate", typeof(DateTime), false, false, false, DataSourceAccessType.None);
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CfspReportingPeriod), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.None);
        #endregion EntityColumns

    }

}
