/*
 * Defines typed property-descriptor classes for a set of declaration entities, nested in the
 * static partial class EntityPropertyDescriptors. Each member passes a property-name string to the
 * inherited Get. It returns either a plain AdaptedPropertyDescriptor or, through Get<T>, a
 * descriptor typed for the related entity, so a caller can chain lookups such as
 * CrmDeclarationDefaultBranchReferencePropertyDescriptor.Instance.CrmDeclarationDefault.Country.CountryID.
 * Classes with an Instance field build it once, from the entity's Type, through the protected
 * constructor; that shared object is where such chains start. The public constructors take a
 * parent descriptor and a property path instead, and the classes share no other state.
 */
using System;
            
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

    public static partial class EntityPropertyDescriptors {

        public partial class CfspSupplementarySummaryPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            /// <summary>
            /// Get&lt;T&gt; is given the target descriptor type explicitly, so this member's
            /// declared return type and the type argument must stay in step if either changes; the
            /// string must match the summary's property name, since it is the only link between
            /// this member and the property.
            /// </summary>
            public DeclarationPropertyDescriptor SupplementaryDeclaration { // Declaration
                get { return this.Get<DeclarationPropertyDescriptor>("SupplementaryDeclaration"); }                                  
            }
            /// <summary>
            /// Same DeclarationPropertyDescriptor type as SupplementaryDeclaration but a different
            /// lookup string, so the two members describe separate properties that lead to the same
            /// kind of entity.
            /// </summary>
            public DeclarationPropertyDescriptor FsdDeclaration { // Declaration
                get { return this.Get<DeclarationPropertyDescriptor>("FsdDeclaration"); }                                  
            }

            /// <summary>
            /// Root descriptor for CfspSupplementarySummary, created when the class's static fields
            /// are initialised and shared by every caller; chains such as
            /// Instance.FsdDeclaration.Declaration members start from this object.
            /// </summary>
            static internal CfspSupplementarySummaryPropertyDescriptor Instance =
                new CfspSupplementarySummaryPropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CfspSupplementarySummary));
        }

        /// <summary>
        /// Describes the Cpc entity with no typed navigation members, so every getter returns a
        /// plain AdaptedPropertyDescriptor and a chain through a Cpc descriptor cannot continue
        /// with typed members past its first step.
        /// </summary>
        public class CpcPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            /// <summary>
            /// Builds a descriptor tied to a parent descriptor and a property path, unlike the
            /// protected constructor, which starts from a component type alone as Instance does;
            /// both only forward their arguments to the base class.
            /// </summary>
            public CpcPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            /// <summary>
            /// Protected, so code outside the class and its subclasses cannot call it and reaches
            /// the root Cpc descriptor through Instance instead.
            /// </summary>
            protected CpcPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            /// <summary>
            /// Each getter calls Get with a fixed name and stores nothing, so every access goes
            /// back through Get; whatever caching or validation happens is up to Get.
            /// </summary>
            public AdaptedPropertyDescriptor CpcCodeID {
                get { return Get("CpcCodeID"); }
            }
            public AdaptedPropertyDescriptor ImportExportIndicatorID {
                get { return Get("ImportExportIndicatorID"); }
            }
            public AdaptedPropertyDescriptor ItemPriceRequiredID {
                get { return Get("ItemPriceRequiredID"); }
            }
            public AdaptedPropertyDescriptor StatisticalValueIndicatorID {
                get { return Get("StatisticalValueIndicatorID"); }
            }
            public AdaptedPropertyDescriptor AllowedEntryTypeID {
                get { return Get("AllowedEntryTypeID"); }
            }
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            public AdaptedPropertyDescriptor Series {
                get { return Get("Series"); }
            }
            public AdaptedPropertyDescriptor IsCommodityCodeOptional {
                get { return Get("IsCommodityCodeOptional"); }
            }
            public AdaptedPropertyDescriptor IsTaxCalculationOptional {
                get { return Get("IsTaxCalculationOptional"); }
            }
            public AdaptedPropertyDescriptor DotiLicenseWaiver {
                get { return Get("DotiLicenseWaiver"); }
            }
            public AdaptedPropertyDescriptor MinimumValue {
                get { return Get("MinimumValue"); }
            }
            public AdaptedPropertyDescriptor MaximumValue {
                get { return Get("MaximumValue"); }
            }
            public AdaptedPropertyDescriptor IsWarehouse {
                get { return Get("IsWarehouse"); }
            }
            public AdaptedPropertyDescriptor IsTransportModeOptional {
                get { return Get("IsTransportModeOptional"); }
            }
            public AdaptedPropertyDescriptor IsInvoiceAmountOptional {
                get { return Get("IsInvoiceAmountOptional"); }
            }
            public AdaptedPropertyDescriptor IsAdjustmentOptional {
                get { return Get("IsAdjustmentOptional"); }
            }
            public AdaptedPropertyDescriptor IsOriginCountryOptional {
                get { return Get("IsOriginCountryOptional"); }
            }
            public AdaptedPropertyDescriptor IsValuationRequired {
                get { return Get("IsValuationRequired"); }
            }
            public AdaptedPropertyDescriptor IsLowDutyWaiver {
                get { return Get("IsLowDutyWaiver"); }
            }
            public AdaptedPropertyDescriptor IsPrelodgmentProhibitied {
                get { return Get("IsPrelodgmentProhibitied"); }
            }
            public AdaptedPropertyDescriptor IsConsigneeOptional {
                get { return Get("IsConsigneeOptional"); }
            }
            public AdaptedPropertyDescriptor IsItemGrossMassRequired {
                get { return Get("IsItemGrossMassRequired"); }
            }
            public AdaptedPropertyDescriptor GoodsCovered {
                get { return Get("GoodsCovered"); }
            }
            public AdaptedPropertyDescriptor OtherInformation {
                get { return Get("OtherInformation"); }
            }
            public AdaptedPropertyDescriptor IsOutOfWarehouse {
                get { return Get("IsOutOfWarehouse"); }
            }
            public AdaptedPropertyDescriptor RequiresOutOfWarehouseDeclaration {
                get { return Get("RequiresOutOfWarehouseDeclaration"); }
            }
            public AdaptedPropertyDescriptor RequiresOutOfWarehouseCountryCode {
                get { return Get("RequiresOutOfWarehouseCountryCode"); }
            }
            public AdaptedPropertyDescriptor IsSdiRequired {
                get { return Get("IsSdiRequired"); }
            }
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return Get("ModifiedOn"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            /// <summary>
            /// The members from here to AllowedCpcs also return plain AdaptedPropertyDescriptor
            /// rather than a typed descriptor, so callers get no compile-time members for what lies
            /// behind them.
            /// </summary>
            public AdaptedPropertyDescriptor CpcMeasuresList {
                get { return Get("CpcMeasuresList"); }
            }
            public AdaptedPropertyDescriptor CpcAIStatementCodes {
                get { return Get("CpcAIStatementCodes"); }
            }
            public AdaptedPropertyDescriptor ExcludedMethodOfPayments {
                get { return Get("ExcludedMethodOfPayments"); }
            }
            public AdaptedPropertyDescriptor AllowedCpcs {
                get { return Get("AllowedCpcs"); }
            }

            /// <summary>
            /// Built from typeof(Cpc) through the protected constructor; as a static field
            /// initializer it exists before any static member of CpcPropertyDescriptor is first
            /// used.
            /// </summary>
            static internal CpcPropertyDescriptor Instance =
                new CpcPropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Cpc));
        }

        /// <summary>
        /// Describes the branch-reference entity; its only typed member returns
        /// CrmDeclarationDefaultPropertyDescriptor, so a path such as
        /// Instance.CrmDeclarationDefault.Country.CountryID can be built from here entirely with
        /// typed members.
        /// </summary>
        public class CrmDeclarationDefaultBranchReferencePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public CrmDeclarationDefaultBranchReferencePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected CrmDeclarationDefaultBranchReferencePropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            public AdaptedPropertyDescriptor CrmDeclarationDefaultBranchReferenceID {
                get { return Get("CrmDeclarationDefaultBranchReferenceID"); }
            }
            public AdaptedPropertyDescriptor CrmDeclarationDefaultID {
                get { return Get("CrmDeclarationDefaultID"); }
            }
            /// <summary>
            /// AccountID also exists on the CrmDeclarationDefault this row navigates to;
            /// Instance.AccountID and Instance.CrmDeclarationDefault.AccountID are resolved by
            /// different descriptors and are different paths.
            /// </summary>
            public AdaptedPropertyDescriptor AccountID {
                get { return Get("AccountID"); }
            }
            public AdaptedPropertyDescriptor AiStatementCode {
                get { return Get("AiStatementCode"); }
            }
            /// <summary>
            /// The member and the lookup string share a name here, but only the string matters to
            /// Get; the type argument decides which descriptor class the caller can continue with.
            /// </summary>
            public CrmDeclarationDefaultPropertyDescriptor CrmDeclarationDefault { // CrmDeclarationDefault
                get { return this.Get<CrmDeclarationDefaultPropertyDescriptor>("CrmDeclarationDefault"); }                                  
            }

            /// <summary>
            /// Root branch-reference descriptor, created once from the entity type like the other
            /// Instance fields.
            /// </summary>
            static internal CrmDeclarationDefaultBranchReferencePropertyDescriptor Instance =
                new CrmDeclarationDefaultBranchReferencePropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CrmDeclarationDefaultBranchReference));
        }

        /// <summary>
        /// Describes CrmDeclarationDefault, mixing scalar members, six typed navigations to other
        /// descriptors and one plain member for its branch references; the branch-reference
        /// descriptor points back here, but only that direction stays typed.
        /// </summary>
        public class CrmDeclarationDefaultPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public CrmDeclarationDefaultPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected CrmDeclarationDefaultPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            public AdaptedPropertyDescriptor CrmDeclarationDefaultID {
                get { return Get("CrmDeclarationDefaultID"); }
            }
            public AdaptedPropertyDescriptor AccountID {
                get { return Get("AccountID"); }
            }
            /// <summary>
            /// Looked up as "DefaultCountryID", while the typed navigation further down uses
            /// "Country"; the two strings are independent and nothing in this class ties the ID to
            /// the navigation.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultCountryID {
                get { return Get("DefaultCountryID"); }
            }
            public AdaptedPropertyDescriptor RepresentationID {
                get { return Get("RepresentationID"); }
            }
            public AdaptedPropertyDescriptor DefermentPrefixID {
                get { return Get("DefermentPrefixID"); }
            }
            public AdaptedPropertyDescriptor DefaultRemovalCustomerID {
                get { return Get("DefaultRemovalCustomerID"); }
            }
            /// <summary>
            /// Returns only the plain descriptor for the ID value; the typed
            /// BadgePropertyDescriptor for the same relationship comes from the DefaultIsdBadge
            /// member below under a different string.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultIsdBadgeID {
                get { return Get("DefaultIsdBadgeID"); }
            }
            public AdaptedPropertyDescriptor DefermentNumber {
                get { return Get("DefermentNumber"); }
            }
            public AdaptedPropertyDescriptor AlwaysUseDeferment {
                get { return Get("AlwaysUseDeferment"); }
            }
            public AdaptedPropertyDescriptor IsPrimaryDeclarant {
                get { return Get("IsPrimaryDeclarant"); }
            }
            public AdaptedPropertyDescriptor UseEoriOnImportDeclarations {
                get { return Get("UseEoriOnImportDeclarations"); }
            }
            public AdaptedPropertyDescriptor UseEoriOnExportDeclarations {
                get { return Get("UseEoriOnExportDeclarations"); }
            }
            public AdaptedPropertyDescriptor CfspAuthorised {
                get { return Get("CfspAuthorised"); }
            }
            public AdaptedPropertyDescriptor RequiresSupplementaryDeclarations {
                get { return Get("RequiresSupplementaryDeclarations"); }
            }
            public AdaptedPropertyDescriptor RequiresFsd {
                get { return Get("RequiresFsd"); }
            }
            public AdaptedPropertyDescriptor DefaultSfdCpcCode {
                get { return Get("DefaultSfdCpcCode"); }
            }
            public AdaptedPropertyDescriptor DefaultIsdCpcCode {
                get { return Get("DefaultIsdCpcCode"); }
            }
            public AdaptedPropertyDescriptor DefaultIswCpcCode {
                get { return Get("DefaultIswCpcCode"); }
            }
            public AdaptedPropertyDescriptor DefaultWarehouseIdentity {
                get { return Get("DefaultWarehouseIdentity"); }
            }
            public AdaptedPropertyDescriptor DefaultWarehouseSite {
                get { return Get("DefaultWarehouseSite"); }
            }
            public AdaptedPropertyDescriptor InsurancePercentage {
                get { return Get("InsurancePercentage"); }
            }
            public AdaptedPropertyDescriptor AutoAddInsurancePercentage {
                get { return Get("AutoAddInsurancePercentage"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            /// <summary>
            /// These two sub-division IDs sit alongside two SubDivisionPropertyDescriptor
            /// navigations further down, which share a return type and differ only by lookup
            /// string.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultInventoryLinkedOceanSubDivisionID {
                get { return Get("DefaultInventoryLinkedOceanSubDivisionID"); }
            }
            public AdaptedPropertyDescriptor DefaultNonInventoryLinkedSubDivisionID {
                get { return Get("DefaultNonInventoryLinkedSubDivisionID"); }
            }
            public AdaptedPropertyDescriptor IsPrimaryCfspDeclarant {
                get { return Get("IsPrimaryCfspDeclarant"); }
            }
            public AdaptedPropertyDescriptor UsePostponedVat {
                get { return Get("UsePostponedVat"); }
            }
            public DanPrefixPropertyDescriptor DanPrefix { // DanPrefix
                get { return this.Get<DanPrefixPropertyDescriptor>("DanPrefix"); }                                  
            }
            public CountryPropertyDescriptor Country { // Country
                get { return this.Get<CountryPropertyDescriptor>("Country"); }                                  
            }
            public RepresentationPropertyDescriptor Representation { // Representation
                get { return this.Get<RepresentationPropertyDescriptor>("Representation"); }                                  
            }
            /// <summary>
            /// The member name DefaultIsdBadge differs from its descriptor type; Get&lt;T&gt; needs
            /// only the property-name string and the type argument, so a navigation can be named
            /// apart from the entity it reaches.
            /// </summary>
            public BadgePropertyDescriptor DefaultIsdBadge { // Badge
                get { return this.Get<BadgePropertyDescriptor>("DefaultIsdBadge"); }                                  
            }
            public SubDivisionPropertyDescriptor DefaultInventoryLinkedOceanSubDivision { // SubDivision
                get { return this.Get<SubDivisionPropertyDescriptor>("DefaultInventoryLinkedOceanSubDivision"); }                                  
            }
            public SubDivisionPropertyDescriptor DefaultNonInventoryLinkedSubDivision { // SubDivision
                get { return this.Get<SubDivisionPropertyDescriptor>("DefaultNonInventoryLinkedSubDivision"); }                                  
            }
            /// <summary>
            /// Returns a plain descriptor even though a
            /// CrmDeclarationDefaultBranchReferencePropertyDescriptor class exists, so stepping
            /// from a default to its branch references cannot use that class's typed members.
            /// </summary>
            public AdaptedPropertyDescriptor CrmDeclarationDefaultBranchReferences {
                get { return Get("CrmDeclarationDefaultBranchReferences"); }
            }

            /// <summary>
            /// Root CrmDeclarationDefault descriptor; paths through DanPrefix, Country,
            /// Representation, DefaultIsdBadge and both sub-divisions start from here.
            /// </summary>
            static internal CrmDeclarationDefaultPropertyDescriptor Instance =
                new CrmDeclarationDefaultPropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CrmDeclarationDefault));
        }

        /// <summary>
        /// Derives from PartyBasePropertyDescriptor instead of the
        /// DeclarationBusinessObjectBasePropertyDescriptor used by the other classes here, so
        /// whatever that base adds applies to both party descriptors.
        /// </summary>
        public class ConsigneePartyPropertyDescriptor : PartyBasePropertyDescriptor {

            public ConsigneePartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected ConsigneePartyPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            public AdaptedPropertyDescriptor PartyID {
                get { return Get("PartyID"); }
            }
            public AdaptedPropertyDescriptor PartyTypeID {
                get { return Get("PartyTypeID"); }
            }
            public AdaptedPropertyDescriptor AccountID {
                get { return Get("AccountID"); }
            }
            public AdaptedPropertyDescriptor CountryID {
                get { return Get("CountryID"); }
            }
            public AdaptedPropertyDescriptor TradersIdentityNumber {
                get { return Get("TradersIdentityNumber"); }
            }
            /// <summary>
            /// The member carries a trailing underscore but the lookup string is plain "Name";
            /// renaming the member affects only callers, while changing the string changes which
            /// property Get resolves.
            /// </summary>
            public AdaptedPropertyDescriptor Name_ {
                get { return Get("Name"); }
            }
            public AdaptedPropertyDescriptor ShortCode {
                get { return Get("ShortCode"); }
            }
            public AdaptedPropertyDescriptor Street {
                get { return Get("Street"); }
            }
            public AdaptedPropertyDescriptor City {
                get { return Get("City"); }
            }
            public AdaptedPropertyDescriptor PostCode {
                get { return Get("PostCode"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            public ItemPartyPropertyDescriptor ItemParty { // ItemParty
                get { return this.Get<ItemPartyPropertyDescriptor>("ItemParty"); }                                  
            }
            public SadHeaderPartyPropertyDescriptor SadHeaderParty { // SadHeaderParty
                get { return this.Get<SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); }                                  
            }
            /// <summary>
            /// Country and PartyType give typed routes onward; for example
            /// ConsigneePartyPropertyDescriptor.Instance.Country.CurrencyID resolves "Country" on
            /// this descriptor, then "CurrencyID" on the country descriptor.
            /// </summary>
            public CountryPropertyDescriptor Country { // Country
                get { return this.Get<CountryPropertyDescriptor>("Country"); }                                  
            }
            public PartyTypePropertyDescriptor PartyType { // PartyType
                get { return this.Get<PartyTypePropertyDescriptor>("PartyType"); }                                  
            }

            /// <summary>
            /// Same pattern as the other roots; since Consignee and Consignor share a base type and
            /// member list, the component type passed here is what tells their Instance values
            /// apart.
            /// </summary>
            static internal ConsigneePartyPropertyDescriptor Instance =
                new ConsigneePartyPropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.ConsigneeParty));
        }

        /// <summary>
        /// Carries the same members, lookup strings and return types as
        /// ConsigneePartyPropertyDescriptor; the two classes differ only in the component type
        /// given to Instance.
        /// </summary>
        public class ConsignorPartyPropertyDescriptor : PartyBasePropertyDescriptor {

            public ConsignorPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected ConsignorPartyPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            public AdaptedPropertyDescriptor PartyID {
                get { return Get("PartyID"); }
            }
            public AdaptedPropertyDescriptor PartyTypeID {
                get { return Get("PartyTypeID"); }
            }
            public AdaptedPropertyDescriptor AccountID {
                get { return Get("AccountID"); }
            }
            public AdaptedPropertyDescriptor CountryID {
                get { return Get("CountryID"); }
            }
            public AdaptedPropertyDescriptor TradersIdentityNumber {
                get { return Get("TradersIdentityNumber"); }
            }
            public AdaptedPropertyDescriptor Name_ {
                get { return Get("Name"); }
            }
            public AdaptedPropertyDescriptor ShortCode {
                get { return Get("ShortCode"); }
            }
            public AdaptedPropertyDescriptor Street {
                get { return Get("Street"); }
            }
            public AdaptedPropertyDescriptor City {
                get { return Get("City"); }
            }
            public AdaptedPropertyDescriptor PostCode {
                get { return Get("PostCode"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            public ItemPartyPropertyDescriptor ItemParty { // ItemParty
                get { return this.Get<ItemPartyPropertyDescriptor>("ItemParty"); }                                  
            }
            public SadHeaderPartyPropertyDescriptor SadHeaderParty { // SadHeaderParty
                get { return this.Get<SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); }                                  
            }
            public CountryPropertyDescriptor Country { // Country
                get { return this.Get<CountryPropertyDescriptor>("Country"); }                                  
            }
            public PartyTypePropertyDescriptor PartyType { // PartyType
                get { return this.Get<PartyTypePropertyDescriptor>("PartyType"); }                                  
            }

            /// <summary>
            /// Root consignor descriptor, built from typeof(ConsignorParty) with the protected
            /// constructor.
            /// </summary>
            static internal ConsignorPartyPropertyDescriptor Instance =
                new ConsignorPartyPropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.ConsignorParty));
        }

        /// <summary>
        /// Describes a container with a scalar ItemID and a typed Item navigation to
        /// ItemPropertyDescriptor, so a path can step from a container to its item with typed
        /// members.
        /// </summary>
        public class ContainerPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public ContainerPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected ContainerPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            public AdaptedPropertyDescriptor ContainerID {
                get { return Get("ContainerID"); }
            }
            public AdaptedPropertyDescriptor ItemID {
                get { return Get("ItemID"); }
            }
            public AdaptedPropertyDescriptor Number {
                get { return Get("Number"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            public ItemPropertyDescriptor Item { // Item
                get { return this.Get<ItemPropertyDescriptor>("Item"); }                                  
            }

            /// <summary>
            /// Root container descriptor, initialised with the class's other static fields.
            /// </summary>
            static internal ContainerPropertyDescriptor Instance =
                new ContainerPropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Container));
        }

        /// <summary>
        /// CrmDeclarationDefault and both party descriptors navigate here with typed members, while
        /// this class's own members back toward those entities return plain descriptors.
        /// </summary>
        public class CountryPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public CountryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected CountryPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            public AdaptedPropertyDescriptor CountryID {
                get { return Get("CountryID"); }
            }
            public AdaptedPropertyDescriptor CountryName {
                get { return Get("CountryName"); }
            }
            public AdaptedPropertyDescriptor IsoCode {
                get { return Get("IsoCode"); }
            }
            public AdaptedPropertyDescriptor ChiefCode {
                get { return Get("ChiefCode"); }
            }
            public AdaptedPropertyDescriptor EuCode {
                get { return Get("EuCode"); }
            }
            public AdaptedPropertyDescriptor Notes {
                get { return Get("Notes"); }
            }
            /// <summary>
            /// Plain ID member; the typed CurrencyPropertyDescriptor for the same relationship
            /// comes from the Currency member further down.
            /// </summary>
            public AdaptedPropertyDescriptor CurrencyID {
                get { return Get("CurrencyID"); }
            }
            public AdaptedPropertyDescriptor CreatedOn {
                get { return Get("CreatedOn"); }
            }
            public AdaptedPropertyDescriptor CreatedByID {
                get { return Get("CreatedByID"); }
            }
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return Get("ModifiedOn"); }
            }
            public AdaptedPropertyDescriptor ModifiedByID {
                get { return Get("ModifiedByID"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            public AdaptedPropertyDescriptor IsActive {
                get { return Get("IsActive"); }
            }
            public AdaptedPropertyDescriptor CrmDeclarationDefaults {
                get { return Get("CrmDeclarationDefaults"); }
            }
            /// <summary>
            /// Unlike Name_ and Description_, the numeric suffix here is part of the lookup string
            /// itself, so "Items", "Items_1" and "Items_2" are three different property names that
            /// Get must each find; the same holds for the SadHeaders members.
            /// </summary>
            public AdaptedPropertyDescriptor Items {
                get { return Get("Items"); }
            }
            public AdaptedPropertyDescriptor Items_1 {
                get { return Get("Items_1"); }
            }
            public AdaptedPropertyDescriptor Items_2 {
                get { return Get("Items_2"); }
            }
            public AdaptedPropertyDescriptor Itineraries {
                get { return Get("Itineraries"); }
            }
            public AdaptedPropertyDescriptor Parties {
                get { return Get("Parties"); }
            }
            public AdaptedPropertyDescriptor SadHeaders {
                get { return Get("SadHeaders"); }
            }
            public AdaptedPropertyDescriptor SadHeaders_1 {
                get { return Get("SadHeaders_1"); }
            }
            public AdaptedPropertyDescriptor SadHeaders_2 {
                get { return Get("SadHeaders_2"); }
            }
            /// <summary>
            /// The only Get&lt;T&gt; call on the country descriptor; every other related member
            /// returns a plain AdaptedPropertyDescriptor.
            /// </summary>
            public CurrencyPropertyDescriptor Currency { // Currency
                get { return this.Get<CurrencyPropertyDescriptor>("Currency"); }                                  
            }
            /// <summary>
            /// These party-named members return plain descriptors; typed navigation between parties
            /// and countries exists only from the party side, through its Country member.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarantParties {
                get { return Get("DeclarantParties"); }
            }
            public AdaptedPropertyDescriptor ConsigneeParties {
                get { return Get("ConsigneeParties"); }
            }
            public AdaptedPropertyDescriptor ConsignorParties {
                get { return Get("ConsignorParties"); }
            }
            public AdaptedPropertyDescriptor QuasalixSupervisingOfficeParties {
                get { return Get("QuasalixSupervisingOfficeParties"); }
            }
            public AdaptedPropertyDescriptor PremisesParties {
                get { return Get("PremisesParties"); }
            }
            public AdaptedPropertyDescriptor QuasalixSupervisingOfficeDefaults {
                get { return Get("QuasalixSupervisingOfficeDefaults"); }
            }
            public AdaptedPropertyDescriptor QuasalixSupervisingOfficeUsers {
                get { return Get("QuasalixSupervisingOfficeUsers"); }
            }
            public AdaptedPropertyDescriptor CountryGroupMemberships {
                get { return Get("CountryGroupMemberships"); }
            }
            public AdaptedPropertyDescriptor Sheds {
                get { return Get("Sheds"); }
            }
            public AdaptedPropertyDescriptor UnLocations {
                get { return Get("UnLocations"); }
            }
            public AdaptedPropertyDescriptor EuCustomsOffices {
                get { return Get("EuCustomsOffices"); }
            }

            /// <summary>
            /// Root country descriptor; other descriptors reach country members through their own
            /// typed Country navigations rather than through this object.
            /// </summary>
            static internal CountryPropertyDescriptor Instance =
                new CountryPropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Country));
        }

        /// <summary>
        /// Describes a country group; its CountryGroupMemberships member is plain, while
        /// CountryGroupMembershipPropertyDescriptor is the class that describes a membership row
        /// itself.
        /// </summary>
        public class CountryGroupPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public CountryGroupPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected CountryGroupPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            public AdaptedPropertyDescriptor CountryGroupID {
                get { return Get("CountryGroupID"); }
            }
            public AdaptedPropertyDescriptor QuasalixTariffCode {
                get { return Get("QuasalixTariffCode"); }
            }
            public AdaptedPropertyDescriptor CountryGroupName {
                get { return Get("CountryGroupName"); }
            }
            public AdaptedPropertyDescriptor IsActive {
                get { return Get("IsActive"); }
            }
            /// <summary>
            /// Same underscore convention as Name_: the member is Description_ but the string
            /// passed to Get is "Description", and the string is what must match the entity.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return Get("ModifiedOn"); }
            }
            public AdaptedPropertyDescriptor CountryGroupMemberships {
                get { return Get("CountryGroupMemberships"); }
            }

            /// <summary>
            /// Root country-group descriptor, created from typeof(CountryGroup) like the others.
            /// </summary>
            static internal CountryGroupPropertyDescriptor Instance =
                new CountryGroupPropertyDescriptor(typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CountryGroup));
        }

        public partial class CountryGroupMembershipPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            /// <summary>
            /// The class is partial, so other members may be declared in another declaration of it;
            /// this constructor and the protected one follow the same parent-path and
            /// component-type split as the other classes.
            /// </summary>
            public CountryGroupMembershipPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected CountryGroupMembershipPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            /// <summary>
            /// Only plain descriptors are exposed in this declaration of the class, so a chain that
            /// reaches a membership cannot step on to a typed country from here.
            /// </summary>
            public AdaptedPropertyDescriptor CountryCountryGroupID {
                get { return Get("CountryCountryGroupID"); }
            }
            public AdaptedPropertyDescriptor CountryID {
                get { return Get("CountryID"); }
            }
        }
    }
}
