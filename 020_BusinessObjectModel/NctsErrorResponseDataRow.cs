/*
 * Maps one error-response record onto a typed DataRow, exposing each column and each related
 * record as a property. Every relation and value property reads by first asking GetInterceptor for
 * a value and falls back to a private Impl method that reads the column or resolves the relation.
 * Setters work the same way: SetInterceptor is tried first, and the Impl method runs only when it
 * returns false. Relation setters copy the parent's key into the matching foreign-key column and
 * then raise PropertyChanged under the relation name. The static EntityColumn fields at the end
 * describe each column for the persistence layer.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;



    /// <summary>
    /// Abstract and built only from a DataRowBuilder, so instances come into being through their
    /// owning table rather than through a public constructor.
    /// </summary>
    [global::System.Serializable()]
    public abstract class NctsErrorResponseDataRow : CYRETIXBusinessObject, IRdbEntity {

        #region Table

        /// <summary>
        /// Hands the builder to the base so the row is bound to its table; every column accessor
        /// below depends on that binding.
        /// </summary>
        protected NctsErrorResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        /// <summary>
        /// Every ...Column accessor resolves through this cast, so a row attached to a table of
        /// another type fails here with an InvalidCastException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public NctsErrorResponseDataTable TypedTable {
            get { return ((NctsErrorResponseDataTable)(this.Table)); }
        }

#pragma warning disable 1591

        /// <summary>
        /// Hides the base static GetTableType so that lookups made through this row type yield the
        /// typed table type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new static Type GetTableType() {
            return typeof(NctsErrorResponseDataTable);
        }
        /// <summary>
        /// Returns an empty string at this level; it is virtual so a derived row type can supply
        /// its own text.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual String SqlWhereClause { get { return ""; } }
        /// <summary>
        /// False at this level; a derived row type can override it to return true.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual Boolean ForceSqlDistinct { get { return false; } }

#pragma warning restore 1591

        #endregion
        #region Relation Properties

        /// <summary>
        /// The attribute names the relation and marks it as a lookup toward the parent. The getter
        /// evaluates GetNctsArrivalImpl directly whenever GetInterceptor returns false, so the
        /// interceptor's out value is used only when it reports success.
        /// </summary>
        [RelationProperty("NctsArrival_NctsErrorResponse", QueryDirection.ParentQuery)]
        public virtual NctsArrival NctsArrival {
            get {
                NctsArrival __value;
                return (GetInterceptor<NctsArrival>("NctsArrival", () => GetNctsArrivalImpl(), out __value)) ? __value : GetNctsArrivalImpl();
            }
            // SetNctsArrivalImpl runs only when SetInterceptor reports that it did not handle the
            // assignment.
            set {
                if (!SetInterceptor("NctsArrival", value, x => SetNctsArrivalImpl(x))) SetNctsArrivalImpl(value);
            }
        }
        private NctsArrival GetNctsArrivalImpl() {
            // Resolves the parent through the named relation with the default query strategy, so
            // the result follows whatever ArrivalID currently holds.
            return GetParent<NctsArrival>(EntityRelations.NctsArrival_NctsErrorResponse, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetNctsArrivalImpl(NctsArrival value) {
            // Assigning null clears the foreign key. A non-null parent has its own ArrivalIDColumn
            // value copied into this row's ArrivalIDColumn, the same column the ArrivalID property
            // writes.
            if (value == null) {
                this.SetNull(ArrivalIDColumn);
            }
            else {
                this.SetColumnValue(ArrivalIDColumn, value, value.ArrivalIDColumn);
            }
            // Raised on both branches, including null, and under the relation name rather than the
            // column name.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsArrival"));
        }

        /// <summary>
        /// Works the same way as NctsArrival. The link is held in NctsDeclarationIDColumn, so
        /// setting this property or NctsDeclarationID changes the same stored key.
        /// </summary>
        [RelationProperty("NctsDeclaration_NctsErrorResponse", QueryDirection.ParentQuery)]
        public virtual NctsDeclaration NctsDeclaration {
            get {
                NctsDeclaration __value;
                return (GetInterceptor<NctsDeclaration>("NctsDeclaration", () => GetNctsDeclarationImpl(), out __value)) ? __value : GetNctsDeclarationImpl();
            }
            set {
                if (!SetInterceptor("NctsDeclaration", value, x => SetNctsDeclarationImpl(x))) SetNctsDeclarationImpl(value);
            }
        }
        private NctsDeclaration GetNctsDeclarationImpl() {
            return GetParent<NctsDeclaration>(EntityRelations.NctsDeclaration_NctsErrorResponse, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetNctsDeclarationImpl(NctsDeclaration value) {
            if (value == null) {
                this.SetNull(NctsDeclarationIDColumn);
            }
            else {
                // The parent's NctsDeclarationIDColumn value is copied into the column of the same
                // name on this row.
                this.SetColumnValue(NctsDeclarationIDColumn, value, value.NctsDeclarationIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclaration"));
        }

        /// <summary>
        /// Works the same way as the other parent relations. The link is held in
        /// NctsDeclarationTypeIDColumn, which is shared with the NctsDeclarationTypeID property.
        /// </summary>
        [RelationProperty("NctsDeclarationType_NctsErrorResponse", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationType NctsDeclarationType {
            get {
                NctsDeclarationType __value;
                return (GetInterceptor<NctsDeclarationType>("NctsDeclarationType", () => GetNctsDeclarationTypeImpl(), out __value)) ? __value : GetNctsDeclarationTypeImpl();
            }
            set {
                if (!SetInterceptor("NctsDeclarationType", value, x => SetNctsDeclarationTypeImpl(x))) SetNctsDeclarationTypeImpl(value);
            }
        }
        private NctsDeclarationType GetNctsDeclarationTypeImpl() {
            return GetParent<NctsDeclarationType>(EntityRelations.NctsDeclarationType_NctsErrorResponse, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetNctsDeclarationTypeImpl(NctsDeclarationType value) {
            if (value == null) {
                this.SetNull(NctsDeclarationTypeIDColumn);
            }
            else {
                this.SetColumnValue(NctsDeclarationTypeIDColumn, value, value.NctsDeclarationTypeIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationType"));
        }

        /// <summary>
        /// A child relation. It has no setter because the list is read-only; details are linked
        /// from their side of the relation.
        /// </summary>
        [RelationProperty("NctsErrorResponse_NctsErrorDetail", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsErrorDetail> NctsErrorDetails {
            get {
                ReadOnlyEntityList<NctsErrorDetail> __value;
                return (GetInterceptor<ReadOnlyEntityList<NctsErrorDetail>>("NctsErrorDetails", () => GetNctsErrorDetailsImpl(), out __value)) ? __value : GetNctsErrorDetailsImpl();
            }
        }
        private ReadOnlyEntityList<NctsErrorDetail> GetNctsErrorDetailsImpl() {
            // Unlike the parent lookups, no query strategy is passed here; the children come from
            // GetManagedChildren for the named relation.
            return GetManagedChildren<NctsErrorDetail>(EntityRelations.NctsErrorResponse_NctsErrorDetail);
        }
        /// <summary>
        /// Works the same way as the other parent relations. Here, though, the local column name
        /// differs from the parent's key column name.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksHeader_NctsErrorResponse", QueryDirection.ParentQuery)]
        public virtual NctsUnloadingRemarksHeader NctsUnloadingRemarksHeader {
            get {
                NctsUnloadingRemarksHeader __value;
                return (GetInterceptor<NctsUnloadingRemarksHeader>("NctsUnloadingRemarksHeader", () => GetNctsUnloadingRemarksHeaderImpl(), out __value)) ? __value : GetNctsUnloadingRemarksHeaderImpl();
            }
            set {
                if (!SetInterceptor("NctsUnloadingRemarksHeader", value, x => SetNctsUnloadingRemarksHeaderImpl(x))) SetNctsUnloadingRemarksHeaderImpl(value);
            }
        }
        private NctsUnloadingRemarksHeader GetNctsUnloadingRemarksHeaderImpl() {
            return GetParent<NctsUnloadingRemarksHeader>(EntityRelations.NctsUnloadingRemarksHeader_NctsErrorResponse, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetNctsUnloadingRemarksHeaderImpl(NctsUnloadingRemarksHeader value) {
            if (value == null) {
                this.SetNull(NctsUnloadingRemarksIDColumn);
            }
            else {
                // The local column is NctsUnloadingRemarksIDColumn, while the parent supplies
                // NctsUnloadingRemarksHeaderIDColumn. Renaming either side means updating this
                // pairing.
                this.SetColumnValue(NctsUnloadingRemarksIDColumn, value, value.NctsUnloadingRemarksHeaderIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("NctsUnloadingRemarksHeader"));
        }

        #endregion
        #region Column Accessors

        /// <summary>
        /// Like every column accessor, it delegates to TypedTable, so it works only while the row
        /// belongs to its typed table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn NctsErrorResponseIDColumn { get { return TypedTable.NctsErrorResponseIDColumn; } }
        /// <summary>
        /// This key is read-only here because there is no setter. It is read with the nullable flag
        /// false and cast to a non-nullable Guid, so the stored value must be present.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid NctsErrorResponseID {
            get {
                Guid __value;
                return (GetInterceptor<Guid>("NctsErrorResponseID", () => GetNctsErrorResponseIDImpl(), out __value)) ? __value : GetNctsErrorResponseIDImpl(); 
            }
        }
        private Guid GetNctsErrorResponseIDImpl() {
            // The third argument is the nullable flag. It is false only for this key and
            // RejectionDate, matching the non-nullable return types.
            return (Guid)GetColumnValue(NctsErrorResponseIDColumn, typeof(Guid), false);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationIDColumn { get { return TypedTable.NctsDeclarationIDColumn; } }
        /// <summary>
        /// Nullable key read with the flag true and cast to Guid?. Writing it bypasses the relation
        /// setter, so no "NctsDeclaration" PropertyChanged is raised from this class.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? NctsDeclarationID {
            get {
                Guid? __value;
                return (GetInterceptor<Guid?>("NctsDeclarationID", () => GetNctsDeclarationIDImpl(), out __value)) ? __value : GetNctsDeclarationIDImpl(); 
            }
            set { if (!SetInterceptor("NctsDeclarationID", value, x => SetNctsDeclarationIDImpl(x))) SetNctsDeclarationIDImpl(value);  }
        }
        private Guid? GetNctsDeclarationIDImpl() {
            return (Guid?)GetColumnValue(NctsDeclarationIDColumn, typeof(Guid), true);
        }
        private void SetNctsDeclarationIDImpl(Guid? value) {
            SetColumnValue(NctsDeclarationIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ArrivalIDColumn { get { return TypedTable.ArrivalIDColumn; } }
        /// <summary>
        /// The stored side of the NctsArrival relation. Assigning here changes which parent
        /// GetNctsArrivalImpl resolves, but no "NctsArrival" event is raised from this class.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? ArrivalID {
            get {
                Guid? __value;
                return (GetInterceptor<Guid?>("ArrivalID", () => GetArrivalIDImpl(), out __value)) ? __value : GetArrivalIDImpl(); 
            }
            set { if (!SetInterceptor("ArrivalID", value, x => SetArrivalIDImpl(x))) SetArrivalIDImpl(value);  }
        }
        private Guid? GetArrivalIDImpl() {
            return (Guid?)GetColumnValue(ArrivalIDColumn, typeof(Guid), true);
        }
        private void SetArrivalIDImpl(Guid? value) {
            SetColumnValue(ArrivalIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn NctsUnloadingRemarksIDColumn { get { return TypedTable.NctsUnloadingRemarksIDColumn; } }
        /// <summary>
        /// The stored side of the NctsUnloadingRemarksHeader relation, filled from the parent's
        /// NctsUnloadingRemarksHeaderIDColumn when set through that property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? NctsUnloadingRemarksID {
            get {
                Guid? __value;
                return (GetInterceptor<Guid?>("NctsUnloadingRemarksID", () => GetNctsUnloadingRemarksIDImpl(), out __value)) ? __value : GetNctsUnloadingRemarksIDImpl(); 
            }
            set { if (!SetInterceptor("NctsUnloadingRemarksID", value, x => SetNctsUnloadingRemarksIDImpl(x))) SetNctsUnloadingRemarksIDImpl(value);  }
        }
        private Guid? GetNctsUnloadingRemarksIDImpl() {
            return (Guid?)GetColumnValue(NctsUnloadingRemarksIDColumn, typeof(Guid), true);
        }
        private void SetNctsUnloadingRemarksIDImpl(Guid? value) {
            SetColumnValue(NctsUnloadingRemarksIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationTypeIDColumn { get { return TypedTable.NctsDeclarationTypeIDColumn; } }
        /// <summary>
        /// The stored side of the NctsDeclarationType relation. As with the other foreign keys, it
        /// is read with the nullable flag true.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? NctsDeclarationTypeID {
            get {
                Guid? __value;
                return (GetInterceptor<Guid?>("NctsDeclarationTypeID", () => GetNctsDeclarationTypeIDImpl(), out __value)) ? __value : GetNctsDeclarationTypeIDImpl(); 
            }
            set { if (!SetInterceptor("NctsDeclarationTypeID", value, x => SetNctsDeclarationTypeIDImpl(x))) SetNctsDeclarationTypeIDImpl(value);  }
        }
        private Guid? GetNctsDeclarationTypeIDImpl() {
            return (Guid?)GetColumnValue(NctsDeclarationTypeIDColumn, typeof(Guid), true);
        }
        private void SetNctsDeclarationTypeIDImpl(Guid? value) {
            SetColumnValue(NctsDeclarationTypeIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn MrnColumn { get { return TypedTable.MrnColumn; } }
        /// <summary>
        /// The 21-character limit is declared only as an attribute; SetMrnImpl itself writes the
        /// value without checking its length.
        /// </summary>
        [MaxTextLength(21), DBDataType(typeof(String))]
        public virtual String Mrn {
            get {
                String __value;
                return (GetInterceptor<String>("Mrn", () => GetMrnImpl(), out __value)) ? __value : GetMrnImpl(); 
            }
            set { if (!SetInterceptor("Mrn", value, x => SetMrnImpl(x))) SetMrnImpl(value);  }
        }
        private String GetMrnImpl() {
            return (String)GetColumnValue(MrnColumn, typeof(String), true);
        }
        private void SetMrnImpl(String value) {
            SetColumnValue(MrnColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RejectionDateColumn { get { return TypedTable.RejectionDateColumn; } }
        /// <summary>
        /// Non-nullable DateTime read with the nullable flag false, so the value cast back must be
        /// a DateTime rather than null.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime RejectionDate {
            get {
                DateTime __value;
                return (GetInterceptor<DateTime>("RejectionDate", () => GetRejectionDateImpl(), out __value)) ? __value : GetRejectionDateImpl(); 
            }
            set { if (!SetInterceptor("RejectionDate", value, x => SetRejectionDateImpl(x))) SetRejectionDateImpl(value);  }
        }
        private DateTime GetRejectionDateImpl() {
            return (DateTime)GetColumnValue(RejectionDateColumn, typeof(DateTime), false);
        }
        private void SetRejectionDateImpl(DateTime value) {
            SetColumnValue(RejectionDateColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ActionToBeTakenColumn { get { return TypedTable.ActionToBeTakenColumn; } }
        /// <summary>
        /// The 350-character limit is stated by the attribute only; the setter passes the string
        /// straight to SetColumnValue.
        /// </summary>
        [MaxTextLength(350), DBDataType(typeof(String))]
        public virtual String ActionToBeTaken {
            get {
                String __value;
                return (GetInterceptor<String>("ActionToBeTaken", () => GetActionToBeTakenImpl(), out __value)) ? __value : GetActionToBeTakenImpl(); 
            }
            set { if (!SetInterceptor("ActionToBeTaken", value, x => SetActionToBeTakenImpl(x))) SetActionToBeTakenImpl(value);  }
        }
        private String GetActionToBeTakenImpl() {
            return (String)GetColumnValue(ActionToBeTakenColumn, typeof(String), true);
        }
        private void SetActionToBeTakenImpl(String value) {
            SetColumnValue(ActionToBeTakenColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RejectionReasonColumn { get { return TypedTable.RejectionReasonColumn; } }
        /// <summary>
        /// Same 350-character attribute and the same unchecked write path as ActionToBeTaken.
        /// </summary>
        [MaxTextLength(350), DBDataType(typeof(String))]
        public virtual String RejectionReason {
            get {
                String __value;
                return (GetInterceptor<String>("RejectionReason", () => GetRejectionReasonImpl(), out __value)) ? __value : GetRejectionReasonImpl(); 
            }
            set { if (!SetInterceptor("RejectionReason", value, x => SetRejectionReasonImpl(x))) SetRejectionReasonImpl(value);  }
        }
        private String GetRejectionReasonImpl() {
            return (String)GetColumnValue(RejectionReasonColumn, typeof(String), true);
        }
        private void SetRejectionReasonImpl(String value) {
            SetColumnValue(RejectionReasonColumn, value);
        }
        #endregion
        #region Column Metadata
        
        /// <summary>
        /// Every descriptor is registered against NctsErrorResponse rather than this abstract
        /// class. The first boolean matches the nullable flag used in the getters: false here and
        /// for RejectionDate, true for the others. The second boolean is true only for this key
        /// column.
        /// </summary>
        public static readonly EntityColumn NctsErrorResponseIDEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "NctsErrorResponseID", typeof(Guid), false, true, false);
        public static readonly EntityColumn NctsDeclarationIDEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "NctsDeclarationID", typeof(Guid), true, false, false);
        public static readonly EntityColumn ArrivalIDEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "ArrivalID", typeof(Guid), true, false, false);
        public static readonly EntityColumn NctsUnloadingRemarksIDEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "NctsUnloadingRemarksID", typeof(Guid), true, false, false);
        public static readonly EntityColumn NctsDeclarationTypeIDEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "NctsDeclarationTypeID", typeof(Guid), true, false, false);
        public static readonly EntityColumn MrnEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "Mrn", typeof(String), true, false, false);
        /// <summary>
        /// The first boolean is false here, as for the key, which matches the non-nullable
        /// RejectionDate property and its false read flag.
        /// </summary>
        public static readonly EntityColumn RejectionDateEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "RejectionDate", typeof(DateTime), false, false, false);
        public static readonly EntityColumn ActionToBeTakenEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "ActionToBeTaken", typeof(String), true, false, false);
        /// <summary>
        /// Same flags as ActionToBeTaken. Each column accessor above has exactly one descriptor
        /// here, and adding a column means adding both.
        /// </summary>
        public static readonly EntityColumn RejectionReasonEntityColumn = new EntityColumn(typeof(NctsErrorResponse), "RejectionReason", typeof(String), true, false, false);

        #endregion
    }
}
