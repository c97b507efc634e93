/*
 * Typed row for one unloading-remarks discrepancy record with eleven columns: the header, item and
 * declaration-item Guids, an item number, a goods description, and reported and actual values for
 * gross mass, net mass and commodity code. Every scalar property takes one path: the public
 * accessor first offers the read or write to the base-class interceptor, and only when the
 * interceptor does not handle it does a private Impl method read or write the table column. Column
 * objects come through TypedTable, so a row must live in a
 * NctsUnloadingRemarksDiscrepancyDataTable, whose NewRowFromBuilder creates the concrete
 * NctsUnloadingRemarksDiscrepancy rows. The one parent relation writes the header Guid column and
 * raises PropertyChanged.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using System;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Abstract with a protected constructor, so only subclasses exist; the table's
    /// NewRowFromBuilder builds the NctsUnloadingRemarksDiscrepancy subclass, and every static
    /// descriptor below is tied to that concrete type rather than to this class.
    /// </summary>
    [Serializable()]
    public abstract class NctsUnloadingRemarksDiscrepancyDataRow : CYRETIXBusinessObject, IRdbEntity {

        /// <summary>
        /// Each descriptor's name and type must match the table's column name and the property
        /// below; decimal here pairs with a decimal? property. The first flag is true for exactly
        /// seven columns (GoodsDescription and the three Reported and three Actual values), the
        /// same seven whose getters pass true to GetColumnValue.
        /// </summary>
        public static readonly EntityColumn NctsUnloadingRemarksHeaderIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "NctsUnloadingRemarksHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The only descriptor with the second flag set; the other ten leave it false, and all
        /// eleven are ReadWrite.
        /// </summary>
        public static readonly EntityColumn NctsUnloadingRemarksItemIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "NctsUnloadingRemarksItemID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn NctsDeclarationItemIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "NctsDeclarationItemID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "ItemNumber", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "GoodsDescription", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ReportedGrossMassEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "ReportedGrossMass", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ReportedNetMassEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "ReportedNetMass", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ReportedCommodityCodeEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "ReportedCommodityCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ActualGrossMassEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "ActualGrossMass", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ActualNetMassEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "ActualNetMass", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ActualCommodityCodeEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksDiscrepancy), "ActualCommodityCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The builder comes from the table's NewRowFromBuilder; the row keeps no fields of its
        /// own, because every value lives in the table's columns.
        /// </summary>
        protected NctsUnloadingRemarksDiscrepancyDataRow(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }

        #region Properties
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NctsUnloadingRemarksDiscrepancyDataTable TypedTable {
            get {
                // A plain cast of the row's Table, so a row held by a table of another type throws
                // InvalidCastException here, and every *Column accessor below goes through this
                // cast.
                return ((NctsUnloadingRemarksDiscrepancyDataTable)(this.Table));
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType() {
            // Gives the table type from the row type without needing a row instance.
            return typeof(NctsUnloadingRemarksDiscrepancyDataTable);
        }

        /// <summary>
        /// Both of these members are virtual so a subclass can return its own query settings;
        /// nothing in this class reads them.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }
        #endregion

        #region Parent Relations
        /// <summary>
        /// Reading runs a parent lookup over the named relation; writing only changes this row's
        /// header Guid column.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksHeader_NctsUnloadingRemarksDiscrepancy", QueryDirection.ParentQuery)]
        public virtual NctsUnloadingRemarksHeader NctsUnloadingRemarksHeader {
            get {
                NctsUnloadingRemarksHeader val;
                // The Impl delegate is handed over so the interceptor can run the real lookup
                // itself; a true return means val already holds the result, and the direct lookup
                // is skipped.
                if (this.GetInterceptor<NctsUnloadingRemarksHeader>("NctsUnloadingRemarksHeader", new PropertyGetterCore<NctsUnloadingRemarksHeader>(this.GetNctsUnloadingRemarksHeaderImpl), out val)) {
                    return val;
                }
                return this.GetNctsUnloadingRemarksHeaderImpl();
            }
            set {
                // A false return means the interceptor did not take the write, so the Impl setter
                // runs here; on true this code does not call it.
                if ((this.SetInterceptor<NctsUnloadingRemarksHeader>("NctsUnloadingRemarksHeader", value, new PropertySetterCore<NctsUnloadingRemarksHeader>(this.SetNctsUnloadingRemarksHeaderImpl)) == false)) {
                    this.SetNctsUnloadingRemarksHeaderImpl(value);
                }
            }
        }

        private NctsUnloadingRemarksHeader GetNctsUnloadingRemarksHeaderImpl() {
            // Every read uses PersistenceManager.DefaultQueryStrategy; a caller cannot pick
            // another strategy through this property.
            return this.GetParent<NctsUnloadingRemarksHeader>(EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksDiscrepancy, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsUnloadingRemarksHeaderImpl(NctsUnloadingRemarksHeader value) {
            // Passing null unlinks the row from its header by setting the header Guid column to
            // null.
            if ((value == null)) {
                this.SetNull(this.NctsUnloadingRemarksHeaderIDColumn);
            }
            else {
                // The foreign key takes its value from the parent's own
                // NctsUnloadingRemarksHeaderIDColumn, so the key written is whatever the parent
                // row holds at the time of assignment.
                this.SetColumnValue(this.NctsUnloadingRemarksHeaderIDColumn, value, value.NctsUnloadingRemarksHeaderIDColumn);
            }
            // Raised on both branches, and only for the relation property; the scalar Impl setters
            // below raise no event of their own.
            this.OnPropertyChanged(new PropertyChangedEventArgs("NctsUnloadingRemarksHeader"));
        }
        #endregion

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsUnloadingRemarksHeaderIDColumn {
            get {
                // Virtual so a subclass can return a different column; the base returns the
                // table's cached column, which the table looks up by name on first access.
                return TypedTable.NctsUnloadingRemarksHeaderIDColumn;
            }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid NctsUnloadingRemarksHeaderID {
            get {
                System.Guid val;
                // If GetInterceptor returns true, its value wins; on false the Impl method reads
                // the column directly. Every property below has this same shape.
                if (this.GetInterceptor<System.Guid>("NctsUnloadingRemarksHeaderID", new PropertyGetterCore<System.Guid>(this.GetNctsUnloadingRemarksHeaderIDImpl), out val)) {
                    return val;
                }
                return this.GetNctsUnloadingRemarksHeaderIDImpl();
            }
            set {
                // Write path: the interceptor gets the new value and the Impl delegate, and a
                // false return means it did not handle the write, so Impl stores the value here.
                if ((this.SetInterceptor<System.Guid>("NctsUnloadingRemarksHeaderID", value, new PropertySetterCore<System.Guid>(this.SetNctsUnloadingRemarksHeaderIDImpl)) == false)) {
                    this.SetNctsUnloadingRemarksHeaderIDImpl(value);
                }
            }
        }
        
        private System.Guid GetNctsUnloadingRemarksHeaderIDImpl() {
            // False means a null result is not allowed, matching the non-nullable Guid return; the
            // item Guid, declaration-item Guid and ItemNumber read the same way.
            return ((System.Guid)(this.GetColumnValue(this.NctsUnloadingRemarksHeaderIDColumn, typeof(System.Guid), false)));
        }

        private void SetNctsUnloadingRemarksHeaderIDImpl(System.Guid value) {
            // Stores the value straight into the column, with no check and no event.
            this.SetColumnValue(this.NctsUnloadingRemarksHeaderIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsUnloadingRemarksItemIDColumn {
            get {
                return TypedTable.NctsUnloadingRemarksItemIDColumn;
            }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid NctsUnloadingRemarksItemID {
            get {
                System.Guid val;
                // The item Guid follows the same interceptor path as the header Guid, but no
                // relation property in this class navigates from it.
                if (this.GetInterceptor<System.Guid>("NctsUnloadingRemarksItemID", new PropertyGetterCore<System.Guid>(this.GetNctsUnloadingRemarksItemIDImpl), out val)) {
                    return val;
                }
                return this.GetNctsUnloadingRemarksItemIDImpl();
            }
            set {
                if ((this.SetInterceptor<System.Guid>("NctsUnloadingRemarksItemID", value, new PropertySetterCore<System.Guid>(this.SetNctsUnloadingRemarksItemIDImpl)) == false)) {
                    this.SetNctsUnloadingRemarksItemIDImpl(value);
                }
            }
        }
        
        private System.Guid GetNctsUnloadingRemarksItemIDImpl() {
            return ((System.Guid)(this.GetColumnValue(this.NctsUnloadingRemarksItemIDColumn, typeof(System.Guid), false)));
        }

        private void SetNctsUnloadingRemarksItemIDImpl(System.Guid value) {
            this.SetColumnValue(this.NctsUnloadingRemarksItemIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationItemIDColumn {
            get {
                return TypedTable.NctsDeclarationItemIDColumn;
            }
        }

        /// <summary>
        /// The declaration-item Guid is a plain column here; no relation property in this class
        /// reads or writes through it.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid NctsDeclarationItemID {
            get {
                System.Guid val;
                if (this.GetInterceptor<System.Guid>("NctsDeclarationItemID", new PropertyGetterCore<System.Guid>(this.GetNctsDeclarationItemIDImpl), out val)) {
                    return val;
                }
                return this.GetNctsDeclarationItemIDImpl();
            }
            set {
                if ((this.SetInterceptor<System.Guid>("NctsDeclarationItemID", value, new PropertySetterCore<System.Guid>(this.SetNctsDeclarationItemIDImpl)) == false)) {
                    this.SetNctsDeclarationItemIDImpl(value);
                }
            }
        }
        
        private System.Guid GetNctsDeclarationItemIDImpl() {
            // Same non-null read as the other Guids; the cast unboxes the boxed Guid.
            return ((System.Guid)(this.GetColumnValue(this.NctsDeclarationItemIDColumn, typeof(System.Guid), false)));
        }

        private void SetNctsDeclarationItemIDImpl(System.Guid value) {
            this.SetColumnValue(this.NctsDeclarationItemIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ItemNumberColumn {
            get {
                return TypedTable.ItemNumberColumn;
            }
        }

        [DBDataType(typeof(int))]
        public virtual int ItemNumber {
            get {
                int val;
                if (this.GetInterceptor<int>("ItemNumber", new PropertyGetterCore<int>(this.GetItemNumberImpl), out val)) {
                    return val;
                }
                return this.GetItemNumberImpl();
            }
            set {
                if ((this.SetInterceptor<int>("ItemNumber", value, new PropertySetterCore<int>(this.SetItemNumberImpl)) == false)) {
                    this.SetItemNumberImpl(value);
                }
            }
        }
        
        private int GetItemNumberImpl() {
            // The cast unboxes, so GetColumnValue must return a boxed int; a boxed long, for
            // example, would throw InvalidCastException here.
            return ((int)(this.GetColumnValue(this.ItemNumberColumn, typeof(int), false)));
        }

        private void SetItemNumberImpl(int value) {
            // Any int is accepted, including zero and negatives; no range check is made here.
            this.SetColumnValue(this.ItemNumberColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn GoodsDescriptionColumn {
            get {
                return TypedTable.GoodsDescriptionColumn;
            }
        }

        /// <summary>
        /// Declares a 260-character limit; the setter below makes no length check of its own.
        /// </summary>
        [MaxTextLength(260)]
        [DBDataType(typeof(string))]
        public virtual string GoodsDescription {
            get {
                string val;
                if (this.GetInterceptor<string>("GoodsDescription", new PropertyGetterCore<string>(this.GetGoodsDescriptionImpl), out val)) {
                    return val;
                }
                return this.GetGoodsDescriptionImpl();
            }
            set {
                if ((this.SetInterceptor<string>("GoodsDescription", value, new PropertySetterCore<string>(this.SetGoodsDescriptionImpl)) == false)) {
                    this.SetGoodsDescriptionImpl(value);
                }
            }
        }
        
        private string GetGoodsDescriptionImpl() {
            // True allows a null result, and the string cast passes null through unchanged.
            return ((string)(this.GetColumnValue(this.GoodsDescriptionColumn, typeof(string), true)));
        }

        private void SetGoodsDescriptionImpl(string value) {
            // A null string is passed to SetColumnValue as is.
            this.SetColumnValue(this.GoodsDescriptionColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ReportedGrossMassColumn {
            get {
                return TypedTable.ReportedGrossMassColumn;
            }
        }

        [DBDataType(typeof(decimal))]
        public virtual decimal? ReportedGrossMass {
            get {
                decimal? val;
                if (this.GetInterceptor<decimal?>("ReportedGrossMass", new PropertyGetterCore<decimal?>(this.GetReportedGrossMassImpl), out val)) {
                    return val;
                }
                return this.GetReportedGrossMassImpl();
            }
            set {
                if ((this.SetInterceptor<decimal?>("ReportedGrossMass", value, new PropertySetterCore<decimal?>(this.SetReportedGrossMassImpl)) == false)) {
                    this.SetReportedGrossMassImpl(value);
                }
            }
        }
        
        private decimal? GetReportedGrossMassImpl() {
            // The cast to decimal? unboxes a boxed decimal and maps a null result to null; for
            // example, boxed 1250.5m reads as 1250.5m, and null reads as null.
            return ((decimal?)(this.GetColumnValue(this.ReportedGrossMassColumn, typeof(decimal), true)));
        }

        private void SetReportedGrossMassImpl(decimal? value) {
            // A null decimal? is boxed as a null reference, so SetColumnValue receives null for an
            // empty value.
            this.SetColumnValue(this.ReportedGrossMassColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ReportedNetMassColumn {
            get {
                return TypedTable.ReportedNetMassColumn;
            }
        }

        [DBDataType(typeof(decimal))]
        public virtual decimal? ReportedNetMass {
            get {
                decimal? val;
                // Net mass reads the same way as gross mass; nothing in this class relates the two
                // values or checks one against the other.
                if (this.GetInterceptor<decimal?>("ReportedNetMass", new PropertyGetterCore<decimal?>(this.GetReportedNetMassImpl), out val)) {
                    return val;
                }
                return this.GetReportedNetMassImpl();
            }
            set {
                if ((this.SetInterceptor<decimal?>("ReportedNetMass", value, new PropertySetterCore<decimal?>(this.SetReportedNetMassImpl)) == false)) {
                    this.SetReportedNetMassImpl(value);
                }
            }
        }
        
        private decimal? GetReportedNetMassImpl() {
            return ((decimal?)(this.GetColumnValue(this.ReportedNetMassColumn, typeof(decimal), true)));
        }

        private void SetReportedNetMassImpl(decimal? value) {
            this.SetColumnValue(this.ReportedNetMassColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ReportedCommodityCodeColumn {
            get {
                return TypedTable.ReportedCommodityCodeColumn;
            }
        }

        /// <summary>
        /// Declares a 22-character limit, the same as ActualCommodityCode; the setter makes no
        /// length check of its own.
        /// </summary>
        [MaxTextLength(22)]
        [DBDataType(typeof(string))]
        public virtual string ReportedCommodityCode {
            get {
                string val;
                if (this.GetInterceptor<string>("ReportedCommodityCode", new PropertyGetterCore<string>(this.GetReportedCommodityCodeImpl), out val)) {
                    return val;
                }
                return this.GetReportedCommodityCodeImpl();
            }
            set {
                if ((this.SetInterceptor<string>("ReportedCommodityCode", value, new PropertySetterCore<string>(this.SetReportedCommodityCodeImpl)) == false)) {
                    this.SetReportedCommodityCodeImpl(value);
                }
            }
        }
        
        private string GetReportedCommodityCodeImpl() {
            // Null is allowed, as with GoodsDescription.
            return ((string)(this.GetColumnValue(this.ReportedCommodityCodeColumn, typeof(string), true)));
        }

        private void SetReportedCommodityCodeImpl(string value) {
            this.SetColumnValue(this.ReportedCommodityCodeColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ActualGrossMassColumn {
            get {
                return TypedTable.ActualGrossMassColumn;
            }
        }

        /// <summary>
        /// The Actual values mirror the Reported ones in type, nullability and text limit; this
        /// class neither compares them nor works out any difference.
        /// </summary>
        [DBDataType(typeof(decimal))]
        public virtual decimal? ActualGrossMass {
            get {
                decimal? val;
                if (this.GetInterceptor<decimal?>("ActualGrossMass", new PropertyGetterCore<decimal?>(this.GetActualGrossMassImpl), out val)) {
                    return val;
                }
                return this.GetActualGrossMassImpl();
            }
            set {
                if ((this.SetInterceptor<decimal?>("ActualGrossMass", value, new PropertySetterCore<decimal?>(this.SetActualGrossMassImpl)) == false)) {
                    this.SetActualGrossMassImpl(value);
                }
            }
        }
        
        private decimal? GetActualGrossMassImpl() {
            // Same nullable decimal read as ReportedGrossMass, through the actual gross mass
            // column.
            return ((decimal?)(this.GetColumnValue(this.ActualGrossMassColumn, typeof(decimal), true)));
        }

        private void SetActualGrossMassImpl(decimal? value) {
            this.SetColumnValue(this.ActualGrossMassColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ActualNetMassColumn {
            get {
                return TypedTable.ActualNetMassColumn;
            }
        }

        [DBDataType(typeof(decimal))]
        public virtual decimal? ActualNetMass {
            get {
                decimal? val;
                if (this.GetInterceptor<decimal?>("ActualNetMass", new PropertyGetterCore<decimal?>(this.GetActualNetMassImpl), out val)) {
                    return val;
                }
                return this.GetActualNetMassImpl();
            }
            set {
                if ((this.SetInterceptor<decimal?>("ActualNetMass", value, new PropertySetterCore<decimal?>(this.SetActualNetMassImpl)) == false)) {
                    this.SetActualNetMassImpl(value);
                }
            }
        }
        
        private decimal? GetActualNetMassImpl() {
            // Null passes through as null; a stored value is unboxed as a decimal.
            return ((decimal?)(this.GetColumnValue(this.ActualNetMassColumn, typeof(decimal), true)));
        }

        private void SetActualNetMassImpl(decimal? value) {
            this.SetColumnValue(this.ActualNetMassColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ActualCommodityCodeColumn {
            get {
                return TypedTable.ActualCommodityCodeColumn;
            }
        }

        [MaxTextLength(22)]
        [DBDataType(typeof(string))]
        public virtual string ActualCommodityCode {
            get {
                string val;
                if (this.GetInterceptor<string>("ActualCommodityCode", new PropertyGetterCore<string>(this.GetActualCommodityCodeImpl), out val)) {
                    return val;
                }
                // Reached only when GetInterceptor returned false.
                return this.GetActualCommodityCodeImpl();
            }
            set {
                if ((this.SetInterceptor<string>("ActualCommodityCode", value, new PropertySetterCore<string>(this.SetActualCommodityCodeImpl)) == false)) {
                    this.SetActualCommodityCodeImpl(value);
                }
            }
        }
        
        private string GetActualCommodityCodeImpl() {
            // Null is allowed, as with ReportedCommodityCode.
            return ((string)(this.GetColumnValue(this.ActualCommodityCodeColumn, typeof(string), true)));
        }

        private void SetActualCommodityCodeImpl(string value) {
            // Like every scalar setter here, it writes the column without raising PropertyChanged.
            this.SetColumnValue(this.ActualCommodityCodeColumn, value);
        }
    }
}
