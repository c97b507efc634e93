namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Class representing the domain model for the server side <c>Country</c> entity type.
    /// <para>
    /// WARNING: This is generated code and should *never* be edited. If changes to this file are required,
    /// corresponding modifications should be made to attributes defined in the EntityModel master file
    /// and the Country domain object re-generated.
    /// </para>
    /// <para>
    /// Each column of this type also has an
    /// <see cref="FensaFen.Persistence.EntityColumn">EntityColumn</see> constant defined for it.
    /// </para>
    /// </summary>
    [System.Serializable()]
    public abstract class CountryDataRow : DeclarationBusinessObjectBase, IRdbEntity {

        /// <summary>
        /// Constructs a new instance of this type.
        /// </summary>
        /// <param name="pRowBuilder">The <c>DataRowBuilder</c> that builds this row.</param>
        protected CountryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        /// <summary>
        /// The <c>DataTable</c> subclass holding this row. This object is IntelliSense enhanced and can optionally be
        /// referred to when using WHERE and ORDERBY clauses using the <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/> method.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public CountryDataTable TypedTable {
            get {
                return (CountryDataTable)base.Table;
            }
        }

        /// <summary>
        /// Retrieves the type of the <c>DataTable</c> subclass holding this type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public static Type GetTableType() {
            return typeof(CountryDataTable);
        }

        /// <summary>
        /// SQL 'WHERE' clause string used in every query to mark this type as non-deleted. See the
        /// <c>SoftDelete</c>, <c>HardDelete</c> and <c>SqlNondeleted</c> attributes on the master file for more
        /// information.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        
        /// <summary>
        /// SQL 'DISTINCT' clause. If true will force 'SELECT DISTINCT' semantics on every query generated for this
        /// type unless specified otherwise in a particular <see cref="EntityGroup"/>.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        
        // Relationship Properties
        
        /// <summary>
        /// CrmDeclarationDefaults entities whose <see cref="CrmDeclarationDefault.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_CrmDeclarationDefault", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<CrmDeclarationDefault> CrmDeclarationDefaults {
            get {
ReadOnlyEntityList<CrmDeclarationDefault> result;
if (this.GetInterceptor<ReadOnlyEntityList<CrmDeclarationDefault>>("CrmDeclarationDefaults", this.GetCrmDeclarationDefaultsImpl, out result))
    return result;
return this.GetCrmDeclarationDefaultsImpl();
            }
        }
        private ReadOnlyEntityList<CrmDeclarationDefault> GetCrmDeclarationDefaultsImpl() {
            return this.GetManagedChildren<CrmDeclarationDefault>(EntityRelations.Country_CrmDeclarationDefault);
        }

        /// <summary>
        /// Items entities whose <see cref="Item.DestinationCountry"/> property refers to this entity.
        /// </summary>
        [RelationProperty("DestinationCountry_Item", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Item> Items {
            get {
ReadOnlyEntityList<Item> result;
if (this.GetInterceptor<ReadOnlyEntityList<Item>>("Items", this.GetItemsImpl, out result))
    return result;
return this.GetItemsImpl();
            }
        }
        private ReadOnlyEntityList<Item> GetItemsImpl() {
            return this.GetManagedChildren<Item>(EntityRelations.DestinationCountry_Item);
        }

        /// <summary>
        /// Items entities whose <see cref="Item.DispatchCountry"/> property refers to this entity.
        /// </summary>
        [RelationProperty("DispatchCountry_Item", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Item> Items_1 {
            get {
ReadOnlyEntityList<Item> result;
if (this.GetInterceptor<ReadOnlyEntityList<Item>>("Items_1", this.GetItems_1Impl, out result))
    return result;
return this.GetItems_1Impl();
            }
        }
        private ReadOnlyEntityList<Item> GetItems_1Impl() {
            return this.GetManagedChildren<Item>(EntityRelations.DispatchCountry_Item);
        }

        /// <summary>
        /// Items entities whose <see cref="Item.OriginCountry"/> property refers to this entity.
        /// </summary>
        [RelationProperty("OriginCountry_Item", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Item> Items_2 {
            get {
ReadOnlyEntityList<Item> result;
if (this.GetInterceptor<ReadOnlyEntityList<Item>>("Items_2", this.GetItems_2Impl, out result))
    return result;
return this.GetItems_2Impl();
            }
        }
        private ReadOnlyEntityList<Item> GetItems_2Impl() {
            return this.GetManagedChildren<Item>(EntityRelations.OriginCountry_Item);
        }

        /// <summary>
        /// Itineraries entities whose <see cref="Itinerary.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_Itinerary", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Itinerary> Itineraries {
            get {
ReadOnlyEntityList<Itinerary> result;
if (this.GetInterceptor<ReadOnlyEntityList<Itinerary>>("Itineraries", this.GetItinerariesImpl, out result))
    return result;
return this.GetItinerariesImpl();
            }
        }
        private ReadOnlyEntityList<Itinerary> GetItinerariesImpl() {
            return this.GetManagedChildren<Itinerary>(EntityRelations.Country_Itinerary);
        }

        /// <summary>
        /// Parties entities whose <see cref="Party.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_Party", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Party> Parties {
            get {
ReadOnlyEntityList<Party> result;
if (this.GetInterceptor<ReadOnlyEntityList<Party>>("Parties", this.GetPartiesImpl, out result))
    return result;
return this.GetPartiesImpl();
            }
        }
        private ReadOnlyEntityList<Party> GetPartiesImpl() {
            return this.GetManagedChildren<Party>(EntityRelations.Country_Party);
        }

        /// <summary>
        /// SadHeaders entities whose <see cref="SadHeader.DestinationCountry"/> property refers to this entity.
        /// </summary>
        [RelationProperty("DestinationCountry_SadHeader", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<SadHeader> SadHeaders {
            get {
ReadOnlyEntityList<SadHeader> result;
if (this.GetInterceptor<ReadOnlyEntityList<SadHeader>>("SadHeaders", this.GetSadHeadersImpl, out result))
    return result;
return this.GetSadHeadersImpl();
            }
        }
        private ReadOnlyEntityList<SadHeader> GetSadHeadersImpl() {
            return this.GetManagedChildren<SadHeader>(EntityRelations.DestinationCountry_SadHeader);
        }

        /// <summary>
        /// SadHeaders entities whose <see cref="SadHeader.DispatchCountry"/> property refers to this entity.
        /// </summary>
        [RelationProperty("DispatchCountry_SadHeader", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<SadHeader> SadHeaders_1 {
            get {
ReadOnlyEntityList<SadHeader> result;
if (this.GetInterceptor<ReadOnlyEntityList<SadHeader>>("SadHeaders_1", this.GetSadHeaders_1Impl, out result))
    return result;
return this.GetSadHeaders_1Impl();
            }
        }
        private ReadOnlyEntityList<SadHeader> GetSadHeaders_1Impl() {
            return this.GetManagedChildren<SadHeader>(EntityRelations.DispatchCountry_SadHeader);
        }

        /// <summary>
        /// SadHeaders entities whose <see cref="SadHeader.TransportCountry"/> property refers to this entity.
        /// </summary>
        [RelationProperty("TransportCountry_SadHeader", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<SadHeader> SadHeaders_2 {
            get {
ReadOnlyEntityList<SadHeader> result;
if (this.GetInterceptor<ReadOnlyEntityList<SadHeader>>("SadHeaders_2", this.GetSadHeaders_2Impl, out result))
    return result;
return this.GetSadHeaders_2Impl();
            }
        }
        private ReadOnlyEntityList<SadHeader> GetSadHeaders_2Impl() {
            return this.GetManagedChildren<SadHeader>(EntityRelations.TransportCountry_SadHeader);
        }

        /// <summary>
        /// Currency. The entity referred to by the <see cref="CurrencyID"/> property of this entity.
        /// </summary>
        [RelationProperty("Currency_Country", QueryDirection.ParentQuery)]
        public virtual Currency Currency {
            get {
Currency result;
if (this.GetInterceptor<Currency>("Currency", this.GetCurrencyImpl, out result))
    return result;
return this.GetCurrencyImpl();
            }
            set {
if (!this.SetInterceptor<Currency>("Currency", value, SetCurrencyImpl))
    SetCurrencyImpl(value);
            }
        }
        private Currency GetCurrencyImpl() {
            return this.GetParent<Currency>(EntityRelations.Currency_Country, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetCurrencyImpl(Currency value) {
            if (value == null) 
                SetNull(CurrencyIDColumn);
            else
                this.SetColumnValue(CurrencyIDColumn, value, value.CurrencyIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Currency"));
        }

        /// <summary>
        /// DeclarantParties entities whose <see cref="DeclarantParty.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_DeclarantParty", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<DeclarantParty> DeclarantParties {
            get {
ReadOnlyEntityList<DeclarantParty> result;
if (this.GetInterceptor<ReadOnlyEntityList<DeclarantParty>>("DeclarantParties", this.GetDeclarantPartiesImpl, out result))
    return result;
return this.GetDeclarantPartiesImpl();
            }
        }
        private ReadOnlyEntityList<DeclarantParty> GetDeclarantPartiesImpl() {
            return this.GetManagedChildren<DeclarantParty>(EntityRelations.Country_DeclarantParty);
        }

        /// <summary>
        /// ConsigneeParties entities whose <see cref="ConsigneeParty.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_ConsigneeParty", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ConsigneeParty> ConsigneeParties {
            get {
ReadOnlyEntityList<ConsigneeParty> result;
if (this.GetInterceptor<ReadOnlyEntityList<ConsigneeParty>>("ConsigneeParties", this.GetConsigneePartiesImpl, out result))
    return result;
return this.GetConsigneePartiesImpl();
            }
        }
        private ReadOnlyEntityList<ConsigneeParty> GetConsigneePartiesImpl() {
            return this.GetManagedChildren<ConsigneeParty>(EntityRelations.Country_ConsigneeParty);
        }

        /// <summary>
        /// ConsignorParties entities whose <see cref="ConsignorParty.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_ConsignorParty", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ConsignorParty> ConsignorParties {
            get {
ReadOnlyEntityList<ConsignorParty> result;
if (this.GetInterceptor<ReadOnlyEntityList<ConsignorParty>>("ConsignorParties", this.GetConsignorPartiesImpl, out result))
    return result;
return this.GetConsignorPartiesImpl();
            }
        }
        private ReadOnlyEntityList<ConsignorParty> GetConsignorPartiesImpl() {
            return this.GetManagedChildren<ConsignorParty>(EntityRelations.Country_ConsignorParty);
        }

        /// <summary>
        /// QuasalixSupervisingOfficeParties entities whose <see cref="QuasalixSupervisingOfficeParty.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_QuasalixSupervisingOfficeParty", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<QuasalixSupervisingOfficeParty> QuasalixSupervisingOfficeParties {
            get {
ReadOnlyEntityList<QuasalixSupervisingOfficeParty> result;
if (this.GetInterceptor<ReadOnlyEntityList<QuasalixSupervisingOfficeParty>>("QuasalixSupervisingOfficeParties", this.GetQuasalixSupervisingOfficePartiesImpl, out result))
    return result;
return this.GetQuasalixSupervisingOfficePartiesImpl();
            }
        }
        private ReadOnlyEntityList<QuasalixSupervisingOfficeParty> GetQuasalixSupervisingOfficePartiesImpl() {
            return this.GetManagedChildren<QuasalixSupervisingOfficeParty>(EntityRelations.Country_QuasalixSupervisingOfficeParty);
        }

        /// <summary>
        /// PremisesParties entities whose <see cref="PremisesParty.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_PremisesParty", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<PremisesParty> PremisesParties {
            get {
ReadOnlyEntityList<PremisesParty> result;
if (this.GetInterceptor<ReadOnlyEntityList<PremisesParty>>("PremisesParties", this.GetPremisesPartiesImpl, out result))
    return result;
return this.GetPremisesPartiesImpl();
            }
        }
        private ReadOnlyEntityList<PremisesParty> GetPremisesPartiesImpl() {
            return this.GetManagedChildren<PremisesParty>(EntityRelations.Country_PremisesParty);
        }

        /// <summary>
        /// QuasalixSupervisingOfficeDefaults entities whose <see cref="QuasalixSupervisingOfficeDefault.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_QuasalixSupervisingOfficeDefault", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<QuasalixSupervisingOfficeDefault> QuasalixSupervisingOfficeDefaults {
            get {
ReadOnlyEntityList<QuasalixSupervisingOfficeDefault> result;
if (this.GetInterceptor<ReadOnlyEntityList<QuasalixSupervisingOfficeDefault>>("QuasalixSupervisingOfficeDefaults", this.GetQuasalixSupervisingOfficeDefaultsImpl, out result))
    return result;
return this.GetQuasalixSupervisingOfficeDefaultsImpl();
            }
        }
        private ReadOnlyEntityList<QuasalixSupervisingOfficeDefault> GetQuasalixSupervisingOfficeDefaultsImpl() {
            return this.GetManagedChildren<QuasalixSupervisingOfficeDefault>(EntityRelations.Country_QuasalixSupervisingOfficeDefault);
        }

        /// <summary>
        /// QuasalixSupervisingOfficeUsers entities whose <see cref="QuasalixSupervisingOfficeUser.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_QuasalixSupervisingOfficeUser", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<QuasalixSupervisingOfficeUser> QuasalixSupervisingOfficeUsers {
            get {
ReadOnlyEntityList<QuasalixSupervisingOfficeUser> result;
if (this.GetInterceptor<ReadOnlyEntityList<QuasalixSupervisingOfficeUser>>("QuasalixSupervisingOfficeUsers", this.GetQuasalixSupervisingOfficeUsersImpl, out result))
    return result;
return this.GetQuasalixSupervisingOfficeUsersImpl();
            }
        }
        private ReadOnlyEntityList<QuasalixSupervisingOfficeUser> GetQuasalixSupervisingOfficeUsersImpl() {
            return this.GetManagedChildren<QuasalixSupervisingOfficeUser>(EntityRelations.Country_QuasalixSupervisingOfficeUser);
        }

        /// <summary>
        /// CountryGroupMemberships entities whose <see cref="CountryGroupMembership.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_CountryGroupMembership", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<CountryGroupMembership> CountryGroupMemberships {
            get {
ReadOnlyEntityList<CountryGroupMembership> result;
if (this.GetInterceptor<ReadOnlyEntityList<CountryGroupMembership>>("CountryGroupMemberships", this.GetCountryGroupMembershipsImpl, out result))
    return result;
return this.GetCountryGroupMembershipsImpl();
            }
        }
        private ReadOnlyEntityList<CountryGroupMembership> GetCountryGroupMembershipsImpl() {
            return this.GetManagedChildren<CountryGroupMembership>(EntityRelations.Country_CountryGroupMembership);
        }

        /// <summary>
        /// Sheds entities whose <see cref="Shed.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_Shed", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Shed> Sheds {
            get {
ReadOnlyEntityList<Shed> result;
if (this.GetInterceptor<ReadOnlyEntityList<Shed>>("Sheds", this.GetShedsImpl, out result))
    return result;
return this.GetShedsImpl();
            }
        }
        private ReadOnlyEntityList<Shed> GetShedsImpl() {
            return this.GetManagedChildren<Shed>(EntityRelations.Country_Shed);
        }

        /// <summary>
        /// UnLocations entities whose <see cref="UnLocation.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_UnLocation", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<UnLocation> UnLocations {
            get {
ReadOnlyEntityList<UnLocation> result;
if (this.GetInterceptor<ReadOnlyEntityList<UnLocation>>("UnLocations", this.GetUnLocationsImpl, out result))
    return result;
return this.GetUnLocationsImpl();
            }
        }
        private ReadOnlyEntityList<UnLocation> GetUnLocationsImpl() {
            return this.GetManagedChildren<UnLocation>(EntityRelations.Country_UnLocation);
        }

        /// <summary>
        /// EuCustomsOffices entities whose <see cref="EuCustomsOffice.Country"/> property refers to this entity.
        /// </summary>
        [RelationProperty("Country_EuCustomsOffice", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<EuCustomsOffice> EuCustomsOffices {
            get {
ReadOnlyEntityList<EuCustomsOffice> result;
if (this.GetInterceptor<ReadOnlyEntityList<EuCustomsOffice>>("EuCustomsOffices", this.GetEuCustomsOfficesImpl, out result))
    return result;
return this.GetEuCustomsOfficesImpl();
            }
        }
        private ReadOnlyEntityList<EuCustomsOffice> GetEuCustomsOfficesImpl() {
            return this.GetManagedChildren<EuCustomsOffice>(EntityRelations.Country_EuCustomsOffice);
        }

        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="CountryID"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryIDColumn {
            get {
                return this.TypedTable.CountryIDColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>CountryID</c> property.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid CountryID {
            get {
Guid result;
if (this.GetInterceptor<Guid>("CountryID", this.GetCountryIDImpl, out result))
    return result;
return this.GetCountryIDImpl();
            }
        }
        private Guid GetCountryIDImpl() {
            return (Guid)this.GetColumnValue(CountryIDColumn, typeof(System.Guid), false);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="CountryName"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryNameColumn {
            get {
                return this.TypedTable.CountryNameColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>CountryName</c> property.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string CountryName {
            get {
string result;
if (this.GetInterceptor<string>("CountryName", this.GetCountryNameImpl, out result))
    return result;
return this.GetCountryNameImpl();
            }
            set {
if (!this.SetInterceptor<string>("CountryName", value, SetCountryNameImpl))
    SetCountryNameImpl(value);
            }
        }
        private string GetCountryNameImpl() {
            return (string)this.GetColumnValue(CountryNameColumn, typeof(string), false);
        }
        private void SetCountryNameImpl(string value) {
            this.SetColumnValue(CountryNameColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="IsoCode"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsoCodeColumn {
            get {
                return this.TypedTable.IsoCodeColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>IsoCode</c> property.
        /// </summary>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
        public virtual string IsoCode {
            get {
string result;
if (this.GetInterceptor<string>("IsoCode", this.GetIsoCodeImpl, out result))
    return result;
return this.GetIsoCodeImpl();
            }
            set {
if (!this.SetInterceptor<string>("IsoCode", value, SetIsoCodeImpl))
    SetIsoCodeImpl(value);
            }
        }
        private string GetIsoCodeImpl() {
            return (string)this.GetColumnValue(IsoCodeColumn, typeof(string), false);
        }
        private void SetIsoCodeImpl(string value) {
            this.SetColumnValue(IsoCodeColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="ChiefCode"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ChiefCodeColumn {
            get {
                return this.TypedTable.ChiefCodeColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>ChiefCode</c> property.
        /// </summary>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
        public virtual string ChiefCode {
            get {
string result;
if (this.GetInterceptor<string>("ChiefCode", this.GetChiefCodeImpl, out result))
    return result;
return this.GetChiefCodeImpl();
            }
            set {
if (!this.SetInterceptor<string>("ChiefCode", value, SetChiefCodeImpl))
    SetChiefCodeImpl(value);
            }
        }
        private string GetChiefCodeImpl() {
            return (string)this.GetColumnValue(ChiefCodeColumn, typeof(string), false);
        }
        private void SetChiefCodeImpl(string value) {
            this.SetColumnValue(ChiefCodeColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="EuCode"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn EuCodeColumn {
            get {
                return this.TypedTable.EuCodeColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>EuCode</c> property.
        /// </summary>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
        public virtual string EuCode {
            get {
string result;
if (this.GetInterceptor<string>("EuCode", this.GetEuCodeImpl, out result))
    return result;
return this.GetEuCodeImpl();
            }
            set {
if (!this.SetInterceptor<string>("EuCode", value, SetEuCodeImpl))
    SetEuCodeImpl(value);
            }
        }
        private string GetEuCodeImpl() {
            return (string)this.GetColumnValue(EuCodeColumn, typeof(string), false);
        }
        private void SetEuCodeImpl(string value) {
            this.SetColumnValue(EuCodeColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="Notes"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NotesColumn {
            get {
                return this.TypedTable.NotesColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>Notes</c> property.
        /// </summary>
        [MaxTextLength(1073741823)]
        [DBDataType(typeof(string))]
        public virtual string Notes {
            get {
string result;
if (this.GetInterceptor<string>("Notes", this.GetNotesImpl, out result))
    return result;
return this.GetNotesImpl();
            }
            set {
if (!this.SetInterceptor<string>("Notes", value, SetNotesImpl))
    SetNotesImpl(value);
            }
        }
        private string GetNotesImpl() {
            return (string)this.GetColumnValue(NotesColumn, typeof(string), true);
        }
        private void SetNotesImpl(string value) {
            this.SetColumnValue(NotesColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="CurrencyID"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CurrencyIDColumn {
            get {
                return this.TypedTable.CurrencyIDColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>CurrencyID</c> property.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid? CurrencyID {
            get {
Guid? result;
if (this.GetInterceptor<Guid?>("CurrencyID", this.GetCurrencyIDImpl, out result))
    return result;
return this.GetCurrencyIDImpl();
            }
            set {
if (!this.SetInterceptor<Guid?>("CurrencyID", value, SetCurrencyIDImpl))
    SetCurrencyIDImpl(value);
            }
        }
        private Guid? GetCurrencyIDImpl() {
            return (Guid?)this.GetColumnValue(CurrencyIDColumn, typeof(System.Guid), true);
        }
        private void SetCurrencyIDImpl(Guid? value) {
            this.SetColumnValue(CurrencyIDColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="CreatedOn"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn {
            get {
                return this.TypedTable.CreatedOnColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>CreatedOn</c> property.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn {
            get {
DateTime result;
if (this.GetInterceptor<DateTime>("CreatedOn", this.GetCreatedOnImpl, out result))
    return result;
return this.GetCreatedOnImpl();
            }
            set {
if (!this.SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl))
    SetCreatedOnImpl(value);
            }
        }
        private System.DateTime GetCreatedOnImpl() {
            return (System.DateTime)this.GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
        }
        private void SetCreatedOnImpl(System.DateTime value) {
            this.SetColumnValue(CreatedOnColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="CreatedByID"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByIDColumn {
            get {
                return this.TypedTable.CreatedByIDColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>CreatedByID</c> property.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid? CreatedByID {
            get {
Guid? result;
if (this.GetInterceptor<Guid?>("CreatedByID", this.GetCreatedByIDImpl, out result))
    return result;
return this.GetCreatedByIDImpl();
            }
            set {
if (!this.SetInterceptor<Guid?>("CreatedByID", value, SetCreatedByIDImpl))
    SetCreatedByIDImpl(value);
            }
        }
        private Guid? GetCreatedByIDImpl() {
            return (Guid?)this.GetColumnValue(CreatedByIDColumn, typeof(System.Guid), true);
        }
        private void SetCreatedByIDImpl(Guid? value) {
            this.SetColumnValue(CreatedByIDColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="ModifiedOn"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get {
                return this.TypedTable.ModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>ModifiedOn</c> property.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ModifiedOn {
            get {
DateTime? result;
if (this.GetInterceptor<DateTime?>("ModifiedOn", this.GetModifiedOnImpl, out result))
    return result;
return this.GetModifiedOnImpl();
            }
            set {
if (!this.SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl))
    SetModifiedOnImpl(value);
            }
        }
        private System.DateTime? GetModifiedOnImpl() {
            return (System.DateTime?)this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }
        private void SetModifiedOnImpl(System.DateTime? value) {
            this.SetColumnValue(ModifiedOnColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="ModifiedByID"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByIDColumn {
            get {
                return this.TypedTable.ModifiedByIDColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>ModifiedByID</c> property.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid? ModifiedByID {
            get {
Guid? result;
if (this.GetInterceptor<Guid?>("ModifiedByID", this.GetModifiedByIDImpl, out result))
    return result;
return this.GetModifiedByIDImpl();
            }
            set {
if (!this.SetInterceptor<Guid?>("ModifiedByID", value, SetModifiedByIDImpl))
    SetModifiedByIDImpl(value);
            }
        }
        private Guid? GetModifiedByIDImpl() {
            return (Guid?)this.GetColumnValue(ModifiedByIDColumn, typeof(System.Guid), true);
        }
        private void SetModifiedByIDImpl(Guid? value) {
            this.SetColumnValue(ModifiedByIDColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="RowVersion"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn {
            get {
                return this.TypedTable.RowVersionColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>RowVersion</c> property.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion {
            get {
int result;
if (this.GetInterceptor<int>("RowVersion", this.GetRowVersionImpl, out result))
    return result;
return this.GetRowVersionImpl();
            }
            set {
if (!this.SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
    SetRowVersionImpl(value);
            }
        }
        private int GetRowVersionImpl() {
            return (int)this.GetColumnValue(RowVersionColumn, typeof(int), false);
        }
        private void SetRowVersionImpl(int value) {
            this.SetColumnValue(RowVersionColumn, value);
        }
        /// <summary>
        /// <see cref="System.Data.DataColumn">DataColumn</see> for the <see cref="IsActive"/> property.  This object is IntelliSense enhanced and can optionally be referred to when using <see cref="SqlRdbDataAdapter.BindToSqlSelect(object, object, FensaFen.Data.SqlExpr, FensaFen.Data.OrderByClause, System.Data.DataTable)"/>
        /// or one of the <see cref="Entity.Where">Entity.Where</see> methods.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsActiveColumn {
            get {
                return this.TypedTable.IsActiveColumn;
            }
        }
        
        /// <summary>
        /// The value of the underlying column for the <c>IsActive</c> property.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsActive {
            get {
bool result;
if (this.GetInterceptor<bool>("IsActive", this.GetIsActiveImpl, out result))
    return result;
return this.GetIsActiveImpl();
            }
            set {
if (!this.SetInterceptor<bool>("IsActive", value, SetIsActiveImpl))
    SetIsActiveImpl(value);
            }
        }
        private bool GetIsActiveImpl() {
            return (bool)this.GetColumnValue(IsActiveColumn, typeof(bool), false);
        }
        private void SetIsActiveImpl(bool value) {
            this.SetColumnValue(IsActiveColumn, value);
        }

        // Define the Entity Columns on the class implementing IEntity.
        public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(Country), "CountryID", typeof(System.Guid), false, true, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn CountryNameEntityColumn = new EntityColumn(typeof(Country), "CountryName", typeof(System.String), false, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn IsoCodeEntityColumn = new EntityColumn(typeof(Country), "IsoCode", typeof(System.String), false, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn ChiefCodeEntityColumn = new EntityColumn(typeof(Country), "ChiefCode", typeof(System.String), false, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn EuCodeEntityColumn = new EntityColumn(typeof(Country), "EuCode", typeof(System.String), false, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Country), "Notes", typeof(System.String), true, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn CurrencyIDEntityColumn = new EntityColumn(typeof(Country), "CurrencyID", typeof(System.Guid), true, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Country), "CreatedOn", typeof(System.DateTime), false, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn CreatedByIDEntityColumn = new EntityColumn(typeof(Country), "CreatedByID", typeof(System.Guid), true, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Country), "ModifiedOn", typeof(System.DateTime), true, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn ModifiedByIDEntityColumn = new EntityColumn(typeof(Country), "ModifiedByID", typeof(System.Guid), true, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Country), "RowVersion", typeof(System.Int32), false, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Country), "IsActive", typeof(System.Boolean), false, false, false, (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
    }
}
