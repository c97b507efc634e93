namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.ComponentModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <summary>
    /// ORM entity mapped to the DataTable <b>MeasurePreferenceCorrelation</b>
    /// </summary> <remarks>
    /// MeasurePreferenceCorrelationDataRow is an ORM entity class for the <b>MeasurePreferenceCorrelation</b> table itself.
    /// The corresponding <see cref="MeasurePreferenceCorrelation" text="MeasurePreferenceCorrelation"/> class derives from MeasurePreferenceCorrelationDataRow.
    /// </remarks>
    /// <seealso cref="MeasurePreferenceCorrelation"/>
    /// <seealso cref="MeasurePreferenceCorrelationDataTable"/>
    /// <seealso cref="MeasurePreferenceCorrelationDataRow"/>
    [Serializable()]
    public abstract class MeasurePreferenceCorrelationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        #region Extended Properties
        #endregion
        #region Extended Constraints
        #endregion
        #region Constructors

        // Used by entity and data table constructors.
        protected MeasurePreferenceCorrelationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion // Constructors
        #region Table()

        /// <summary>
        /// Get the strongly typed containing DataTable
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public MeasurePreferenceCorrelationDataTable TypedTable {
            get { return (MeasurePreferenceCorrelationDataTable) this.Table; }
        }
        #endregion // Table()

        #region MeasurePreferenceCorrelationIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn MeasurePreferenceCorrelationIDColumn {
            get { return TypedTable.MeasurePreferenceCorrelationIDColumn; }
        }

        #endregion // MeasurePreferenceCorrelationIDColumn
        #region MeasurePreferenceCorrelationID

        [DBDataType(typeof(Guid))]
        public virtual Guid MeasurePreferenceCorrelationID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("MeasurePreferenceCorrelationID", this.GetMeasurePreferenceCorrelationIDImpl, out value))
                    return value;
                return GetMeasurePreferenceCorrelationIDImpl();
            }
        }

        private Guid GetMeasurePreferenceCorrelationIDImpl() {
            return (Guid)this.GetColumnValue(MeasurePreferenceCorrelationIDColumn, typeof(Guid), false);
        }
        #endregion // MeasurePreferenceCorrelationID
        #region CpcMeasureGroupIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CpcMeasureGroupIDColumn {
            get { return TypedTable.CpcMeasureGroupIDColumn; }
        }

        #endregion // CpcMeasureGroupIDColumn
        #region CpcMeasureGroupID

        [DBDataType(typeof(Guid))]
        public virtual Guid CpcMeasureGroupID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("CpcMeasureGroupID", this.GetCpcMeasureGroupIDImpl, out value))
                    return value;
                return GetCpcMeasureGroupIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("CpcMeasureGroupID", value, this.SetCpcMeasureGroupIDImpl))
                    SetCpcMeasureGroupIDImpl(value);
            }
        }

        private Guid GetCpcMeasureGroupIDImpl() {
            return (Guid)this.GetColumnValue(CpcMeasureGroupIDColumn, typeof(Guid), false);
        }

        private void SetCpcMeasureGroupIDImpl(Guid value) {
            this.SetColumnValue(CpcMeasureGroupIDColumn, value);
        }
        #endregion // CpcMeasureGroupID
        #region CpcMeasureTypeIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CpcMeasureTypeIDColumn {
            get { return TypedTable.CpcMeasureTypeIDColumn; }
        }

        #endregion // CpcMeasureTypeIDColumn
        #region CpcMeasureTypeID

        [DBDataType(typeof(Guid))]
        public virtual Guid CpcMeasureTypeID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("CpcMeasureTypeID", this.GetCpcMeasureTypeIDImpl, out value))
                    return value;
                return GetCpcMeasureTypeIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("CpcMeasureTypeID", value, this.SetCpcMeasureTypeIDImpl))
                    SetCpcMeasureTypeIDImpl(value);
            }
        }

        private Guid GetCpcMeasureTypeIDImpl() {
            return (Guid)this.GetColumnValue(CpcMeasureTypeIDColumn, typeof(Guid), false);
        }

        private void SetCpcMeasureTypeIDImpl(Guid value) {
            this.SetColumnValue(CpcMeasureTypeIDColumn, value);
        }
        #endregion // CpcMeasureTypeID
        #region TaxRateIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TaxRateIDColumn {
            get { return TypedTable.TaxRateIDColumn; }
        }

        #endregion // TaxRateIDColumn
        #region TaxRateID

        [DBDataType(typeof(Guid))]
        public virtual Guid TaxRateID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("TaxRateID", this.GetTaxRateIDImpl, out value))
                    return value;
                return GetTaxRateIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("TaxRateID", value, this.SetTaxRateIDImpl))
                    SetTaxRateIDImpl(value);
            }
        }

        private Guid GetTaxRateIDImpl() {
            return (Guid)this.GetColumnValue(TaxRateIDColumn, typeof(Guid), false);
        }

        private void SetTaxRateIDImpl(Guid value) {
            this.SetColumnValue(TaxRateIDColumn, value);
        }
        #endregion // TaxRateID
        #region PreferenceCodeIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PreferenceCodeIDColumn {
            get { return TypedTable.PreferenceCodeIDColumn; }
        }

        #endregion // PreferenceCodeIDColumn
        #region PreferenceCodeID

        [DBDataType(typeof(Guid))]
        public virtual Guid PreferenceCodeID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("PreferenceCodeID", this.GetPreferenceCodeIDImpl, out value))
                    return value;
                return GetPreferenceCodeIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("PreferenceCodeID", value, this.SetPreferenceCodeIDImpl))
                    SetPreferenceCodeIDImpl(value);
            }
        }

        private Guid GetPreferenceCodeIDImpl() {
            return (Guid)this.GetColumnValue(PreferenceCodeIDColumn, typeof(Guid), false);
        }

        private void SetPreferenceCodeIDImpl(Guid value) {
            this.SetColumnValue(PreferenceCodeIDColumn, value);
        }
        #endregion // PreferenceCodeID
        #region IsTariffMeasureColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsTariffMeasureColumn {
            get { return TypedTable.IsTariffMeasureColumn; }
        }

        #endregion // IsTariffMeasureColumn
        #region IsTariffMeasure

        [DBDataType(typeof(Boolean))]
        public virtual Boolean IsTariffMeasure {
            get {
                Boolean value;
                if (this.GetInterceptor<Boolean>("IsTariffMeasure", this.GetIsTariffMeasureImpl, out value))
                    return value;
                return GetIsTariffMeasureImpl();
            }
            set {
                if (!this.SetInterceptor<Boolean>("IsTariffMeasure", value, this.SetIsTariffMeasureImpl))
                    SetIsTariffMeasureImpl(value);
            }
        }

        private Boolean GetIsTariffMeasureImpl() {
            return (Boolean)this.GetColumnValue(IsTariffMeasureColumn, typeof(Boolean), false);
        }

        private void SetIsTariffMeasureImpl(Boolean value) {
            this.SetColumnValue(IsTariffMeasureColumn, value);
        }
        #endregion // IsTariffMeasure
        #region ModifiedOnColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get { return TypedTable.ModifiedOnColumn; }
        }

        #endregion // ModifiedOnColumn
        #region ModifiedOn

        [DBDataType(typeof(DateTime))]
        public virtual DateTime ModifiedOn {
            get {
                DateTime value;
                if (this.GetInterceptor<DateTime>("ModifiedOn", this.GetModifiedOnImpl, out value))
                    return value;
                return GetModifiedOnImpl();
            }
        }

        private DateTime GetModifiedOnImpl() {
            return (DateTime)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
        }
        #endregion // ModifiedOn

        #region EntityColumns

        /// <summary>
        /// EntityColumn which Identifies the <b>MeasurePreferenceCorrelationIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn MeasurePreferenceCorrelationIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "MeasurePreferenceCorrelationID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/true, /*isForeignKey*/false);

        /// <summary>
        /// EntityColumn which Identifies the <b>CpcMeasureGroupIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn CpcMeasureGroupIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "CpcMeasureGroupID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false);

        /// <summary>
        /// EntityColumn which Identifies the <b>CpcMeasureTypeIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn CpcMeasureTypeIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "CpcMeasureTypeID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false);

        /// <summary>
        /// EntityColumn which Identifies the <b>TaxRateIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn TaxRateIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "TaxRateID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false);

        /// <summary>
        /// EntityColumn which Identifies the <b>PreferenceCodeIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn PreferenceCodeIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "PreferenceCodeID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false);

        /// <summary>
        /// EntityColumn which Identifies the <b>IsTariffMeasureColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn IsTariffMeasureEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "IsTariffMeasure", typeof(Boolean), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false);

        /// <summary>
        /// EntityColumn which Identifies the <b>ModifiedOnColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "ModifiedOn", typeof(DateTime), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false);

        #endregion

    }
    /// <summary>
    /// Entity class which represents the primary data store for the <b>MeasurePreferenceCorrelation</b> table.
    /// </summary>
    /// <seealso cref="MeasurePreferenceCorrelationDataRow"/>
    [Serializable()]
    public sealed class MeasurePreferenceCorrelation : MeasurePreferenceCorrelationDataRow {
        #region Constructors

        private MeasurePreferenceCorrelation() : this(null) { }

        // Used by entity and data table constructors.
        public MeasurePreferenceCorrelation(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion // Constructors
    }
}
