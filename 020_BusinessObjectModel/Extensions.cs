/*
 * Maps one row of a typed NctsMovementDataTable onto strongly typed C# properties, so the rest of
 * the program can read and write a movement record without touching DataRow columns directly. Each
 * scalar property reads or writes one DataColumn taken from TypedTable, and each relation property
 * resolves a related Account, Country, TransportMode, NctsFallBack, NctsStatus or child list
 * through named EntityRelations entries. Every public accessor first offers the call to
 * GetInterceptor or SetInterceptor under the property's own name, and only falls through to a
 * private *Impl method when the interceptor reports it did not handle the call. The static
 * EntityColumn fields at the end describe the same columns, keyed by typeof(NctsMovement), for
 * code that works with column metadata instead of row instances.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Abstract, so rows are created only as a concrete subclass. It joins the
    /// CYRETIXBusinessObject base with IRdbEntity, and every column, relation and metadata member
    /// below reads the same underlying row through TypedTable and the inherited column helpers.
    /// </summary>
    [Serializable]
    public abstract class NctsMovementDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        #region "Constructors/Dispose" 

        /// <summary>
        /// Protected, so only a subclass can call it; the DataRowBuilder, the argument System.Data
        /// passes when a DataTable builds a new row, goes straight to the base constructor with no
        /// extra setup here.
        /// </summary>
        protected NctsMovementDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }    

        #endregion

        #region "TypedTable" 

        /// <summary>
        /// The typed table associated with this entity type.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public NctsMovementDataTable TypedTable {
            // A plain cast of the inherited Table, so a row attached to any other table type
            // throws InvalidCastException here. Every *Column property below goes through this
            // getter, so that failure would surface on the first column access.
            get { return (NctsMovementDataTable)this.Table; }
        }

        /// <summary>
        /// The <see cref="System.Type"/> of the typed table associated with this row/entity.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Type GetTableType() {
            // Static, so callers can find the table type from the entity type alone without
            // holding a row.
            return typeof(NctsMovementDataTable);
        } 

        #endregion

#region "SqlWhereClause" 
        /// <summary>
        /// The sql WHERE criteria used when querying for this type of entity. Returns a value of ''
        /// by default, but can overridden in the custom partial class for this type of entity with 
        /// customized criteria. Additionally, this property can also be implemented in a deriving (i.e. inherited)
        /// type of entity.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }
#endregion

#region "ForceSqlDistinct" 
        /// <summary>
        /// Indicates whether the sql used during the query includes 'DISTINCT'. Return true to force the sql 
        /// to include the expression. Leave the property alone to not include the DISTINCT expression during the query.  
        /// Additionally, this property can also be implemented in a deriving (i.e. inherited)
        /// type of entity.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }
#endregion


#region "Relations" 

        /// <summary>
        /// Parent relation to the consigning Account through EntityRelations.Account_NctsMovement.
        /// The getter and setter follow the pattern used by every relation below: hand the call to
        /// the interceptor under the name "Consignor", and use the private Impl method only when
        /// the interceptor does not handle it. The string passed to the interceptor is the property
        /// name itself, so keep the two in step when renaming.
        /// </summary>
        [RelationProperty("Account_NctsMovement", QueryDirection.ParentQuery)]
        public virtual Account Consignor {
            get {
              Account tmpAccount;
              // GetInterceptor returns true when it has supplied a value through tmpAccount; that
              // value is then returned as is and GetConsignorImpl is not reached from this line,
              // although the method is passed in as a delegate.
              if (GetInterceptor("Consignor", this.GetConsignorImpl, out tmpAccount))
                return tmpAccount;

              // Reached only when the interceptor reports false, so the relation is resolved
              // directly from the row.
              return GetConsignorImpl();
            }
            set {
              // SetInterceptor returns true when it took care of the assignment itself; only on
              // false does the direct write below run, so a handled set never reaches
              // SetConsignorImpl from this line.
              if (!SetInterceptor("Consignor", value, this.SetConsignorImpl)) {
                SetConsignorImpl(value);
              }
            }
        }

        /// <summary>
        /// Looks up the parent Account through the Account_NctsMovement relation, passing the
        /// persistence manager's DefaultQueryStrategy as the query strategy for that lookup.
        /// </summary>
        private Account GetConsignorImpl() {
            return this.GetParent<Account>(EntityRelations.Account_NctsMovement, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetConsignorImpl(Account value) {
            // A null Account clears the foreign key by setting ConsignorIDColumn to null rather
            // than passing null on to SetColumnValue, which would need value.AccountIDColumn and
            // so could not be called with a null value.
            if (value == null) {
                this.SetNull(ConsignorIDColumn);
            }

            else {
                // Writes the foreign key from the given Account, naming both this row's
                // ConsignorIDColumn and the Account's own AccountIDColumn as the source column for
                // the value.
                this.SetColumnValue(ConsignorIDColumn, value, value.AccountIDColumn);
            }

            // Raise consumer OnPropertyChanged event
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Consignor"));
        }

        /// <summary>
        /// Second relation from this row to Account, named Account_NctsMovement_1 and backed by its
        /// own column ConsigneeIDColumn. Because the two Account relations use separate columns,
        /// one Account can be set as both Consignor and Consignee and each reference is stored and
        /// cleared independently.
        /// </summary>
        [RelationProperty("Account_NctsMovement_1", QueryDirection.ParentQuery)]
        public virtual Account Consignee {
            get {
              Account tmpAccount;
              // Same interceptor check as Consignor, under the key "Consignee"; a true result
              // returns tmpAccount without reading the row.
              if (GetInterceptor("Consignee", this.GetConsigneeImpl, out tmpAccount))
                return tmpAccount;

              return GetConsigneeImpl();
            }
            set {
              if (!SetInterceptor("Consignee", value, this.SetConsigneeImpl)) {
                SetConsigneeImpl(value);
              }
            }
        }

        /// <summary>
        /// Uses the _1 relation; swapping it with Account_NctsMovement would make this property
        /// return the consignor.
        /// </summary>
        private Account GetConsigneeImpl() {
            return this.GetParent<Account>(EntityRelations.Account_NctsMovement_1, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Mirrors SetConsignorImpl but targets ConsigneeIDColumn, and raises the change event
        /// under "Consignee", so listeners bound to Consignor are not notified by this write.
        /// </summary>
        private void SetConsigneeImpl(Account value) {
            if (value == null) {
                this.SetNull(ConsigneeIDColumn);
            }

            else {
                this.SetColumnValue(ConsigneeIDColumn, value, value.AccountIDColumn);
            }

            // Raise consumer OnPropertyChanged event
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Consignee"));
        }

        /// <summary>
        /// First of three Country relations. The mapping is Country_NctsMovement to
        /// DestinationCountryIDColumn, Country_NctsMovement_1 to DispatchCountryIDColumn and
        /// Country_NctsMovement_2 to TransportCountryIDColumn; the numeric suffix, not the property
        /// name, selects the relation, so each getter and its setter must name the matching pair.
        /// </summary>
        [RelationProperty("Country_NctsMovement", QueryDirection.ParentQuery)]
        public virtual Country DestinationCountry {
            get {
              Country tmpCountry;
              // Interceptor check under "DestinationCountry"; a true result returns tmpCountry and
              // skips the lookup.
              if (GetInterceptor("DestinationCountry", this.GetDestinationCountryImpl, out tmpCountry))
                return tmpCountry;

              return GetDestinationCountryImpl();
            }
            set {
              if (!SetInterceptor("DestinationCountry", value, this.SetDestinationCountryImpl)) {
                SetDestinationCountryImpl(value);
              }
            }
        }

        /// <summary>
        /// Resolves the parent Country through Country_NctsMovement with the default query
        /// strategy; DestinationCountryID and this property read the same column.
        /// </summary>
        private Country GetDestinationCountryImpl() {
            return this.GetParent<Country>(EntityRelations.Country_NctsMovement, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears DestinationCountryIDColumn; otherwise the key is taken from the Country's
        /// CountryIDColumn. The event name raised at the end is "DestinationCountry".
        /// </summary>
        private void SetDestinationCountryImpl(Country value) {
            if (value == null) {
                this.SetNull(DestinationCountryIDColumn);
            }

            else {
                this.SetColumnValue(DestinationCountryIDColumn, value, value.CountryIDColumn);
            }

            // Raise consumer OnPropertyChanged event
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestinationCountry"));
        }

        /// <summary>
        /// Dispatch side of the Country relations, stored in DispatchCountryIDColumn through
        /// relation Country_NctsMovement_1.
        /// </summary>
        [RelationProperty("Country_NctsMovement_1", QueryDirection.ParentQuery)]
        public virtual Country DispatchCountry {
            get {
              Country tmpCountry;
              // Interceptor check under "DispatchCountry"; a true result returns tmpCountry and
              // skips the lookup.
              if (GetInterceptor("DispatchCountry", this.GetDispatchCountryImpl, out tmpCountry))
                return tmpCountry;

              return GetDispatchCountryImpl();
            }
            set {
              if (!SetInterceptor("DispatchCountry", value, this.SetDispatchCountryImpl)) {
                SetDispatchCountryImpl(value);
              }
            }
        }

        /// <summary>
        /// Uses the _1 Country relation, which pairs with DispatchCountryIDColumn in the setter
        /// below.
        /// </summary>
        private Country GetDispatchCountryImpl() {
            return this.GetParent<Country>(EntityRelations.Country_NctsMovement_1, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears DispatchCountryIDColumn; a Country supplies its CountryIDColumn value.
        /// Either way the event raised is "DispatchCountry".
        /// </summary>
        private void SetDispatchCountryImpl(Country value) {
            if (value == null) {
                this.SetNull(DispatchCountryIDColumn);
            }

            else {
                this.SetColumnValue(DispatchCountryIDColumn, value, value.CountryIDColumn);
            }

            // Raise consumer OnPropertyChanged event
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DispatchCountry"));
        }

        /// <summary>
        /// The property shares its name with its type NctsFallBack, and the foreign key column is
        /// spelled FallbackIDColumn while the parent's key column is NctsFallBackIDColumn; the
        /// relation name NctsFallBack_NctsMovement ties these together.
        /// </summary>
        [RelationProperty("NctsFallBack_NctsMovement", QueryDirection.ParentQuery)]
        public virtual NctsFallBack NctsFallBack {
            get {
              NctsFallBack tmpNctsFallBack;
              // Interceptor check under "NctsFallBack"; a true result returns tmpNctsFallBack
              // without reading the row.
              if (GetInterceptor("NctsFallBack", this.GetNctsFallBackImpl, out tmpNctsFallBack))
                return tmpNctsFallBack;

              return GetNctsFallBackImpl();
            }
            set {
              if (!SetInterceptor("NctsFallBack", value, this.SetNctsFallBackImpl)) {
                SetNctsFallBackImpl(value);
              }
            }
        }

        /// <summary>
        /// Looks up the parent NctsFallBack with the default query strategy; FallbackID exposes the
        /// same key as a bare Guid?.
        /// </summary>
        private NctsFallBack GetNctsFallBackImpl() {
            return this.GetParent<NctsFallBack>(EntityRelations.NctsFallBack_NctsMovement, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// A null value clears FallbackIDColumn; a non-null value copies the key from the parent's
        /// NctsFallBackIDColumn. The IsFallback flag column is a separate bool and is not touched
        /// here.
        /// </summary>
        private void SetNctsFallBackImpl(NctsFallBack value) {
            if (value == null) {
                this.SetNull(FallbackIDColumn);
            }

            else {
                this.SetColumnValue(FallbackIDColumn, value, value.NctsFallBackIDColumn);
            }

            // Raise consumer OnPropertyChanged event
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsFallBack"));
        }

        /// <summary>
        /// Third Country relation, Country_NctsMovement_2, stored in TransportCountryIDColumn.
        /// </summary>
        [RelationProperty("Country_NctsMovement_2", QueryDirection.ParentQuery)]
        public virtual Country TransportCountry {
            get {
              Country tmpCountry;
              // Interceptor check under "TransportCountry"; a true result returns tmpCountry and
              // skips the lookup.
              if (GetInterceptor("TransportCountry", this.GetTransportCountryImpl, out tmpCountry))
                return tmpCountry;

              return GetTransportCountryImpl();
            }
            set {
              if (!SetInterceptor("TransportCountry", value, this.SetTransportCountryImpl)) {
                SetTransportCountryImpl(value);
              }
            }
        }

        /// <summary>
        /// Uses the _2 suffix; DestinationCountry and DispatchCountry use the unsuffixed and _1
        /// relations.
        /// </summary>
        private Country GetTransportCountryImpl() {
            return this.GetParent<Country>(EntityRelations.Country_NctsMovement_2, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears TransportCountryIDColumn; otherwise the Country's CountryIDColumn value is
        /// written there, and "TransportCountry" is the event name raised.
        /// </summary>
        private void SetTransportCountryImpl(Country value) {
            if (value == null) {
                this.SetNull(TransportCountryIDColumn);
            }

            else {
                this.SetColumnValue(TransportCountryIDColumn, value, value.CountryIDColumn);
            }

            // Raise consumer OnPropertyChanged event
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TransportCountry"));
        }

        /// <summary>
        /// Parent TransportMode, again named the same as its type, stored in TransportModeIDColumn.
        /// </summary>
        [RelationProperty("TransportMode_NctsMovement", QueryDirection.ParentQuery)]
        public virtual TransportMode TransportMode {
            get {
              TransportMode tmpTransportMode;
              // Interceptor check under "TransportMode"; a true result returns tmpTransportMode
              // without reading the row.
              if (GetInterceptor("TransportMode", this.GetTransportModeImpl, out tmpTransportMode))
                return tmpTransportMode;

              return GetTransportModeImpl();
            }
            set {
              if (!SetInterceptor("TransportMode", value, this.SetTransportModeImpl)) {
                SetTransportModeImpl(value);
              }
            }
        }

        /// <summary>
        /// Resolves the parent TransportMode through TransportMode_NctsMovement with the default
        /// query strategy.
        /// </summary>
        private TransportMode GetTransportModeImpl() {
            return this.GetParent<TransportMode>(EntityRelations.TransportMode_NctsMovement, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// The source key column on the parent is also called TransportModeIDColumn, the same name
        /// as this row's foreign key column, so the two arguments below look alike but come from
        /// different objects.
        /// </summary>
        private void SetTransportModeImpl(TransportMode value) {
            if (value == null) {
                this.SetNull(TransportModeIDColumn);
            }

            else {
                this.SetColumnValue(TransportModeIDColumn, value, value.TransportModeIDColumn);
            }

            // Raise consumer OnPropertyChanged event
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TransportMode"));
        }

        /// <summary>
        /// Child relation: the shipment consignments that point back to this movement. Only a
        /// getter is offered; the list type is ReadOnlyEntityList, so membership cannot be changed
        /// through this property.
        /// </summary>
        [RelationProperty("NctsMovement_NctsShipmentConsignment", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsShipmentConsignment> NctsShipmentConsignments {
            get {
              ReadOnlyEntityList<NctsShipmentConsignment> tmpReadOnlyEntityList;
              // Interceptor check under "NctsShipmentConsignments"; a true result returns its list
              // as is.
              if (GetInterceptor("NctsShipmentConsignments", this.GetNctsShipmentConsignmentsImpl, out tmpReadOnlyEntityList))
                return tmpReadOnlyEntityList;

              return GetNctsShipmentConsignmentsImpl();
            }
        }

        private ReadOnlyEntityList<NctsShipmentConsignment> GetNctsShipmentConsignmentsImpl() {
            // Unlike the GetParent calls above, GetManagedChildren is given only the relation,
            // with no query strategy argument.
            return this.GetManagedChildren<NctsShipmentConsignment>(EntityRelations.NctsMovement_NctsShipmentConsignment);
        }

        /// <summary>
        /// Parent NctsStatus stored in NctsStatusIDColumn. NctsMovementStatusDescription further
        /// down is a separate text column and is not written when this relation changes.
        /// </summary>
        [RelationProperty("NctsStatus_NctsMovement", QueryDirection.ParentQuery)]
        public virtual NctsStatus NctsStatus {
            get {
              NctsStatus tmpNctsStatus;
              // Interceptor check under "NctsStatus"; a true result returns tmpNctsStatus and
              // skips the lookup.
              if (GetInterceptor("NctsStatus", this.GetNctsStatusImpl, out tmpNctsStatus))
                return tmpNctsStatus;

              return GetNctsStatusImpl();
            }
            set {
              if (!SetInterceptor("NctsStatus", value, this.SetNctsStatusImpl)) {
                SetNctsStatusImpl(value);
              }
            }
        }

        /// <summary>
        /// Resolves the parent NctsStatus through NctsStatus_NctsMovement with the default query
        /// strategy.
        /// </summary>
        private NctsStatus GetNctsStatusImpl() {
            return this.GetParent<NctsStatus>(EntityRelations.NctsStatus_NctsMovement, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears NctsStatusIDColumn; otherwise the key comes from the status entity's
        /// NctsStatusIDColumn, and "NctsStatus" is raised as the changed property.
        /// </summary>
        private void SetNctsStatusImpl(NctsStatus value) {
            if (value == null) {
                this.SetNull(NctsStatusIDColumn);
            }

            else {
                this.SetColumnValue(NctsStatusIDColumn, value, value.NctsStatusIDColumn);
            }

            // Raise consumer OnPropertyChanged event
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsStatus"));
        }

        /// <summary>
        /// Read-only list of child NctsDeclaration entities linked through
        /// NctsMovement_NctsDeclaration; there is no setter.
        /// </summary>
        [RelationProperty("NctsMovement_NctsDeclaration", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclaration> NctsDeclarations {
            get {
              ReadOnlyEntityList<NctsDeclaration> tmpReadOnlyEntityList;
              // Interceptor check under "NctsDeclarations"; a true result returns its list
              // unchanged.
              if (GetInterceptor("NctsDeclarations", this.GetNctsDeclarationsImpl, out tmpReadOnlyEntityList))
                return tmpReadOnlyEntityList;

              return GetNctsDeclarationsImpl();
            }
        }

        private ReadOnlyEntityList<NctsDeclaration> GetNctsDeclarationsImpl() {
            // Same child lookup as the other lists, differing only in entity type and relation.
            return this.GetManagedChildren<NctsDeclaration>(EntityRelations.NctsMovement_NctsDeclaration);
        }

        /// <summary>
        /// Read-only list of child NctsArrival entities linked through NctsMovement_NctsArrival; no
        /// setter is offered.
        /// </summary>
        [RelationProperty("NctsMovement_NctsArrival", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsArrival> NctsArrivals {
            get {
              ReadOnlyEntityList<NctsArrival> tmpReadOnlyEntityList;
              // Interceptor check under "NctsArrivals"; a true result returns its list unchanged.
              if (GetInterceptor("NctsArrivals", this.GetNctsArrivalsImpl, out tmpReadOnlyEntityList))
                return tmpReadOnlyEntityList;

              return GetNctsArrivalsImpl();
            }
        }

        private ReadOnlyEntityList<NctsArrival> GetNctsArrivalsImpl() {
            // Child lookup through NctsMovement_NctsArrival with no query strategy argument, as
            // for the other lists.
            return this.GetManagedChildren<NctsArrival>(EntityRelations.NctsMovement_NctsArrival);
        }

        /// <summary>
        /// A single related NctsUnloadingRemarksHeader with a getter only. Unlike the other
        /// single-entity relations it resolves through GetChild, and this row holds no foreign key
        /// column for it, so there is nothing here to set or clear.
        /// </summary>
        [RelationProperty("NctsMovement_NctsUnloadingRemarksHeader", QueryDirection.ParentQuery)]
        public virtual NctsUnloadingRemarksHeader NctsUnloadingRemarksHeader {
            get {
              NctsUnloadingRemarksHeader tmpNctsUnloadingRemarksHeader;
              // Interceptor check under "NctsUnloadingRemarksHeader"; a true result returns the
              // intercepted header.
              if (GetInterceptor("NctsUnloadingRemarksHeader", this.GetNctsUnloadingRemarksHeaderImpl, out tmpNctsUnloadingRemarksHeader))
                return tmpNctsUnloadingRemarksHeader;

              return GetNctsUnloadingRemarksHeaderImpl();
            }
        }

        private NctsUnloadingRemarksHeader GetNctsUnloadingRemarksHeaderImpl() {
            // GetChild returns one entity rather than a ReadOnlyEntityList, and it takes the
            // default query strategy like the parent lookups do.
            return this.GetChild<NctsUnloadingRemarksHeader>(EntityRelations.NctsMovement_NctsUnloadingRemarksHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Read-only list of child MovementGuarantee entities linked through
        /// NctsMovement_MovementGuarantee.
        /// </summary>
        [RelationProperty("NctsMovement_MovementGuarantee", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<MovementGuarantee> MovementGuarantees {
            get {
              ReadOnlyEntityList<MovementGuarantee> tmpReadOnlyEntityList;
              // Interceptor check under "MovementGuarantees"; a true result returns its list
              // unchanged.
              if (GetInterceptor("MovementGuarantees", this.GetMovementGuaranteesImpl, out tmpReadOnlyEntityList))
                return tmpReadOnlyEntityList;

              return GetMovementGuaranteesImpl();
            }
        }

        private ReadOnlyEntityList<MovementGuarantee> GetMovementGuaranteesImpl() {
            // Same managed-children lookup as the other lists, for the guarantee relation.
            return this.GetManagedChildren<MovementGuarantee>(EntityRelations.NctsMovement_MovementGuarantee);
        } 

        #endregion


#region "Columns" 

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsMovementIDColumn {
            // Each *Column property re-reads the column from TypedTable on every call, so it
            // always reflects the table this row currently belongs to; the data properties below
            // pass these columns to GetColumnValue and SetColumnValue.
            get { return this.TypedTable.NctsMovementIDColumn; }
        }

        /// <summary>
        /// Primary key value with a getter only, so the key cannot be assigned through this class.
        /// Its metadata entry at the end is the only one whose second boolean is true.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid NctsMovementID {
          get {
            Guid tmpGuid;
            // Interceptor check under "NctsMovementID"; a true result returns tmpGuid without
            // reading the column.
            if (GetInterceptor("NctsMovementID", this.GetNctsMovementIDImpl, out tmpGuid))
              return tmpGuid;

            return GetNctsMovementIDImpl();
          }
        }

        private Guid GetNctsMovementIDImpl() {
          // The third argument is false, matching the non-nullable Guid return; the result is
          // unboxed straight to Guid, so a null coming back from GetColumnValue would throw at
          // this cast.
          return (Guid)GetColumnValue(this.NctsMovementIDColumn, typeof(Guid), false);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn DispatchCountryIDColumn {
            get { return this.TypedTable.DispatchCountryIDColumn; }
        }

        /// <summary>
        /// Raw foreign key behind DispatchCountry. Setting it writes the same
        /// DispatchCountryIDColumn as the relation setter, but through SetColumnValue with a bare
        /// Guid?, and this class raises no "DispatchCountry" change event on this path.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DispatchCountryID {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "DispatchCountryID"; a true result returns tmpGuid.
            if (GetInterceptor("DispatchCountryID", this.GetDispatchCountryIDImpl, out tmpGuid))
              return tmpGuid;

            return GetDispatchCountryIDImpl();
          }

          set {
            // The same interceptor contract as the relations: false from SetInterceptor means the
            // value is written directly below.
            if (!SetInterceptor("DispatchCountryID", value, this.SetDispatchCountryIDImpl)) {
              SetDispatchCountryIDImpl(value);
            }
          }
        }

        private Guid? GetDispatchCountryIDImpl() {
          // Nullable read: the third argument is true and the result is cast to Guid?, so a null
          // return becomes a Guid? without a value instead of an exception.
          return (Guid?)GetColumnValue(this.DispatchCountryIDColumn, typeof(System.Guid), true);
        }

        private void SetDispatchCountryIDImpl(Guid? value) {
          // The Guid? is passed as is; with no value it goes to SetColumnValue as null, unlike the
          // relation setter, which calls SetNull.
          SetColumnValue(this.DispatchCountryIDColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn DestinationCountryIDColumn {
            get { return this.TypedTable.DestinationCountryIDColumn; }
        }

        /// <summary>
        /// Raw foreign key behind DestinationCountry; reads and writes DestinationCountryIDColumn
        /// as a nullable Guid.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DestinationCountryID {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "DestinationCountryID"; a true result returns tmpGuid.
            if (GetInterceptor("DestinationCountryID", this.GetDestinationCountryIDImpl, out tmpGuid))
              return tmpGuid;

            return GetDestinationCountryIDImpl();
          }

          set {
            if (!SetInterceptor("DestinationCountryID", value, this.SetDestinationCountryIDImpl)) {
              SetDestinationCountryIDImpl(value);
            }
          }
        }

        private Guid? GetDestinationCountryIDImpl() {
          // Nullable read with true as the third argument, cast to Guid?, as for the other
          // optional foreign keys.
          return (Guid?)GetColumnValue(this.DestinationCountryIDColumn, typeof(System.Guid), true);
        }

        private void SetDestinationCountryIDImpl(Guid? value) {
          // Direct column write with no change event raised here, so a binding to
          // DestinationCountry is not told about this write by this class.
          SetColumnValue(this.DestinationCountryIDColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsignorIDColumn {
            get { return this.TypedTable.ConsignorIDColumn; }
        }

        /// <summary>
        /// Raw foreign key behind Consignor. For example, assigning an Account whose key is K
        /// through Consignor leaves ConsignorID equal to K, because both read ConsignorIDColumn.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? ConsignorID {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "ConsignorID"; a true result returns tmpGuid.
            if (GetInterceptor("ConsignorID", this.GetConsignorIDImpl, out tmpGuid))
              return tmpGuid;

            return GetConsignorIDImpl();
          }

          set {
            if (!SetInterceptor("ConsignorID", value, this.SetConsignorIDImpl)) {
              SetConsignorIDImpl(value);
            }
          }
        }

        private Guid? GetConsignorIDImpl() {
          // Nullable Guid read of ConsignorIDColumn.
          return (Guid?)GetColumnValue(this.ConsignorIDColumn, typeof(System.Guid), true);
        }

        private void SetConsignorIDImpl(Guid? value) {
          // Writes the Guid? straight to ConsignorIDColumn; nothing here checks that the value
          // names an existing Account.
          SetColumnValue(this.ConsignorIDColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsigneeIDColumn {
            get { return this.TypedTable.ConsigneeIDColumn; }
        }

        /// <summary>
        /// Raw foreign key behind Consignee, kept in its own column apart from ConsignorID.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? ConsigneeID {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "ConsigneeID"; a true result returns tmpGuid.
            if (GetInterceptor("ConsigneeID", this.GetConsigneeIDImpl, out tmpGuid))
              return tmpGuid;

            return GetConsigneeIDImpl();
          }

          set {
            if (!SetInterceptor("ConsigneeID", value, this.SetConsigneeIDImpl)) {
              SetConsigneeIDImpl(value);
            }
          }
        }

        private Guid? GetConsigneeIDImpl() {
          // Nullable Guid read of ConsigneeIDColumn.
          return (Guid?)GetColumnValue(this.ConsigneeIDColumn, typeof(System.Guid), true);
        }

        private void SetConsigneeIDImpl(Guid? value) {
          // Direct write of the Guid? to ConsigneeIDColumn, with no change event raised in this
          // class.
          SetColumnValue(this.ConsigneeIDColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportModeIDColumn {
            get { return this.TypedTable.TransportModeIDColumn; }
        }

        /// <summary>
        /// Raw foreign key behind TransportMode, stored in TransportModeIDColumn.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? TransportModeID {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "TransportModeID"; a true result returns tmpGuid.
            if (GetInterceptor("TransportModeID", this.GetTransportModeIDImpl, out tmpGuid))
              return tmpGuid;

            return GetTransportModeIDImpl();
          }

          set {
            if (!SetInterceptor("TransportModeID", value, this.SetTransportModeIDImpl)) {
              SetTransportModeIDImpl(value);
            }
          }
        }

        private Guid? GetTransportModeIDImpl() {
          // Nullable Guid read of TransportModeIDColumn.
          return (Guid?)GetColumnValue(this.TransportModeIDColumn, typeof(System.Guid), true);
        }

        private void SetTransportModeIDImpl(Guid? value) {
          // Direct write to TransportModeIDColumn; the TransportMode relation reads this same
          // column.
          SetColumnValue(this.TransportModeIDColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportCountryIDColumn {
            get { return this.TypedTable.TransportCountryIDColumn; }
        }

        /// <summary>
        /// Raw foreign key behind TransportCountry, the Country relation with the _2 suffix.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? TransportCountryID {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "TransportCountryID"; a true result returns tmpGuid.
            if (GetInterceptor("TransportCountryID", this.GetTransportCountryIDImpl, out tmpGuid))
              return tmpGuid;

            return GetTransportCountryIDImpl();
          }

          set {
            if (!SetInterceptor("TransportCountryID", value, this.SetTransportCountryIDImpl)) {
              SetTransportCountryIDImpl(value);
            }
          }
        }

        private Guid? GetTransportCountryIDImpl() {
          // Nullable Guid read of TransportCountryIDColumn.
          return (Guid?)GetColumnValue(this.TransportCountryIDColumn, typeof(System.Guid), true);
        }

        private void SetTransportCountryIDImpl(Guid? value) {
          // Direct write to TransportCountryIDColumn with no event raised here.
          SetColumnValue(this.TransportCountryIDColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsStatusIDColumn {
            get { return this.TypedTable.NctsStatusIDColumn; }
        }

        /// <summary>
        /// Raw foreign key behind NctsStatus, stored in NctsStatusIDColumn.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? NctsStatusID {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "NctsStatusID"; a true result returns tmpGuid.
            if (GetInterceptor("NctsStatusID", this.GetNctsStatusIDImpl, out tmpGuid))
              return tmpGuid;

            return GetNctsStatusIDImpl();
          }

          set {
            if (!SetInterceptor("NctsStatusID", value, this.SetNctsStatusIDImpl)) {
              SetNctsStatusIDImpl(value);
            }
          }
        }

        private Guid? GetNctsStatusIDImpl() {
          // Nullable Guid read of NctsStatusIDColumn.
          return (Guid?)GetColumnValue(this.NctsStatusIDColumn, typeof(System.Guid), true);
        }

        private void SetNctsStatusIDImpl(Guid? value) {
          // Direct write; NctsMovementStatusDescription is a separate column and is not updated
          // here.
          SetColumnValue(this.NctsStatusIDColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn FallbackIDColumn {
            get { return this.TypedTable.FallbackIDColumn; }
        }

        /// <summary>
        /// Raw foreign key behind the NctsFallBack relation; the property and column drop the "Nct"
        /// prefix, while the relation and the parent key column keep it.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? FallbackID {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "FallbackID"; a true result returns tmpGuid.
            if (GetInterceptor("FallbackID", this.GetFallbackIDImpl, out tmpGuid))
              return tmpGuid;

            return GetFallbackIDImpl();
          }

          set {
            if (!SetInterceptor("FallbackID", value, this.SetFallbackIDImpl)) {
              SetFallbackIDImpl(value);
            }
          }
        }

        private Guid? GetFallbackIDImpl() {
          // Nullable Guid read of FallbackIDColumn.
          return (Guid?)GetColumnValue(this.FallbackIDColumn, typeof(System.Guid), true);
        }

        private void SetFallbackIDImpl(Guid? value) {
          // Direct write to FallbackIDColumn; IsFallback and FallbackDateTime are separate columns
          // and are not set by this call.
          SetColumnValue(this.FallbackIDColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn LocalReferenceColumn {
            get { return this.TypedTable.LocalReferenceColumn; }
        }

        /// <summary>
        /// Free-text reference carrying a MaxTextLength of 22; this class itself does not shorten
        /// or check the string, it only passes it to SetColumnValue.
        /// </summary>
        [MaxTextLength(22), DBDataType(typeof(string))]
        public virtual string LocalReference {
          get {
            string tmpString;
            // Interceptor check under "LocalReference"; a true result returns tmpString.
            if (GetInterceptor("LocalReference", this.GetLocalReferenceImpl, out tmpString))
              return tmpString;

            return GetLocalReferenceImpl();
          }

          set {
            if (!SetInterceptor("LocalReference", value, this.SetLocalReferenceImpl)) {
              SetLocalReferenceImpl(value);
            }
          }
        }

        private string GetLocalReferenceImpl() {
          // String read with true as the third argument, matching the nullable string metadata
          // below.
          return (string)GetColumnValue(this.LocalReferenceColumn, typeof(System.String), true);
        }

        private void SetLocalReferenceImpl(string value) {
          // Writes the string as given; a null string is passed on to SetColumnValue unchanged.
          SetColumnValue(this.LocalReferenceColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn MovementReferenceColumn {
            get { return this.TypedTable.MovementReferenceColumn; }
        }

        /// <summary>
        /// Text reference whose MaxTextLength attribute is 21, one less than LocalReference's 22.
        /// </summary>
        [MaxTextLength(21), DBDataType(typeof(string))]
        public virtual string MovementReference {
          get {
            string tmpString;
            // Interceptor check under "MovementReference"; a true result returns tmpString.
            if (GetInterceptor("MovementReference", this.GetMovementReferenceImpl, out tmpString))
              return tmpString;

            return GetMovementReferenceImpl();
          }

          set {
            if (!SetInterceptor("MovementReference", value, this.SetMovementReferenceImpl)) {
              SetMovementReferenceImpl(value);
            }
          }
        }

        private string GetMovementReferenceImpl() {
          // Nullable string read of MovementReferenceColumn.
          return (string)GetColumnValue(this.MovementReferenceColumn, typeof(System.String), true);
        }

        private void SetMovementReferenceImpl(string value) {
          // Writes the string as given to MovementReferenceColumn.
          SetColumnValue(this.MovementReferenceColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportIdentityColumn {
            get { return this.TypedTable.TransportIdentityColumn; }
        }

        /// <summary>
        /// Text column with a MaxTextLength of 27, the longest limit among these strings apart from
        /// NctsMovementStatusDescription's 50.
        /// </summary>
        [MaxTextLength(27), DBDataType(typeof(string))]
        public virtual string TransportIdentity {
          get {
            string tmpString;
            // Interceptor check under "TransportIdentity"; a true result returns tmpString.
            if (GetInterceptor("TransportIdentity", this.GetTransportIdentityImpl, out tmpString))
              return tmpString;

            return GetTransportIdentityImpl();
          }

          set {
            if (!SetInterceptor("TransportIdentity", value, this.SetTransportIdentityImpl)) {
              SetTransportIdentityImpl(value);
            }
          }
        }

        private string GetTransportIdentityImpl() {
          // Nullable string read of TransportIdentityColumn.
          return (string)GetColumnValue(this.TransportIdentityColumn, typeof(System.String), true);
        }

        private void SetTransportIdentityImpl(string value) {
          // Writes the string as given to TransportIdentityColumn.
          SetColumnValue(this.TransportIdentityColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn StatusDateTimeColumn {
            get { return this.TypedTable.StatusDateTimeColumn; }
        }

        /// <summary>
        /// Optional timestamp exposed as DateTime?; this class does not set it when NctsStatus
        /// changes.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? StatusDateTime {
          get {
            Nullable<DateTime> tmpDateTime;
            // Interceptor check under "StatusDateTime"; a true result returns tmpDateTime.
            if (GetInterceptor("StatusDateTime", this.GetStatusDateTimeImpl, out tmpDateTime))
              return tmpDateTime;

            return GetStatusDateTimeImpl();
          }

          set {
            if (!SetInterceptor("StatusDateTime", value, this.SetStatusDateTimeImpl)) {
              SetStatusDateTimeImpl(value);
            }
          }
        }

        private DateTime? GetStatusDateTimeImpl() {
          // Nullable read with true as the third argument, cast to DateTime?, so an unset column
          // yields a DateTime? without a value.
          return (DateTime?)GetColumnValue(this.StatusDateTimeColumn, typeof(System.DateTime), true);
        }

        private void SetStatusDateTimeImpl(DateTime? value) {
          // Writes the DateTime? as given; no time zone or kind conversion happens in this class.
          SetColumnValue(this.StatusDateTimeColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn FallbackDateTimeColumn {
            get { return this.TypedTable.FallbackDateTimeColumn; }
        }

        /// <summary>
        /// Optional DateTime stored next to the fallback columns; no code here sets it together
        /// with IsFallback or FallbackID.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? FallbackDateTime {
          get {
            Nullable<DateTime> tmpDateTime;
            // Interceptor check under "FallbackDateTime"; a true result returns tmpDateTime.
            if (GetInterceptor("FallbackDateTime", this.GetFallbackDateTimeImpl, out tmpDateTime))
              return tmpDateTime;

            return GetFallbackDateTimeImpl();
          }

          set {
            if (!SetInterceptor("FallbackDateTime", value, this.SetFallbackDateTimeImpl)) {
              SetFallbackDateTimeImpl(value);
            }
          }
        }

        private DateTime? GetFallbackDateTimeImpl() {
          // Nullable DateTime read of FallbackDateTimeColumn.
          return (DateTime?)GetColumnValue(this.FallbackDateTimeColumn, typeof(System.DateTime), true);
        }

        private void SetFallbackDateTimeImpl(DateTime? value) {
          // Direct write of the DateTime? to FallbackDateTimeColumn.
          SetColumnValue(this.FallbackDateTimeColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn WriteOffDateColumn {
            get { return this.TypedTable.WriteOffDateColumn; }
        }

        /// <summary>
        /// Optional date column, read and written as DateTime? like the other date fields.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? WriteOffDate {
          get {
            Nullable<DateTime> tmpDateTime;
            // Interceptor check under "WriteOffDate"; a true result returns tmpDateTime.
            if (GetInterceptor("WriteOffDate", this.GetWriteOffDateImpl, out tmpDateTime))
              return tmpDateTime;

            return GetWriteOffDateImpl();
          }

          set {
            if (!SetInterceptor("WriteOffDate", value, this.SetWriteOffDateImpl)) {
              SetWriteOffDateImpl(value);
            }
          }
        }

        private DateTime? GetWriteOffDateImpl() {
          // Nullable DateTime read of WriteOffDateColumn.
          return (DateTime?)GetColumnValue(this.WriteOffDateColumn, typeof(System.DateTime), true);
        }

        private void SetWriteOffDateImpl(DateTime? value) {
          // Direct write of the DateTime? to WriteOffDateColumn.
          SetColumnValue(this.WriteOffDateColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn IntoTransitDateColumn {
            get { return this.TypedTable.IntoTransitDateColumn; }
        }

        /// <summary>
        /// Optional date column exposed as DateTime?.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? IntoTransitDate {
          get {
            Nullable<DateTime> tmpDateTime;
            // Interceptor check under "IntoTransitDate"; a true result returns tmpDateTime.
            if (GetInterceptor("IntoTransitDate", this.GetIntoTransitDateImpl, out tmpDateTime))
              return tmpDateTime;

            return GetIntoTransitDateImpl();
          }

          set {
            if (!SetInterceptor("IntoTransitDate", value, this.SetIntoTransitDateImpl)) {
              SetIntoTransitDateImpl(value);
            }
          }
        }

        private DateTime? GetIntoTransitDateImpl() {
          // Nullable DateTime read of IntoTransitDateColumn.
          return (DateTime?)GetColumnValue(this.IntoTransitDateColumn, typeof(System.DateTime), true);
        }

        private void SetIntoTransitDateImpl(DateTime? value) {
          // Direct write of the DateTime? to IntoTransitDateColumn.
          SetColumnValue(this.IntoTransitDateColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn GoodsReleaseDateColumn {
            get { return this.TypedTable.GoodsReleaseDateColumn; }
        }

        /// <summary>
        /// Optional date column exposed as DateTime?.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? GoodsReleaseDate {
          get {
            Nullable<DateTime> tmpDateTime;
            // Interceptor check under "GoodsReleaseDate"; a true result returns tmpDateTime.
            if (GetInterceptor("GoodsReleaseDate", this.GetGoodsReleaseDateImpl, out tmpDateTime))
              return tmpDateTime;

            return GetGoodsReleaseDateImpl();
          }

          set {
            if (!SetInterceptor("GoodsReleaseDate", value, this.SetGoodsReleaseDateImpl)) {
              SetGoodsReleaseDateImpl(value);
            }
          }
        }

        private DateTime? GetGoodsReleaseDateImpl() {
          // Nullable DateTime read of GoodsReleaseDateColumn.
          return (DateTime?)GetColumnValue(this.GoodsReleaseDateColumn, typeof(System.DateTime), true);
        }

        private void SetGoodsReleaseDateImpl(DateTime? value) {
          // Direct write of the DateTime? to GoodsReleaseDateColumn.
          SetColumnValue(this.GoodsReleaseDateColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn IsDeletedColumn {
            get { return this.TypedTable.IsDeletedColumn; }
        }

        /// <summary>
        /// A stored bool column, separate from the RowState the DataRow keeps; setting it changes
        /// only this column's value and does not remove the row.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsDeleted {
          get {
            bool tmpBoolean;
            // Interceptor check under "IsDeleted"; a true result returns tmpBoolean.
            if (GetInterceptor("IsDeleted", this.GetIsDeletedImpl, out tmpBoolean))
              return tmpBoolean;

            return GetIsDeletedImpl();
          }

          set {
            if (!SetInterceptor("IsDeleted", value, this.SetIsDeletedImpl)) {
              SetIsDeletedImpl(value);
            }
          }
        }

        private bool GetIsDeletedImpl() {
          // Non-nullable read: false as the third argument and a direct unbox to bool, so a null
          // return would throw here.
          return (bool)GetColumnValue(this.IsDeletedColumn, typeof(System.Boolean), false);
        }

        private void SetIsDeletedImpl(bool value) {
          // Writes the bool to IsDeletedColumn.
          SetColumnValue(this.IsDeletedColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn MovementTypeColumn {
            get { return this.TypedTable.MovementTypeColumn; }
        }

        /// <summary>
        /// Stored as a plain int; nothing in this class limits its range or ties it to
        /// MovementTypeExplanation.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int MovementType {
          get {
            int tmpInt32;
            // Interceptor check under "MovementType"; a true result returns tmpInt32.
            if (GetInterceptor("MovementType", this.GetMovementTypeImpl, out tmpInt32))
              return tmpInt32;

            return GetMovementTypeImpl();
          }

          set {
            if (!SetInterceptor("MovementType", value, this.SetMovementTypeImpl)) {
              SetMovementTypeImpl(value);
            }
          }
        }

        private int GetMovementTypeImpl() {
          // Non-nullable read: false as the third argument and an unbox to int, which would throw
          // if GetColumnValue returned null.
          return (int)GetColumnValue(this.MovementTypeColumn, typeof(System.Int32), false);
        }

        private void SetMovementTypeImpl(int value) {
          // Writes the int to MovementTypeColumn.
          SetColumnValue(this.MovementTypeColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByColumn {
            get { return this.TypedTable.CreatedByColumn; }
        }

        /// <summary>
        /// Non-nullable Guid, unlike ModifiedBy, which is Guid?; the pair of metadata entries below
        /// differs the same way.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid CreatedBy {
          get {
            Guid tmpGuid;
            // Interceptor check under "CreatedBy"; a true result returns tmpGuid.
            if (GetInterceptor("CreatedBy", this.GetCreatedByImpl, out tmpGuid))
              return tmpGuid;

            return GetCreatedByImpl();
          }

          set {
            if (!SetInterceptor("CreatedBy", value, this.SetCreatedByImpl)) {
              SetCreatedByImpl(value);
            }
          }
        }

        private Guid GetCreatedByImpl() {
          // Non-nullable read unboxed to Guid, so this column is expected to hold a value whenever
          // it is read.
          return (Guid)GetColumnValue(this.CreatedByColumn, typeof(System.Guid), false);
        }

        private void SetCreatedByImpl(Guid value) {
          // Writes the Guid to CreatedByColumn; nothing here fills it in automatically.
          SetColumnValue(this.CreatedByColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn {
            get { return this.TypedTable.CreatedOnColumn; }
        }

        /// <summary>
        /// Non-nullable DateTime, while its counterpart ModifiedOn is DateTime?.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime CreatedOn {
          get {
            DateTime tmpDateTime;
            // Interceptor check under "CreatedOn"; a true result returns tmpDateTime.
            if (GetInterceptor("CreatedOn", this.GetCreatedOnImpl, out tmpDateTime))
              return tmpDateTime;

            return GetCreatedOnImpl();
          }

          set {
            if (!SetInterceptor("CreatedOn", value, this.SetCreatedOnImpl)) {
              SetCreatedOnImpl(value);
            }
          }
        }

        private DateTime GetCreatedOnImpl() {
          // Non-nullable read unboxed to DateTime, which would throw if GetColumnValue returned
          // null.
          return (DateTime)GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false);
        }

        private void SetCreatedOnImpl(DateTime value) {
          // Writes the DateTime to CreatedOnColumn as given.
          SetColumnValue(this.CreatedOnColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByColumn {
            get { return this.TypedTable.ModifiedByColumn; }
        }

        /// <summary>
        /// Nullable counterpart of CreatedBy, read and written as Guid?.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? ModifiedBy {
          get {
            Nullable<Guid> tmpGuid;
            // Interceptor check under "ModifiedBy"; a true result returns tmpGuid.
            if (GetInterceptor("ModifiedBy", this.GetModifiedByImpl, out tmpGuid))
              return tmpGuid;

            return GetModifiedByImpl();
          }

          set {
            if (!SetInterceptor("ModifiedBy", value, this.SetModifiedByImpl)) {
              SetModifiedByImpl(value);
            }
          }
        }

        private Guid? GetModifiedByImpl() {
          // Nullable Guid read of ModifiedByColumn.
          return (Guid?)GetColumnValue(this.ModifiedByColumn, typeof(System.Guid), true);
        }

        private void SetModifiedByImpl(Guid? value) {
          // Writes the Guid? as given; none of the other setters in this class update it.
          SetColumnValue(this.ModifiedByColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get { return this.TypedTable.ModifiedOnColumn; }
        }

        /// <summary>
        /// Nullable counterpart of CreatedOn, read and written as DateTime?.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? ModifiedOn {
          get {
            Nullable<DateTime> tmpDateTime;
            // Interceptor check under "ModifiedOn"; a true result returns tmpDateTime.
            if (GetInterceptor("ModifiedOn", this.GetModifiedOnImpl, out tmpDateTime))
              return tmpDateTime;

            return GetModifiedOnImpl();
          }

          set {
            if (!SetInterceptor("ModifiedOn", value, this.SetModifiedOnImpl)) {
              SetModifiedOnImpl(value);
            }
          }
        }

        private DateTime? GetModifiedOnImpl() {
          // Nullable DateTime read of ModifiedOnColumn.
          return (DateTime?)GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
        }

        private void SetModifiedOnImpl(DateTime? value) {
          // Writes the DateTime? as given; other setters here do not stamp it.
          SetColumnValue(this.ModifiedOnColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn MovementTypeExplanationColumn {
            get { return this.TypedTable.MovementTypeExplanationColumn; }
        }

        /// <summary>
        /// Getter only, with a MaxTextLength of 18. Its metadata entry is the only one with
        /// DataSourceAccessType.None, where every other column has ReadWrite.
        /// </summary>
        [MaxTextLength(18), DBDataType(typeof(string))]
        public virtual string MovementTypeExplanation {
          get {
            string tmpString;
            // Interceptor check under "MovementTypeExplanation"; a true result returns tmpString.
            if (GetInterceptor("MovementTypeExplanation", this.GetMovementTypeExplanationImpl, out tmpString))
              return tmpString;

            return GetMovementTypeExplanationImpl();
          }
        }

        private string GetMovementTypeExplanationImpl() {
          // Nullable string read; with no Set*Impl for this column, this class never writes it.
          return (string)GetColumnValue(this.MovementTypeExplanationColumn, typeof(System.String), true);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn IsFallbackColumn {
            get { return this.TypedTable.IsFallbackColumn; }
        }

        /// <summary>
        /// Non-nullable bool kept separately from FallbackID; setting one does not change the other
        /// in this class.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsFallback {
          get {
            bool tmpBoolean;
            // Interceptor check under "IsFallback"; a true result returns tmpBoolean.
            if (GetInterceptor("IsFallback", this.GetIsFallbackImpl, out tmpBoolean))
              return tmpBoolean;

            return GetIsFallbackImpl();
          }

          set {
            if (!SetInterceptor("IsFallback", value, this.SetIsFallbackImpl)) {
              SetIsFallbackImpl(value);
            }
          }
        }

        private bool GetIsFallbackImpl() {
          // Non-nullable read unboxed to bool.
          return (bool)GetColumnValue(this.IsFallbackColumn, typeof(System.Boolean), false);
        }

        private void SetIsFallbackImpl(bool value) {
          // Writes the bool to IsFallbackColumn.
          SetColumnValue(this.IsFallbackColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn RowversionColumn {
            get { return this.TypedTable.RowversionColumn; }
        }

        /// <summary>
        /// Non-nullable int column with a public setter; nothing in this class increments it.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int Rowversion {
          get {
            int tmpInt32;
            // Interceptor check under "Rowversion"; a true result returns tmpInt32.
            if (GetInterceptor("Rowversion", this.GetRowversionImpl, out tmpInt32))
              return tmpInt32;

            return GetRowversionImpl();
          }

          set {
            if (!SetInterceptor("Rowversion", value, this.SetRowversionImpl)) {
              SetRowversionImpl(value);
            }
          }
        }

        private int GetRowversionImpl() {
          // Non-nullable read unboxed to int, so a null return would throw here.
          return (int)GetColumnValue(this.RowversionColumn, typeof(System.Int32), false);
        }

        private void SetRowversionImpl(int value) {
          // Writes the int to RowversionColumn exactly as given.
          SetColumnValue(this.RowversionColumn, value);
        }

        /// <summary>
        /// Returns the column object for this type of entity. Useful for query construction.
        /// </summary>
        [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsMovementStatusDescriptionColumn {
            get { return this.TypedTable.NctsMovementStatusDescriptionColumn; }
        }

        /// <summary>
        /// Status text with a MaxTextLength of 50, separate from the NctsStatus foreign key;
        /// changing one here does not update the other.
        /// </summary>
        [MaxTextLength(50), DBDataType(typeof(string))]
        public virtual string NctsMovementStatusDescription {
          get {
            string tmpString;
            // Interceptor check under "NctsMovementStatusDescription"; a true result returns
            // tmpString.
            if (GetInterceptor("NctsMovementStatusDescription", this.GetNctsMovementStatusDescriptionImpl, out tmpString))
              return tmpString;

            return GetNctsMovementStatusDescriptionImpl();
          }

          set {
            if (!SetInterceptor("NctsMovementStatusDescription", value, this.SetNctsMovementStatusDescriptionImpl)) {
              SetNctsMovementStatusDescriptionImpl(value);
            }
          }
        }

        private string GetNctsMovementStatusDescriptionImpl() {
          // Nullable string read of NctsMovementStatusDescriptionColumn.
          return (string)GetColumnValue(this.NctsMovementStatusDescriptionColumn, typeof(System.String), true);
        }

        private void SetNctsMovementStatusDescriptionImpl(string value) {
          // Writes the string as given to NctsMovementStatusDescriptionColumn.
          SetColumnValue(this.NctsMovementStatusDescriptionColumn, value);
        } 

        #endregion


#region "EntityColumns" 

        /// <summary>
        /// Static column metadata, all registered against typeof(NctsMovement) rather than this
        /// abstract class. In every entry the first boolean matches the flag the matching Get*Impl
        /// passes to GetColumnValue (false here, as in GetNctsMovementIDImpl), and this is the only
        /// entry whose second boolean is true.
        /// </summary>
        public static readonly EntityColumn NctsMovementIDEntityColumn = new EntityColumn(typeof(NctsMovement), "NctsMovementID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The first boolean is true for each optional foreign key, matching the Guid? properties
        /// and the true flag their getters pass.
        /// </summary>
        public static readonly EntityColumn DispatchCountryIDEntityColumn = new EntityColumn(typeof(NctsMovement), "DispatchCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn DestinationCountryIDEntityColumn = new EntityColumn(typeof(NctsMovement), "DestinationCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ConsignorIDEntityColumn = new EntityColumn(typeof(NctsMovement), "ConsignorID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ConsigneeIDEntityColumn = new EntityColumn(typeof(NctsMovement), "ConsigneeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Same shape as the other optional foreign keys: Guid, first flag true, ReadWrite access.
        /// </summary>
        public static readonly EntityColumn TransportModeIDEntityColumn = new EntityColumn(typeof(NctsMovement), "TransportModeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn TransportCountryIDEntityColumn = new EntityColumn(typeof(NctsMovement), "TransportCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn NctsStatusIDEntityColumn = new EntityColumn(typeof(NctsMovement), "NctsStatusID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column name "FallbackID" matches the property and DataColumn spelling, not the
        /// NctsFallBack relation name.
        /// </summary>
        public static readonly EntityColumn FallbackIDEntityColumn = new EntityColumn(typeof(NctsMovement), "FallbackID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The string columns carry no length here; their limits live only in the MaxTextLength
        /// attributes on the properties.
        /// </summary>
        public static readonly EntityColumn LocalReferenceEntityColumn = new EntityColumn(typeof(NctsMovement), "LocalReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn MovementReferenceEntityColumn = new EntityColumn(typeof(NctsMovement), "MovementReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn TransportIdentityEntityColumn = new EntityColumn(typeof(NctsMovement), "TransportIdentity", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The five optional date columns use typeof(DateTime) with the first flag true, matching
        /// their DateTime? properties.
        /// </summary>
        public static readonly EntityColumn StatusDateTimeEntityColumn = new EntityColumn(typeof(NctsMovement), "StatusDateTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn FallbackDateTimeEntityColumn = new EntityColumn(typeof(NctsMovement), "FallbackDateTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn WriteOffDateEntityColumn = new EntityColumn(typeof(NctsMovement), "WriteOffDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn IntoTransitDateEntityColumn = new EntityColumn(typeof(NctsMovement), "IntoTransitDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn GoodsReleaseDateEntityColumn = new EntityColumn(typeof(NctsMovement), "GoodsReleaseDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The first flag is false, matching the non-nullable bool property and the false flag in
        /// GetIsDeletedImpl.
        /// </summary>
        public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(NctsMovement), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The first flag is false, matching the int property and GetMovementTypeImpl.
        /// </summary>
        public static readonly EntityColumn MovementTypeEntityColumn = new EntityColumn(typeof(NctsMovement), "MovementType", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// CreatedBy and CreatedOn have the first flag false while ModifiedBy and ModifiedOn have
        /// it true, following the nullability of their properties.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(NctsMovement), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(NctsMovement), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(NctsMovement), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(NctsMovement), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The only entry with DataSourceAccessType.None, paired with the getter-only
        /// MovementTypeExplanation property; changing this to ReadWrite would make the metadata
        /// disagree with the missing setter.
        /// </summary>
        public static readonly EntityColumn MovementTypeExplanationEntityColumn = new EntityColumn(typeof(NctsMovement), "MovementTypeExplanation", typeof(string), true, false, false, DataSourceAccessType.None);

        /// <summary>
        /// The first flag is false, matching the non-nullable IsFallback property.
        /// </summary>
        public static readonly EntityColumn IsFallbackEntityColumn = new EntityColumn(typeof(NctsMovement), "IsFallback", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The first flag is false, matching the int Rowversion property and its getter.
        /// </summary>
        public static readonly EntityColumn RowversionEntityColumn = new EntityColumn(typeof(NctsMovement), "Rowversion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Nullable string with ReadWrite access, matching the getter and setter of
        /// NctsMovementStatusDescription.
        /// </summary>
        public static readonly EntityColumn NctsMovementStatusDescriptionEntityColumn = new EntityColumn(typeof(NctsMovement), "NctsMovementStatusDescription", typeof(string), true, false, false, DataSourceAccessType.ReadWrite); 

        #endregion

    }
}
