/*
 * Exposes one row of the unloading-remarks header table as a typed business object with scalar
 * column values, parent references and child collections. Every public property follows the same
 * two-step path. Its getter asks GetInterceptor first and falls back to a private Impl method. Its
 * setter asks SetInterceptor first and calls the Impl only when that returns false. The Impl
 * methods read and write the underlying DataRow through DataColumn objects taken from the typed
 * table, so all access assumes the row belongs to a NctsUnloadingRemarksHeaderDataTable. Static
 * EntityColumn fields at the end describe each column's name, CLR type and nullability for the
 * persistence layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// The class is abstract, so rows exist only as instances of a derived type. Its protected
  /// constructor takes the DataRowBuilder that an ADO.NET DataTable hands over when it builds a new
  /// row, and passes it straight to the base class.
  /// </summary>
  [Serializable]
  public abstract class NctsUnloadingRemarksHeaderDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
                   
		/// <summary>
		/// Used for internal generated code - do not use.
		/// </summary>
		protected NctsUnloadingRemarksHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// This returns the typed table that contains this type of row.
		/// </summary>
		[BindingBrowsable(false)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new NctsUnloadingRemarksHeaderDataTable TypedTable {
		  // The cast throws InvalidCastException if the row sits in a table of any other type.
		  // Every Column property below goes through here, so all column reads and writes in this
		  // class depend on this cast succeeding.
		  get { return (NctsUnloadingRemarksHeaderDataTable)base.Table; }
		}
	         
		/// <summary>
		/// Used for internal generated code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
		  // Because it is static and marked new, this hides the base class's static method of the
		  // same name rather than overriding it. A caller gets this table type only when the call
		  // is made through this class or a type derived from it.
		  return typeof(NctsUnloadingRemarksHeaderDataTable);
		}

		/// <summary>
		/// Do not use.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual string SqlWhereClause { get { return "";} }

		/// <summary>
		/// Do not use.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual bool ForceSqlDistinct { get {return false;} }
		           
        /// <summary>
        /// One-to-many relationship to NctsErrorResponse.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksHeader_NctsErrorResponse", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsErrorResponse> NctsErrorResponses { 
          // The read is offered to GetInterceptor first, with the Impl passed as a delegate. When
          // the interceptor returns true, its out value is returned as is. Otherwise the list is
          // loaded directly. Every getter in this class repeats this shape with its own property
          // name.
          get {
            FensaFen.Persistence.ReadOnlyEntityList<NctsErrorResponse> result;
            // The string must match the property name exactly, because it is the only thing that
            // tells the interceptor which property is being read.
            if (GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<NctsErrorResponse>>("NctsErrorResponses", () => GetNctsErrorResponsesImpl(), out result)) {
              return result;
            }
            return GetNctsErrorResponsesImpl(); 
          }
        }
        /// <summary>
        /// There is no setter for this collection, and the list type returned is read-only.
        /// Membership is resolved through the named relation key rather than stored on this row.
        /// </summary>
        private FensaFen.Persistence.ReadOnlyEntityList<NctsErrorResponse> GetNctsErrorResponsesImpl() {
		  return GetManagedChildren<NctsErrorResponse>(EntityRelations.NctsUnloadingRemarksHeader_NctsErrorResponse); }
        /// <summary>
        /// Many-to-one relationship to NctsMovement.
        /// </summary>
        [RelationProperty("NctsMovement_NctsUnloadingRemarksHeader", QueryDirection.ParentQuery)]
        public virtual NctsMovement NctsMovement { 
          // The parent movement is resolved through the interceptor first, then through GetParent,
          // in the same way as the other parent references.
          get {
            NctsMovement result;
            if (GetInterceptor<NctsMovement>("NctsMovement", () => GetNctsMovementImpl(), out result)) {
              return result;
            }
            return GetNctsMovementImpl(); 
          }
          set {
            // This line calls the Impl only when SetInterceptor returns false. A true result means
            // the interceptor took the assignment, so no column write or change notification
            // happens here in that case.
            if (!SetInterceptor("NctsMovement", value, (v) => SetNctsMovementImpl(v))) {
              SetNctsMovementImpl(value);
            }
          }
        }
        private NctsMovement GetNctsMovementImpl() {
		  // The lookup uses the persistence manager's default query strategy, the same strategy
		  // used by every parent lookup in this class.
		  return GetParent<NctsMovement>(EntityRelations.NctsMovement_NctsUnloadingRemarksHeader, PersistenceManager.DefaultQueryStrategy); }
        private void SetNctsMovementImpl(NctsMovement value) {
      		// A null parent clears the foreign-key column through SetNull instead of writing a
      		// Guid.
      		if (value == null) {
		  SetNull(NctsMovementIDColumn);
	        } else {
		  // The parent object is passed together with its own key column, so SetColumnValue
		  // receives the parent and where its key lives, not a raw Guid from this class.
		  SetColumnValue(NctsMovementIDColumn, value, value.NctsMovementIDColumn);
		}
            // The notification is raised after either branch and uses the navigation property's
            // name. The scalar NctsMovementID setter further down makes no OnPropertyChanged call
            // of its own.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsMovement"));
          }
        /// <summary>
        /// One-to-many relationship to NctsUnloadingRemarksItem.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksHeader_NctsUnloadingRemarksItem", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksItem> NctsUnloadingRemarksItems { 
          // This child collection is read-only like the error responses and is served through the
          // interceptor first.
          get {
            FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksItem> result;
            if (GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksItem>>("NctsUnloadingRemarksItems", () => GetNctsUnloadingRemarksItemsImpl(), out result)) {
              return result;
            }
            return GetNctsUnloadingRemarksItemsImpl(); 
          }
        }
        private FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksItem> GetNctsUnloadingRemarksItemsImpl() {
		  // The loading path is the same as for error responses; only the relation key differs.
		  return GetManagedChildren<NctsUnloadingRemarksItem>(EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksItem); }
        /// <summary>
        /// One-to-many relationship to NctsUnloadingRemarksResultOfControl.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksHeader_NctsUnloadingRemarksResultOfControl", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksResultOfControl> NctsUnloadingRemarksResultOfControls { 
          // The collection of result-of-control children is read-only; the getter has the same
          // interceptor-then-Impl shape.
          get {
            FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksResultOfControl> result;
            if (GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksResultOfControl>>("NctsUnloadingRemarksResultOfControls", () => GetNctsUnloadingRemarksResultOfControlsImpl(), out result)) {
              return result;
            }
            return GetNctsUnloadingRemarksResultOfControlsImpl(); 
          }
        }
        private FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksResultOfControl> GetNctsUnloadingRemarksResultOfControlsImpl() {
		  // The children come from GetManagedChildren with this header's result-of-control
		  // relation key.
		  return GetManagedChildren<NctsUnloadingRemarksResultOfControl>(EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksResultOfControl); }
        /// <summary>
        /// Many-to-one relationship to PresentationCustomsOffice.
        /// </summary>
        [RelationProperty("EuCustomsOffice_NctsUnloadingRemarksHeader", QueryDirection.ParentQuery)]
        public virtual EuCustomsOffice PresentationCustomsOffice { 
          // The property is named PresentationCustomsOffice, but its type and relation are
          // EuCustomsOffice. Interceptors and change notifications use the property name.
          get {
            EuCustomsOffice result;
            if (GetInterceptor<EuCustomsOffice>("PresentationCustomsOffice", () => GetPresentationCustomsOfficeImpl(), out result)) {
              return result;
            }
            return GetPresentationCustomsOfficeImpl(); 
          }
          set {
            if (!SetInterceptor("PresentationCustomsOffice", value, (v) => SetPresentationCustomsOfficeImpl(v))) {
              SetPresentationCustomsOfficeImpl(value);
            }
          }
        }
        private EuCustomsOffice GetPresentationCustomsOfficeImpl() {
		  // The relation name begins with EuCustomsOffice rather than the property name. Anyone
		  // searching for this link must look under both names.
		  return GetParent<EuCustomsOffice>(EntityRelations.EuCustomsOffice_NctsUnloadingRemarksHeader, PersistenceManager.DefaultQueryStrategy); }
        private void SetPresentationCustomsOfficeImpl(EuCustomsOffice value) {
      		if (value == null) {
		  SetNull(PresentationCustomsOfficeIDColumn);
	        } else {
		  // The key is taken from the office's EuCustomsOfficeIDColumn and stored in this row's
		  // PresentationCustomsOfficeIDColumn.
		  SetColumnValue(PresentationCustomsOfficeIDColumn, value, value.EuCustomsOfficeIDColumn);
		}
            // The notification is raised with the navigation name, not with
            // PresentationCustomsOfficeID.
            OnPropertyChanged(new PropertyChangedEventArgs("PresentationCustomsOffice"));
          }
        /// <summary>
        /// Many-to-one relationship to NationalityOfMeansOfTransport.
        /// </summary>
        [RelationProperty("Country_NctsUnloadingRemarksHeader", QueryDirection.ParentQuery)]
        public virtual Country NationalityOfMeansOfTransport { 
          // The navigation is named NationalityOfMeansOfTransport, while its foreign-key column
          // and scalar property end in AtDepartureID.
          get {
            Country result;
            if (GetInterceptor<Country>("NationalityOfMeansOfTransport", () => GetNationalityOfMeansOfTransportImpl(), out result)) {
              return result;
            }
            return GetNationalityOfMeansOfTransportImpl(); 
          }
          set {
            if (!SetInterceptor("NationalityOfMeansOfTransport", value, (v) => SetNationalityOfMeansOfTransportImpl(v))) {
              SetNationalityOfMeansOfTransportImpl(value);
            }
          }
        }
        private Country GetNationalityOfMeansOfTransportImpl() {
		  // The parent type is Country, looked up with the default query strategy through the
		  // Country relation.
		  return GetParent<Country>(EntityRelations.Country_NctsUnloadingRemarksHeader, PersistenceManager.DefaultQueryStrategy); }
        private void SetNationalityOfMeansOfTransportImpl(Country value) {
      		if (value == null) {
		  // This is the only parent reference whose foreign-key column is declared nullable in its
		  // EntityColumn, which matches the Guid? type of its scalar property.
		  SetNull(NationalityOfMeansOfTransportAtDepartureIDColumn);
	        } else {
		  // The value comes from the country's CountryIDColumn.
		  SetColumnValue(NationalityOfMeansOfTransportAtDepartureIDColumn, value, value.CountryIDColumn);
		}
            // The event name is the navigation name, so anything bound to
            // NationalityOfMeansOfTransportAtDepartureID gets no event from this line.
            OnPropertyChanged(new PropertyChangedEventArgs("NationalityOfMeansOfTransport"));
          }
        /// <summary>
        /// Many-to-one relationship to DestinationTrader.
        /// </summary>
        [RelationProperty("NctsParty_NctsUnloadingRemarksHeader", QueryDirection.ParentQuery)]
        public virtual NctsParty DestinationTrader { 
          // The destination trader is an NctsParty, resolved through the interceptor first and
          // GetParent second.
          get {
            NctsParty result;
            if (GetInterceptor<NctsParty>("DestinationTrader", () => GetDestinationTraderImpl(), out result)) {
              return result;
            }
            return GetDestinationTraderImpl(); 
          }
          set {
            if (!SetInterceptor("DestinationTrader", value, (v) => SetDestinationTraderImpl(v))) {
              SetDestinationTraderImpl(value);
            }
          }
        }
        private NctsParty GetDestinationTraderImpl() {
		  // The relation key is named for NctsParty rather than for DestinationTrader.
		  return GetParent<NctsParty>(EntityRelations.NctsParty_NctsUnloadingRemarksHeader, PersistenceManager.DefaultQueryStrategy); }
        private void SetDestinationTraderImpl(NctsParty value) {
      		if (value == null) {
		  SetNull(DestinationTraderIDColumn);
	        } else {
		  // The key is taken from the party's NctsPartyIDColumn and written into
		  // DestinationTraderIDColumn.
		  SetColumnValue(DestinationTraderIDColumn, value, value.NctsPartyIDColumn);
		}
            OnPropertyChanged(new PropertyChangedEventArgs("DestinationTrader"));
          }
        /// <summary>
        /// One-to-many relationship to NctsUnloadingRemarksSeal.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksHeader_NctsUnloadingRemarksSeal", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksSeal> NctsUnloadingRemarksSeals { 
          // The seal children form a read-only collection with the standard interceptor-first
          // read.
          get {
            FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksSeal> result;
            if (GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksSeal>>("NctsUnloadingRemarksSeals", () => GetNctsUnloadingRemarksSealsImpl(), out result)) {
              return result;
            }
            return GetNctsUnloadingRemarksSealsImpl(); 
          }
        }
        private FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksSeal> GetNctsUnloadingRemarksSealsImpl() {
		  // The seals are fetched with the header-to-seal relation key.
		  return GetManagedChildren<NctsUnloadingRemarksSeal>(EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksSeal); }
        /// <summary>
        /// One-to-many relationship to NctsUnloadingRemarksDiscrepancy.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksHeader_NctsUnloadingRemarksDiscrepancy", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksDiscrepancy> NctsUnloadingRemarksDiscrepancies { 
          // The discrepancy children form a read-only collection, read like the other child lists.
          get {
            FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksDiscrepancy> result;
            if (GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksDiscrepancy>>("NctsUnloadingRemarksDiscrepancies", () => GetNctsUnloadingRemarksDiscrepanciesImpl(), out result)) {
              return result;
            }
            return GetNctsUnloadingRemarksDiscrepanciesImpl(); 
          }
        }
        private FensaFen.Persistence.ReadOnlyEntityList<NctsUnloadingRemarksDiscrepancy> GetNctsUnloadingRemarksDiscrepanciesImpl() {
		  // The discrepancies are fetched with the header-to-discrepancy relation key.
		  return GetManagedChildren<NctsUnloadingRemarksDiscrepancy>(EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksDiscrepancy); }
        /// <summary>
        /// Many-to-one relationship to NctsDeclarationHeader.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsUnloadingRemarksHeader", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationHeader NctsDeclarationHeader { 
          // The owning declaration header is a settable parent reference stored in
          // NctsDeclarationHeaderIDColumn.
          get {
            NctsDeclarationHeader result;
            if (GetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", () => GetNctsDeclarationHeaderImpl(), out result)) {
              return result;
            }
            return GetNctsDeclarationHeaderImpl(); 
          }
          set {
            if (!SetInterceptor("NctsDeclarationHeader", value, (v) => SetNctsDeclarationHeaderImpl(v))) {
              SetNctsDeclarationHeaderImpl(value);
            }
          }
        }
        private NctsDeclarationHeader GetNctsDeclarationHeaderImpl() {
		  // The declaration header is looked up with the default query strategy, like the other
		  // parents.
		  return GetParent<NctsDeclarationHeader>(EntityRelations.NctsDeclarationHeader_NctsUnloadingRemarksHeader, PersistenceManager.DefaultQueryStrategy); }
        private void SetNctsDeclarationHeaderImpl(NctsDeclarationHeader value) {
      		if (value == null) {
		  // A null value clears NctsDeclarationHeaderIDColumn.
		  SetNull(NctsDeclarationHeaderIDColumn);
	        } else {
		  // The parent's NctsDeclarationHeaderIDColumn supplies the key for this row's column of
		  // the same name.
		  SetColumnValue(NctsDeclarationHeaderIDColumn, value, value.NctsDeclarationHeaderIDColumn);
		}
            // The event carries the navigation name, just as the other parent setters do.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationHeader"));
          }

		/// <summary>
		/// Column accessors like this one are virtual, so a derived row could return a different
		/// column. Each Impl reads its column through the accessor rather than from TypedTable
		/// directly, so an override here changes what the Impl reads and writes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn NctsUnloadingRemarksHeaderIDColumn {
		  // The column object comes from the typed table, so every row in the same table shares
		  // it.
		  get { return TypedTable.NctsUnloadingRemarksHeaderIDColumn; }
		}

		/// <summary>
		/// The row's own key has only a getter, unlike every other scalar property in this class,
		/// so it cannot be assigned through this class.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsUnloadingRemarksHeaderID
		{
		  get {
                  Guid result;
                  if (GetInterceptor<Guid>("NctsUnloadingRemarksHeaderID", () => GetNctsUnloadingRemarksHeaderIDImpl(), out result)) {
                    return result;
                  }
                  return GetNctsUnloadingRemarksHeaderIDImpl();
                  }
		}
                private Guid GetNctsUnloadingRemarksHeaderIDImpl() {
                  // The false argument matches the non-nullable Guid return type. The object
                  // result is unboxed with a direct cast.
                  return ((Guid)(GetColumnValue( NctsUnloadingRemarksHeaderIDColumn, typeof(Guid), false)));
                }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn NctsMovementIDColumn {
		  // This column is shared between the NctsMovement navigation and the NctsMovementID
		  // scalar below.
		  get { return TypedTable.NctsMovementIDColumn; }
		}

		/// <summary>
		/// This is the scalar form of the movement foreign key. It writes the same column that the
		/// NctsMovement navigation setter writes, so either one changes the link.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsMovementID
		{
		  get {
                  Guid result;
                  if (GetInterceptor<Guid>("NctsMovementID", () => GetNctsMovementIDImpl(), out result)) {
                    return result;
                  }
                  return GetNctsMovementIDImpl();
                  }
		  set {
                  if (!SetInterceptor("NctsMovementID", value, (v) => SetNctsMovementIDImpl(v))) {
                    SetNctsMovementIDImpl(value);
                  }
                }
		}
                private Guid GetNctsMovementIDImpl() {
                  // The value is read as non-nullable, matching the false nullability flag on
                  // NctsMovementIDEntityColumn.
                  return ((Guid)(GetColumnValue( NctsMovementIDColumn, typeof(Guid), false)));
                }
                private void SetNctsMovementIDImpl(Guid value) {
                  // The raw Guid is written with the two-argument SetColumnValue. Unlike
                  // SetNctsMovementImpl, this method makes no OnPropertyChanged call itself.
                  SetColumnValue(NctsMovementIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn NationalityOfMeansOfTransportAtDepartureIDColumn {
		  get { return TypedTable.NationalityOfMeansOfTransportAtDepartureIDColumn; }
		}

		/// <summary>
		/// The property is Guid? because the column is declared nullable, and the getter passes
		/// true to GetColumnValue.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? NationalityOfMeansOfTransportAtDepartureID
		{
		  get {
                  Guid? result;
                  if (GetInterceptor<Guid?>("NationalityOfMeansOfTransportAtDepartureID", () => GetNationalityOfMeansOfTransportAtDepartureIDImpl(), out result)) {
                    return result;
                  }
                  return GetNationalityOfMeansOfTransportAtDepartureIDImpl();
                  }
		  set {
                  if (!SetInterceptor("NationalityOfMeansOfTransportAtDepartureID", value, (v) => SetNationalityOfMeansOfTransportAtDepartureIDImpl(v))) {
                    SetNationalityOfMeansOfTransportAtDepartureIDImpl(value);
                  }
                }
		}
                private Guid? GetNationalityOfMeansOfTransportAtDepartureIDImpl() {
                  // The type argument is typeof(Guid), not Guid?. Nullability travels in the third
                  // argument, and the cast to Guid? turns a null result into a null value rather
                  // than throwing.
                  return ((Guid?)(GetColumnValue( NationalityOfMeansOfTransportAtDepartureIDColumn, typeof(Guid), true)));
                }
                private void SetNationalityOfMeansOfTransportAtDepartureIDImpl(Guid? value) {
                  // A null Guid? is passed through as is; this method makes no special case for
                  // it.
                  SetColumnValue(NationalityOfMeansOfTransportAtDepartureIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn PresentationCustomsOfficeIDColumn {
		  // This column is written by both the PresentationCustomsOffice navigation and the scalar
		  // below.
		  get { return TypedTable.PresentationCustomsOfficeIDColumn; }
		}

		/// <summary>
		/// The property is a non-nullable Guid, matching the false nullability flag in
		/// PresentationCustomsOfficeIDEntityColumn.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid PresentationCustomsOfficeID
		{
		  get {
                  Guid result;
                  if (GetInterceptor<Guid>("PresentationCustomsOfficeID", () => GetPresentationCustomsOfficeIDImpl(), out result)) {
                    return result;
                  }
                  return GetPresentationCustomsOfficeIDImpl();
                  }
		  set {
                  if (!SetInterceptor("PresentationCustomsOfficeID", value, (v) => SetPresentationCustomsOfficeIDImpl(v))) {
                    SetPresentationCustomsOfficeIDImpl(value);
                  }
                }
		}
                private Guid GetPresentationCustomsOfficeIDImpl() {
                  // The value is read with nullability false and unboxed straight to Guid.
                  return ((Guid)(GetColumnValue( PresentationCustomsOfficeIDColumn, typeof(Guid), false)));
                }
                private void SetPresentationCustomsOfficeIDImpl(Guid value) {
                  // Only the column value is set; no notification comes from this method.
                  SetColumnValue(PresentationCustomsOfficeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn DestinationTraderIDColumn {
		  get { return TypedTable.DestinationTraderIDColumn; }
		}

		/// <summary>
		/// This is the scalar view of the DestinationTrader link and is declared non-nullable.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid DestinationTraderID
		{
		  get {
                  Guid result;
                  if (GetInterceptor<Guid>("DestinationTraderID", () => GetDestinationTraderIDImpl(), out result)) {
                    return result;
                  }
                  return GetDestinationTraderIDImpl();
                  }
		  set {
                  if (!SetInterceptor("DestinationTraderID", value, (v) => SetDestinationTraderIDImpl(v))) {
                    SetDestinationTraderIDImpl(value);
                  }
                }
		}
                private Guid GetDestinationTraderIDImpl() {
                  // The value is unboxed to Guid with nullability false.
                  return ((Guid)(GetColumnValue( DestinationTraderIDColumn, typeof(Guid), false)));
                }
                private void SetDestinationTraderIDImpl(Guid value) {
                  // Assigning here changes which party the DestinationTrader getter resolves,
                  // because both use DestinationTraderIDColumn.
                  SetColumnValue(DestinationTraderIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn IdentityOfMeansOfTransportAtDepartureColumn {
		  // The column holds the transport identity string.
		  get { return TypedTable.IdentityOfMeansOfTransportAtDepartureColumn; }
		}

		/// <summary>
		/// MaxTextLength(27) is attached as metadata only. The setter below passes the string
		/// through without checking its length.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(27)]
		public virtual string IdentityOfMeansOfTransportAtDeparture
		{
		  get {
                  string result;
                  if (GetInterceptor<string>("IdentityOfMeansOfTransportAtDeparture", () => GetIdentityOfMeansOfTransportAtDepartureImpl(), out result)) {
                    return result;
                  }
                  return GetIdentityOfMeansOfTransportAtDepartureImpl();
                  }
		  set {
                  if (!SetInterceptor("IdentityOfMeansOfTransportAtDeparture", value, (v) => SetIdentityOfMeansOfTransportAtDepartureImpl(v))) {
                    SetIdentityOfMeansOfTransportAtDepartureImpl(value);
                  }
                }
		}
                private string GetIdentityOfMeansOfTransportAtDepartureImpl() {
                  // The column is nullable, so true is passed, and a reference cast to string
                  // accepts null.
                  return ((string)(GetColumnValue( IdentityOfMeansOfTransportAtDepartureColumn, typeof(string), true)));
                }
                private void SetIdentityOfMeansOfTransportAtDepartureImpl(string value) {
                  // The string is written unchanged, with no trimming or length check here.
                  SetColumnValue(IdentityOfMeansOfTransportAtDepartureColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn TotalNumberOfItemsColumn {
		  get { return TypedTable.TotalNumberOfItemsColumn; }
		}

		/// <summary>
		/// The item count is nullable, so an unset count reads as null rather than zero.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int? TotalNumberOfItems
		{
		  get {
                  int? result;
                  if (GetInterceptor<int?>("TotalNumberOfItems", () => GetTotalNumberOfItemsImpl(), out result)) {
                    return result;
                  }
                  return GetTotalNumberOfItemsImpl();
                  }
		  set {
                  if (!SetInterceptor("TotalNumberOfItems", value, (v) => SetTotalNumberOfItemsImpl(v))) {
                    SetTotalNumberOfItemsImpl(value);
                  }
                }
		}
                private int? GetTotalNumberOfItemsImpl() {
                  // GetColumnValue is given typeof(int) with nullability true, and the result is
                  // cast to int?.
                  return ((int?)(GetColumnValue( TotalNumberOfItemsColumn, typeof(int), true)));
                }
                private void SetTotalNumberOfItemsImpl(int? value) {
                  // A null value is passed straight to SetColumnValue.
                  SetColumnValue(TotalNumberOfItemsColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn TotalNumberOfPackagesColumn {
		  get { return TypedTable.TotalNumberOfPackagesColumn; }
		}

		/// <summary>
		/// The package count is nullable, like the item count.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int? TotalNumberOfPackages
		{
		  get {
                  int? result;
                  if (GetInterceptor<int?>("TotalNumberOfPackages", () => GetTotalNumberOfPackagesImpl(), out result)) {
                    return result;
                  }
                  return GetTotalNumberOfPackagesImpl();
                  }
		  set {
                  if (!SetInterceptor("TotalNumberOfPackages", value, (v) => SetTotalNumberOfPackagesImpl(v))) {
                    SetTotalNumberOfPackagesImpl(value);
                  }
                }
		}
                private int? GetTotalNumberOfPackagesImpl() {
                  // The value is read the same way as TotalNumberOfItems, from its own column.
                  return ((int?)(GetColumnValue( TotalNumberOfPackagesColumn, typeof(int), true)));
                }
                private void SetTotalNumberOfPackagesImpl(int? value) {
                  SetColumnValue(TotalNumberOfPackagesColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn TotalGrossMassColumn {
		  get { return TypedTable.TotalGrossMassColumn; }
		}

		/// <summary>
		/// The gross mass is nullable and typed decimal, and this class applies no rounding or unit
		/// conversion.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual decimal? TotalGrossMass
		{
		  get {
                  decimal? result;
                  if (GetInterceptor<decimal?>("TotalGrossMass", () => GetTotalGrossMassImpl(), out result)) {
                    return result;
                  }
                  return GetTotalGrossMassImpl();
                  }
		  set {
                  if (!SetInterceptor("TotalGrossMass", value, (v) => SetTotalGrossMassImpl(v))) {
                    SetTotalGrossMassImpl(value);
                  }
                }
		}
                private decimal? GetTotalGrossMassImpl() {
                  // The cast to decimal? accepts a null result.
                  return ((decimal?)(GetColumnValue( TotalGrossMassColumn, typeof(decimal), true)));
                }
                private void SetTotalGrossMassImpl(decimal? value) {
                  // The decimal value is stored as given.
                  SetColumnValue(TotalGrossMassColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn StateOfSealsColumn {
		  get { return TypedTable.StateOfSealsColumn; }
		}

		/// <summary>
		/// The value has three states (true, false or null) because StateOfSealsEntityColumn is
		/// declared nullable.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool? StateOfSeals
		{
		  get {
                  bool? result;
                  if (GetInterceptor<bool?>("StateOfSeals", () => GetStateOfSealsImpl(), out result)) {
                    return result;
                  }
                  return GetStateOfSealsImpl();
                  }
		  set {
                  if (!SetInterceptor("StateOfSeals", value, (v) => SetStateOfSealsImpl(v))) {
                    SetStateOfSealsImpl(value);
                  }
                }
		}
                private bool? GetStateOfSealsImpl() {
                  // The third argument is true, matching the nullable bool? return type.
                  return ((bool?)(GetColumnValue( StateOfSealsColumn, typeof(bool), true)));
                }
                private void SetStateOfSealsImpl(bool? value) {
                  SetColumnValue(StateOfSealsColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn UnloadingRemarksColumn {
		  get { return TypedTable.UnloadingRemarksColumn; }
		}

		/// <summary>
		/// MaxTextLength(350) is metadata only. No length check is made in this property or its
		/// Impl.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(350)]
		public virtual string UnloadingRemarks
		{
		  get {
                  string result;
                  if (GetInterceptor<string>("UnloadingRemarks", () => GetUnloadingRemarksImpl(), out result)) {
                    return result;
                  }
                  return GetUnloadingRemarksImpl();
                  }
		  set {
                  if (!SetInterceptor("UnloadingRemarks", value, (v) => SetUnloadingRemarksImpl(v))) {
                    SetUnloadingRemarksImpl(value);
                  }
                }
		}
                private string GetUnloadingRemarksImpl() {
                  // The nullable string read accepts null without casting errors.
                  return ((string)(GetColumnValue( UnloadingRemarksColumn, typeof(string), true)));
                }
                private void SetUnloadingRemarksImpl(string value) {
                  // The text is written unchanged.
                  SetColumnValue(UnloadingRemarksColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn UnloadingCompletionColumn {
		  get { return TypedTable.UnloadingCompletionColumn; }
		}

		/// <summary>
		/// UnloadingCompletion is non-nullable, unlike StateOfSeals, so it has only two states and
		/// is read with nullability false.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool UnloadingCompletion
		{
		  get {
                  bool result;
                  if (GetInterceptor<bool>("UnloadingCompletion", () => GetUnloadingCompletionImpl(), out result)) {
                    return result;
                  }
                  return GetUnloadingCompletionImpl();
                  }
		  set {
                  if (!SetInterceptor("UnloadingCompletion", value, (v) => SetUnloadingCompletionImpl(v))) {
                    SetUnloadingCompletionImpl(value);
                  }
                }
		}
                private bool GetUnloadingCompletionImpl() {
                  // The value is unboxed directly to bool.
                  return ((bool)(GetColumnValue( UnloadingCompletionColumn, typeof(bool), false)));
                }
                private void SetUnloadingCompletionImpl(bool value) {
                  SetColumnValue(UnloadingCompletionColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn ConformColumn {
		  get { return TypedTable.ConformColumn; }
		}

		/// <summary>
		/// Conform is a non-nullable flag read and written just like UnloadingCompletion.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool Conform
		{
		  get {
                  bool result;
                  if (GetInterceptor<bool>("Conform", () => GetConformImpl(), out result)) {
                    return result;
                  }
                  return GetConformImpl();
                  }
		  set {
                  if (!SetInterceptor("Conform", value, (v) => SetConformImpl(v))) {
                    SetConformImpl(value);
                  }
                }
		}
                private bool GetConformImpl() {
                  // Conform is read with nullability false and cast to bool.
                  return ((bool)(GetColumnValue( ConformColumn, typeof(bool), false)));
                }
                private void SetConformImpl(bool value) {
                  SetColumnValue(ConformColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn UnloadingDateColumn {
		  get { return TypedTable.UnloadingDateColumn; }
		}

		/// <summary>
		/// The unloading date is non-nullable, so it always yields a DateTime value rather than
		/// null.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime UnloadingDate
		{
		  get {
                  DateTime result;
                  if (GetInterceptor<DateTime>("UnloadingDate", () => GetUnloadingDateImpl(), out result)) {
                    return result;
                  }
                  return GetUnloadingDateImpl();
                  }
		  set {
                  if (!SetInterceptor("UnloadingDate", value, (v) => SetUnloadingDateImpl(v))) {
                    SetUnloadingDateImpl(value);
                  }
                }
		}
                private DateTime GetUnloadingDateImpl() {
                  // The value is unboxed to DateTime with nullability false.
                  return ((DateTime)(GetColumnValue( UnloadingDateColumn, typeof(DateTime), false)));
                }
                private void SetUnloadingDateImpl(DateTime value) {
                  SetColumnValue(UnloadingDateColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn CreatedByColumn {
		  get { return TypedTable.CreatedByColumn; }
		}

		/// <summary>
		/// CreatedBy and CreatedOn are non-nullable, while ModifiedBy and ModifiedOn below are
		/// nullable, according to their EntityColumn entries.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid CreatedBy
		{
		  get {
                  Guid result;
                  if (GetInterceptor<Guid>("CreatedBy", () => GetCreatedByImpl(), out result)) {
                    return result;
                  }
                  return GetCreatedByImpl();
                  }
		  set {
                  if (!SetInterceptor("CreatedBy", value, (v) => SetCreatedByImpl(v))) {
                    SetCreatedByImpl(value);
                  }
                }
		}
                private Guid GetCreatedByImpl() {
                  // The creator key is read as a non-nullable Guid.
                  return ((Guid)(GetColumnValue( CreatedByColumn, typeof(Guid), false)));
                }
                private void SetCreatedByImpl(Guid value) {
                  // The creator key has a public setter like the other columns.
                  SetColumnValue(CreatedByColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn CreatedOnColumn {
		  get { return TypedTable.CreatedOnColumn; }
		}

		/// <summary>
		/// The creation timestamp is a non-nullable DateTime.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn
		{
		  get {
                  DateTime result;
                  if (GetInterceptor<DateTime>("CreatedOn", () => GetCreatedOnImpl(), out result)) {
                    return result;
                  }
                  return GetCreatedOnImpl();
                  }
		  set {
                  if (!SetInterceptor("CreatedOn", value, (v) => SetCreatedOnImpl(v))) {
                    SetCreatedOnImpl(value);
                  }
                }
		}
                private DateTime GetCreatedOnImpl() {
                  // The creation timestamp is read with nullability false.
                  return ((DateTime)(GetColumnValue( CreatedOnColumn, typeof(DateTime), false)));
                }
                private void SetCreatedOnImpl(DateTime value) {
                  SetColumnValue(CreatedOnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn ModifiedByColumn {
		  get { return TypedTable.ModifiedByColumn; }
		}

		/// <summary>
		/// ModifiedBy is nullable, so a row that has never been modified can read as null here.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ModifiedBy
		{
		  get {
                  Guid? result;
                  if (GetInterceptor<Guid?>("ModifiedBy", () => GetModifiedByImpl(), out result)) {
                    return result;
                  }
                  return GetModifiedByImpl();
                  }
		  set {
                  if (!SetInterceptor("ModifiedBy", value, (v) => SetModifiedByImpl(v))) {
                    SetModifiedByImpl(value);
                  }
                }
		}
                private Guid? GetModifiedByImpl() {
                  // The type argument is typeof(Guid), with nullability true, and the result is
                  // cast to Guid?.
                  return ((Guid?)(GetColumnValue( ModifiedByColumn, typeof(Guid), true)));
                }
                private void SetModifiedByImpl(Guid? value) {
                  SetColumnValue(ModifiedByColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn ModifiedOnColumn {
		  get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// ModifiedOn is nullable, paired with ModifiedBy.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn
		{
		  get {
                  DateTime? result;
                  if (GetInterceptor<DateTime?>("ModifiedOn", () => GetModifiedOnImpl(), out result)) {
                    return result;
                  }
                  return GetModifiedOnImpl();
                  }
		  set {
                  if (!SetInterceptor("ModifiedOn", value, (v) => SetModifiedOnImpl(v))) {
                    SetModifiedOnImpl(value);
                  }
                }
		}
                private DateTime? GetModifiedOnImpl() {
                  // The cast to DateTime? accepts a null result.
                  return ((DateTime?)(GetColumnValue( ModifiedOnColumn, typeof(DateTime), true)));
                }
                private void SetModifiedOnImpl(DateTime? value) {
                  // A null value is passed through unchanged.
                  SetColumnValue(ModifiedOnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn RowVersionColumn {
		  get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// RowVersion is a non-nullable int with a public setter. No code in this class compares or
		/// increments it.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
		  get {
                  int result;
                  if (GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out result)) {
                    return result;
                  }
                  return GetRowVersionImpl();
                  }
		  set {
                  if (!SetInterceptor("RowVersion", value, (v) => SetRowVersionImpl(v))) {
                    SetRowVersionImpl(value);
                  }
                }
		}
                private int GetRowVersionImpl() {
                  // The version is unboxed directly to int with nullability false.
                  return ((int)(GetColumnValue( RowVersionColumn, typeof(int), false)));
                }
                private void SetRowVersionImpl(int value) {
                  // The given number is written as is.
                  SetColumnValue(RowVersionColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)] 
		public virtual DataColumn NctsDeclarationHeaderIDColumn {
		  get { return TypedTable.NctsDeclarationHeaderIDColumn; }
		}

		/// <summary>
		/// This is the scalar form of the NctsDeclarationHeader link. It shares its column with
		/// that navigation property.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsDeclarationHeaderID
		{
		  get {
                  Guid result;
                  if (GetInterceptor<Guid>("NctsDeclarationHeaderID", () => GetNctsDeclarationHeaderIDImpl(), out result)) {
                    return result;
                  }
                  return GetNctsDeclarationHeaderIDImpl();
                  }
		  set {
                  if (!SetInterceptor("NctsDeclarationHeaderID", value, (v) => SetNctsDeclarationHeaderIDImpl(v))) {
                    SetNctsDeclarationHeaderIDImpl(value);
                  }
                }
		}
                private Guid GetNctsDeclarationHeaderIDImpl() {
                  // The declaration header key is read as a non-nullable Guid.
                  return ((Guid)(GetColumnValue( NctsDeclarationHeaderIDColumn, typeof(Guid), false)));
                }
                private void SetNctsDeclarationHeaderIDImpl(Guid value) {
                  // This setter changes which header the NctsDeclarationHeader getter returns, and
                  // it raises no notification of its own.
                  SetColumnValue(NctsDeclarationHeaderIDColumn, value);
		}
		
		/// <summary>
		/// Each entry passes the entity type, the column name, the CLR type, three flags and an
		/// access type. The first flag is true exactly for the columns whose properties are
		/// nullable. The second flag is true only in this entry, for the row's own ID. The third
		/// flag is false in every entry, and all entries are ReadWrite.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn NctsUnloadingRemarksHeaderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"NctsUnloadingRemarksHeaderID",typeof(Guid),false,true,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The owning type given is NctsUnloadingRemarksHeader, not this abstract row class.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn NctsMovementIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"NctsMovementID",typeof(Guid),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// This is one of only nine entries whose first flag is true. It matches the Guid? property
		/// above.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn NationalityOfMeansOfTransportAtDepartureIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"NationalityOfMeansOfTransportAtDepartureID",typeof(Guid),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn PresentationCustomsOfficeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"PresentationCustomsOfficeID",typeof(Guid),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DestinationTraderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"DestinationTraderID",typeof(Guid),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The string column is flagged nullable, matching its null-accepting getter.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn IdentityOfMeansOfTransportAtDepartureEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"IdentityOfMeansOfTransportAtDeparture",typeof(string),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn TotalNumberOfItemsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"TotalNumberOfItems",typeof(int),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn TotalNumberOfPackagesEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"TotalNumberOfPackages",typeof(int),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The type given is decimal, while the nullable form shows only in the first flag.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn TotalGrossMassEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"TotalGrossMass",typeof(decimal),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn StateOfSealsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"StateOfSeals",typeof(bool),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn UnloadingRemarksEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"UnloadingRemarks",typeof(string),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// UnloadingCompletion and Conform are both flagged non-nullable, while StateOfSeals above
		/// is nullable.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn UnloadingCompletionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"UnloadingCompletion",typeof(bool),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ConformEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"Conform",typeof(bool),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The unloading date is flagged non-nullable, consistent with its DateTime property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn UnloadingDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"UnloadingDate",typeof(DateTime),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"CreatedBy",typeof(Guid),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"CreatedOn",typeof(DateTime),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// ModifiedBy and ModifiedOn are the only audit columns flagged nullable.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"ModifiedBy",typeof(Guid),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"ModifiedOn",typeof(DateTime),true,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// RowVersion is described as an ordinary non-nullable int column with ReadWrite access.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"RowVersion",typeof(int),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The descriptor for the declaration header link is non-nullable, like the other parent
		/// keys except the nationality key.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn NctsDeclarationHeaderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsUnloadingRemarksHeader),"NctsDeclarationHeaderID",typeof(Guid),false,false,false,FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	}	
}
