/*
 * Describes the members of several customs transit (NCTS) entities, such as declarations, headers,
 * parties, control roles and country groups, as named property descriptors that callers can
 * reference without hand-written strings. Each nested descriptor class resolves a member by
 * passing its exact entity property name to the inherited Get, which returns a plain
 * AdaptedPropertyDescriptor for scalar and collection members. For members that point at one
 * related entity, it calls Get<T> so that the result is itself a typed descriptor and calls can
 * chain across entities. A shared static Instance built from the entity Type acts as the starting
 * point for such chains, while the parent-and-path constructors let a descriptor stand for an
 * entity reached through another one.
 */
using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public partial class NctsControlIndicatorCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        /// <summary>
        /// Instance is created from the entity Type when the class is first used and serves as the
        /// root descriptor for this entity; the protected constructor only forwards the Type to the
        /// base class.
        /// </summary>
        internal static NctsControlIndicatorCodePropertyDescriptor Instance = new NctsControlIndicatorCodePropertyDescriptor(typeof(NctsControlIndicatorCode));protected NctsControlIndicatorCodePropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
/// <summary>
/// Every getter in this file works like this one: the string literal must match the entity property
/// name exactly, because the compiler does not check it and a typo only appears when Get runs.
/// </summary>
public AdaptedPropertyDescriptor NctsControlIndicatorCodeID {
get {
return Get("NctsControlIndicatorCodeID");
}
}
public AdaptedPropertyDescriptor ControlIndicator {
get {
return Get("ControlIndicator");
}
}
/// <summary>
/// The C# member is named Description_ but looks up the key "Description", so a rename must leave
/// the string literal unchanged.
/// </summary>
public AdaptedPropertyDescriptor Description_ {
get {
return Get("Description");
}
}
/// <summary>
/// A collection of related result records comes back as a plain AdaptedPropertyDescriptor, so
/// callers get no typed members to chain through it.
/// </summary>
public AdaptedPropertyDescriptor NctsResultsOfControls {
get {
return Get("NctsResultsOfControls");
}
}
}
/// <summary>
/// Describes NctsControlRole on top of RoleBasePropertyDescriptor rather than the business-object
/// base used by the other classes here, and mixes general role fields with control-specific links.
/// </summary>
public class NctsControlRolePropertyDescriptor : RoleBasePropertyDescriptor
    {
        /// <summary>
        /// Besides Instance, the public constructor takes a parent descriptor and a property path,
        /// so this descriptor can stand for a control role reached through another entity, such as
        /// NctsControlRoleSetting.NctsControlRole.
        /// </summary>
        internal static NctsControlRolePropertyDescriptor Instance = new NctsControlRolePropertyDescriptor(typeof(NctsControlRole));public NctsControlRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
/// <summary>
/// Used only to build the root Instance from the entity Type.
/// </summary>
protected NctsControlRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
public AdaptedPropertyDescriptor NctsControlRoleID {
get {
return Get("NctsControlRoleID");
}
}
public AdaptedPropertyDescriptor RoleTypeID {
get {
return Get("RoleTypeID");
}
}
public AdaptedPropertyDescriptor OrganisationID {
get {
return Get("OrganisationID");
}
}
public AdaptedPropertyDescriptor RoleName {
get {
return Get("RoleName");
}
}
public AdaptedPropertyDescriptor PrintClientName {
get {
return Get("PrintClientName");
}
}
/// <summary>
/// As in the indicator-code class, the member Description_ maps to the key "Description".
/// </summary>
public AdaptedPropertyDescriptor Description_ {
get {
return Get("Description");
}
}
public AdaptedPropertyDescriptor RoleSettings {
get {
return Get("RoleSettings");
}
}
public AdaptedPropertyDescriptor CreatedOn {
get {
return Get("CreatedOn");
}
}
public AdaptedPropertyDescriptor CreatedBy {
get {
return Get("CreatedBy");
}
}
public AdaptedPropertyDescriptor ModifiedOn {
get {
return Get("ModifiedOn");
}
}
public AdaptedPropertyDescriptor ModifiedBy {
get {
return Get("ModifiedBy");
}
}
public AdaptedPropertyDescriptor RowVersion {
get {
return Get("RowVersion");
}
}
public AdaptedPropertyDescriptor AccessRights {
get {
return Get("AccessRights");
}
}
public AdaptedPropertyDescriptor Settings {
get {
return Get("Settings");
}
}
/// <summary>
/// Role memberships are a collection, so they are returned untyped rather than as a descriptor with
/// chainable members.
/// </summary>
public AdaptedPropertyDescriptor RoleMemberships {
get {
return Get("RoleMemberships");
}
}
/// <summary>
/// Get&lt;RoleTypePropertyDescriptor&gt; returns a typed descriptor for the single related role
/// type, so a caller can write NctsControlRolePropertyDescriptor.Instance.RoleType and continue
/// into that type's members.
/// </summary>
public RoleTypePropertyDescriptor RoleType {
get {
return Get<RoleTypePropertyDescriptor>("RoleType");
}
}
public AdaptedPropertyDescriptor NctsRoleProfiles {
get {
return Get("NctsRoleProfiles");
}
}
}
/// <summary>
/// Describes the settings record that ties a control role to a role and a default gateway; it
/// carries both foreign-key values and the matching navigation descriptors.
/// </summary>
public class NctsControlRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        internal static NctsControlRoleSettingPropertyDescriptor Instance = new NctsControlRoleSettingPropertyDescriptor(typeof(NctsControlRoleSetting));public NctsControlRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
protected NctsControlRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
/// <summary>
/// NctsControlRoleID and RoleID are two separate keys; the first pairs with the NctsControlRole
/// navigation and the second with the NctsRole navigation.
/// </summary>
public AdaptedPropertyDescriptor NctsControlRoleID {
get {
return Get("NctsControlRoleID");
}
}
public AdaptedPropertyDescriptor RoleID {
get {
return Get("RoleID");
}
}
public AdaptedPropertyDescriptor DefaultGatewayID {
get {
return Get("DefaultGatewayID");
}
}
public AdaptedPropertyDescriptor RowVersion {
get {
return Get("RowVersion");
}
}
public NctsControlRolePropertyDescriptor NctsControlRole {
get {
return Get<NctsControlRolePropertyDescriptor>("NctsControlRole");
}
}
/// <summary>
/// The key "DefaultGateway" pairs with DefaultGatewayID but is typed as GatewayPropertyDescriptor,
/// so it exposes the same members as the header's Gateway.
/// </summary>
public GatewayPropertyDescriptor DefaultGateway {
get {
return Get<GatewayPropertyDescriptor>("DefaultGateway");
}
}
/// <summary>
/// Returns the role navigation as an NctsRolePropertyDescriptor, not as the
/// NctsControlRolePropertyDescriptor returned by the NctsControlRole member.
/// </summary>
public NctsRolePropertyDescriptor NctsRole {
get {
return Get<NctsRolePropertyDescriptor>("NctsRole");
}
}
}
/// <summary>
/// Describes the link record between a country group and a country: a row holds one
/// NctsCountryGroupID and one CountryID, and navigating from it gives both sides.
/// </summary>
public class NctsCountryGroupCountryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        internal static NctsCountryGroupCountryPropertyDescriptor Instance = new NctsCountryGroupCountryPropertyDescriptor(typeof(NctsCountryGroupCountry));public NctsCountryGroupCountryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
protected NctsCountryGroupCountryPropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
public AdaptedPropertyDescriptor NctsCountryGroupCountryID {
get {
return Get("NctsCountryGroupCountryID");
}
}
public AdaptedPropertyDescriptor NctsCountryGroupID {
get {
return Get("NctsCountryGroupID");
}
}
public AdaptedPropertyDescriptor CountryID {
get {
return Get("CountryID");
}
}
/// <summary>
/// A country reached this way is described by CountryPropertyDescriptor, the same type the
/// declaration header uses for its border, departure, destination and dispatch countries.
/// </summary>
public CountryPropertyDescriptor Country {
get {
return Get<CountryPropertyDescriptor>("Country");
}
}
public NctsCountryGroupPropertyDescriptor NctsCountryGroup {
get {
return Get<NctsCountryGroupPropertyDescriptor>("NctsCountryGroup");
}
}
}
/// <summary>
/// Describes a country group, identified by CountryGroupCode, whose member countries are reached
/// through the NctsCountryGroupCountries link collection.
/// </summary>
public class NctsCountryGroupPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        internal static NctsCountryGroupPropertyDescriptor Instance = new NctsCountryGroupPropertyDescriptor(typeof(NctsCountryGroup));public NctsCountryGroupPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
protected NctsCountryGroupPropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
public AdaptedPropertyDescriptor NctsCountryGroupID {
get {
return Get("NctsCountryGroupID");
}
}
public AdaptedPropertyDescriptor CountryGroupCode {
get {
return Get("CountryGroupCode");
}
}
/// <summary>
/// The group carries a CountryID of its own, separate from the member countries stored in the link
/// rows.
/// </summary>
public AdaptedPropertyDescriptor CountryID {
get {
return Get("CountryID");
}
}
public AdaptedPropertyDescriptor RowVersion {
get {
return Get("RowVersion");
}
}
/// <summary>
/// Collection of link rows; to reach a member country, a caller goes from a link row through
/// NctsCountryGroupCountryPropertyDescriptor.Country, since this member is untyped.
/// </summary>
public AdaptedPropertyDescriptor NctsCountryGroupCountries {
get {
return Get("NctsCountryGroupCountries");
}
}
}
/// <summary>
/// Describes the top-level transit declaration: identity, type and status keys, lock and delete
/// flags, audit fields, and navigations to its header, status, type and movement.
/// </summary>
public class NctsDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        internal static NctsDeclarationPropertyDescriptor Instance = new NctsDeclarationPropertyDescriptor(typeof(NctsDeclaration));public NctsDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
protected NctsDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
public AdaptedPropertyDescriptor NctsDeclarationID {
get {
return Get("NctsDeclarationID");
}
}
public AdaptedPropertyDescriptor NctsDeclarationTypeID {
get {
return Get("NctsDeclarationTypeID");
}
}
public AdaptedPropertyDescriptor NctsDeclarationStatusID {
get {
return Get("NctsDeclarationStatusID");
}
}
public AdaptedPropertyDescriptor NctsMovementID {
get {
return Get("NctsMovementID");
}
}
public AdaptedPropertyDescriptor DeclarantTradersIdentity {
get {
return Get("DeclarantTradersIdentity");
}
}
public AdaptedPropertyDescriptor IsLocked {
get {
return Get("IsLocked");
}
}
public AdaptedPropertyDescriptor IsDeleted {
get {
return Get("IsDeleted");
}
}
public AdaptedPropertyDescriptor CreatedOn {
get {
return Get("CreatedOn");
}
}
public AdaptedPropertyDescriptor CreatedBy {
get {
return Get("CreatedBy");
}
}
public AdaptedPropertyDescriptor ModifiedOn {
get {
return Get("ModifiedOn");
}
}
public AdaptedPropertyDescriptor ModifiedBy {
get {
return Get("ModifiedBy");
}
}
public AdaptedPropertyDescriptor RowVersion {
get {
return Get("RowVersion");
}
}
/// <summary>
/// A separate key from the NctsDeclarationStatus navigation below, so a caller can refer to the
/// status text directly without chaining into the status descriptor.
/// </summary>
public AdaptedPropertyDescriptor NctsDeclarationStatusDescription {
get {
return Get("NctsDeclarationStatusDescription");
}
}
/// <summary>
/// Points from the declaration to its header; the header points back through its own
/// NctsDeclaration member, so chains can go in either direction.
/// </summary>
public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader {
get {
return Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader");
}
}
public NctsDeclarationStatusPropertyDescriptor NctsDeclarationStatus {
get {
return Get<NctsDeclarationStatusPropertyDescriptor>("NctsDeclarationStatus");
}
}
public NctsDeclarationTypePropertyDescriptor NctsDeclarationType {
get {
return Get<NctsDeclarationTypePropertyDescriptor>("NctsDeclarationType");
}
}
/// <summary>
/// Pairs with the NctsMovementID value key above, and resolves to a typed movement descriptor for
/// further chaining.
/// </summary>
public NctsMovementPropertyDescriptor NctsMovement {
get {
return Get<NctsMovementPropertyDescriptor>("NctsMovement");
}
}
/// <summary>
/// Error responses are a collection and come back untyped.
/// </summary>
public AdaptedPropertyDescriptor NctsErrorResponses {
get {
return Get("NctsErrorResponses");
}
}
}
/// <summary>
/// Describes an external reference string attached to a declaration header through
/// NctsDeclarationHeaderID.
/// </summary>
public class NctsDeclarationExternalReferencePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        internal static NctsDeclarationExternalReferencePropertyDescriptor Instance = new NctsDeclarationExternalReferencePropertyDescriptor(typeof(NctsDeclarationExternalReference));public NctsDeclarationExternalReferencePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
protected NctsDeclarationExternalReferencePropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
public AdaptedPropertyDescriptor NctsDeclarationExternalReferenceID {
get {
return Get("NctsDeclarationExternalReferenceID");
}
}
public AdaptedPropertyDescriptor NctsDeclarationHeaderID {
get {
return Get("NctsDeclarationHeaderID");
}
}
public AdaptedPropertyDescriptor Reference {
get {
return Get("Reference");
}
}
public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader {
get {
return Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader");
}
}
}
/// <summary>
/// Describes the declaration header, the widest entity here. It holds foreign-key values first,
/// then plain fields, then typed navigations for single related records and untyped ones for
/// collections such as parties, items, seals and itineraries.
/// </summary>
public class NctsDeclarationHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        /// <summary>
        /// The public constructor lets the header be described as reached from another entity, as
        /// happens when the declaration, party or external-reference descriptors return it through
        /// Get&lt;T&gt;.
        /// </summary>
        internal static NctsDeclarationHeaderPropertyDescriptor Instance = new NctsDeclarationHeaderPropertyDescriptor(typeof(NctsDeclarationHeader));public NctsDeclarationHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
protected NctsDeclarationHeaderPropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
public AdaptedPropertyDescriptor NctsDeclarationHeaderID {
get {
return Get("NctsDeclarationHeaderID");
}
}
/// <summary>
/// Many ID keys in this class pair with a navigation further down; for example,
/// BorderTransportCountryID pairs with BorderTransportCountry, and BorderTransportModeID pairs with
/// BorderTransportMode.
/// </summary>
public AdaptedPropertyDescriptor BorderTransportCountryID {
get {
return Get("BorderTransportCountryID");
}
}
public AdaptedPropertyDescriptor BorderTransportModeID {
get {
return Get("BorderTransportModeID");
}
}
public AdaptedPropertyDescriptor ControlResultCodeID {
get {
return Get("ControlResultCodeID");
}
}
public AdaptedPropertyDescriptor CrossingBorderTransportModeID {
get {
return Get("CrossingBorderTransportModeID");
}
}
/// <summary>
/// The matching navigation is named DepartureEuCustomsOffice rather than DepartureCustomsOffice, so
/// a search by name will not find the pair; DestinationCustomsOfficeID pairs with
/// DestinationEuCustomsOffice in the same way.
/// </summary>
public AdaptedPropertyDescriptor DepartureCustomsOfficeID {
get {
return Get("DepartureCustomsOfficeID");
}
}
public AdaptedPropertyDescriptor DepartureTransportCountryID {
get {
return Get("DepartureTransportCountryID");
}
}
public AdaptedPropertyDescriptor DestinationCountryID {
get {
return Get("DestinationCountryID");
}
}
public AdaptedPropertyDescriptor DestinationCustomsOfficeID {
get {
return Get("DestinationCustomsOfficeID");
}
}
public AdaptedPropertyDescriptor DispatchCountryID {
get {
return Get("DispatchCountryID");
}
}
/// <summary>
/// Pairs with the Gateway navigation, which returns the same descriptor type as
/// NctsControlRoleSetting.DefaultGateway.
/// </summary>
public AdaptedPropertyDescriptor GatewayID {
get {
return Get("GatewayID");
}
}
public AdaptedPropertyDescriptor InlandTransportModeID {
get {
return Get("InlandTransportModeID");
}
}
public AdaptedPropertyDescriptor MethodOfPaymentID {
get {
return Get("MethodOfPaymentID");
}
}
public AdaptedPropertyDescriptor NctsDeclarationID {
get {
return Get("NctsDeclarationID");
}
}
public AdaptedPropertyDescriptor ProcedureTypeID {
get {
return Get("ProcedureTypeID");
}
}
public AdaptedPropertyDescriptor SpecificCircumstanceIndicatorID {
get {
return Get("SpecificCircumstanceIndicatorID");
}
}
public AdaptedPropertyDescriptor AcceptanceDate {
get {
return Get("AcceptanceDate");
}
}
public AdaptedPropertyDescriptor AccompanyingDocumentLanguage {
get {
return Get("AccompanyingDocumentLanguage");
}
}
public AdaptedPropertyDescriptor AgreedLocationOfGoodsCode {
get {
return Get("AgreedLocationOfGoodsCode");
}
}
public AdaptedPropertyDescriptor AgreedLocationOfGoods {
get {
return Get("AgreedLocationOfGoods");
}
}
public AdaptedPropertyDescriptor AuthorisationIdentity {
get {
return Get("AuthorisationIdentity");
}
}
public AdaptedPropertyDescriptor AuthorisedConsigneeEori {
get {
return Get("AuthorisedConsigneeEori");
}
}
public AdaptedPropertyDescriptor AuthorisedLocationOfGoodsCode {
get {
return Get("AuthorisedLocationOfGoodsCode");
}
}
public AdaptedPropertyDescriptor BorderTransportIdentity {
get {
return Get("BorderTransportIdentity");
}
}
public AdaptedPropertyDescriptor CommercialReferenceNumber {
get {
return Get("CommercialReferenceNumber");
}
}
public AdaptedPropertyDescriptor ControlDate {
get {
return Get("ControlDate");
}
}
public AdaptedPropertyDescriptor ControlDateLimit {
get {
return Get("ControlDateLimit");
}
}
public AdaptedPropertyDescriptor ControlledBy {
get {
return Get("ControlledBy");
}
}
public AdaptedPropertyDescriptor ConveyanceReference {
get {
return Get("ConveyanceReference");
}
}
public AdaptedPropertyDescriptor CustomsSubPlace {
get {
return Get("CustomsSubPlace");
}
}
public AdaptedPropertyDescriptor DeclarationDate {
get {
return Get("DeclarationDate");
}
}
public AdaptedPropertyDescriptor DeclarationPlace {
get {
return Get("DeclarationPlace");
}
}
public AdaptedPropertyDescriptor DepartureDialogLanguage {
get {
return Get("DepartureDialogLanguage");
}
}
public AdaptedPropertyDescriptor DepartureTransportIdentity {
get {
return Get("DepartureTransportIdentity");
}
}
public AdaptedPropertyDescriptor HolderIdentity {
get {
return Get("HolderIdentity");
}
}
public AdaptedPropertyDescriptor IsBindingItinerary {
get {
return Get("IsBindingItinerary");
}
}
public AdaptedPropertyDescriptor IsContainerised {
get {
return Get("IsContainerised");
}
}
public AdaptedPropertyDescriptor IssuingDate {
get {
return Get("IssuingDate");
}
}
public AdaptedPropertyDescriptor NumberOfItems {
get {
return Get("NumberOfItems");
}
}
public AdaptedPropertyDescriptor TotalNumberOfPackages {
get {
return Get("TotalNumberOfPackages");
}
}
public AdaptedPropertyDescriptor PlaceOfLoadingCode {
get {
return Get("PlaceOfLoadingCode");
}
}
public AdaptedPropertyDescriptor PlaceOfUnloadingCode {
get {
return Get("PlaceOfUnloadingCode");
}
}
public AdaptedPropertyDescriptor RepresentativeCapacity {
get {
return Get("RepresentativeCapacity");
}
}
public AdaptedPropertyDescriptor RepresentativeName {
get {
return Get("RepresentativeName");
}
}
public AdaptedPropertyDescriptor SecurityIndicator {
get {
return Get("SecurityIndicator");
}
}
public AdaptedPropertyDescriptor TotalGrossMass {
get {
return Get("TotalGrossMass");
}
}
public AdaptedPropertyDescriptor CancellationReason {
get {
return Get("CancellationReason");
}
}
public AdaptedPropertyDescriptor RowVersion {
get {
return Get("RowVersion");
}
}
public AdaptedPropertyDescriptor AssociatedProfileDescription {
get {
return Get("AssociatedProfileDescription");
}
}
/// <summary>
/// A collection of customs offices attached to the header, returned untyped, unlike the single
/// departure and destination office navigations.
/// </summary>
public AdaptedPropertyDescriptor DeclarationHeaderEuCustomsOffices {
get {
return Get("DeclarationHeaderEuCustomsOffices");
}
}
public AdaptedPropertyDescriptor Guarantees {
get {
return Get("Guarantees");
}
}
public NctsDeclarationPropertyDescriptor NctsDeclaration {
get {
return Get<NctsDeclarationPropertyDescriptor>("NctsDeclaration");
}
}
public CountryPropertyDescriptor BorderTransportCountry {
get {
return Get<CountryPropertyDescriptor>("BorderTransportCountry");
}
}
public TransportModePropertyDescriptor BorderTransportMode {
get {
return Get<TransportModePropertyDescriptor>("BorderTransportMode");
}
}
public TransportModePropertyDescriptor CrossingBorderTransportMode {
get {
return Get<TransportModePropertyDescriptor>("CrossingBorderTransportMode");
}
}
/// <summary>
/// The member name and the key are the same string, so "DepartureEuCustomsOffice" must stay in step
/// with the entity's navigation property, not with the DepartureCustomsOfficeID key.
/// </summary>
public EuCustomsOfficePropertyDescriptor DepartureEuCustomsOffice {
get {
return Get<EuCustomsOfficePropertyDescriptor>("DepartureEuCustomsOffice");
}
}
public CountryPropertyDescriptor DepartureTransportCountry {
get {
return Get<CountryPropertyDescriptor>("DepartureTransportCountry");
}
}
public CountryPropertyDescriptor DestinationCountry {
get {
return Get<CountryPropertyDescriptor>("DestinationCountry");
}
}
/// <summary>
/// Resolves the destination office through the key "DestinationEuCustomsOffice"; it is typed like
/// the departure office, so both expose the same members.
/// </summary>
public EuCustomsOfficePropertyDescriptor DestinationEuCustomsOffice {
get {
return Get<EuCustomsOfficePropertyDescriptor>("DestinationEuCustomsOffice");
}
}
public CountryPropertyDescriptor DispatchCountry {
get {
return Get<CountryPropertyDescriptor>("DispatchCountry");
}
}
public TransportModePropertyDescriptor InlandTransportMode {
get {
return Get<TransportModePropertyDescriptor>("InlandTransportMode");
}
}
/// <summary>
/// Parties are stored as link rows of NctsDeclarationHeaderPartyPropertyDescriptor, so this untyped
/// collection is the entry point for reaching each NctsParty.
/// </summary>
public AdaptedPropertyDescriptor NctsDeclarationHeaderParties {
get {
return Get("NctsDeclarationHeaderParties");
}
}
public AdaptedPropertyDescriptor NctsDeclarationItems {
get {
return Get("NctsDeclarationItems");
}
}
public ProcedureTypePropertyDescriptor ProcedureType {
get {
return Get<ProcedureTypePropertyDescriptor>("ProcedureType");
}
}
public GatewayPropertyDescriptor Gateway {
get {
return Get<GatewayPropertyDescriptor>("Gateway");
}
}
public AdaptedPropertyDescriptor NctsDeclarationHeaderTransitCustomsOffices {
get {
return Get("NctsDeclarationHeaderTransitCustomsOffices");
}
}
public ControlResultCodePropertyDescriptor ControlResultCode {
get {
return Get<ControlResultCodePropertyDescriptor>("ControlResultCode");
}
}
public SpecificCircumstanceIndicatorPropertyDescriptor SpecificCircumstanceIndicator {
get {
return Get<SpecificCircumstanceIndicatorPropertyDescriptor>("SpecificCircumstanceIndicator");
}
}
public MethodOfPaymentPropertyDescriptor MethodOfPayment {
get {
return Get<MethodOfPaymentPropertyDescriptor>("MethodOfPayment");
}
}
/// <summary>
/// Collection of per-header control results whose rows are described by
/// NctsDeclarationHeaderResultsOfControlPropertyDescriptor.
/// </summary>
public AdaptedPropertyDescriptor NctsDeclarationHeaderResultsOfControls {
get {
return Get("NctsDeclarationHeaderResultsOfControls");
}
}
public AdaptedPropertyDescriptor NctsItineraries {
get {
return Get("NctsItineraries");
}
}
public AdaptedPropertyDescriptor NctsDeclarationSeals {
get {
return Get("NctsDeclarationSeals");
}
}
public AdaptedPropertyDescriptor NctsUnloadingRemarksHeaders {
get {
return Get("NctsUnloadingRemarksHeaders");
}
}
public AdaptedPropertyDescriptor NctsDeclarationExternalReferences {
get {
return Get("NctsDeclarationExternalReferences");
}
}
}
/// <summary>
/// Describes the link row between a header and a party: NctsDeclarationHeaderID and NctsPartyID are
/// the keys, and the two typed navigations lead to each side.
/// </summary>
public class NctsDeclarationHeaderPartyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        internal static NctsDeclarationHeaderPartyPropertyDescriptor Instance = new NctsDeclarationHeaderPartyPropertyDescriptor(typeof(NctsDeclarationHeaderParty));public NctsDeclarationHeaderPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
protected NctsDeclarationHeaderPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
public AdaptedPropertyDescriptor NctsDeclarationHeaderPartyID {
get {
return Get("NctsDeclarationHeaderPartyID");
}
}
public AdaptedPropertyDescriptor NctsDeclarationHeaderID {
get {
return Get("NctsDeclarationHeaderID");
}
}
/// <summary>
/// The party key pairs with the NctsParty navigation below, which returns an
/// NctsPartyPropertyDescriptor for chaining into party details.
/// </summary>
public AdaptedPropertyDescriptor NctsPartyID {
get {
return Get("NctsPartyID");
}
}
public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader {
get {
return Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader");
}
}
public NctsPartyPropertyDescriptor NctsParty {
get {
return Get<NctsPartyPropertyDescriptor>("NctsParty");
}
}
}
public partial class NctsDeclarationHeaderResultsOfControlPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
        /// <summary>
        /// Unlike the other classes here, this one declares no Instance; its parent-and-path
        /// constructor lets a parent descriptor build it for rows reached through a header.
        /// </summary>
        public NctsDeclarationHeaderResultsOfControlPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
}
protected NctsDeclarationHeaderResultsOfControlPropertyDescriptor(Type pComponentType) : base(pComponentType) {
}
/// <summary>
/// Only the row's own key and its header key are declared here, so NctsDeclarationHeaderID is the
/// way to relate a control result back to its header.
/// </summary>
public AdaptedPropertyDescriptor NctsDeclarationHeaderResultsOfControlID {
get {
return Get("NctsDeclarationHeaderResultsOfControlID");
}
}
public AdaptedPropertyDescriptor NctsDeclarationHeaderID {
get {
return Get("NctsDeclarationHeaderID");
}
}
}
}
}
