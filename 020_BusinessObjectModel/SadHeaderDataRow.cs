/*
 * Maps one SadHeader table row onto typed properties, so each column can be read and written as a
 * .NET value and each related entity can be reached as an object or a read-only list. The
 * DataColumn properties fetch columns from the typed table, and the value properties read and
 * write them through GetColumnValue and SetColumnValue. Every property first offers the call to
 * GetInterceptor or SetInterceptor, and uses its private Impl method only when the interceptor
 * returns false. Navigation setters copy the related entity's key into a foreign key column of
 * this row and then raise PropertyChanged under the navigation name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Abstract, so every row is an instance of some derived class. Each EntityColumn descriptor
    /// below passes typeof(SadHeader) as its owning type, not this base class. The class sits on
    /// CYRETIXBusinessObject and also declares IRdbEntity.
    /// </summary>
    [Serializable()]
    public abstract class SadHeaderDataRow : CYRETIXBusinessObject, IRdbEntity {

        #region Class Members 
        /// <summary>
        /// There are 44 column descriptors, all created during type initialization, before the
        /// class is first used. The first boolean is false for exactly six of them: SadHeaderID,
        /// DeclarationID, TypeSubDivisionsID, DeclarationTypeID, IsTest and RowVersion. Those are
        /// also the six whose properties use non-nullable types. The second boolean is true only
        /// here, for SadHeaderID. The third is false for every column, and every column is
        /// ReadWrite.
        /// </summary>
        public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadHeader), "SadHeaderID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// DeclarationID is one of the six descriptors with the first flag false. It is the column
        /// that the Declaration navigation setter writes.
        /// </summary>
        public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// From here on, most Guid descriptors have the first flag true and match a Guid? property
        /// below. Each one is also the column that a navigation property writes.
        /// </summary>
        public static readonly EntityColumn DeclarationCurrencyIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarationCurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn InvoiceAmountCurrencyIDEntityColumn = new EntityColumn(typeof(SadHeader), "InvoiceAmountCurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TransportModeAtBorderIDEntityColumn = new EntityColumn(typeof(SadHeader), "TransportModeAtBorderID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn InlandTransportModeIDEntityColumn = new EntityColumn(typeof(SadHeader), "InlandTransportModeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DeclarantRepresentationIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarantRepresentationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn FirstDefermentPrefixIDEntityColumn = new EntityColumn(typeof(SadHeader), "FirstDefermentPrefixID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn SecondDefermentPrefixIDEntityColumn = new EntityColumn(typeof(SadHeader), "SecondDefermentPrefixID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TransportMethodOfPaymentIDEntityColumn = new EntityColumn(typeof(SadHeader), "TransportMethodOfPaymentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DeclarantBadgeIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarantBadgeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn OfficeOfExitIDEntityColumn = new EntityColumn(typeof(SadHeader), "OfficeOfExitID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DispatchCountryIDEntityColumn = new EntityColumn(typeof(SadHeader), "DispatchCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DestinationCountryIDEntityColumn = new EntityColumn(typeof(SadHeader), "DestinationCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TransportCountryIDEntityColumn = new EntityColumn(typeof(SadHeader), "TransportCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn GoodsLocationShedIDEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsLocationShedID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// TypeSubDivisionsID has the first flag false, like DeclarationID. It is the column that
        /// the SubDivision navigation setter writes.
        /// </summary>
        public static readonly EntityColumn TypeSubDivisionsIDEntityColumn = new EntityColumn(typeof(SadHeader), "TypeSubDivisionsID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// DeclarationTypeID is non-nullable. No navigation property in this class writes it, so it
        /// changes only through its own property.
        /// </summary>
        public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarationTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// TotalPackages is declared as Int32 here, while its property below is Int32?. The stored
        /// type is the plain Int32 and the nullability is carried by the first flag.
        /// </summary>
        public static readonly EntityColumn TotalPackagesEntityColumn = new EntityColumn(typeof(SadHeader), "TotalPackages", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TraderReferenceEntityColumn = new EntityColumn(typeof(SadHeader), "TraderReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn InvoiceAmountEntityColumn = new EntityColumn(typeof(SadHeader), "InvoiceAmount", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn GoodsLocationIDEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarationUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DeclartionUcrPartNumberEntityColumn = new EntityColumn(typeof(SadHeader), "DeclartionUcrPartNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn MasterUcrEntityColumn = new EntityColumn(typeof(SadHeader), "MasterUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RegisteredConsigneeEoriEntityColumn = new EntityColumn(typeof(SadHeader), "RegisteredConsigneeEori", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn GovernmentContractorEoriEntityColumn = new EntityColumn(typeof(SadHeader), "GovernmentContractorEori", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn FirstDefermentNumberEntityColumn = new EntityColumn(typeof(SadHeader), "FirstDefermentNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn SecondDefermentNumberEntityColumn = new EntityColumn(typeof(SadHeader), "SecondDefermentNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// The four date-and-time descriptors are TaxPointAcceptanceTime, GoodsArrivalInland,
        /// GoodsDepartureInland and GoodsDepartureDate. All four have the first flag true and are
        /// exposed as DateTime? below.
        /// </summary>
        public static readonly EntityColumn TaxPointAcceptanceTimeEntityColumn = new EntityColumn(typeof(SadHeader), "TaxPointAcceptanceTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// RequireRouteF is a Boolean with the first flag true, so its property is Boolean?. IsTest
        /// further down is also Boolean but has the flag false.
        /// </summary>
        public static readonly EntityColumn RequireRouteFEntityColumn = new EntityColumn(typeof(SadHeader), "RequireRouteF", typeof(System.Boolean), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TransportIdentificationEntityColumn = new EntityColumn(typeof(SadHeader), "TransportIdentification", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn GoodsArrivalInlandEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsArrivalInland", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn GoodsDepartureInlandEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsDepartureInland", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn GoodsDepartureDateEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsDepartureDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RegisteredConsignorEoriEntityColumn = new EntityColumn(typeof(SadHeader), "RegisteredConsignorEori", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TransportIdentityInlandEntityColumn = new EntityColumn(typeof(SadHeader), "TransportIdentityInland", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// NetMass is the only Double column. The amount columns (InvoiceAmount,
        /// ExportInvoiceAmount, ExportInvoiceAmountInGbp and ExportAncilliaryCharge) use Decimal
        /// instead.
        /// </summary>
        public static readonly EntityColumn NetMassEntityColumn = new EntityColumn(typeof(SadHeader), "NetMass", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn IsTestEntityColumn = new EntityColumn(typeof(SadHeader), "IsTest", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CustomerReferenceEntityColumn = new EntityColumn(typeof(SadHeader), "CustomerReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ExportInvoiceAmountEntityColumn = new EntityColumn(typeof(SadHeader), "ExportInvoiceAmount", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ExportInvoiceAmountInGbpEntityColumn = new EntityColumn(typeof(SadHeader), "ExportInvoiceAmountInGbp", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ExportAncilliaryChargeEntityColumn = new EntityColumn(typeof(SadHeader), "ExportAncilliaryCharge", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// RowVersion is a non-nullable Int32. Like every other column here it is declared
        /// ReadWrite, and its property below has a public setter.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(SadHeader), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion //Class Members

        /// <summary>
        /// DataRowBuilder has no public constructor, so rows of this type come from a DataTable's
        /// row creation rather than a plain new. The builder is passed unchanged to the base
        /// constructor. The class adds no instance fields of its own.
        /// </summary>
        protected SadHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #region DataTable
        /// <summary>
        /// Casts the row's owning table to SadHeaderDataTable on every call. Every DataColumn
        /// property below goes through this cast, so a row owned by a table of another type throws
        /// InvalidCastException on its first column access. EditorBrowsable(Advanced) keeps the
        /// property out of ordinary IntelliSense listings.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SadHeaderDataTable TypedTable{
            get { return ((SadHeaderDataTable) this.Table); }
        }

        /// <summary>
        /// Declared new and static, so it hides any inherited GetTableType instead of overriding
        /// it. Static members are bound at compile time, so callers get the SadHeaderDataTable type
        /// only when they call the method through this class or a class derived from it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            return typeof(SadHeaderDataTable);
        }
        #endregion

		#region Queryable Properties
		/// <summary>
		/// Virtual and getter-only, so a derived row type supplies its own text by overriding it.
		/// This base implementation always returns the same constant and reads no column of the
		/// row.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get{return "";}
		}

		/// <summary>
		/// Getter-only and false in this base class. The value can only become true through an
		/// override in a derived type, and nothing in this class reads it.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get{return false;}
		}
		#endregion

		#region Navigation Properties
		/// <summary>
		/// Read-only list of Amendment rows related through SadHeader_Amendment. The getter first
		/// hands GetInterceptor a delegate to the default lookup. If the interceptor returns true,
		/// its out value is returned as is; otherwise GetAmendmentsImpl runs directly. Every
		/// property in this class follows the same two-step shape.
		/// </summary>
		[RelationProperty("SadHeader_Amendment", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Amendment> Amendments
		{
			get
			{
			    ReadOnlyEntityList<Amendment> __result;
			    // The delegate lets the interceptor call the default lookup itself. The fallback
			    // call on the next line runs only when the interceptor returns false.
			    if(this.GetInterceptor<ReadOnlyEntityList<Amendment>>("Amendments", delegate { return GetAmendmentsImpl(); }, out __result)) return __result;
			    return GetAmendmentsImpl();
			}
		}

        /// <summary>
        /// GetManagedChildren is given only the relation. The single-entity lookups further down
        /// also pass the persistence manager's DefaultQueryStrategy.
        /// </summary>
        private ReadOnlyEntityList<Amendment> GetAmendmentsImpl()
		{
			return GetManagedChildren<Amendment>(EntityRelations.SadHeader_Amendment);
		}

		/// <summary>
		/// Same read-only child-list pattern, over relation SadHeader_DeclarationItem. It has no
		/// setter, and the list type returned is ReadOnlyEntityList.
		/// </summary>
		[RelationProperty("SadHeader_DeclarationItem", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<DeclarationItem> DeclarationItems
		{
			get
			{
			    ReadOnlyEntityList<DeclarationItem> __result;
			    if(this.GetInterceptor<ReadOnlyEntityList<DeclarationItem>>("DeclarationItems", delegate { return GetDeclarationItemsImpl(); }, out __result)) return __result;
			    return GetDeclarationItemsImpl();
			}
		}

        private ReadOnlyEntityList<DeclarationItem> GetDeclarationItemsImpl()
		{
			return GetManagedChildren<DeclarationItem>(EntityRelations.SadHeader_DeclarationItem);
		}

		/// <summary>
		/// Single related Declaration. This is the only navigation here that is resolved with
		/// GetParent; every other single-entity lookup uses GetChild. Its key lives in this row's
		/// DeclarationID column.
		/// </summary>
		[RelationProperty("Declaration_SadHeader", QueryDirection.ParentQuery)]
		public virtual Declaration Declaration
		{
			get
			{
			    Declaration __result;
			    if(this.GetInterceptor<Declaration>("Declaration", delegate { return GetDeclarationImpl(); }, out __result)) return __result;
			    return GetDeclarationImpl();
			}
			set
			{
			    // If SetInterceptor returns true, it has taken the assignment and
			    // SetDeclarationImpl is skipped. The interceptor receives the method group, so it
			    // can invoke the default setter itself. Otherwise the default setter runs on the
			    // next line.
			    if (this.SetInterceptor<Declaration>("Declaration", value, SetDeclarationImpl)) return;
			    SetDeclarationImpl(value);
			}
		}

	    private Declaration GetDeclarationImpl()
		{
			// The query strategy is read from PersistenceManager at each call, not cached. A
			// change to DefaultQueryStrategy therefore affects the next read of Declaration.
			return GetParent<Declaration>(EntityRelations.Declaration_SadHeader, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Stores a key, not the object. A null value clears DeclarationIDColumn through SetNull.
        /// Any other value is written through SetColumnValue, with the given Declaration and its
        /// DeclarationIDColumn passed as the source of the value.
        /// </summary>
        private void SetDeclarationImpl(Declaration value)
	    {
		    if (value == null) {    
		        this.SetNull(DeclarationIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);    
		    }
            // Raised after the column write in both branches, and named after the navigation
            // property, not the column. Example: assigning d, or assigning null, leads to one
            // PropertyChanged event named "Declaration". Setting DeclarationID directly raises no
            // such event in this class.
            OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
	    }

		/// <summary>
		/// Single ValueBuildup, found with GetChild over relation SadHeader_ValueBuildup using the
		/// default query strategy. It follows the same interceptor pattern for both get and set.
		/// </summary>
		[RelationProperty("SadHeader_ValueBuildup", QueryDirection.ParentQuery)]
		public virtual ValueBuildup ValueBuildup
		{
			get
			{
			    ValueBuildup __result;
			    if(this.GetInterceptor<ValueBuildup>("ValueBuildup", delegate { return GetValueBuildupImpl(); }, out __result)) return __result;
			    return GetValueBuildupImpl();
			}
			set
			{
			    if (this.SetInterceptor<ValueBuildup>("ValueBuildup", value, SetValueBuildupImpl)) return;
			    SetValueBuildupImpl(value);
			}
		}

	    private ValueBuildup GetValueBuildupImpl()
		{
			return GetChild<ValueBuildup>(EntityRelations.SadHeader_ValueBuildup, this.PersistenceManager.DefaultQueryStrategy);
		}

        private void SetValueBuildupImpl(ValueBuildup value)
	    {
		    if (value == null) {    
		        this.SetNull(SadHeaderIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("ValueBuildup"));
	    }

		/// <summary>
		/// Read-only list of Seal rows over relation SadHeader_Seal. It is fetched through
		/// GetManagedChildren with no query strategy argument.
		/// </summary>
		[RelationProperty("SadHeader_Seal", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Seal> Seals
		{
			get
			{
			    ReadOnlyEntityList<Seal> __result;
			    if(this.GetInterceptor<ReadOnlyEntityList<Seal>>("Seals", delegate { return GetSealsImpl(); }, out __result)) return __result;
			    return GetSealsImpl();
			}
		}

        private ReadOnlyEntityList<Seal> GetSealsImpl()
		{
			return GetManagedChildren<Seal>(EntityRelations.SadHeader_Seal);
		}

		/// <summary>
		/// Read-only list of Itinerary rows over relation SadHeader_Itinerary. Like the other child
		/// lists, it has no setter.
		/// </summary>
		[RelationProperty("SadHeader_Itinerary", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Itinerary> Itineraries
		{
			get
			{
			    ReadOnlyEntityList<Itinerary> __result;
			    if(this.GetInterceptor<ReadOnlyEntityList<Itinerary>>("Itineraries", delegate { return GetItinerariesImpl(); }, out __result)) return __result;
			    return GetItinerariesImpl();
			}
		}

        private ReadOnlyEntityList<Itinerary> GetItinerariesImpl()
		{
			return GetManagedChildren<Itinerary>(EntityRelations.SadHeader_Itinerary);
		}

		/// <summary>
		/// MethodOfPayment navigation. Its key is stored in TransportMethodOfPaymentIDColumn, whose
		/// name differs from the property's. This property and TransportMethodOfPaymentID therefore
		/// read and write the same stored value.
		/// </summary>
		[RelationProperty("SadHeader_MethodOfPayment", QueryDirection.ParentQuery)]
		public virtual MethodOfPayment MethodOfPayment
		{
			get
			{
			    MethodOfPayment __result;
			    if(this.GetInterceptor<MethodOfPayment>("MethodOfPayment", delegate { return GetMethodOfPaymentImpl(); }, out __result)) return __result;
			    return GetMethodOfPaymentImpl();
			}
			set
			{
			    if (this.SetInterceptor<MethodOfPayment>("MethodOfPayment", value, SetMethodOfPaymentImpl)) return;
			    SetMethodOfPaymentImpl(value);
			}
		}

	    private MethodOfPayment GetMethodOfPaymentImpl()
		{
			return GetChild<MethodOfPayment>(EntityRelations.SadHeader_MethodOfPayment, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Null clears TransportMethodOfPaymentIDColumn. Otherwise the value is taken from the
        /// given entity's MethodOfPaymentIDColumn. Setting TransportMethodOfPaymentID directly
        /// writes the same column but raises no "MethodOfPayment" event in this class.
        /// </summary>
        private void SetMethodOfPaymentImpl(MethodOfPayment value)
	    {
		    if (value == null) {    
		        this.SetNull(TransportMethodOfPaymentIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(TransportMethodOfPaymentIDColumn, value, value.MethodOfPaymentIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("MethodOfPayment"));
	    }

		/// <summary>
		/// Representation navigation. It is read through relation SadHeader_Representation and
		/// written into DeclarantRepresentationIDColumn, so it shares its stored value with the
		/// DeclarantRepresentationID property.
		/// </summary>
		[RelationProperty("SadHeader_Representation", QueryDirection.ParentQuery)]
		public virtual Representation Representation
		{
			get
			{
			    Representation __result;
			    if(this.GetInterceptor<Representation>("Representation", delegate { return GetRepresentationImpl(); }, out __result)) return __result;
			    return GetRepresentationImpl();
			}
			set
			{
			    if (this.SetInterceptor<Representation>("Representation", value, SetRepresentationImpl)) return;
			    SetRepresentationImpl(value);
			}
		}

	    private Representation GetRepresentationImpl()
		{
			return GetChild<Representation>(EntityRelations.SadHeader_Representation, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Null clears DeclarantRepresentationIDColumn. A non-null value is taken from the
        /// Representation's RepresentationIDColumn, and "Representation" is then raised in either
        /// case.
        /// </summary>
        private void SetRepresentationImpl(Representation value)
	    {
		    if (value == null) {    
		        this.SetNull(DeclarantRepresentationIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(DeclarantRepresentationIDColumn, value, value.RepresentationIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("Representation"));
	    }

		/// <summary>
		/// Badge navigation. It is read through relation SadHeader_Badge and written into
		/// DeclarantBadgeIDColumn, which the DeclarantBadgeID property also uses.
		/// </summary>
		[RelationProperty("SadHeader_Badge", QueryDirection.ParentQuery)]
		public virtual Badge Badge
		{
			get
			{
			    Badge __result;
			    if(this.GetInterceptor<Badge>("Badge", delegate { return GetBadgeImpl(); }, out __result)) return __result;
			    return GetBadgeImpl();
			}
			set
			{
			    if (this.SetInterceptor<Badge>("Badge", value, SetBadgeImpl)) return;
			    SetBadgeImpl(value);
			}
		}

	    private Badge GetBadgeImpl()
		{
			return GetChild<Badge>(EntityRelations.SadHeader_Badge, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Null clears DeclarantBadgeIDColumn. A non-null value is taken from the Badge's
        /// BadgeIDColumn, and the event is raised afterwards under the name "Badge".
        /// </summary>
        private void SetBadgeImpl(Badge value)
	    {
		    if (value == null) {    
		        this.SetNull(DeclarantBadgeIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(DeclarantBadgeIDColumn, value, value.BadgeIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
	    }

		/// <summary>
		/// This is the first of three Country navigations: destination, dispatch and transport.
		/// Each has its own relation and its own foreign key column, so setting one of them leaves
		/// the other two unchanged.
		/// </summary>
		[RelationProperty("SadHeader_DestinationCountry", QueryDirection.ParentQuery)]
		public virtual Country DestinationCountry
		{
			get
			{
			    Country __result;
			    if(this.GetInterceptor<Country>("DestinationCountry", delegate { return GetDestinationCountryImpl(); }, out __result)) return __result;
			    return GetDestinationCountryImpl();
			}
			set
			{
			    if (this.SetInterceptor<Country>("DestinationCountry", value, SetDestinationCountryImpl)) return;
			    SetDestinationCountryImpl(value);
			}
		}

	    private Country GetDestinationCountryImpl()
		{
			return GetChild<Country>(EntityRelations.SadHeader_DestinationCountry, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Writes DestinationCountryIDColumn from the Country's CountryIDColumn, or clears it on
        /// null. Example: assigning the same Country to DestinationCountry and DispatchCountry
        /// writes that key into two separate columns and raises two differently named events.
        /// </summary>
        private void SetDestinationCountryImpl(Country value)
	    {
		    if (value == null) {    
		        this.SetNull(DestinationCountryIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(DestinationCountryIDColumn, value, value.CountryIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("DestinationCountry"));
	    }

		/// <summary>
		/// Dispatch country, read through relation SadHeader_DispatchCountry and stored in
		/// DispatchCountryIDColumn.
		/// </summary>
		[RelationProperty("SadHeader_DispatchCountry", QueryDirection.ParentQuery)]
		public virtual Country DispatchCountry
		{
			get
			{
			    Country __result;
			    if(this.GetInterceptor<Country>("DispatchCountry", delegate { return GetDispatchCountryImpl(); }, out __result)) return __result;
			    return GetDispatchCountryImpl();
			}
			set
			{
			    if (this.SetInterceptor<Country>("DispatchCountry", value, SetDispatchCountryImpl)) return;
			    SetDispatchCountryImpl(value);
			}
		}

	    private Country GetDispatchCountryImpl()
		{
			return GetChild<Country>(EntityRelations.SadHeader_DispatchCountry, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Same shape as the destination setter, but it writes DispatchCountryIDColumn and raises
        /// "DispatchCountry".
        /// </summary>
        private void SetDispatchCountryImpl(Country value)
	    {
		    if (value == null) {    
		        this.SetNull(DispatchCountryIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(DispatchCountryIDColumn, value, value.CountryIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("DispatchCountry"));
	    }

		/// <summary>
		/// Transport country, read through relation SadHeader_TransportCountry and stored in
		/// TransportCountryIDColumn.
		/// </summary>
		[RelationProperty("SadHeader_TransportCountry", QueryDirection.ParentQuery)]
		public virtual Country TransportCountry
		{
			get
			{
			    Country __result;
			    if(this.GetInterceptor<Country>("TransportCountry", delegate { return GetTransportCountryImpl(); }, out __result)) return __result;
			    return GetTransportCountryImpl();
			}
			set
			{
			    if (this.SetInterceptor<Country>("TransportCountry", value, SetTransportCountryImpl)) return;
			    SetTransportCountryImpl(value);
			}
		}

	    private Country GetTransportCountryImpl()
		{
			return GetChild<Country>(EntityRelations.SadHeader_TransportCountry, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Writes or clears TransportCountryIDColumn only. The other two country columns are not
        /// touched.
        /// </summary>
        private void SetTransportCountryImpl(Country value)
	    {
		    if (value == null) {    
		        this.SetNull(TransportCountryIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(TransportCountryIDColumn, value, value.CountryIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("TransportCountry"));
	    }

		/// <summary>
		/// This is the first of two TransportMode navigations. The inland one uses relation
		/// SadHeader_InlandTransportMode and column InlandTransportModeIDColumn.
		/// </summary>
		[RelationProperty("SadHeader_InlandTransportMode", QueryDirection.ParentQuery)]
		public virtual TransportMode InlandTransportMode
		{
			get
			{
			    TransportMode __result;
			    if(this.GetInterceptor<TransportMode>("InlandTransportMode", delegate { return GetInlandTransportModeImpl(); }, out __result)) return __result;
			    return GetInlandTransportModeImpl();
			}
			set
			{
			    if (this.SetInterceptor<TransportMode>("InlandTransportMode", value, SetInlandTransportModeImpl)) return;
			    SetInlandTransportModeImpl(value);
			}
		}

	    private TransportMode GetInlandTransportModeImpl()
		{
			return GetChild<TransportMode>(EntityRelations.SadHeader_InlandTransportMode, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Copies the key from the TransportMode's TransportModeIDColumn into
        /// InlandTransportModeIDColumn, or clears that column when the value is null.
        /// </summary>
        private void SetInlandTransportModeImpl(TransportMode value)
	    {
		    if (value == null) {    
		        this.SetNull(InlandTransportModeIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(InlandTransportModeIDColumn, value, value.TransportModeIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("InlandTransportMode"));
	    }

		/// <summary>
		/// The second TransportMode navigation. The property and relation say Border, while the
		/// column it writes is TransportModeAtBorderIDColumn, which the TransportModeAtBorderID
		/// property also exposes.
		/// </summary>
		[RelationProperty("SadHeader_BorderTransportMode", QueryDirection.ParentQuery)]
		public virtual TransportMode BorderTransportMode
		{
			get
			{
			    TransportMode __result;
			    if(this.GetInterceptor<TransportMode>("BorderTransportMode", delegate { return GetBorderTransportModeImpl(); }, out __result)) return __result;
			    return GetBorderTransportModeImpl();
			}
			set
			{
			    if (this.SetInterceptor<TransportMode>("BorderTransportMode", value, SetBorderTransportModeImpl)) return;
			    SetBorderTransportModeImpl(value);
			}
		}

	    private TransportMode GetBorderTransportModeImpl()
		{
			return GetChild<TransportMode>(EntityRelations.SadHeader_BorderTransportMode, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Writes TransportModeAtBorderIDColumn and raises "BorderTransportMode". Example:
        /// assigning a mode here and then reading TransportModeAtBorderID reads the same column
        /// that was just written.
        /// </summary>
        private void SetBorderTransportModeImpl(TransportMode value)
	    {
		    if (value == null) {    
		        this.SetNull(TransportModeAtBorderIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(TransportModeAtBorderIDColumn, value, value.TransportModeIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("BorderTransportMode"));
	    }

		/// <summary>
		/// Invoice currency navigation. It is read over relation SadHeader_InvoiceCurrency, and its
		/// key is stored in InvoiceAmountCurrencyIDColumn.
		/// </summary>
		[RelationProperty("SadHeader_InvoiceCurrency", QueryDirection.ParentQuery)]
		public virtual Currency InvoiceAmountCurrency
		{
			get
			{
			    Currency __result;
			    if(this.GetInterceptor<Currency>("InvoiceAmountCurrency", delegate { return GetInvoiceAmountCurrencyImpl(); }, out __result)) return __result;
			    return GetInvoiceAmountCurrencyImpl();
			}
			set
			{
			    if (this.SetInterceptor<Currency>("InvoiceAmountCurrency", value, SetInvoiceAmountCurrencyImpl)) return;
			    SetInvoiceAmountCurrencyImpl(value);
			}
		}

	    private Currency GetInvoiceAmountCurrencyImpl()
		{
			return GetChild<Currency>(EntityRelations.SadHeader_InvoiceCurrency, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Takes the key from the Currency's CurrencyIDColumn. This setter does not touch the
        /// InvoiceAmount value itself.
        /// </summary>
        private void SetInvoiceAmountCurrencyImpl(Currency value)
	    {
		    if (value == null) {    
		        this.SetNull(InvoiceAmountCurrencyIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(InvoiceAmountCurrencyIDColumn, value, value.CurrencyIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("InvoiceAmountCurrency"));
	    }

		/// <summary>
		/// Declaration currency, a second Currency navigation with its own relation and its own
		/// column, DeclarationCurrencyIDColumn.
		/// </summary>
		[RelationProperty("SadHeader_DeclarationCurrency", QueryDirection.ParentQuery)]
		public virtual Currency DeclarationCurrency
		{
			get
			{
			    Currency __result;
			    if(this.GetInterceptor<Currency>("DeclarationCurrency", delegate { return GetDeclarationCurrencyImpl(); }, out __result)) return __result;
			    return GetDeclarationCurrencyImpl();
			}
			set
			{
			    if (this.SetInterceptor<Currency>("DeclarationCurrency", value, SetDeclarationCurrencyImpl)) return;
			    SetDeclarationCurrencyImpl(value);
			}
		}

	    private Currency GetDeclarationCurrencyImpl()
		{
			return GetChild<Currency>(EntityRelations.SadHeader_DeclarationCurrency, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Writes or clears DeclarationCurrencyIDColumn only. InvoiceAmountCurrencyIDColumn is left
        /// as it was.
        /// </summary>
        private void SetDeclarationCurrencyImpl(Currency value)
	    {
		    if (value == null) {    
		        this.SetNull(DeclarationCurrencyIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(DeclarationCurrencyIDColumn, value, value.CurrencyIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("DeclarationCurrency"));
	    }

		/// <summary>
		/// This is the first of two DanPrefix navigations. Its key is stored in
		/// FirstDefermentPrefixIDColumn, next to the FirstDefermentNumber text column.
		/// </summary>
		[RelationProperty("SadHeader_FirstDanPrefix", QueryDirection.ParentQuery)]
		public virtual DanPrefix FirstDanPrefix
		{
			get
			{
			    DanPrefix __result;
			    if(this.GetInterceptor<DanPrefix>("FirstDanPrefix", delegate { return GetFirstDanPrefixImpl(); }, out __result)) return __result;
			    return GetFirstDanPrefixImpl();
			}
			set
			{
			    if (this.SetInterceptor<DanPrefix>("FirstDanPrefix", value, SetFirstDanPrefixImpl)) return;
			    SetFirstDanPrefixImpl(value);
			}
		}

	    private DanPrefix GetFirstDanPrefixImpl()
		{
			return GetChild<DanPrefix>(EntityRelations.SadHeader_FirstDanPrefix, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Copies the key from the DanPrefix's DanPrefixIDColumn into FirstDefermentPrefixIDColumn,
        /// or clears it on null. FirstDefermentNumber is not changed.
        /// </summary>
        private void SetFirstDanPrefixImpl(DanPrefix value)
	    {
		    if (value == null) {    
		        this.SetNull(FirstDefermentPrefixIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(FirstDefermentPrefixIDColumn, value, value.DanPrefixIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("FirstDanPrefix"));
	    }

		/// <summary>
		/// Second DanPrefix navigation, stored in SecondDefermentPrefixIDColumn and independent of
		/// the first.
		/// </summary>
		[RelationProperty("SadHeader_SecondDanPrefix", QueryDirection.ParentQuery)]
		public virtual DanPrefix SecondDanPrefix
		{
			get
			{
			    DanPrefix __result;
			    if(this.GetInterceptor<DanPrefix>("SecondDanPrefix", delegate { return GetSecondDanPrefixImpl(); }, out __result)) return __result;
			    return GetSecondDanPrefixImpl();
			}
			set
			{
			    if (this.SetInterceptor<DanPrefix>("SecondDanPrefix", value, SetSecondDanPrefixImpl)) return;
			    SetSecondDanPrefixImpl(value);
			}
		}

	    private DanPrefix GetSecondDanPrefixImpl()
		{
			return GetChild<DanPrefix>(EntityRelations.SadHeader_SecondDanPrefix, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Writes or clears SecondDefermentPrefixIDColumn, then raises "SecondDanPrefix".
        /// </summary>
        private void SetSecondDanPrefixImpl(DanPrefix value)
	    {
		    if (value == null) {    
		        this.SetNull(SecondDefermentPrefixIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(SecondDefermentPrefixIDColumn, value, value.DanPrefixIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("SecondDanPrefix"));
	    }

		/// <summary>
		/// Shed navigation. It is read through relation SadHeader_Shed and stored in
		/// GoodsLocationShedIDColumn. That column is separate from GoodsLocationIDColumn, which the
		/// GoodsLocation navigation uses.
		/// </summary>
		[RelationProperty("SadHeader_Shed", QueryDirection.ParentQuery)]
		public virtual Shed GoodsLocationShed
		{
			get
			{
			    Shed __result;
			    if(this.GetInterceptor<Shed>("GoodsLocationShed", delegate { return GetGoodsLocationShedImpl(); }, out __result)) return __result;
			    return GetGoodsLocationShedImpl();
			}
			set
			{
			    if (this.SetInterceptor<Shed>("GoodsLocationShed", value, SetGoodsLocationShedImpl)) return;
			    SetGoodsLocationShedImpl(value);
			}
		}

	    private Shed GetGoodsLocationShedImpl()
		{
			return GetChild<Shed>(EntityRelations.SadHeader_Shed, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Takes the key from the Shed's ShedIDColumn. Setting a shed does not change
        /// GoodsLocation.
        /// </summary>
        private void SetGoodsLocationShedImpl(Shed value)
	    {
		    if (value == null) {    
		        this.SetNull(GoodsLocationShedIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(GoodsLocationShedIDColumn, value, value.ShedIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("GoodsLocationShed"));
	    }

		/// <summary>
		/// Office of exit, read as an EuCustomsOffice over relation SadHeader_OfficeOfExit and
		/// stored in OfficeOfExitIDColumn.
		/// </summary>
		[RelationProperty("SadHeader_OfficeOfExit", QueryDirection.ParentQuery)]
		public virtual EuCustomsOffice OfficeOfExit
		{
			get
			{
			    EuCustomsOffice __result;
			    if(this.GetInterceptor<EuCustomsOffice>("OfficeOfExit", delegate { return GetOfficeOfExitImpl(); }, out __result)) return __result;
			    return GetOfficeOfExitImpl();
			}
			set
			{
			    if (this.SetInterceptor<EuCustomsOffice>("OfficeOfExit", value, SetOfficeOfExitImpl)) return;
			    SetOfficeOfExitImpl(value);
			}
		}

	    private EuCustomsOffice GetOfficeOfExitImpl()
		{
			return GetChild<EuCustomsOffice>(EntityRelations.SadHeader_OfficeOfExit, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Copies the key from the office's EuCustomsOfficeIDColumn, or clears OfficeOfExitIDColumn
        /// when the value is null.
        /// </summary>
        private void SetOfficeOfExitImpl(EuCustomsOffice value)
	    {
		    if (value == null) {    
		        this.SetNull(OfficeOfExitIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(OfficeOfExitIDColumn, value, value.EuCustomsOfficeIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("OfficeOfExit"));
	    }

		/// <summary>
		/// SubDivision navigation. Its key is stored in TypeSubDivisionsIDColumn, which the
		/// TypeSubDivisionsID property exposes as a non-nullable Guid.
		/// </summary>
		[RelationProperty("SadHeader_SubDivision", QueryDirection.ParentQuery)]
		public virtual SubDivision SubDivision
		{
			get
			{
			    SubDivision __result;
			    if(this.GetInterceptor<SubDivision>("SubDivision", delegate { return GetSubDivisionImpl(); }, out __result)) return __result;
			    return GetSubDivisionImpl();
			}
			set
			{
			    if (this.SetInterceptor<SubDivision>("SubDivision", value, SetSubDivisionImpl)) return;
			    SetSubDivisionImpl(value);
			}
		}

	    private SubDivision GetSubDivisionImpl()
		{
			return GetChild<SubDivision>(EntityRelations.SadHeader_SubDivision, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Takes the key from the SubDivision's SubDivisionIDColumn, then raises "SubDivision".
        /// </summary>
        private void SetSubDivisionImpl(SubDivision value)
	    {
		    if (value == null) {    
		        this.SetNull(TypeSubDivisionsIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(TypeSubDivisionsIDColumn, value, value.SubDivisionIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("SubDivision"));
	    }

		/// <summary>
		/// Read-only list of SadResponse rows over relation SadHeader_SadResponse. It uses the same
		/// interceptor pattern as the other child lists.
		/// </summary>
		[RelationProperty("SadHeader_SadResponse", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<SadResponse> SadResponses
		{
			get
			{
			    ReadOnlyEntityList<SadResponse> __result;
			    if(this.GetInterceptor<ReadOnlyEntityList<SadResponse>>("SadResponses", delegate { return GetSadResponsesImpl(); }, out __result)) return __result;
			    return GetSadResponsesImpl();
			}
		}

        private ReadOnlyEntityList<SadResponse> GetSadResponsesImpl()
		{
			return GetManagedChildren<SadResponse>(EntityRelations.SadHeader_SadResponse);
		}

		/// <summary>
		/// GoodsLocation navigation, stored in GoodsLocationIDColumn. It is independent of
		/// GoodsLocationShed above.
		/// </summary>
		[RelationProperty("SadHeader_GoodsLocation", QueryDirection.ParentQuery)]
		public virtual GoodsLocation GoodsLocation
		{
			get
			{
			    GoodsLocation __result;
			    if(this.GetInterceptor<GoodsLocation>("GoodsLocation", delegate { return GetGoodsLocationImpl(); }, out __result)) return __result;
			    return GetGoodsLocationImpl();
			}
			set
			{
			    if (this.SetInterceptor<GoodsLocation>("GoodsLocation", value, SetGoodsLocationImpl)) return;
			    SetGoodsLocationImpl(value);
			}
		}

	    private GoodsLocation GetGoodsLocationImpl()
		{
			return GetChild<GoodsLocation>(EntityRelations.SadHeader_GoodsLocation, this.PersistenceManager.DefaultQueryStrategy);
		}

        /// <summary>
        /// Copies the key from the GoodsLocation's GoodsLocationIDColumn, or clears this row's
        /// GoodsLocationIDColumn on null.
        /// </summary>
        private void SetGoodsLocationImpl(GoodsLocation value)
	    {
		    if (value == null) {    
		        this.SetNull(GoodsLocationIDColumn);
		    }    
		    else {    
		        this.SetColumnValue(GoodsLocationIDColumn, value, value.GoodsLocationIDColumn);    
		    }
            OnPropertyChanged(new PropertyChangedEventArgs("GoodsLocation"));
	    }

		/// <summary>
		/// This is the first of four child lists declared internal rather than public, so only code
		/// in the same assembly can read them. They are still virtual and follow the same
		/// interceptor pattern.
		/// </summary>
		[RelationProperty("SadHeader_SadHeaderAiStatement", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<SadHeaderAiStatement> SadHeaderAiStatements
		{
			get
			{
			    ReadOnlyEntityList<SadHeaderAiStatement> __result;
			    if(this.GetInterceptor<ReadOnlyEntityList<SadHeaderAiStatement>>("SadHeaderAiStatements", delegate { return GetSadHeaderAiStatementsImpl(); }, out __result)) return __result;
			    return GetSadHeaderAiStatementsImpl();
			}
		}

        private ReadOnlyEntityList<SadHeaderAiStatement> GetSadHeaderAiStatementsImpl()
		{
			return GetManagedChildren<SadHeaderAiStatement>(EntityRelations.SadHeader_SadHeaderAiStatement);
		}

		/// <summary>
		/// Internal read-only list of SadHeaderParty rows over relation SadHeader_SadHeaderParty.
		/// </summary>
		[RelationProperty("SadHeader_SadHeaderParty", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<SadHeaderParty> SadHeaderParties
		{
			get
			{
			    ReadOnlyEntityList<SadHeaderParty> __result;
			    if(this.GetInterceptor<ReadOnlyEntityList<SadHeaderParty>>("SadHeaderParties", delegate { return GetSadHeaderPartiesImpl(); }, out __result)) return __result;
			    return GetSadHeaderPartiesImpl();
			}
		}

        private ReadOnlyEntityList<SadHeaderParty> GetSadHeaderPartiesImpl()
		{
			return GetManagedChildren<SadHeaderParty>(EntityRelations.SadHeader_SadHeaderParty);
		}

		/// <summary>
		/// Internal read-only list of SadHeaderDocument rows over relation
		/// SadHeader_SadHeaderDocument.
		/// </summary>
		[RelationProperty("SadHeader_SadHeaderDocument", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<SadHeaderDocument> SadHeaderDocuments
		{
			get
			{
			    ReadOnlyEntityList<SadHeaderDocument> __result;
			    if(this.GetInterceptor<ReadOnlyEntityList<SadHeaderDocument>>("SadHeaderDocuments", delegate { return GetSadHeaderDocumentsImpl(); }, out __result)) return __result;
			    return GetSadHeaderDocumentsImpl();
			}
		}

        private ReadOnlyEntityList<SadHeaderDocument> GetSadHeaderDocumentsImpl()
		{
			return GetManagedChildren<SadHeaderDocument>(EntityRelations.SadHeader_SadHeaderDocument);
		}

		/// <summary>
		/// Internal read-only list of SadHeaderFecFailure rows over relation
		/// SadHeader_SadHeaderFecFailure.
		/// </summary>
		[RelationProperty("SadHeader_SadHeaderFecFailure", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<SadHeaderFecFailure> SadHeaderFecFailures
		{
			get
			{
			    ReadOnlyEntityList<SadHeaderFecFailure> __result;
			    if(this.GetInterceptor<ReadOnlyEntityList<SadHeaderFecFailure>>("SadHeaderFecFailures", delegate { return GetSadHeaderFecFailuresImpl(); }, out __result)) return __result;
			    return GetSadHeaderFecFailuresImpl();
			}
		}

        private ReadOnlyEntityList<SadHeaderFecFailure> GetSadHeaderFecFailuresImpl()
		{
			return GetManagedChildren<SadHeaderFecFailure>(EntityRelations.SadHeader_SadHeaderFecFailure);
		}

		/// <summary>
		/// Getter-only navigation. No foreign key column of this row is written for
		/// AcceptanceSummary anywhere in this class, so it can only be read.
		/// </summary>
		[RelationProperty("SadHeader_AcceptanceSummary", QueryDirection.ParentQuery)]
		public virtual AcceptanceSummary AcceptanceSummary
		{
			get
			{
			    AcceptanceSummary __result;
			    if(this.GetInterceptor<AcceptanceSummary>("AcceptanceSummary", delegate { return GetAcceptanceSummaryImpl(); }, out __result)) return __result;
			    return GetAcceptanceSummaryImpl();
			}
		}

	    private AcceptanceSummary GetAcceptanceSummaryImpl()
		{
			return GetChild<AcceptanceSummary>(EntityRelations.SadHeader_AcceptanceSummary, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Getter-only like AcceptanceSummary. It is looked up with GetChild over relation
		/// SadHeader_DeclaredWarehouseSite using the default query strategy.
		/// </summary>
		[RelationProperty("SadHeader_DeclaredWarehouseSite", QueryDirection.ParentQuery)]
		public virtual DeclaredWarehouseSite DeclaredWarehouseSite
		{
			get
			{
			    DeclaredWarehouseSite __result;
			    if(this.GetInterceptor<DeclaredWarehouseSite>("DeclaredWarehouseSite", delegate { return GetDeclaredWarehouseSiteImpl(); }, out __result)) return __result;
			    return GetDeclaredWarehouseSiteImpl();
			}
		}

	    private DeclaredWarehouseSite GetDeclaredWarehouseSiteImpl()
		{
			return GetChild<DeclaredWarehouseSite>(EntityRelations.SadHeader_DeclaredWarehouseSite, this.PersistenceManager.DefaultQueryStrategy);
		}
		#endregion

		#region Columns    

        /// <summary>
        /// Each DataColumn property returns the column object held by TypedTable, and the value
        /// property that follows passes it to GetColumnValue and SetColumnValue. Because these
        /// column properties are virtual, a derived class that overrides one also changes which
        /// column its value property and any navigation setter use.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SadHeaderIDColumn {
            get { return TypedTable.SadHeaderIDColumn; }
        }

        /// <summary>
        /// The 'SadHeaderID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid SadHeaderID {
            // SadHeaderID has a getter only. Its descriptor is the only one with the second flag
            // set.
            get {
                System.Guid __result;
                if(this.GetInterceptor<System.Guid>("SadHeaderID", delegate { return GetSadHeaderIDImpl(); }, out __result)) return __result;
                return GetSadHeaderIDImpl();
            }
	    }
            
        private System.Guid GetSadHeaderIDImpl() {
            // Reads with the nullable flag false and casts straight to Guid. Unboxing a null into
            // a non-nullable Guid throws NullReferenceException, so this cast succeeds only when
            // GetColumnValue returns a boxed Guid.
            return (System.Guid)this.GetColumnValue(SadHeaderIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// DeclarationIDColumn is shared by the DeclarationID property and the Declaration
        /// navigation setter.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationIDColumn {
            get { return TypedTable.DeclarationIDColumn; }
        }

        /// <summary>
        /// The 'DeclarationID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid DeclarationID {
            get {
                System.Guid __result;
                if(this.GetInterceptor<System.Guid>("DeclarationID", delegate { return GetDeclarationIDImpl(); }, out __result)) return __result;
                return GetDeclarationIDImpl();
            }
		    // The default setter writes the Guid and raises no event in this class. The
		    // Declaration navigation setter, by contrast, raises "Declaration" after writing the
		    // same column.
		    set { 
                if (this.SetInterceptor<System.Guid>("DeclarationID", value, SetDeclarationIDImpl)) return;
				SetDeclarationIDImpl(value);
			}
	    }
            
        /// <summary>
        /// Non-nullable read like SadHeaderID: the flag is false and the cast is to Guid.
        /// </summary>
        private System.Guid GetDeclarationIDImpl() {
            return (System.Guid)this.GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false);
        }
		
        private void SetDeclarationIDImpl(System.Guid value) {
            this.SetColumnValue(DeclarationIDColumn, value);
        }

        /// <summary>
        /// DeclarationCurrencyIDColumn backs both this property and the DeclarationCurrency
        /// navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationCurrencyIDColumn {
            get { return TypedTable.DeclarationCurrencyIDColumn; }
        }

        /// <summary>
        /// The 'DeclarationCurrencyID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? DeclarationCurrencyID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("DeclarationCurrencyID", delegate { return GetDeclarationCurrencyIDImpl(); }, out __result)) return __result;
                return GetDeclarationCurrencyIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("DeclarationCurrencyID", value, SetDeclarationCurrencyIDImpl)) return;
				SetDeclarationCurrencyIDImpl(value);
			}
	    }
            
        /// <summary>
        /// Passes the underlying Guid type with the nullable flag true and casts to Guid?. A null
        /// result unboxes to a Guid? with no value instead of throwing.
        /// </summary>
        private System.Guid? GetDeclarationCurrencyIDImpl() {
            return (System.Guid?)this.GetColumnValue(DeclarationCurrencyIDColumn, typeof(System.Guid), true);
        }
		
        /// <summary>
        /// The Guid? is handed to SetColumnValue as it is, including when it has no value. No
        /// conversion happens in this class.
        /// </summary>
        private void SetDeclarationCurrencyIDImpl(System.Guid? value) {
            this.SetColumnValue(DeclarationCurrencyIDColumn, value);
        }

        /// <summary>
        /// InvoiceAmountCurrencyIDColumn is also written by the InvoiceAmountCurrency navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InvoiceAmountCurrencyIDColumn {
            get { return TypedTable.InvoiceAmountCurrencyIDColumn; }
        }

        /// <summary>
        /// The 'InvoiceAmountCurrencyID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? InvoiceAmountCurrencyID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("InvoiceAmountCurrencyID", delegate { return GetInvoiceAmountCurrencyIDImpl(); }, out __result)) return __result;
                return GetInvoiceAmountCurrencyIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("InvoiceAmountCurrencyID", value, SetInvoiceAmountCurrencyIDImpl)) return;
				SetInvoiceAmountCurrencyIDImpl(value);
			}
	    }
            
        private System.Guid? GetInvoiceAmountCurrencyIDImpl() {
            return (System.Guid?)this.GetColumnValue(InvoiceAmountCurrencyIDColumn, typeof(System.Guid), true);
        }
		
        private void SetInvoiceAmountCurrencyIDImpl(System.Guid? value) {
            this.SetColumnValue(InvoiceAmountCurrencyIDColumn, value);
        }

        /// <summary>
        /// TransportModeAtBorderIDColumn is also written by the BorderTransportMode navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportModeAtBorderIDColumn {
            get { return TypedTable.TransportModeAtBorderIDColumn; }
        }

        /// <summary>
        /// The 'TransportModeAtBorderID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? TransportModeAtBorderID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("TransportModeAtBorderID", delegate { return GetTransportModeAtBorderIDImpl(); }, out __result)) return __result;
                return GetTransportModeAtBorderIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("TransportModeAtBorderID", value, SetTransportModeAtBorderIDImpl)) return;
				SetTransportModeAtBorderIDImpl(value);
			}
	    }
            
        private System.Guid? GetTransportModeAtBorderIDImpl() {
            return (System.Guid?)this.GetColumnValue(TransportModeAtBorderIDColumn, typeof(System.Guid), true);
        }
		
        private void SetTransportModeAtBorderIDImpl(System.Guid? value) {
            this.SetColumnValue(TransportModeAtBorderIDColumn, value);
        }

        /// <summary>
        /// InlandTransportModeIDColumn is also written by the InlandTransportMode navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InlandTransportModeIDColumn {
            get { return TypedTable.InlandTransportModeIDColumn; }
        }

        /// <summary>
        /// The 'InlandTransportModeID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? InlandTransportModeID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("InlandTransportModeID", delegate { return GetInlandTransportModeIDImpl(); }, out __result)) return __result;
                return GetInlandTransportModeIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("InlandTransportModeID", value, SetInlandTransportModeIDImpl)) return;
				SetInlandTransportModeIDImpl(value);
			}
	    }
            
        private System.Guid? GetInlandTransportModeIDImpl() {
            return (System.Guid?)this.GetColumnValue(InlandTransportModeIDColumn, typeof(System.Guid), true);
        }
		
        private void SetInlandTransportModeIDImpl(System.Guid? value) {
            this.SetColumnValue(InlandTransportModeIDColumn, value);
        }

        /// <summary>
        /// DeclarantRepresentationIDColumn is also written by the Representation navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarantRepresentationIDColumn {
            get { return TypedTable.DeclarantRepresentationIDColumn; }
        }

        /// <summary>
        /// The 'DeclarantRepresentationID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? DeclarantRepresentationID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("DeclarantRepresentationID", delegate { return GetDeclarantRepresentationIDImpl(); }, out __result)) return __result;
                return GetDeclarantRepresentationIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("DeclarantRepresentationID", value, SetDeclarantRepresentationIDImpl)) return;
				SetDeclarantRepresentationIDImpl(value);
			}
	    }
            
        private System.Guid? GetDeclarantRepresentationIDImpl() {
            return (System.Guid?)this.GetColumnValue(DeclarantRepresentationIDColumn, typeof(System.Guid), true);
        }
		
        private void SetDeclarantRepresentationIDImpl(System.Guid? value) {
            this.SetColumnValue(DeclarantRepresentationIDColumn, value);
        }

        /// <summary>
        /// FirstDefermentPrefixIDColumn is also written by the FirstDanPrefix navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FirstDefermentPrefixIDColumn {
            get { return TypedTable.FirstDefermentPrefixIDColumn; }
        }

        /// <summary>
        /// The 'FirstDefermentPrefixID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? FirstDefermentPrefixID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("FirstDefermentPrefixID", delegate { return GetFirstDefermentPrefixIDImpl(); }, out __result)) return __result;
                return GetFirstDefermentPrefixIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("FirstDefermentPrefixID", value, SetFirstDefermentPrefixIDImpl)) return;
				SetFirstDefermentPrefixIDImpl(value);
			}
	    }
            
        private System.Guid? GetFirstDefermentPrefixIDImpl() {
            return (System.Guid?)this.GetColumnValue(FirstDefermentPrefixIDColumn, typeof(System.Guid), true);
        }
		
        private void SetFirstDefermentPrefixIDImpl(System.Guid? value) {
            this.SetColumnValue(FirstDefermentPrefixIDColumn, value);
        }

        /// <summary>
        /// SecondDefermentPrefixIDColumn is also written by the SecondDanPrefix navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SecondDefermentPrefixIDColumn {
            get { return TypedTable.SecondDefermentPrefixIDColumn; }
        }

        /// <summary>
        /// The 'SecondDefermentPrefixID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? SecondDefermentPrefixID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("SecondDefermentPrefixID", delegate { return GetSecondDefermentPrefixIDImpl(); }, out __result)) return __result;
                return GetSecondDefermentPrefixIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("SecondDefermentPrefixID", value, SetSecondDefermentPrefixIDImpl)) return;
				SetSecondDefermentPrefixIDImpl(value);
			}
	    }
            
        private System.Guid? GetSecondDefermentPrefixIDImpl() {
            return (System.Guid?)this.GetColumnValue(SecondDefermentPrefixIDColumn, typeof(System.Guid), true);
        }
		
        private void SetSecondDefermentPrefixIDImpl(System.Guid? value) {
            this.SetColumnValue(SecondDefermentPrefixIDColumn, value);
        }

        /// <summary>
        /// TransportMethodOfPaymentIDColumn is also written by the MethodOfPayment navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportMethodOfPaymentIDColumn {
            get { return TypedTable.TransportMethodOfPaymentIDColumn; }
        }

        /// <summary>
        /// The 'TransportMethodOfPaymentID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? TransportMethodOfPaymentID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("TransportMethodOfPaymentID", delegate { return GetTransportMethodOfPaymentIDImpl(); }, out __result)) return __result;
                return GetTransportMethodOfPaymentIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("TransportMethodOfPaymentID", value, SetTransportMethodOfPaymentIDImpl)) return;
				SetTransportMethodOfPaymentIDImpl(value);
			}
	    }
            
        private System.Guid? GetTransportMethodOfPaymentIDImpl() {
            return (System.Guid?)this.GetColumnValue(TransportMethodOfPaymentIDColumn, typeof(System.Guid), true);
        }
		
        private void SetTransportMethodOfPaymentIDImpl(System.Guid? value) {
            this.SetColumnValue(TransportMethodOfPaymentIDColumn, value);
        }

        /// <summary>
        /// DeclarantBadgeIDColumn is also written by the Badge navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarantBadgeIDColumn {
            get { return TypedTable.DeclarantBadgeIDColumn; }
        }

        /// <summary>
        /// The 'DeclarantBadgeID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? DeclarantBadgeID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("DeclarantBadgeID", delegate { return GetDeclarantBadgeIDImpl(); }, out __result)) return __result;
                return GetDeclarantBadgeIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("DeclarantBadgeID", value, SetDeclarantBadgeIDImpl)) return;
				SetDeclarantBadgeIDImpl(value);
			}
	    }
            
        private System.Guid? GetDeclarantBadgeIDImpl() {
            return (System.Guid?)this.GetColumnValue(DeclarantBadgeIDColumn, typeof(System.Guid), true);
        }
		
        private void SetDeclarantBadgeIDImpl(System.Guid? value) {
            this.SetColumnValue(DeclarantBadgeIDColumn, value);
        }

        /// <summary>
        /// OfficeOfExitIDColumn is also written by the OfficeOfExit navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn OfficeOfExitIDColumn {
            get { return TypedTable.OfficeOfExitIDColumn; }
        }

        /// <summary>
        /// The 'OfficeOfExitID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? OfficeOfExitID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("OfficeOfExitID", delegate { return GetOfficeOfExitIDImpl(); }, out __result)) return __result;
                return GetOfficeOfExitIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("OfficeOfExitID", value, SetOfficeOfExitIDImpl)) return;
				SetOfficeOfExitIDImpl(value);
			}
	    }
            
        private System.Guid? GetOfficeOfExitIDImpl() {
            return (System.Guid?)this.GetColumnValue(OfficeOfExitIDColumn, typeof(System.Guid), true);
        }
		
        private void SetOfficeOfExitIDImpl(System.Guid? value) {
            this.SetColumnValue(OfficeOfExitIDColumn, value);
        }

        /// <summary>
        /// DispatchCountryIDColumn is also written by the DispatchCountry navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DispatchCountryIDColumn {
            get { return TypedTable.DispatchCountryIDColumn; }
        }

        /// <summary>
        /// The 'DispatchCountryID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? DispatchCountryID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("DispatchCountryID", delegate { return GetDispatchCountryIDImpl(); }, out __result)) return __result;
                return GetDispatchCountryIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("DispatchCountryID", value, SetDispatchCountryIDImpl)) return;
				SetDispatchCountryIDImpl(value);
			}
	    }
            
        private System.Guid? GetDispatchCountryIDImpl() {
            return (System.Guid?)this.GetColumnValue(DispatchCountryIDColumn, typeof(System.Guid), true);
        }
		
        private void SetDispatchCountryIDImpl(System.Guid? value) {
            this.SetColumnValue(DispatchCountryIDColumn, value);
        }

        /// <summary>
        /// DestinationCountryIDColumn is also written by the DestinationCountry navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DestinationCountryIDColumn {
            get { return TypedTable.DestinationCountryIDColumn; }
        }

        /// <summary>
        /// The 'DestinationCountryID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? DestinationCountryID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("DestinationCountryID", delegate { return GetDestinationCountryIDImpl(); }, out __result)) return __result;
                return GetDestinationCountryIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("DestinationCountryID", value, SetDestinationCountryIDImpl)) return;
				SetDestinationCountryIDImpl(value);
			}
	    }
            
        private System.Guid? GetDestinationCountryIDImpl() {
            return (System.Guid?)this.GetColumnValue(DestinationCountryIDColumn, typeof(System.Guid), true);
        }
		
        private void SetDestinationCountryIDImpl(System.Guid? value) {
            this.SetColumnValue(DestinationCountryIDColumn, value);
        }

        /// <summary>
        /// TransportCountryIDColumn is also written by the TransportCountry navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportCountryIDColumn {
            get { return TypedTable.TransportCountryIDColumn; }
        }

        /// <summary>
        /// The 'TransportCountryID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? TransportCountryID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("TransportCountryID", delegate { return GetTransportCountryIDImpl(); }, out __result)) return __result;
                return GetTransportCountryIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("TransportCountryID", value, SetTransportCountryIDImpl)) return;
				SetTransportCountryIDImpl(value);
			}
	    }
            
        private System.Guid? GetTransportCountryIDImpl() {
            return (System.Guid?)this.GetColumnValue(TransportCountryIDColumn, typeof(System.Guid), true);
        }
		
        private void SetTransportCountryIDImpl(System.Guid? value) {
            this.SetColumnValue(TransportCountryIDColumn, value);
        }

        /// <summary>
        /// GoodsLocationShedIDColumn is also written by the GoodsLocationShed navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GoodsLocationShedIDColumn {
            get { return TypedTable.GoodsLocationShedIDColumn; }
        }

        /// <summary>
        /// The 'GoodsLocationShedID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? GoodsLocationShedID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("GoodsLocationShedID", delegate { return GetGoodsLocationShedIDImpl(); }, out __result)) return __result;
                return GetGoodsLocationShedIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("GoodsLocationShedID", value, SetGoodsLocationShedIDImpl)) return;
				SetGoodsLocationShedIDImpl(value);
			}
	    }
            
        private System.Guid? GetGoodsLocationShedIDImpl() {
            return (System.Guid?)this.GetColumnValue(GoodsLocationShedIDColumn, typeof(System.Guid), true);
        }
		
        private void SetGoodsLocationShedIDImpl(System.Guid? value) {
            this.SetColumnValue(GoodsLocationShedIDColumn, value);
        }

        /// <summary>
        /// TypeSubDivisionsIDColumn is also written by the SubDivision navigation. Its property is
        /// a non-nullable Guid, read with the flag false.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TypeSubDivisionsIDColumn {
            get { return TypedTable.TypeSubDivisionsIDColumn; }
        }

        /// <summary>
        /// The 'TypeSubDivisionsID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid TypeSubDivisionsID {
            get {
                System.Guid __result;
                if(this.GetInterceptor<System.Guid>("TypeSubDivisionsID", delegate { return GetTypeSubDivisionsIDImpl(); }, out __result)) return __result;
                return GetTypeSubDivisionsIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid>("TypeSubDivisionsID", value, SetTypeSubDivisionsIDImpl)) return;
				SetTypeSubDivisionsIDImpl(value);
			}
	    }
            
        /// <summary>
        /// Casts straight to Guid, so a null from GetColumnValue would throw during unboxing,
        /// exactly as for DeclarationID.
        /// </summary>
        private System.Guid GetTypeSubDivisionsIDImpl() {
            return (System.Guid)this.GetColumnValue(TypeSubDivisionsIDColumn, typeof(System.Guid), false);
        }
		
        private void SetTypeSubDivisionsIDImpl(System.Guid value) {
            this.SetColumnValue(TypeSubDivisionsIDColumn, value);
        }

        /// <summary>
        /// DeclarationTypeIDColumn has no navigation property in this class. It changes only
        /// through DeclarationTypeID.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationTypeIDColumn {
            get { return TypedTable.DeclarationTypeIDColumn; }
        }

        /// <summary>
        /// The 'DeclarationTypeID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid DeclarationTypeID {
            get {
                System.Guid __result;
                if(this.GetInterceptor<System.Guid>("DeclarationTypeID", delegate { return GetDeclarationTypeIDImpl(); }, out __result)) return __result;
                return GetDeclarationTypeIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid>("DeclarationTypeID", value, SetDeclarationTypeIDImpl)) return;
				SetDeclarationTypeIDImpl(value);
			}
	    }
            
        /// <summary>
        /// Non-nullable read: the flag is false and the cast is to Guid.
        /// </summary>
        private System.Guid GetDeclarationTypeIDImpl() {
            return (System.Guid)this.GetColumnValue(DeclarationTypeIDColumn, typeof(System.Guid), false);
        }
		
        private void SetDeclarationTypeIDImpl(System.Guid value) {
            this.SetColumnValue(DeclarationTypeIDColumn, value);
        }

        /// <summary>
        /// TotalPackagesColumn backs an Int32? property. The type passed to GetColumnValue is the
        /// plain Int32.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalPackagesColumn {
            get { return TypedTable.TotalPackagesColumn; }
        }

        /// <summary>
        /// The 'TotalPackages'. 
        /// </summary>
        [DBDataType(typeof(System.Int32))]
	    public virtual System.Int32? TotalPackages {
            get {
                System.Int32? __result;
                if(this.GetInterceptor<System.Int32?>("TotalPackages", delegate { return GetTotalPackagesImpl(); }, out __result)) return __result;
                return GetTotalPackagesImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Int32?>("TotalPackages", value, SetTotalPackagesImpl)) return;
				SetTotalPackagesImpl(value);
			}
	    }
            
        private System.Int32? GetTotalPackagesImpl() {
            // A null result casts to an Int32? with no value. A stored number such as 12 comes
            // back as 12 wrapped in Int32?.
            return (System.Int32?)this.GetColumnValue(TotalPackagesColumn, typeof(System.Int32), true);
        }
		
        private void SetTotalPackagesImpl(System.Int32? value) {
            this.SetColumnValue(TotalPackagesColumn, value);
        }

        /// <summary>
        /// TraderReference carries MaxTextLength(21). The setter passes the string to
        /// SetColumnValue unchanged, with no trimming or length check in this class.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TraderReferenceColumn {
            get { return TypedTable.TraderReferenceColumn; }
        }

        /// <summary>
        /// The 'TraderReference'. Maximum length: 21
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(21)]
	    public virtual System.String TraderReference {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("TraderReference", delegate { return GetTraderReferenceImpl(); }, out __result)) return __result;
                return GetTraderReferenceImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("TraderReference", value, SetTraderReferenceImpl)) return;
				SetTraderReferenceImpl(value);
			}
	    }
            
        private System.String GetTraderReferenceImpl() {
            // Strings are reference types, so a null from GetColumnValue casts to null directly.
            // The flag true matches this column's nullable descriptor.
            return (System.String)this.GetColumnValue(TraderReferenceColumn, typeof(System.String), true);
        }
		
        private void SetTraderReferenceImpl(System.String value) {
            this.SetColumnValue(TraderReferenceColumn, value);
        }

        /// <summary>
        /// InvoiceAmountColumn holds a Decimal?. Its currency is kept separately in
        /// InvoiceAmountCurrencyIDColumn, and nothing in this class ties the two values together.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InvoiceAmountColumn {
            get { return TypedTable.InvoiceAmountColumn; }
        }

        /// <summary>
        /// The 'InvoiceAmount'. 
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
	    public virtual System.Decimal? InvoiceAmount {
            get {
                System.Decimal? __result;
                if(this.GetInterceptor<System.Decimal?>("InvoiceAmount", delegate { return GetInvoiceAmountImpl(); }, out __result)) return __result;
                return GetInvoiceAmountImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Decimal?>("InvoiceAmount", value, SetInvoiceAmountImpl)) return;
				SetInvoiceAmountImpl(value);
			}
	    }
            
        private System.Decimal? GetInvoiceAmountImpl() {
            return (System.Decimal?)this.GetColumnValue(InvoiceAmountColumn, typeof(System.Decimal), true);
        }
		
        private void SetInvoiceAmountImpl(System.Decimal? value) {
            this.SetColumnValue(InvoiceAmountColumn, value);
        }

        /// <summary>
        /// GoodsLocationIDColumn is also written by the GoodsLocation navigation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GoodsLocationIDColumn {
            get { return TypedTable.GoodsLocationIDColumn; }
        }

        /// <summary>
        /// The 'GoodsLocationID'. 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? GoodsLocationID {
            get {
                System.Guid? __result;
                if(this.GetInterceptor<System.Guid?>("GoodsLocationID", delegate { return GetGoodsLocationIDImpl(); }, out __result)) return __result;
                return GetGoodsLocationIDImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Guid?>("GoodsLocationID", value, SetGoodsLocationIDImpl)) return;
				SetGoodsLocationIDImpl(value);
			}
	    }
            
        private System.Guid? GetGoodsLocationIDImpl() {
            return (System.Guid?)this.GetColumnValue(GoodsLocationIDColumn, typeof(System.Guid), true);
        }
		
        private void SetGoodsLocationIDImpl(System.Guid? value) {
            this.SetColumnValue(GoodsLocationIDColumn, value);
        }

        /// <summary>
        /// DeclarationUcr carries MaxTextLength(35). The setter stores the string as given.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationUcrColumn {
            get { return TypedTable.DeclarationUcrColumn; }
        }

        /// <summary>
        /// The 'DeclarationUcr'. Maximum length: 35
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(35)]
	    public virtual System.String DeclarationUcr {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("DeclarationUcr", delegate { return GetDeclarationUcrImpl(); }, out __result)) return __result;
                return GetDeclarationUcrImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("DeclarationUcr", value, SetDeclarationUcrImpl)) return;
				SetDeclarationUcrImpl(value);
			}
	    }
            
        private System.String GetDeclarationUcrImpl() {
            return (System.String)this.GetColumnValue(DeclarationUcrColumn, typeof(System.String), true);
        }
		
        private void SetDeclarationUcrImpl(System.String value) {
            this.SetColumnValue(DeclarationUcrColumn, value);
        }

        /// <summary>
        /// The part number carries MaxTextLength(4). The property and column use the same spelling
        /// as its descriptor.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclartionUcrPartNumberColumn {
            get { return TypedTable.DeclartionUcrPartNumberColumn; }
        }

        /// <summary>
        /// The 'DeclartionUcrPartNumber'. Maximum length: 4
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(4)]
	    public virtual System.String DeclartionUcrPartNumber {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("DeclartionUcrPartNumber", delegate { return GetDeclartionUcrPartNumberImpl(); }, out __result)) return __result;
                return GetDeclartionUcrPartNumberImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("DeclartionUcrPartNumber", value, SetDeclartionUcrPartNumberImpl)) return;
				SetDeclartionUcrPartNumberImpl(value);
			}
	    }
            
        private System.String GetDeclartionUcrPartNumberImpl() {
            return (System.String)this.GetColumnValue(DeclartionUcrPartNumberColumn, typeof(System.String), true);
        }
		
        private void SetDeclartionUcrPartNumberImpl(System.String value) {
            this.SetColumnValue(DeclartionUcrPartNumberColumn, value);
        }

        /// <summary>
        /// MasterUcr carries MaxTextLength(35), the same limit as DeclarationUcr. The two are
        /// stored in separate columns.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn MasterUcrColumn {
            get { return TypedTable.MasterUcrColumn; }
        }

        /// <summary>
        /// The 'MasterUcr'. Maximum length: 35
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(35)]
	    public virtual System.String MasterUcr {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("MasterUcr", delegate { return GetMasterUcrImpl(); }, out __result)) return __result;
                return GetMasterUcrImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("MasterUcr", value, SetMasterUcrImpl)) return;
				SetMasterUcrImpl(value);
			}
	    }
            
        private System.String GetMasterUcrImpl() {
            return (System.String)this.GetColumnValue(MasterUcrColumn, typeof(System.String), true);
        }
		
        private void SetMasterUcrImpl(System.String value) {
            this.SetColumnValue(MasterUcrColumn, value);
        }

        /// <summary>
        /// RegisteredConsigneeEori carries MaxTextLength(14), the same as the other two EORI
        /// strings in this class.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RegisteredConsigneeEoriColumn {
            get { return TypedTable.RegisteredConsigneeEoriColumn; }
        }

        /// <summary>
        /// The 'RegisteredConsigneeEori'. Maximum length: 14
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(14)]
	    public virtual System.String RegisteredConsigneeEori {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("RegisteredConsigneeEori", delegate { return GetRegisteredConsigneeEoriImpl(); }, out __result)) return __result;
                return GetRegisteredConsigneeEoriImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("RegisteredConsigneeEori", value, SetRegisteredConsigneeEoriImpl)) return;
				SetRegisteredConsigneeEoriImpl(value);
			}
	    }
            
        private System.String GetRegisteredConsigneeEoriImpl() {
            return (System.String)this.GetColumnValue(RegisteredConsigneeEoriColumn, typeof(System.String), true);
        }
		
        private void SetRegisteredConsigneeEoriImpl(System.String value) {
            this.SetColumnValue(RegisteredConsigneeEoriColumn, value);
        }

        /// <summary>
        /// GovernmentContractorEori carries MaxTextLength(14) and is stored as given.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GovernmentContractorEoriColumn {
            get { return TypedTable.GovernmentContractorEoriColumn; }
        }

        /// <summary>
        /// The 'GovernmentContractorEori'. Maximum length: 14
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(14)]
	    public virtual System.String GovernmentContractorEori {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("GovernmentContractorEori", delegate { return GetGovernmentContractorEoriImpl(); }, out __result)) return __result;
                return GetGovernmentContractorEoriImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("GovernmentContractorEori", value, SetGovernmentContractorEoriImpl)) return;
				SetGovernmentContractorEoriImpl(value);
			}
	    }
            
        private System.String GetGovernmentContractorEoriImpl() {
            return (System.String)this.GetColumnValue(GovernmentContractorEoriColumn, typeof(System.String), true);
        }
		
        private void SetGovernmentContractorEoriImpl(System.String value) {
            this.SetColumnValue(GovernmentContractorEoriColumn, value);
        }

        /// <summary>
        /// FirstDefermentNumber carries MaxTextLength(7). Its prefix is a separate Guid column,
        /// FirstDefermentPrefixIDColumn.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FirstDefermentNumberColumn {
            get { return TypedTable.FirstDefermentNumberColumn; }
        }

        /// <summary>
        /// The 'FirstDefermentNumber'. Maximum length: 7
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(7)]
	    public virtual System.String FirstDefermentNumber {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("FirstDefermentNumber", delegate { return GetFirstDefermentNumberImpl(); }, out __result)) return __result;
                return GetFirstDefermentNumberImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("FirstDefermentNumber", value, SetFirstDefermentNumberImpl)) return;
				SetFirstDefermentNumberImpl(value);
			}
	    }
            
        private System.String GetFirstDefermentNumberImpl() {
            return (System.String)this.GetColumnValue(FirstDefermentNumberColumn, typeof(System.String), true);
        }
		
        private void SetFirstDefermentNumberImpl(System.String value) {
            this.SetColumnValue(FirstDefermentNumberColumn, value);
        }

        /// <summary>
        /// SecondDefermentNumber carries MaxTextLength(7). Its prefix is stored in
        /// SecondDefermentPrefixIDColumn.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SecondDefermentNumberColumn {
            get { return TypedTable.SecondDefermentNumberColumn; }
        }

        /// <summary>
        /// The 'SecondDefermentNumber'. Maximum length: 7
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(7)]
	    public virtual System.String SecondDefermentNumber {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("SecondDefermentNumber", delegate { return GetSecondDefermentNumberImpl(); }, out __result)) return __result;
                return GetSecondDefermentNumberImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("SecondDefermentNumber", value, SetSecondDefermentNumberImpl)) return;
				SetSecondDefermentNumberImpl(value);
			}
	    }
            
        private System.String GetSecondDefermentNumberImpl() {
            return (System.String)this.GetColumnValue(SecondDefermentNumberColumn, typeof(System.String), true);
        }
		
        private void SetSecondDefermentNumberImpl(System.String value) {
            this.SetColumnValue(SecondDefermentNumberColumn, value);
        }

        /// <summary>
        /// TaxPointAcceptanceTimeColumn holds a DateTime?. The value is stored as given, with no
        /// time-zone or kind conversion in this class.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TaxPointAcceptanceTimeColumn {
            get { return TypedTable.TaxPointAcceptanceTimeColumn; }
        }

        /// <summary>
        /// The 'TaxPointAcceptanceTime'. 
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
	    public virtual System.DateTime? TaxPointAcceptanceTime {
            get {
                System.DateTime? __result;
                if(this.GetInterceptor<System.DateTime?>("TaxPointAcceptanceTime", delegate { return GetTaxPointAcceptanceTimeImpl(); }, out __result)) return __result;
                return GetTaxPointAcceptanceTimeImpl();
            }
		    set { 
                if (this.SetInterceptor<System.DateTime?>("TaxPointAcceptanceTime", value, SetTaxPointAcceptanceTimeImpl)) return;
				SetTaxPointAcceptanceTimeImpl(value);
			}
	    }
            
        private System.DateTime? GetTaxPointAcceptanceTimeImpl() {
            return (System.DateTime?)this.GetColumnValue(TaxPointAcceptanceTimeColumn, typeof(System.DateTime), true);
        }
		
        private void SetTaxPointAcceptanceTimeImpl(System.DateTime? value) {
            this.SetColumnValue(TaxPointAcceptanceTimeColumn, value);
        }

        /// <summary>
        /// RequireRouteFColumn holds a Boolean?, so it has three states: true, false and no value.
        /// IsTest, by contrast, is a plain Boolean.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RequireRouteFColumn {
            get { return TypedTable.RequireRouteFColumn; }
        }

        /// <summary>
        /// The 'RequireRouteF'. 
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
	    public virtual System.Boolean? RequireRouteF {
            get {
                System.Boolean? __result;
                if(this.GetInterceptor<System.Boolean?>("RequireRouteF", delegate { return GetRequireRouteFImpl(); }, out __result)) return __result;
                return GetRequireRouteFImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Boolean?>("RequireRouteF", value, SetRequireRouteFImpl)) return;
				SetRequireRouteFImpl(value);
			}
	    }
            
        private System.Boolean? GetRequireRouteFImpl() {
            // A null result becomes a Boolean? with no value. Callers that test it with == true
            // treat that state the same as false.
            return (System.Boolean?)this.GetColumnValue(RequireRouteFColumn, typeof(System.Boolean), true);
        }
		
        private void SetRequireRouteFImpl(System.Boolean? value) {
            this.SetColumnValue(RequireRouteFColumn, value);
        }

        /// <summary>
        /// TransportIdentification carries MaxTextLength(27), the same limit as
        /// TransportIdentityInland.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportIdentificationColumn {
            get { return TypedTable.TransportIdentificationColumn; }
        }

        /// <summary>
        /// The 'TransportIdentification'. Maximum length: 27
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(27)]
	    public virtual System.String TransportIdentification {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("TransportIdentification", delegate { return GetTransportIdentificationImpl(); }, out __result)) return __result;
                return GetTransportIdentificationImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("TransportIdentification", value, SetTransportIdentificationImpl)) return;
				SetTransportIdentificationImpl(value);
			}
	    }
            
        private System.String GetTransportIdentificationImpl() {
            return (System.String)this.GetColumnValue(TransportIdentificationColumn, typeof(System.String), true);
        }
		
        private void SetTransportIdentificationImpl(System.String value) {
            this.SetColumnValue(TransportIdentificationColumn, value);
        }

        /// <summary>
        /// GoodsArrivalInland is a DateTime? column. This class does not compare it with
        /// GoodsDepartureInland or GoodsDepartureDate.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GoodsArrivalInlandColumn {
            get { return TypedTable.GoodsArrivalInlandColumn; }
        }

        /// <summary>
        /// The 'GoodsArrivalInland'. 
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
	    public virtual System.DateTime? GoodsArrivalInland {
            get {
                System.DateTime? __result;
                if(this.GetInterceptor<System.DateTime?>("GoodsArrivalInland", delegate { return GetGoodsArrivalInlandImpl(); }, out __result)) return __result;
                return GetGoodsArrivalInlandImpl();
            }
		    set { 
                if (this.SetInterceptor<System.DateTime?>("GoodsArrivalInland", value, SetGoodsArrivalInlandImpl)) return;
				SetGoodsArrivalInlandImpl(value);
			}
	    }
            
        private System.DateTime? GetGoodsArrivalInlandImpl() {
            return (System.DateTime?)this.GetColumnValue(GoodsArrivalInlandColumn, typeof(System.DateTime), true);
        }
		
        private void SetGoodsArrivalInlandImpl(System.DateTime? value) {
            this.SetColumnValue(GoodsArrivalInlandColumn, value);
        }

        /// <summary>
        /// GoodsDepartureInland is a DateTime? column, independent of GoodsDepartureDate below.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GoodsDepartureInlandColumn {
            get { return TypedTable.GoodsDepartureInlandColumn; }
        }

        /// <summary>
        /// The 'GoodsDepartureInland'. 
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
	    public virtual System.DateTime? GoodsDepartureInland {
            get {
                System.DateTime? __result;
                if(this.GetInterceptor<System.DateTime?>("GoodsDepartureInland", delegate { return GetGoodsDepartureInlandImpl(); }, out __result)) return __result;
                return GetGoodsDepartureInlandImpl();
            }
		    set { 
                if (this.SetInterceptor<System.DateTime?>("GoodsDepartureInland", value, SetGoodsDepartureInlandImpl)) return;
				SetGoodsDepartureInlandImpl(value);
			}
	    }
            
        private System.DateTime? GetGoodsDepartureInlandImpl() {
            return (System.DateTime?)this.GetColumnValue(GoodsDepartureInlandColumn, typeof(System.DateTime), true);
        }
		
        private void SetGoodsDepartureInlandImpl(System.DateTime? value) {
            this.SetColumnValue(GoodsDepartureInlandColumn, value);
        }

        /// <summary>
        /// GoodsDepartureDate is a DateTime? column. The name says date, but the stored type is a
        /// full DateTime.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GoodsDepartureDateColumn {
            get { return TypedTable.GoodsDepartureDateColumn; }
        }

        /// <summary>
        /// The 'GoodsDepartureDate'. 
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
	    public virtual System.DateTime? GoodsDepartureDate {
            get {
                System.DateTime? __result;
                if(this.GetInterceptor<System.DateTime?>("GoodsDepartureDate", delegate { return GetGoodsDepartureDateImpl(); }, out __result)) return __result;
                return GetGoodsDepartureDateImpl();
            }
		    set { 
                if (this.SetInterceptor<System.DateTime?>("GoodsDepartureDate", value, SetGoodsDepartureDateImpl)) return;
				SetGoodsDepartureDateImpl(value);
			}
	    }
            
        private System.DateTime? GetGoodsDepartureDateImpl() {
            return (System.DateTime?)this.GetColumnValue(GoodsDepartureDateColumn, typeof(System.DateTime), true);
        }
		
        private void SetGoodsDepartureDateImpl(System.DateTime? value) {
            this.SetColumnValue(GoodsDepartureDateColumn, value);
        }

        /// <summary>
        /// RegisteredConsignorEori carries MaxTextLength(14) and is stored as given.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RegisteredConsignorEoriColumn {
            get { return TypedTable.RegisteredConsignorEoriColumn; }
        }

        /// <summary>
        /// The 'RegisteredConsignorEori'. Maximum length: 14
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(14)]
	    public virtual System.String RegisteredConsignorEori {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("RegisteredConsignorEori", delegate { return GetRegisteredConsignorEoriImpl(); }, out __result)) return __result;
                return GetRegisteredConsignorEoriImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("RegisteredConsignorEori", value, SetRegisteredConsignorEoriImpl)) return;
				SetRegisteredConsignorEoriImpl(value);
			}
	    }
            
        private System.String GetRegisteredConsignorEoriImpl() {
            return (System.String)this.GetColumnValue(RegisteredConsignorEoriColumn, typeof(System.String), true);
        }
		
        private void SetRegisteredConsignorEoriImpl(System.String value) {
            this.SetColumnValue(RegisteredConsignorEoriColumn, value);
        }

        /// <summary>
        /// TransportIdentityInland carries MaxTextLength(27) and is stored separately from
        /// TransportIdentification.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportIdentityInlandColumn {
            get { return TypedTable.TransportIdentityInlandColumn; }
        }

        /// <summary>
        /// The 'TransportIdentityInland'. Maximum length: 27
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(27)]
	    public virtual System.String TransportIdentityInland {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("TransportIdentityInland", delegate { return GetTransportIdentityInlandImpl(); }, out __result)) return __result;
                return GetTransportIdentityInlandImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("TransportIdentityInland", value, SetTransportIdentityInlandImpl)) return;
				SetTransportIdentityInlandImpl(value);
			}
	    }
            
        private System.String GetTransportIdentityInlandImpl() {
            return (System.String)this.GetColumnValue(TransportIdentityInlandColumn, typeof(System.String), true);
        }
		
        private void SetTransportIdentityInlandImpl(System.String value) {
            this.SetColumnValue(TransportIdentityInlandColumn, value);
        }

        /// <summary>
        /// NetMassColumn holds a Double?, the only floating-point column in this class. The amounts
        /// use Decimal.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NetMassColumn {
            get { return TypedTable.NetMassColumn; }
        }

        /// <summary>
        /// The 'NetMass'. 
        /// </summary>
        [DBDataType(typeof(System.Double))]
	    public virtual System.Double? NetMass {
            get {
                System.Double? __result;
                if(this.GetInterceptor<System.Double?>("NetMass", delegate { return GetNetMassImpl(); }, out __result)) return __result;
                return GetNetMassImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Double?>("NetMass", value, SetNetMassImpl)) return;
				SetNetMassImpl(value);
			}
	    }
            
        private System.Double? GetNetMassImpl() {
            return (System.Double?)this.GetColumnValue(NetMassColumn, typeof(System.Double), true);
        }
		
        private void SetNetMassImpl(System.Double? value) {
            this.SetColumnValue(NetMassColumn, value);
        }

        /// <summary>
        /// IsTestColumn is non-nullable. The getter reads with the flag false and casts straight to
        /// Boolean.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsTestColumn {
            get { return TypedTable.IsTestColumn; }
        }

        /// <summary>
        /// The 'IsTest'. 
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
	    public virtual System.Boolean IsTest {
            get {
                System.Boolean __result;
                if(this.GetInterceptor<System.Boolean>("IsTest", delegate { return GetIsTestImpl(); }, out __result)) return __result;
                return GetIsTestImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Boolean>("IsTest", value, SetIsTestImpl)) return;
				SetIsTestImpl(value);
			}
	    }
            
        private System.Boolean GetIsTestImpl() {
            // Unboxing a null into Boolean throws, so this read succeeds only when the column
            // returns a boxed Boolean.
            return (System.Boolean)this.GetColumnValue(IsTestColumn, typeof(System.Boolean), false);
        }
		
        private void SetIsTestImpl(System.Boolean value) {
            this.SetColumnValue(IsTestColumn, value);
        }

        /// <summary>
        /// CustomerReference carries MaxTextLength(21), the same as TraderReference.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CustomerReferenceColumn {
            get { return TypedTable.CustomerReferenceColumn; }
        }

        /// <summary>
        /// The 'CustomerReference'. Maximum length: 21
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(21)]
	    public virtual System.String CustomerReference {
            get {
                System.String __result;
                if(this.GetInterceptor<System.String>("CustomerReference", delegate { return GetCustomerReferenceImpl(); }, out __result)) return __result;
                return GetCustomerReferenceImpl();
            }
		    set { 
                if (this.SetInterceptor<System.String>("CustomerReference", value, SetCustomerReferenceImpl)) return;
				SetCustomerReferenceImpl(value);
			}
	    }
            
        private System.String GetCustomerReferenceImpl() {
            return (System.String)this.GetColumnValue(CustomerReferenceColumn, typeof(System.String), true);
        }
		
        private void SetCustomerReferenceImpl(System.String value) {
            this.SetColumnValue(CustomerReferenceColumn, value);
        }

        /// <summary>
        /// ExportInvoiceAmount is a Decimal? column, stored as given.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ExportInvoiceAmountColumn {
            get { return TypedTable.ExportInvoiceAmountColumn; }
        }

        /// <summary>
        /// The 'ExportInvoiceAmount'. 
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
	    public virtual System.Decimal? ExportInvoiceAmount {
            get {
                System.Decimal? __result;
                if(this.GetInterceptor<System.Decimal?>("ExportInvoiceAmount", delegate { return GetExportInvoiceAmountImpl(); }, out __result)) return __result;
                return GetExportInvoiceAmountImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Decimal?>("ExportInvoiceAmount", value, SetExportInvoiceAmountImpl)) return;
				SetExportInvoiceAmountImpl(value);
			}
	    }
            
        private System.Decimal? GetExportInvoiceAmountImpl() {
            return (System.Decimal?)this.GetColumnValue(ExportInvoiceAmountColumn, typeof(System.Decimal), true);
        }
		
        private void SetExportInvoiceAmountImpl(System.Decimal? value) {
            this.SetColumnValue(ExportInvoiceAmountColumn, value);
        }

        /// <summary>
        /// ExportInvoiceAmountInGbp is stored independently. No conversion from ExportInvoiceAmount
        /// happens in this class, so the two values can be set to anything relative to each other.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ExportInvoiceAmountInGbpColumn {
            get { return TypedTable.ExportInvoiceAmountInGbpColumn; }
        }

        /// <summary>
        /// The 'ExportInvoiceAmountInGbp'. 
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
	    public virtual System.Decimal? ExportInvoiceAmountInGbp {
            get {
                System.Decimal? __result;
                if(this.GetInterceptor<System.Decimal?>("ExportInvoiceAmountInGbp", delegate { return GetExportInvoiceAmountInGbpImpl(); }, out __result)) return __result;
                return GetExportInvoiceAmountInGbpImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Decimal?>("ExportInvoiceAmountInGbp", value, SetExportInvoiceAmountInGbpImpl)) return;
				SetExportInvoiceAmountInGbpImpl(value);
			}
	    }
            
        private System.Decimal? GetExportInvoiceAmountInGbpImpl() {
            return (System.Decimal?)this.GetColumnValue(ExportInvoiceAmountInGbpColumn, typeof(System.Decimal), true);
        }
		
        private void SetExportInvoiceAmountInGbpImpl(System.Decimal? value) {
            this.SetColumnValue(ExportInvoiceAmountInGbpColumn, value);
        }

        /// <summary>
        /// ExportAncilliaryCharge is a Decimal? column, separate from both invoice amounts.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ExportAncilliaryChargeColumn {
            get { return TypedTable.ExportAncilliaryChargeColumn; }
        }

        /// <summary>
        /// The 'ExportAncilliaryCharge'. 
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
	    public virtual System.Decimal? ExportAncilliaryCharge {
            get {
                System.Decimal? __result;
                if(this.GetInterceptor<System.Decimal?>("ExportAncilliaryCharge", delegate { return GetExportAncilliaryChargeImpl(); }, out __result)) return __result;
                return GetExportAncilliaryChargeImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Decimal?>("ExportAncilliaryCharge", value, SetExportAncilliaryChargeImpl)) return;
				SetExportAncilliaryChargeImpl(value);
			}
	    }
            
        private System.Decimal? GetExportAncilliaryChargeImpl() {
            return (System.Decimal?)this.GetColumnValue(ExportAncilliaryChargeColumn, typeof(System.Decimal), true);
        }
		
        private void SetExportAncilliaryChargeImpl(System.Decimal? value) {
            this.SetColumnValue(ExportAncilliaryChargeColumn, value);
        }

        /// <summary>
        /// RowVersionColumn is a non-nullable Int32 with a public setter. This class never changes
        /// it on its own when other columns are written.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }

        /// <summary>
        /// The 'RowVersion'. 
        /// </summary>
        [DBDataType(typeof(System.Int32))]
	    public virtual System.Int32 RowVersion {
            get {
                System.Int32 __result;
                if(this.GetInterceptor<System.Int32>("RowVersion", delegate { return GetRowVersionImpl(); }, out __result)) return __result;
                return GetRowVersionImpl();
            }
		    set { 
                if (this.SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl)) return;
				SetRowVersionImpl(value);
			}
	    }
            
        private System.Int32 GetRowVersionImpl() {
            // Non-nullable read: the flag is false and the cast is to Int32, so a null result
            // would throw during unboxing.
            return (System.Int32)this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
        }
		
        private void SetRowVersionImpl(System.Int32 value) {
            // Writes the given number as is; the row class itself neither checks nor increments
            // it.
            this.SetColumnValue(RowVersionColumn, value);
        }
		#endregion //Columns
    }
}
