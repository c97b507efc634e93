/*
 * Gives typed, navigable property descriptors for the offline entry, removal, report, amendment,
 * premises party, container, package and previous document entities, plus the shared base type
 * they derive from. Every nested class derives from CYRETIXBusinessObjectPropertyDescriptor, which
 * derives from FensaFen.Util.AdaptedPropertyDescriptor. Each class turns a member access into a
 * call to the inherited Get with a property name string. A caller usually starts from a static
 * Instance root built from the entity's Type, then walks typed navigation properties to reach a
 * descriptor for a nested property. Scalar and collection members return a plain
 * AdaptedPropertyDescriptor, so a chain ends there.
 */
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public partial class OfflineEntryAcceptanceResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// The public constructor takes a parent descriptor and a property path. That is the
            /// shape a descriptor needs when it is reached from another entity's navigation
            /// property rather than created as a root.
            /// </summary>
            public OfflineEntryAcceptanceResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            /// <summary>
            /// The protected constructor builds a root descriptor from the entity's runtime Type.
            /// Within this class it is used only by the static Instance field below.
            /// </summary>
            protected OfflineEntryAcceptanceResponsePropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Each scalar member passes its own name as a literal string to Get. The compiler does
            /// not check the literal against the entity, so a renamed entity property leaves a
            /// stale string that only fails when Get resolves it.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryAcceptanceResponseID {get {return Get("OfflineEntryAcceptanceResponseID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryResponseID {get {return Get("OfflineEntryResponseID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor IcsCodeID {get {return Get("IcsCodeID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor EntryRouteID {get {return Get("EntryRouteID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor StatusOfExportEntryID {get {return Get("StatusOfExportEntryID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ShedIdentity {get {return Get("ShedIdentity"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor GoodsLocation {get {return Get("GoodsLocation"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor AssociatedMucr {get {return Get("AssociatedMucr"); }}

            /// <summary>
            /// Navigation members use Get&lt;T&gt;, so the result is the typed descriptor of the
            /// related entity and can be chained. For example,
            /// Instance.OfflineEntryResponse.OfflineEntry.Declaration walks three hops, with each
            /// step returning the next entity's descriptor type.
            /// </summary>
            public EntityPropertyDescriptors.EntryRoutePropertyDescriptor EntryRoute { get { return Get<EntityPropertyDescriptors.EntryRoutePropertyDescriptor>("EntryRoute"); } }
            public EntityPropertyDescriptors.IcsCodePropertyDescriptor IcsCode { get { return Get<EntityPropertyDescriptors.IcsCodePropertyDescriptor>("IcsCode"); } }
            public EntityPropertyDescriptors.StatusOfExportEntryPropertyDescriptor StatusOfExportEntry { get { return Get<EntityPropertyDescriptors.StatusOfExportEntryPropertyDescriptor>("StatusOfExportEntry"); } }
            /// <summary>
            /// Through this member an acceptance response can chain up to its OfflineEntryResponse
            /// and on to the OfflineEntry. OfflineEntryErrorResponse offers the same path further
            /// down.
            /// </summary>
            public EntityPropertyDescriptors.OfflineEntryResponsePropertyDescriptor OfflineEntryResponse { get { return Get<EntityPropertyDescriptors.OfflineEntryResponsePropertyDescriptor>("OfflineEntryResponse"); } }
            /// <summary>
            /// Root descriptor for OfflineEntryAcceptanceResponse, created once when the class is
            /// first initialised. It is internal, so code outside this assembly cannot reach it.
            /// </summary>
            internal static OfflineEntryAcceptanceResponsePropertyDescriptor Instance = new OfflineEntryAcceptanceResponsePropertyDescriptor(typeof(OfflineEntryAcceptanceResponse));
        }

        public partial class OfflineEntryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Same two-constructor pattern as the other descriptors: the public one is for nested
            /// use under a parent, and the protected one is for the root Instance.
            /// </summary>
            public OfflineEntryPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected OfflineEntryPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Besides keys and foreign keys, OfflineEntry exposes audit columns (created and
            /// modified on and by) and RowVersion. Each of them is reached the same way, by a
            /// literal name passed to Get.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryID {get {return Get("OfflineEntryID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor DeclarationID {get {return Get("DeclarationID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor BadgeID {get {return Get("BadgeID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ConsignmentReference {get {return Get("ConsignmentReference"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor PartNumber {get {return Get("PartNumber"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn {get {return Get("ModifiedOn"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy {get {return Get("ModifiedBy"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn {get {return Get("CreatedOn"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy {get {return Get("CreatedBy"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion {get {return Get("RowVersion"); }}

            /// <summary>
            /// Declaration and Badge are single-valued relations, so they return typed descriptors
            /// that allow further chaining into the related entity.
            /// </summary>
            public EntityPropertyDescriptors.DeclarationPropertyDescriptor Declaration { get { return Get<EntityPropertyDescriptors.DeclarationPropertyDescriptor>("Declaration"); } }
            /// <summary>
            /// OfflineEntryResponses is a collection relation. It comes back as a plain
            /// AdaptedPropertyDescriptor, so a typed chain cannot continue into the properties of
            /// the individual responses from here.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryResponses { get { return Get("OfflineEntryResponses"); } }
            public EntityPropertyDescriptors.BadgePropertyDescriptor Badge { get { return Get<EntityPropertyDescriptors.BadgePropertyDescriptor>("Badge"); } }
            /// <summary>
            /// Root descriptor for OfflineEntry, built from typeof(OfflineEntry) when the class is
            /// first initialised.
            /// </summary>
            internal static OfflineEntryPropertyDescriptor Instance = new OfflineEntryPropertyDescriptor(typeof(OfflineEntry));
        }

        public partial class OfflineEntryErrorResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Descriptor for an error reply to an offline entry. Its shape mirrors the acceptance
            /// response: its own key, the parent response key and a single text field.
            /// </summary>
            public OfflineEntryErrorResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected OfflineEntryErrorResponsePropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryErrorResponseID {get {return Get("OfflineEntryErrorResponseID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryResponseID {get {return Get("OfflineEntryResponseID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ErrorText {get {return Get("ErrorText"); }}

            /// <summary>
            /// Typed link back to the parent response, so an error can chain to
            /// OfflineEntryResponse and then to OfflineEntry. The reverse direction is a collection
            /// and does not chain.
            /// </summary>
            public EntityPropertyDescriptors.OfflineEntryResponsePropertyDescriptor OfflineEntryResponse { get { return Get<EntityPropertyDescriptors.OfflineEntryResponsePropertyDescriptor>("OfflineEntryResponse"); } }
            internal static OfflineEntryErrorResponsePropertyDescriptor Instance = new OfflineEntryErrorResponsePropertyDescriptor(typeof(OfflineEntryErrorResponse));
        }

        public partial class OfflineEntryResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public OfflineEntryResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected OfflineEntryResponsePropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// OfflineEntryResponse sits between OfflineEntry and its two reply kinds. It holds the
            /// foreign key OfflineEntryID and a ResponseTime scalar.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryResponseID {get {return Get("OfflineEntryResponseID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryID {get {return Get("OfflineEntryID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ResponseTime {get {return Get("ResponseTime"); }}

            /// <summary>
            /// Both reply collections, acceptance and error, return untyped descriptors. Navigation
            /// downward from a response therefore stops at the collection itself.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryAcceptanceResponses { get { return Get("OfflineEntryAcceptanceResponses"); } }
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineEntryErrorResponses { get { return Get("OfflineEntryErrorResponses"); } }
            /// <summary>
            /// Typed upward link to OfflineEntry. Together with the collection on OfflineEntry, it
            /// forms the two ends of one relation, but only this end can be chained.
            /// </summary>
            public EntityPropertyDescriptors.OfflineEntryPropertyDescriptor OfflineEntry { get { return Get<EntityPropertyDescriptors.OfflineEntryPropertyDescriptor>("OfflineEntry"); } }
            internal static OfflineEntryResponsePropertyDescriptor Instance = new OfflineEntryResponsePropertyDescriptor(typeof(OfflineEntryResponse));
        }

        public partial class PremisesPartyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public PremisesPartyPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected PremisesPartyPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// PremisesParty carries party identity, address fields and a CountryID foreign key,
            /// with RowVersion as the last scalar.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PartyID {get {return Get("PartyID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor PartyTypeID {get {return Get("PartyTypeID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor AccountID {get {return Get("AccountID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor TradersIdentityNumber {get {return Get("TradersIdentityNumber"); }}
            /// <summary>
            /// The member is named Name_, while the string passed to Get is "Name". The descriptor
            /// path therefore refers to the entity's Name property, not to a property called Name_.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Name_ {get {return Get("Name"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ShortCode {get {return Get("ShortCode"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor Street {get {return Get("Street"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor City {get {return Get("City"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor PostCode {get {return Get("PostCode"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor CountryID {get {return Get("CountryID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion {get {return Get("RowVersion"); }}

            /// <summary>
            /// Country and PartyType are typed single-valued relations, so a caller can, for
            /// example, chain Instance.Country into the country descriptor's own members.
            /// </summary>
            public EntityPropertyDescriptors.CountryPropertyDescriptor Country { get { return Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("Country"); } }
            public EntityPropertyDescriptors.PartyTypePropertyDescriptor PartyType { get { return Get<EntityPropertyDescriptors.PartyTypePropertyDescriptor>("PartyType"); } }
            /// <summary>
            /// SadHeaderParty and DeclarationItemParty are also typed, single-valued navigations.
            /// Each one leads into another party descriptor type.
            /// </summary>
            public EntityPropertyDescriptors.SadHeaderPartyPropertyDescriptor SadHeaderParty { get { return Get<EntityPropertyDescriptors.SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); } }
            public EntityPropertyDescriptors.DeclarationItemPartyPropertyDescriptor DeclarationItemParty { get { return Get<EntityPropertyDescriptors.DeclarationItemPartyPropertyDescriptor>("DeclarationItemParty"); } }
            internal static PremisesPartyPropertyDescriptor Instance = new PremisesPartyPropertyDescriptor(typeof(PremisesParty));
        }

        public partial class RemovalPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public RemovalPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected RemovalPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Removal has the widest set of scalars here: several foreign-key IDs, onward air
            /// waybill fields, transhipment value and port data, audit columns and RowVersion.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RemovalID {get {return Get("RemovalID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor TranshipmentValueCurrencyID {get {return Get("TranshipmentValueCurrencyID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor InterAirportDestinationShedID {get {return Get("InterAirportDestinationShedID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor DeclarationID {get {return Get("DeclarationID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor OnwardCarrierID {get {return Get("OnwardCarrierID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor DestinationLocationID {get {return Get("DestinationLocationID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor TranshipmentShipmentPortID {get {return Get("TranshipmentShipmentPortID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor TranshipmentDestinationCountryID {get {return Get("TranshipmentDestinationCountryID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor OnwardAirWaybillPrefix {get {return Get("OnwardAirWaybillPrefix"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor OnwardAirWaybillMaster {get {return Get("OnwardAirWaybillMaster"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor AgentsReference {get {return Get("AgentsReference"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor LicenceRestriction {get {return Get("LicenceRestriction"); }}
            /// <summary>
            /// This code string is separate from TranshipmentShipmentPortID above. They are two
            /// distinct entity properties, each with its own path.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor TranshipmentShipmentPortCode {get {return Get("TranshipmentShipmentPortCode"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor TranshipmentValue {get {return Get("TranshipmentValue"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn {get {return Get("CreatedOn"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy {get {return Get("CreatedBy"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn {get {return Get("ModifiedOn"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy {get {return Get("ModifiedBy"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion {get {return Get("RowVersion"); }}

            /// <summary>
            /// InterAirportDestinationShed pairs with the InterAirportDestinationShedID scalar. The
            /// ID gives the raw key, and this member gives a typed descriptor for the related shed.
            /// </summary>
            public EntityPropertyDescriptors.ShedPropertyDescriptor InterAirportDestinationShed { get { return Get<EntityPropertyDescriptors.ShedPropertyDescriptor>("InterAirportDestinationShed"); } }
            public EntityPropertyDescriptors.DeclarationPropertyDescriptor Declaration { get { return Get<EntityPropertyDescriptors.DeclarationPropertyDescriptor>("Declaration"); } }
            public EntityPropertyDescriptors.CountryPropertyDescriptor TranshipmentDestinationCountry { get { return Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("TranshipmentDestinationCountry"); } }
            public EntityPropertyDescriptors.CurrencyPropertyDescriptor TranshipmentValueCurrency { get { return Get<EntityPropertyDescriptors.CurrencyPropertyDescriptor>("TranshipmentValueCurrency"); } }
            /// <summary>
            /// DestinationLocation and TranshipmentShipmentPort both return
            /// UnLocationPropertyDescriptor but pass different path strings. The same descriptor
            /// type is used for two separate relations, and the string alone tells them apart.
            /// </summary>
            public EntityPropertyDescriptors.UnLocationPropertyDescriptor DestinationLocation { get { return Get<EntityPropertyDescriptors.UnLocationPropertyDescriptor>("DestinationLocation"); } }
            public EntityPropertyDescriptors.UnLocationPropertyDescriptor TranshipmentShipmentPort { get { return Get<EntityPropertyDescriptors.UnLocationPropertyDescriptor>("TranshipmentShipmentPort"); } }
            /// <summary>
            /// RemovalResponses and RemovalReports are collections, so they return untyped
            /// descriptors. Their child entities link back to Removal through typed members
            /// instead.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RemovalResponses { get { return Get("RemovalResponses"); } }
            public FensaFen.Util.AdaptedPropertyDescriptor RemovalReports { get { return Get("RemovalReports"); } }
            /// <summary>
            /// OnwardCarrier pairs with the OnwardCarrierID scalar and leads into the air carrier
            /// descriptor.
            /// </summary>
            public EntityPropertyDescriptors.AirCarrierPropertyDescriptor OnwardCarrier { get { return Get<EntityPropertyDescriptors.AirCarrierPropertyDescriptor>("OnwardCarrier"); } }
            internal static RemovalPropertyDescriptor Instance = new RemovalPropertyDescriptor(typeof(Removal));
        }

        public partial class RemovalReportPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public RemovalReportPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected RemovalReportPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// RemovalReport holds a report type, a piece count, a report date and an IsReprint
            /// flag, along with its keys.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RemovalReportID {get {return Get("RemovalReportID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor RemovalID {get {return Get("RemovalID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ReportTypeID {get {return Get("ReportTypeID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor NumberOfPieces {get {return Get("NumberOfPieces"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ReportDate {get {return Get("ReportDate"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor IsReprint {get {return Get("IsReprint"); }}

            /// <summary>
            /// Typed link to the parent Removal. A report can chain onward, for example
            /// Instance.Removal.Declaration, to reach the declaration behind the removal.
            /// </summary>
            public EntityPropertyDescriptors.RemovalPropertyDescriptor Removal { get { return Get<EntityPropertyDescriptors.RemovalPropertyDescriptor>("Removal"); } }
            public EntityPropertyDescriptors.ReportTypePropertyDescriptor ReportType { get { return Get<EntityPropertyDescriptors.ReportTypePropertyDescriptor>("ReportType"); } }
            /// <summary>
            /// Unlike the literal-string members, this one builds the name from a lambda selecting
            /// HasBeenPrinted on EntityPropertyDescriptors.RemovalReport. The compiler rejects the
            /// lambda if that member is renamed or removed.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor HasBeenPrinted { get { return Get(EntityPropertyDescriptors.RemovalReport.GetMemberName(x => x.HasBeenPrinted)); } }
            internal static RemovalReportPropertyDescriptor Instance = new RemovalReportPropertyDescriptor(typeof(RemovalReport));
        }

        public partial class AmendmentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public AmendmentPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected AmendmentPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Amendment records a Reason and a Time against a SadHeaderID, and carries a
            /// RowVersion.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor AmendmentID {get {return Get("AmendmentID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor SadHeaderID {get {return Get("SadHeaderID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor Reason {get {return Get("Reason"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor Time {get {return Get("Time"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion {get {return Get("RowVersion"); }}

            /// <summary>
            /// The single typed navigation on Amendment leads to its SadHeader descriptor.
            /// </summary>
            public EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader { get { return Get<EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader"); } }
            internal static AmendmentPropertyDescriptor Instance = new AmendmentPropertyDescriptor(typeof(Amendment));
        }

        public partial class CYRETIXBusinessObjectPropertyDescriptor : FensaFen.Util.AdaptedPropertyDescriptor
        {
            /// <summary>
            /// Both constructors of the shared base are protected. Outside code gets a base
            /// instance only through Instance, and each derived descriptor reaches
            /// AdaptedPropertyDescriptor through these constructors.
            /// </summary>
            protected CYRETIXBusinessObjectPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected CYRETIXBusinessObjectPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
            /// <summary>
            /// Root descriptor for CYRETIXBusinessObject itself. It is created inside the class, so
            /// it can call the protected Type constructor.
            /// </summary>
            internal static CYRETIXBusinessObjectPropertyDescriptor Instance = new CYRETIXBusinessObjectPropertyDescriptor(typeof(CYRETIXBusinessObject));
        }

        public partial class ContainerPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public ContainerPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected ContainerPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Container, Package and PreviousDocument all reference their owning item through an
            /// ItemID scalar. Each of them offers a typed DeclarationItem navigation for the same
            /// relation.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ContainerID {get {return Get("ContainerID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ItemID {get {return Get("ItemID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor Number {get {return Get("Number"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion {get {return Get("RowVersion"); }}

            /// <summary>
            /// Typed link to the owning declaration item, which allows chaining into the item's own
            /// members.
            /// </summary>
            public EntityPropertyDescriptors.DeclarationItemPropertyDescriptor DeclarationItem { get { return Get<EntityPropertyDescriptors.DeclarationItemPropertyDescriptor>("DeclarationItem"); } }
            internal static ContainerPropertyDescriptor Instance = new ContainerPropertyDescriptor(typeof(Container));
        }

        public partial class PackagePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public PackagePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected PackagePropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// NumberOfPackages, KindID and Marks describe a package line. KindID is the foreign
            /// key behind the PackageKind navigation below.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PackageID {get {return Get("PackageID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ItemID {get {return Get("ItemID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor NumberOfPackages {get {return Get("NumberOfPackages"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor KindID {get {return Get("KindID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor Marks {get {return Get("Marks"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion {get {return Get("RowVersion"); }}

            public EntityPropertyDescriptors.DeclarationItemPropertyDescriptor DeclarationItem { get { return Get<EntityPropertyDescriptors.DeclarationItemPropertyDescriptor>("DeclarationItem"); } }
            /// <summary>
            /// PackageKind gives a typed descriptor for the kind, while KindID above returns only
            /// the raw key.
            /// </summary>
            public EntityPropertyDescriptors.PackageKindPropertyDescriptor PackageKind { get { return Get<EntityPropertyDescriptors.PackageKindPropertyDescriptor>("PackageKind"); } }
            internal static PackagePropertyDescriptor Instance = new PackagePropertyDescriptor(typeof(Package));
        }

        public partial class PreviousDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public PreviousDocumentPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected PreviousDocumentPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// ClassID and TypeID are the foreign keys behind the PreviousDocumentClass and
            /// PreviousDocumentType navigations. Reference is a plain scalar.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousDocumentID {get {return Get("PreviousDocumentID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ItemID {get {return Get("ItemID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ClassID {get {return Get("ClassID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor Reference {get {return Get("Reference"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor TypeID {get {return Get("TypeID"); }}

            public EntityPropertyDescriptors.DeclarationItemPropertyDescriptor DeclarationItem { get { return Get<EntityPropertyDescriptors.DeclarationItemPropertyDescriptor>("DeclarationItem"); } }
            /// <summary>
            /// The two typed navigations resolve the class and type keys into their own
            /// descriptors, so their members can be reached by chaining.
            /// </summary>
            public EntityPropertyDescriptors.PreviousDocumentClassPropertyDescriptor PreviousDocumentClass { get { return Get<EntityPropertyDescriptors.PreviousDocumentClassPropertyDescriptor>("PreviousDocumentClass"); } }
            public EntityPropertyDescriptors.PreviousDocumentTypePropertyDescriptor PreviousDocumentType { get { return Get<EntityPropertyDescriptors.PreviousDocumentTypePropertyDescriptor>("PreviousDocumentType"); } }
            internal static PreviousDocumentPropertyDescriptor Instance = new PreviousDocumentPropertyDescriptor(typeof(PreviousDocument));
        }

        public partial class RemovalResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public RemovalResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected RemovalResponsePropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// RemovalResponse holds an entry number, a customs status ID and status text, and a
            /// date of entry for a removal.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RemovalResponseID {get {return Get("RemovalResponseID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor RemovalID {get {return Get("RemovalID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor EntryNumber {get {return Get("EntryNumber"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor CustomsStatusID {get {return Get("CustomsStatusID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor CustomsStatusText {get {return Get("CustomsStatusText"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor DateOfEntry {get {return Get("DateOfEntry"); }}

            /// <summary>
            /// Removal and CustomsStatus are typed upward links. CustomsStatusID gives the raw key
            /// for the latter.
            /// </summary>
            public EntityPropertyDescriptors.RemovalPropertyDescriptor Removal { get { return Get<EntityPropertyDescriptors.RemovalPropertyDescriptor>("Removal"); } }
            public EntityPropertyDescriptors.CustomsStatusPropertyDescriptor CustomsStatus { get { return Get<EntityPropertyDescriptors.CustomsStatusPropertyDescriptor>("CustomsStatus"); } }
            internal static RemovalResponsePropertyDescriptor Instance = new RemovalResponsePropertyDescriptor(typeof(RemovalResponse));
        }

        public partial class ReportDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// These two members build their names from lambdas passed to
            /// CYRETIX.Common.Utilities.GetMemberName&lt;ReportDocument&gt;, not from literals. A
            /// member missing on ReportDocument stops the build instead of failing later in Get.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ReportDocumentCreatedOn { get { return Get(CYRETIX.Common.Utilities.GetMemberName<ReportDocument>(x => x.ReportDocumentCreatedOn)); } }
            public FensaFen.Util.AdaptedPropertyDescriptor ReportDocumentName { get { return Get(CYRETIX.Common.Utilities.GetMemberName<ReportDocument>(x => x.ReportDocumentName)); } }
            /// <summary>
            /// Same constructor pair as the other descriptors, placed after the lambda-based
            /// members in this class.
            /// </summary>
            public ReportDocumentPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected ReportDocumentPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// The remaining report document members return to the literal-string style: a document
            /// ID, the type, the name, the MIME and content types, and the file name.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor DocumentID {get {return Get("DocumentID"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor DocumentType {get {return Get("DocumentType"); }}
            /// <summary>
            /// As in PremisesParty, the member Name_ maps to the path string "Name", so the
            /// descriptor targets the document's Name property.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Name_ {get {return Get("Name"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor MimeType {get {return Get("MimeType"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor ContentType {get {return Get("ContentType"); }}
            public FensaFen.Util.AdaptedPropertyDescriptor FileName {get {return Get("FileName"); }}
        }
     }
}
