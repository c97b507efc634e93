/*
 * Defines an abstract, serializable row type that exposes one removal record held in a
 * RemovalDataTable as typed values, parent references and read-only child lists. Each value and
 * relation property follows one path: the getter asks GetInterceptor under the property's name and
 * returns its out value when that call returns true, otherwise it calls a private Impl method that
 * reads the row directly. Each setter hands the value and its Impl delegate to SetInterceptor and
 * runs the Impl itself only when that returns false. Scalar Impl methods read and write the
 * DataColumn reached through TypedTable. Parent Impl methods resolve the parent with GetParent and
 * an EntityRelations key, and write the parent's key into the matching foreign-key column. The
 * static EntityColumn fields at the end describe the same columns by name, CLR type and flags.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using System.Data;
  using FensaFen.Util;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Common.EntityModel;

  /// <summary>
  /// Abstract, so instances come only from a concrete subclass. The EntityColumn descriptors at the
  /// end name Removal, not this class, as their entity type.
  /// </summary>
  [Serializable]
  public abstract class RemovalDataRow : CYRETIXBusinessObject, IRdbEntity
  {
        #region Constructor

        /// <summary>
        /// ADO.NET builds DataRow instances from a DataRowBuilder that the owning table supplies,
        /// so this constructor only forwards it. That table is the one TypedTable later casts to
        /// RemovalDataTable.
        /// </summary>
        protected RemovalDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion

        #region Typed Table

        /// <summary>
        /// Strong-typed implementation of System.Data.DataRow.Table property specific to FensaFen.Persistence.Rdb.IRdbEntity
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public RemovalDataTable TypedTable { get { return (RemovalDataTable)Table; } }

        #endregion

        #region Type

        /// <summary>
        /// Returns the typed table's class type.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            // Must stay in step with the cast in TypedTable. Every column accessor below reads
            // through that cast, so a row whose Table is not a RemovalDataTable throws
            // InvalidCastException on its first column access.
            return typeof(RemovalDataTable);
        }

        #endregion

        #region SqlWhereClause

        /// <summary>
        /// Virtual, so a subclass can supply its own clause text. The base returns an empty string,
        /// and nothing in this class reads the property.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause { get { return ""; } }

        /// <summary>
        /// Defaults to false. Like SqlWhereClause, it is a virtual value hidden from binding and
        /// editor browsing, and is meant to be overridden rather than assigned.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct { get { return false; } }

        #endregion

        #region InterAirportDestinationShed

    	/// <summary>
    	/// The attribute's relation name matches the EntityRelations.Shed_Removal key used by the
    	/// getter. ParentQuery marks Shed as the parent side, so a read walks from this row to at
    	/// most one Shed.
    	/// </summary>
    	[RelationProperty("Shed_Removal", QueryDirection.ParentQuery)]
        public virtual Shed InterAirportDestinationShed 
        { 
            get 
            {
                // GetInterceptor receives the property name and a lambda that performs the normal
                // read. When it returns true, its out value is returned as is and the direct call
                // below is skipped.
                Shed value; if(GetInterceptor("InterAirportDestinationShed", () => GetInterAirportDestinationShedImpl(), out value)) return value;

                // Fallback when interception does not apply: the parent is resolved straight from
                // the row.
                return GetInterAirportDestinationShedImpl();
            }
            set 
            {
                // SetInterceptor gets the Impl as a delegate. When it returns true, this setter
                // neither writes the foreign-key column nor raises PropertyChanged itself.
                if(!SetInterceptor("InterAirportDestinationShed", value, SetInterAirportDestinationShedImpl))
                    SetInterAirportDestinationShedImpl(value);
            } 
        }

        private Shed GetInterAirportDestinationShedImpl()
        {
    		// The lookup uses the shared PersistenceManager.DefaultQueryStrategy rather than a
    		// strategy chosen for this property.
    		return GetParent<Shed>(EntityRelations.Shed_Removal, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetInterAirportDestinationShedImpl(Shed value)
        {
            // Null clears the foreign key through SetNull. Otherwise SetColumnValue is given the
            // Shed and its ShedIDColumn, so the stored key is taken from the parent's key column
            // rather than from a Guid passed in.
            if (value == null)
            	SetNull(InterAirportDestinationShedIDColumn);
            else
            	SetColumnValue(InterAirportDestinationShedIDColumn, value, value.ShedIDColumn);

            // Raised on both branches, including after clearing, and under the relation name
            // rather than under InterAirportDestinationShedID.
            OnPropertyChanged(new PropertyChangedEventArgs("InterAirportDestinationShed"));
        }

        #endregion

        #region Declaration

    	/// <summary>
    	/// This is the only parent whose key property is non-nullable. DeclarationID is a plain
    	/// Guid, its GetColumnValue flag is false, and its EntityColumn passes false as the fourth
    	/// argument.
    	/// </summary>
    	[RelationProperty("Declaration_Removal", QueryDirection.ParentQuery)]
        public virtual Declaration Declaration 
        { 
            get 
            {
                // The interceptor key "Declaration" differs from the "DeclarationID" key used by
                // the ID accessor, so the reference and the raw key are intercepted separately.
                Declaration value; if(GetInterceptor("Declaration", () => GetDeclarationImpl(), out value)) return value;

                return GetDeclarationImpl();
            }
            set 
            {
                if(!SetInterceptor("Declaration", value, SetDeclarationImpl))
                    SetDeclarationImpl(value);
            } 
        }

        private Declaration GetDeclarationImpl()
        {
    		// Declaration_Removal must match the RelationProperty name above. A mismatched key
    		// would resolve the parent through a different relation without any compile-time
    		// error.
    		return GetParent<Declaration>(EntityRelations.Declaration_Removal, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDeclarationImpl(Declaration value)
        {
            // This split works the same way as in the other parent setters: null goes to SetNull,
            // and otherwise the key is copied from value.DeclarationIDColumn into
            // DeclarationIDColumn.
            if (value == null)
            	SetNull(DeclarationIDColumn);
            else
            	SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
        }

        #endregion

        #region TranshipmentDestinationCountry

    	/// <summary>
    	/// Country_Removal is the only relation here that links to Country. The setter below writes
    	/// TranshipmentDestinationCountryIDColumn, which the TranshipmentDestinationCountryID
    	/// property also reads and writes.
    	/// </summary>
    	[RelationProperty("Country_Removal", QueryDirection.ParentQuery)]
        public virtual Country TranshipmentDestinationCountry 
        { 
            get 
            {
                // The interceptor key must equal the property name exactly. The getter and the
                // setter both use "TranshipmentDestinationCountry".
                Country value; if(GetInterceptor("TranshipmentDestinationCountry", () => GetTranshipmentDestinationCountryImpl(), out value)) return value;

                return GetTranshipmentDestinationCountryImpl();
            }
            set 
            {
                if(!SetInterceptor("TranshipmentDestinationCountry", value, SetTranshipmentDestinationCountryImpl))
                    SetTranshipmentDestinationCountryImpl(value);
            } 
        }

        private Country GetTranshipmentDestinationCountryImpl()
        {
    		return GetParent<Country>(EntityRelations.Country_Removal, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetTranshipmentDestinationCountryImpl(Country value)
        {
            if (value == null)
            	SetNull(TranshipmentDestinationCountryIDColumn);
            else
            	SetColumnValue(TranshipmentDestinationCountryIDColumn, value, value.CountryIDColumn);

            // Subscribers are told that the reference changed. No separate notification is raised
            // for TranshipmentDestinationCountryID.
            OnPropertyChanged(new PropertyChangedEventArgs("TranshipmentDestinationCountry"));
        }

        #endregion

        #region TranshipmentValueCurrency

    	/// <summary>
    	/// Pairs with TranshipmentValue. The amount lives in TranshipmentValueColumn and the
    	/// currency key in TranshipmentValueCurrencyIDColumn, and setting one leaves the other
    	/// unchanged.
    	/// </summary>
    	[RelationProperty("Currency_Removal", QueryDirection.ParentQuery)]
        public virtual Currency TranshipmentValueCurrency 
        { 
            get 
            {
                Currency value; if(GetInterceptor("TranshipmentValueCurrency", () => GetTranshipmentValueCurrencyImpl(), out value)) return value;

                return GetTranshipmentValueCurrencyImpl();
            }
            set 
            {
                if(!SetInterceptor("TranshipmentValueCurrency", value, SetTranshipmentValueCurrencyImpl))
                    SetTranshipmentValueCurrencyImpl(value);
            } 
        }

        private Currency GetTranshipmentValueCurrencyImpl()
        {
    		return GetParent<Currency>(EntityRelations.Currency_Removal, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetTranshipmentValueCurrencyImpl(Currency value)
        {
            // Clearing the currency does not clear TranshipmentValue. The amount stays in its own
            // column.
            if (value == null)
            	SetNull(TranshipmentValueCurrencyIDColumn);
            else
            	SetColumnValue(TranshipmentValueCurrencyIDColumn, value, value.CurrencyIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("TranshipmentValueCurrency"));
        }

        #endregion

        #region DestinationLocation

    	/// <summary>
    	/// UnLocation is the parent type for two relations. This one uses the UnLocation_Removal
    	/// key and writes DestinationLocationIDColumn.
    	/// </summary>
    	[RelationProperty("UnLocation_Removal", QueryDirection.ParentQuery)]
        public virtual UnLocation DestinationLocation 
        { 
            get 
            {
                UnLocation value; if(GetInterceptor("DestinationLocation", () => GetDestinationLocationImpl(), out value)) return value;

                return GetDestinationLocationImpl();
            }
            set 
            {
                if(!SetInterceptor("DestinationLocation", value, SetDestinationLocationImpl))
                    SetDestinationLocationImpl(value);
            } 
        }

        private UnLocation GetDestinationLocationImpl()
        {
    		return GetParent<UnLocation>(EntityRelations.UnLocation_Removal, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDestinationLocationImpl(UnLocation value)
        {
            if (value == null)
            	SetNull(DestinationLocationIDColumn);
            else
            	SetColumnValue(DestinationLocationIDColumn, value, value.UnLocationIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("DestinationLocation"));
        }

        #endregion

        #region TranshipmentShipmentPort

    	/// <summary>
    	/// This is the second UnLocation relation, told apart by the UnLocation_Removal_1 key.
    	/// Swapping it with UnLocation_Removal would make this property return the
    	/// DestinationLocation parent.
    	/// </summary>
    	[RelationProperty("UnLocation_Removal_1", QueryDirection.ParentQuery)]
        public virtual UnLocation TranshipmentShipmentPort 
        { 
            get 
            {
                UnLocation value; if(GetInterceptor("TranshipmentShipmentPort", () => GetTranshipmentShipmentPortImpl(), out value)) return value;

                return GetTranshipmentShipmentPortImpl();
            }
            set 
            {
                if(!SetInterceptor("TranshipmentShipmentPort", value, SetTranshipmentShipmentPortImpl))
                    SetTranshipmentShipmentPortImpl(value);
            } 
        }

        private UnLocation GetTranshipmentShipmentPortImpl()
        {
    		// Both UnLocation getters return the same type, so the compiler cannot catch a mix-up
    		// of UnLocation_Removal and UnLocation_Removal_1. Only the key passed here decides
    		// which column is followed.
    		return GetParent<UnLocation>(EntityRelations.UnLocation_Removal_1, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetTranshipmentShipmentPortImpl(UnLocation value)
        {
            // Only TranshipmentShipmentPortIDColumn is written. The TranshipmentShipmentPortCode
            // string column is left as it was.
            if (value == null)
            	SetNull(TranshipmentShipmentPortIDColumn);
            else
            	SetColumnValue(TranshipmentShipmentPortIDColumn, value, value.UnLocationIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("TranshipmentShipmentPort"));
        }

        #endregion

        #region RemovalResponses

    	/// <summary>
    	/// ChildQuery direction: RemovalResponse rows point at this removal, so the list is
    	/// gathered from child rows rather than read from a column of this row.
    	/// </summary>
    	[RelationProperty("Removal_RemovalResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<RemovalResponse> RemovalResponses
        { 
            get 
            {
                // Reads can be intercepted as for the other properties. There is no setter and no
                // SetInterceptor call, and the ReadOnlyEntityList offers no way to add or remove
                // responses through this property.
                ReadOnlyEntityList<RemovalResponse> value; if(GetInterceptor("RemovalResponses", () => GetRemovalResponsesImpl(), out value)) return value;

                return GetRemovalResponsesImpl();	
            }
        }

        private ReadOnlyEntityList<RemovalResponse> GetRemovalResponsesImpl()
        {
            // GetManagedChildren takes only the relation key. Unlike the GetParent calls above, no
            // query strategy is passed.
            return GetManagedChildren<RemovalResponse>(EntityRelations.Removal_RemovalResponse);
        }

        #endregion

        #region RemovalReports

    	/// <summary>
    	/// This is the second child collection and works the same way as RemovalResponses, over the
    	/// Removal_RemovalReport relation.
    	/// </summary>
    	[RelationProperty("Removal_RemovalReport", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<RemovalReport> RemovalReports
        { 
            get 
            {
                ReadOnlyEntityList<RemovalReport> value; if(GetInterceptor("RemovalReports", () => GetRemovalReportsImpl(), out value)) return value;

                return GetRemovalReportsImpl();	
            }
        }

        private ReadOnlyEntityList<RemovalReport> GetRemovalReportsImpl()
        {
            // Returns whatever list GetManagedChildren builds for Removal_RemovalReport. This
            // class applies no filtering or ordering to it.
            return GetManagedChildren<RemovalReport>(EntityRelations.Removal_RemovalReport);
        }

        #endregion

        #region OnwardCarrier

    	/// <summary>
    	/// Sits beside OnwardAirWaybillPrefix and OnwardAirWaybillMaster. Those are plain string
    	/// columns that nothing in this class fills from or checks against the carrier.
    	/// </summary>
    	[RelationProperty("AirCarrier_Removal", QueryDirection.ParentQuery)]
        public virtual AirCarrier OnwardCarrier 
        { 
            get 
            {
                AirCarrier value; if(GetInterceptor("OnwardCarrier", () => GetOnwardCarrierImpl(), out value)) return value;

                return GetOnwardCarrierImpl();
            }
            set 
            {
                if(!SetInterceptor("OnwardCarrier", value, SetOnwardCarrierImpl))
                    SetOnwardCarrierImpl(value);
            } 
        }

        private AirCarrier GetOnwardCarrierImpl()
        {
    		return GetParent<AirCarrier>(EntityRelations.AirCarrier_Removal, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetOnwardCarrierImpl(AirCarrier value)
        {
            // Null clears OnwardCarrierIDColumn. Otherwise the key is copied from the carrier's
            // AirCarrierIDColumn.
            if (value == null)
            	SetNull(OnwardCarrierIDColumn);
            else
            	SetColumnValue(OnwardCarrierIDColumn, value, value.AirCarrierIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("OnwardCarrier"));
        }

        #endregion

        #region Columns

        /// <summary>
        /// Column accessors resolve the DataColumn through TypedTable on every call. They are
        /// virtual, so an override changes which column the matching Impl methods and relation
        /// setters read and write.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RemovalIDColumn { get { return TypedTable.RemovalIDColumn; } }

        /// <summary>
        /// Read-only: RemovalID has no setter. Its EntityColumn is the only one whose fifth
        /// argument is true.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid RemovalID { get { Guid value; if(GetInterceptor("RemovalID", () => GetRemovalIDImpl(), out value)) return value;	return GetRemovalIDImpl(); } }

        private System.Guid GetRemovalIDImpl()
        {
          // The third argument to GetColumnValue is false exactly where the property type is
          // non-nullable (RemovalID, DeclarationID, CreatedOn, CreatedBy and RowVersion) and true
          // everywhere else. Keep it in step with the cast when changing a column's type.
          return (System.Guid)GetColumnValue(RemovalIDColumn, typeof(System.Guid), false);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn TranshipmentValueCurrencyIDColumn { get { return TypedTable.TranshipmentValueCurrencyIDColumn; } }

        /// <summary>
        /// Writes the same column as the TranshipmentValueCurrency setter, but takes a bare Guid?
        /// and raises no PropertyChanged for TranshipmentValueCurrency.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? TranshipmentValueCurrencyID
        {
            get
            {
                Guid? value;
                // A true result returns the intercepted value even when that value is null. Null
                // is a valid answer here, not a signal to fall through.
                if (GetInterceptor("TranshipmentValueCurrencyID", () => GetTranshipmentValueCurrencyIDImpl(), out value))
                    return value;

                return GetTranshipmentValueCurrencyIDImpl();
            }
            set
            {
                if (!SetInterceptor("TranshipmentValueCurrencyID", value, SetTranshipmentValueCurrencyIDImpl))
                    SetTranshipmentValueCurrencyIDImpl(value);
            }
        }

        private System.Guid? GetTranshipmentValueCurrencyIDImpl()
        {
            // typeof(System.Guid) names the stored type, while the cast is to Guid?. A null result
            // therefore casts to an empty Guid? instead of failing.
            return (System.Guid?)GetColumnValue(TranshipmentValueCurrencyIDColumn, typeof(System.Guid), true);
        }

        private void SetTranshipmentValueCurrencyIDImpl(System.Guid? value)
        {
            // The Guid? is passed to SetColumnValue as given. Null is not routed through SetNull
            // as it is in the relation setter.
            SetColumnValue(TranshipmentValueCurrencyIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn InterAirportDestinationShedIDColumn { get { return TypedTable.InterAirportDestinationShedIDColumn; } }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? InterAirportDestinationShedID
        {
            get
            {
                Guid? value;
                if (GetInterceptor("InterAirportDestinationShedID", () => GetInterAirportDestinationShedIDImpl(), out value))
                    return value;

                return GetInterAirportDestinationShedIDImpl();
            }
            set
            {
                // Setting the raw key and setting InterAirportDestinationShed update the same
                // column. Only the relation setter raises PropertyChanged for it.
                if (!SetInterceptor("InterAirportDestinationShedID", value, SetInterAirportDestinationShedIDImpl))
                    SetInterAirportDestinationShedIDImpl(value);
            }
        }

        private System.Guid? GetInterAirportDestinationShedIDImpl()
        {
            return (System.Guid?)GetColumnValue(InterAirportDestinationShedIDColumn, typeof(System.Guid), true);
        }

        private void SetInterAirportDestinationShedIDImpl(System.Guid? value)
        {
            SetColumnValue(InterAirportDestinationShedIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DeclarationIDColumn { get { return TypedTable.DeclarationIDColumn; } }

        /// <summary>
        /// Non-nullable in both directions: the getter casts to Guid and the setter takes Guid, so
        /// this key cannot be cleared through the ID property.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationID
        {
            get
            {
                Guid value;
                if (GetInterceptor("DeclarationID", () => GetDeclarationIDImpl(), out value))
                    return value;

                return GetDeclarationIDImpl();
            }
            set
            {
                if (!SetInterceptor("DeclarationID", value, SetDeclarationIDImpl))
                    SetDeclarationIDImpl(value);
            }
        }

        private System.Guid GetDeclarationIDImpl()
        {
            // The flag is false and the cast is to a plain Guid, so a null returned here would
            // fail on unboxing rather than yield a default.
            return (System.Guid)GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false);
        }

        private void SetDeclarationIDImpl(System.Guid value)
        {
            SetColumnValue(DeclarationIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OnwardCarrierIDColumn { get { return TypedTable.OnwardCarrierIDColumn; } }

        /// <summary>
        /// The nullable key behind OnwardCarrier. Here null is an ordinary value that the setter
        /// passes straight to SetColumnValue.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? OnwardCarrierID
        {
            get
            {
                Guid? value;
                if (GetInterceptor("OnwardCarrierID", () => GetOnwardCarrierIDImpl(), out value))
                    return value;

                return GetOnwardCarrierIDImpl();
            }
            set
            {
                if (!SetInterceptor("OnwardCarrierID", value, SetOnwardCarrierIDImpl))
                    SetOnwardCarrierIDImpl(value);
            }
        }

        private System.Guid? GetOnwardCarrierIDImpl()
        {
            return (System.Guid?)GetColumnValue(OnwardCarrierIDColumn, typeof(System.Guid), true);
        }

        private void SetOnwardCarrierIDImpl(System.Guid? value)
        {
            SetColumnValue(OnwardCarrierIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DestinationLocationIDColumn { get { return TypedTable.DestinationLocationIDColumn; } }

        /// <summary>
        /// The raw key for DestinationLocation. Reading it does not touch the UnLocation_Removal
        /// relation.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? DestinationLocationID
        {
            get
            {
                Guid? value;
                if (GetInterceptor("DestinationLocationID", () => GetDestinationLocationIDImpl(), out value))
                    return value;

                return GetDestinationLocationIDImpl();
            }
            set
            {
                if (!SetInterceptor("DestinationLocationID", value, SetDestinationLocationIDImpl))
                    SetDestinationLocationIDImpl(value);
            }
        }

        private System.Guid? GetDestinationLocationIDImpl()
        {
            return (System.Guid?)GetColumnValue(DestinationLocationIDColumn, typeof(System.Guid), true);
        }

        private void SetDestinationLocationIDImpl(System.Guid? value)
        {
            SetColumnValue(DestinationLocationIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn TranshipmentShipmentPortIDColumn { get { return TypedTable.TranshipmentShipmentPortIDColumn; } }

        /// <summary>
        /// The raw key for TranshipmentShipmentPort, stored in its own column apart from
        /// TranshipmentShipmentPortCode.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? TranshipmentShipmentPortID
        {
            get
            {
                Guid? value;
                if (GetInterceptor("TranshipmentShipmentPortID", () => GetTranshipmentShipmentPortIDImpl(), out value))
                    return value;

                return GetTranshipmentShipmentPortIDImpl();
            }
            set
            {
                if (!SetInterceptor("TranshipmentShipmentPortID", value, SetTranshipmentShipmentPortIDImpl))
                    SetTranshipmentShipmentPortIDImpl(value);
            }
        }

        private System.Guid? GetTranshipmentShipmentPortIDImpl()
        {
            return (System.Guid?)GetColumnValue(TranshipmentShipmentPortIDColumn, typeof(System.Guid), true);
        }

        private void SetTranshipmentShipmentPortIDImpl(System.Guid? value)
        {
            SetColumnValue(TranshipmentShipmentPortIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn TranshipmentDestinationCountryIDColumn { get { return TypedTable.TranshipmentDestinationCountryIDColumn; } }

        /// <summary>
        /// The raw key behind TranshipmentDestinationCountry. The getter and the setter each go
        /// through their own interceptor key.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? TranshipmentDestinationCountryID
        {
            get
            {
                Guid? value;
                if (GetInterceptor("TranshipmentDestinationCountryID", () => GetTranshipmentDestinationCountryIDImpl(), out value))
                    return value;

                return GetTranshipmentDestinationCountryIDImpl();
            }
            set
            {
                if (!SetInterceptor("TranshipmentDestinationCountryID", value, SetTranshipmentDestinationCountryIDImpl))
                    SetTranshipmentDestinationCountryIDImpl(value);
            }
        }

        private System.Guid? GetTranshipmentDestinationCountryIDImpl()
        {
            return (System.Guid?)GetColumnValue(TranshipmentDestinationCountryIDColumn, typeof(System.Guid), true);
        }

        private void SetTranshipmentDestinationCountryIDImpl(System.Guid? value)
        {
            SetColumnValue(TranshipmentDestinationCountryIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OnwardAirWaybillPrefixColumn { get { return TypedTable.OnwardAirWaybillPrefixColumn; } }

        /// <summary>
        /// MaxTextLength is metadata on the property. Neither the setter nor
        /// SetOnwardAirWaybillPrefixImpl checks the length, so a longer string reaches
        /// SetColumnValue unchanged.
        /// </summary>
        [MaxTextLength(3)]
        [DBDataType(typeof(string))]
        public virtual string OnwardAirWaybillPrefix
        {
            get
            {
                string value;
                if (GetInterceptor("OnwardAirWaybillPrefix", () => GetOnwardAirWaybillPrefixImpl(), out value))
                    return value;

                return GetOnwardAirWaybillPrefixImpl();
            }
            set
            {
                if (!SetInterceptor("OnwardAirWaybillPrefix", value, SetOnwardAirWaybillPrefixImpl))
                    SetOnwardAirWaybillPrefixImpl(value);
            }
        }

        private string GetOnwardAirWaybillPrefixImpl()
        {
            // Strings use the nullable flag true, so a cleared column reads back as null through
            // the string cast.
            return (string)GetColumnValue(OnwardAirWaybillPrefixColumn, typeof(string), true);
        }

        private void SetOnwardAirWaybillPrefixImpl(string value)
        {
            SetColumnValue(OnwardAirWaybillPrefixColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OnwardAirWaybillMasterColumn { get { return TypedTable.OnwardAirWaybillMasterColumn; } }

        /// <summary>
        /// The declared limit is 8, against 3 for the prefix. As with the prefix, nothing in this
        /// class enforces it.
        /// </summary>
        [MaxTextLength(8)]
        [DBDataType(typeof(string))]
        public virtual string OnwardAirWaybillMaster
        {
            get
            {
                string value;
                if (GetInterceptor("OnwardAirWaybillMaster", () => GetOnwardAirWaybillMasterImpl(), out value))
                    return value;

                return GetOnwardAirWaybillMasterImpl();
            }
            set
            {
                if (!SetInterceptor("OnwardAirWaybillMaster", value, SetOnwardAirWaybillMasterImpl))
                    SetOnwardAirWaybillMasterImpl(value);
            }
        }

        private string GetOnwardAirWaybillMasterImpl()
        {
            return (string)GetColumnValue(OnwardAirWaybillMasterColumn, typeof(string), true);
        }

        private void SetOnwardAirWaybillMasterImpl(string value)
        {
            SetColumnValue(OnwardAirWaybillMasterColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AgentsReferenceColumn { get { return TypedTable.AgentsReferenceColumn; } }

        /// <summary>
        /// The MaxTextLength of 8 is declared only. SetAgentsReferenceImpl forwards the value
        /// without trimming or checking it.
        /// </summary>
        [MaxTextLength(8)]
        [DBDataType(typeof(string))]
        public virtual string AgentsReference
        {
            get
            {
                string value;
                if (GetInterceptor("AgentsReference", () => GetAgentsReferenceImpl(), out value))
                    return value;

                return GetAgentsReferenceImpl();
            }
            set
            {
                if (!SetInterceptor("AgentsReference", value, SetAgentsReferenceImpl))
                    SetAgentsReferenceImpl(value);
            }
        }

        private string GetAgentsReferenceImpl()
        {
            return (string)GetColumnValue(AgentsReferenceColumn, typeof(string), true);
        }

        private void SetAgentsReferenceImpl(string value)
        {
            SetColumnValue(AgentsReferenceColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn LicenceRestrictionColumn { get { return TypedTable.LicenceRestrictionColumn; } }

        /// <summary>
        /// Three states: true, false or null. The null state matches the true flag both in
        /// GetColumnValue and in LicenceRestrictionEntityColumn.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool? LicenceRestriction
        {
            get
            {
                bool? value;
                if (GetInterceptor("LicenceRestriction", () => GetLicenceRestrictionImpl(), out value))
                    return value;

                return GetLicenceRestrictionImpl();
            }
            set
            {
                if (!SetInterceptor("LicenceRestriction", value, SetLicenceRestrictionImpl))
                    SetLicenceRestrictionImpl(value);
            }
        }

        private bool? GetLicenceRestrictionImpl()
        {
            // The stored type is bool, and the cast to bool? lets a null result pass through.
            return (bool?)GetColumnValue(LicenceRestrictionColumn, typeof(bool), true);
        }

        private void SetLicenceRestrictionImpl(bool? value)
        {
            SetColumnValue(LicenceRestrictionColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn TranshipmentShipmentPortCodeColumn { get { return TypedTable.TranshipmentShipmentPortCodeColumn; } }

        /// <summary>
        /// Stored independently of TranshipmentShipmentPortID. Nothing here keeps the code string
        /// and the UnLocation reference in agreement.
        /// </summary>
        [MaxTextLength(3)]
        [DBDataType(typeof(string))]
        public virtual string TranshipmentShipmentPortCode
        {
            get
            {
                string value;
                if (GetInterceptor("TranshipmentShipmentPortCode", () => GetTranshipmentShipmentPortCodeImpl(), out value))
                    return value;

                return GetTranshipmentShipmentPortCodeImpl();
            }
            set
            {
                if (!SetInterceptor("TranshipmentShipmentPortCode", value, SetTranshipmentShipmentPortCodeImpl))
                    SetTranshipmentShipmentPortCodeImpl(value);
            }
        }

        private string GetTranshipmentShipmentPortCodeImpl()
        {
            return (string)GetColumnValue(TranshipmentShipmentPortCodeColumn, typeof(string), true);
        }

        private void SetTranshipmentShipmentPortCodeImpl(string value)
        {
            SetColumnValue(TranshipmentShipmentPortCodeColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn TranshipmentValueColumn { get { return TypedTable.TranshipmentValueColumn; } }

        /// <summary>
        /// This class applies no rounding or scale handling. The decimal? goes to SetColumnValue as
        /// given.
        /// </summary>
        [DBDataType(typeof(decimal))]
        public virtual decimal? TranshipmentValue
        {
            get
            {
                decimal? value;
                if (GetInterceptor("TranshipmentValue", () => GetTranshipmentValueImpl(), out value))
                    return value;

                return GetTranshipmentValueImpl();
            }
            set
            {
                if (!SetInterceptor("TranshipmentValue", value, SetTranshipmentValueImpl))
                    SetTranshipmentValueImpl(value);
            }
        }

        private decimal? GetTranshipmentValueImpl()
        {
            return (decimal?)GetColumnValue(TranshipmentValueColumn, typeof(decimal), true);
        }

        private void SetTranshipmentValueImpl(decimal? value)
        {
            SetColumnValue(TranshipmentValueColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

        /// <summary>
        /// CreatedOn has a public setter, and this class assigns it no value of its own. It holds
        /// whatever a caller or an interceptor writes.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn
        {
            get
            {
                DateTime value;
                if (GetInterceptor("CreatedOn", () => GetCreatedOnImpl(), out value))
                    return value;

                return GetCreatedOnImpl();
            }
            set
            {
                if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl))
                    SetCreatedOnImpl(value);
            }
        }

        private System.DateTime GetCreatedOnImpl()
        {
            // The flag is false and the cast is non-nullable, so reading CreatedOn assumes the
            // column holds a value.
            return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
        }

        private void SetCreatedOnImpl(System.DateTime value)
        {
            SetColumnValue(CreatedOnColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

        /// <summary>
        /// A non-nullable Guid like DeclarationID. The property has no relation counterpart in this
        /// class.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CreatedBy
        {
            get
            {
                Guid value;
                if (GetInterceptor("CreatedBy", () => GetCreatedByImpl(), out value))
                    return value;

                return GetCreatedByImpl();
            }
            set
            {
                if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl))
                    SetCreatedByImpl(value);
            }
        }

        private System.Guid GetCreatedByImpl()
        {
            return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false);
        }

        private void SetCreatedByImpl(System.Guid value)
        {
            SetColumnValue(CreatedByColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

        /// <summary>
        /// Nullable, unlike CreatedOn, so ModifiedOn can read back null where CreatedOn cannot.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ModifiedOn
        {
            get
            {
                DateTime? value;
                if (GetInterceptor("ModifiedOn", () => GetModifiedOnImpl(), out value))
                    return value;

                return GetModifiedOnImpl();
            }
            set
            {
                if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))
                    SetModifiedOnImpl(value);
            }
        }

        private System.DateTime? GetModifiedOnImpl()
        {
            return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }

        private void SetModifiedOnImpl(System.DateTime? value)
        {
            SetColumnValue(ModifiedOnColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

        /// <summary>
        /// Nullable Guid, matching ModifiedOn. The two columns are read and written independently.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? ModifiedBy
        {
            get
            {
                Guid? value;
                if (GetInterceptor("ModifiedBy", () => GetModifiedByImpl(), out value))
                    return value;

                return GetModifiedByImpl();
            }
            set
            {
                if (!SetInterceptor("ModifiedBy", value, SetModifiedByImpl))
                    SetModifiedByImpl(value);
            }
        }

        private System.Guid? GetModifiedByImpl()
        {
            return (System.Guid?)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true);
        }

        private void SetModifiedByImpl(System.Guid? value)
        {
            SetColumnValue(ModifiedByColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

        /// <summary>
        /// A plain int with a public setter. This class neither increments nor compares it, and
        /// reads and writes it like any other column.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            get
            {
                int value;
                if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out value))
                    return value;

                return GetRowVersionImpl();
            }
            set
            {
                if (!SetInterceptor("RowVersion", value, SetRowVersionImpl))
                    SetRowVersionImpl(value);
            }
        }

        private int GetRowVersionImpl()
        {
            // The flag is false, matching the non-nullable int cast and the false fourth argument
            // in RowVersionEntityColumn.
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void SetRowVersionImpl(int value)
        {
            SetColumnValue(RowVersionColumn, value);
        }

        #endregion

        #region PropertyMap

        /// <summary>
        /// As the rows below show, the arguments are: entity type Removal, column name, CLR type, a
        /// flag false for exactly the five non-nullable properties, a flag true only for RemovalID,
        /// a further flag false throughout, and ReadWrite access for every column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RemovalIDEntityColumn = new EntityColumn(typeof(Removal), "RemovalID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column names here are string literals. Renaming a property or a table column leaves them
        /// unchanged, so they must be edited by hand to stay matched.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn TranshipmentValueCurrencyIDEntityColumn = new EntityColumn(typeof(Removal), "TranshipmentValueCurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn InterAirportDestinationShedIDEntityColumn = new EntityColumn(typeof(Removal), "InterAirportDestinationShedID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// The fourth argument is false, agreeing with the non-nullable Guid property and the false
        /// flag in GetDeclarationIDImpl.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(Removal), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn OnwardCarrierIDEntityColumn = new EntityColumn(typeof(Removal), "OnwardCarrierID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn DestinationLocationIDEntityColumn = new EntityColumn(typeof(Removal), "DestinationLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn TranshipmentShipmentPortIDEntityColumn = new EntityColumn(typeof(Removal), "TranshipmentShipmentPortID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn TranshipmentDestinationCountryIDEntityColumn = new EntityColumn(typeof(Removal), "TranshipmentDestinationCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn OnwardAirWaybillPrefixEntityColumn = new EntityColumn(typeof(Removal), "OnwardAirWaybillPrefix", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn OnwardAirWaybillMasterEntityColumn = new EntityColumn(typeof(Removal), "OnwardAirWaybillMaster", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn AgentsReferenceEntityColumn = new EntityColumn(typeof(Removal), "AgentsReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// typeof(bool) is listed, not bool?. Nullability is carried by the fourth argument, which
        /// is true here.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn LicenceRestrictionEntityColumn = new EntityColumn(typeof(Removal), "LicenceRestriction", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn TranshipmentShipmentPortCodeEntityColumn = new EntityColumn(typeof(Removal), "TranshipmentShipmentPortCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// typeof(decimal) is listed with the fourth argument true, matching the decimal? property.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn TranshipmentValueEntityColumn = new EntityColumn(typeof(Removal), "TranshipmentValue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// CreatedOn and CreatedBy both pass false as the fourth argument, in line with their
        /// non-nullable property types.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Removal), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Removal), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Removal), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Removal), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// RowVersion is described like the other columns, with ReadWrite access and no flag set
        /// apart from the type.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Removal), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion

  }
}
