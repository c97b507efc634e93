/*
 * Gives code a typed way to name the properties of business objects. Each nested class is a
 * descriptor for one entity type, and each of its getters hands a member name to the inherited Get
 * or Get<T> and returns what comes back. Plain attributes and collection relationships come back
 * as AdaptedPropertyDescriptor. Single related entities come back as their own descriptor class,
 * so a caller can chain from one entity into the next. Root descriptors are the static Instance
 * fields built from the entity Type, while the public constructor taking a parent descriptor and a
 * path serves descriptors that sit under another one. Every getter calls Get afresh each time it
 * is read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.ComponentModel;
using CYRETIX.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// This class provides access to all of the property descriptors.
    /// </summary>
    public static partial class EntityPropertyDescriptors {

    #region SadAcceptanceResponsePropertyDescriptor class
        #region Begin SadAcceptanceResponsePropertyDescriptor
        public partial class SadAcceptanceResponsePropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor {
        #endregion
            // Attributes of type PropertyDescriptor
            public AdaptedPropertyDescriptor InvoiceDiscountExchangeRate { get { return Get("InvoiceDiscountExchangeRate"); } }
            /// <summary>
            /// Insurance, OtherCharges and VatAdjustment each sit next to an ...ExchangeRate
            /// attribute, like InvoiceDiscountExchangeRate above; the currency that goes with each
            /// one is not here but among the typed CurrencyPropertyDescriptor getters further down.
            /// </summary>
            public AdaptedPropertyDescriptor Insurance { get { return Get("Insurance"); } }
            public AdaptedPropertyDescriptor InsuranceExchangeRate { get { return Get("InsuranceExchangeRate"); } }
            public AdaptedPropertyDescriptor OtherCharges { get { return Get("OtherCharges"); } }
            public AdaptedPropertyDescriptor OtherChargesExchangeRate { get { return Get("OtherChargesExchangeRate"); } }
            public AdaptedPropertyDescriptor VatAdjustment { get { return Get("VatAdjustment"); } }
            public AdaptedPropertyDescriptor VatAdjustmentExchangeRate { get { return Get("VatAdjustmentExchangeRate"); } }
            /// <summary>
            /// Each of these getters passes its own name as a string literal, and the compiler does
            /// not check that literal against SadAcceptanceResponse, so a rename on the entity
            /// leaves these getters compiling while still handing Get the old name.
            /// </summary>
            public AdaptedPropertyDescriptor InventorySystemIdentity { get { return Get("InventorySystemIdentity"); } }
            public AdaptedPropertyDescriptor SubmittingTurn { get { return Get("SubmittingTurn"); } }
            /// <summary>
            /// The literal repeats the member name as it is spelled, Indentity included; changing
            /// the spelling here without changing the entity, or the reverse, would make the two
            /// disagree.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarantTradersIndentity { get { return Get("DeclarantTradersIndentity"); } }
            public AdaptedPropertyDescriptor ProgressPermissionTime { get { return Get("ProgressPermissionTime"); } }
            public AdaptedPropertyDescriptor Reason { get { return Get("Reason"); } }
            public AdaptedPropertyDescriptor GoodsLocationEpuNumber { get { return Get("GoodsLocationEpuNumber"); } }
            public AdaptedPropertyDescriptor EntryType { get { return Get("EntryType"); } }
            public AdaptedPropertyDescriptor EntryIdentifier { get { return Get("EntryIdentifier"); } }
            public AdaptedPropertyDescriptor MovementReference { get { return Get("MovementReference"); } }
            public AdaptedPropertyDescriptor ErrorMessage { get { return Get("ErrorMessage"); } }
            public AdaptedPropertyDescriptor UserReference { get { return Get("UserReference"); } }
            public AdaptedPropertyDescriptor InventoryConsignmentRef { get { return Get("InventoryConsignmentRef"); } }
            public AdaptedPropertyDescriptor ArrivalTime { get { return Get("ArrivalTime"); } }
            public AdaptedPropertyDescriptor DepartureTime { get { return Get("DepartureTime"); } }
            /// <summary>
            /// AmendmentResponseID is exposed as a plain scalar here, while the link to amendment
            /// responses is also reachable through SadAcceptanceResponseAmendmentResponses at the
            /// end of the class and the join descriptor that follows it.
            /// </summary>
            public AdaptedPropertyDescriptor AmendmentResponseID { get { return Get("AmendmentResponseID"); } }
            /// <summary>
            /// RowVersion is also declared in SadErrorResponsePropertyDescriptor and
            /// SadHeaderPropertyDescriptor; each is a separate getter with the same key string,
            /// called on its own descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            // Properties of type AdaptedPropertyDescriptor<CurrencyPropertyDescriptor>
            public CurrencyPropertyDescriptor DeclarationCurrency { get { return Get<CurrencyPropertyDescriptor>("DeclarationCurrency"); } }
            /// <summary>
            /// Get&lt;CurrencyPropertyDescriptor&gt; returns a typed descriptor rather than a plain
            /// AdaptedPropertyDescriptor, so a caller can step on into the currency's own members,
            /// for example from Instance.InvoiceCurrency into a CurrencyPropertyDescriptor
            /// property. All eight currency getters in this group use the same type and differ only
            /// in the name string.
            /// </summary>
            public CurrencyPropertyDescriptor FreightChargeCurrency { get { return Get<CurrencyPropertyDescriptor>("FreightChargeCurrency"); } }
            public CurrencyPropertyDescriptor InsuranceCurrency { get { return Get<CurrencyPropertyDescriptor>("InsuranceCurrency"); } }
            public CurrencyPropertyDescriptor InvoiceCurrency { get { return Get<CurrencyPropertyDescriptor>("InvoiceCurrency"); } }
            public CurrencyPropertyDescriptor InvoiceDiscountCurrency { get { return Get<CurrencyPropertyDescriptor>("InvoiceDiscountCurrency"); } }
            public CurrencyPropertyDescriptor OtherChargesCurrency { get { return Get<CurrencyPropertyDescriptor>("OtherChargesCurrency"); } }
            public CurrencyPropertyDescriptor ResponseCurrency { get { return Get<CurrencyPropertyDescriptor>("ResponseCurrency"); } }
            public CurrencyPropertyDescriptor VatAdjustmentCurrency { get { return Get<CurrencyPropertyDescriptor>("VatAdjustmentCurrency"); } }
            // Entities of type AdaptedPropertyDescriptor<EntryRoutePropertyDescriptor>
            public EntryRoutePropertyDescriptor EntryRoute { get { return Get<EntryRoutePropertyDescriptor>("EntryRoute"); } }
            // Entities of type AdaptedPropertyDescriptor<IcsCodePropertyDescriptor>
            public IcsCodePropertyDescriptor IcsCode { get { return Get<IcsCodePropertyDescriptor>("IcsCode"); } }
            // Entities of type AdaptedPropertyDescriptor<ShedPropertyDescriptor>
            public ShedPropertyDescriptor Shed { get { return Get<ShedPropertyDescriptor>("Shed"); } }
            // Entities of type AdaptedPropertyDescriptor<StatusOfExportEntryPropertyDescriptor>
            public StatusOfExportEntryPropertyDescriptor StatusOfExportEntry { get { return Get<StatusOfExportEntryPropertyDescriptor>("StatusOfExportEntry"); } }
            // Relationships of type PropertyDescriptor
            public AdaptedPropertyDescriptor ItemResponses { get { return Get("ItemResponses"); } }
            // Entities of type AdaptedPropertyDescriptor<SadResponsePropertyDescriptor>
            public SadResponsePropertyDescriptor SadResponse { get { return Get<SadResponsePropertyDescriptor>("SadResponse"); } }
            // Entities of type AdaptedPropertyDescriptor<EntryRoutePropertyDescriptor>
            public EntryRoutePropertyDescriptor PreviousEntryRoute { get { return Get<EntryRoutePropertyDescriptor>("PreviousEntryRoute"); } }
            // Entities of type AdaptedPropertyDescriptor<ReportTypePropertyDescriptor>
            public ReportTypePropertyDescriptor ReportType { get { return Get<ReportTypePropertyDescriptor>("ReportType"); } }
            // Relationships of type PropertyDescriptor
            public AdaptedPropertyDescriptor AccountingRejections { get { return Get("AccountingRejections"); } }
            /// <summary>
            /// Relationship members such as AccountingRejections and ItemAmendments return only an
            /// untyped AdaptedPropertyDescriptor, unlike the single-entity members around them, so
            /// these getters offer no typed way into the members of the related rows.
            /// </summary>
            public AdaptedPropertyDescriptor ItemAmendments { get { return Get("ItemAmendments"); } }
            // Entities of type AdaptedPropertyDescriptor<InventoryReturnCodePropertyDescriptor>
            public InventoryReturnCodePropertyDescriptor InventoryReturnCode { get { return Get<InventoryReturnCodePropertyDescriptor>("InventoryReturnCode"); } }
            // Entities of type AdaptedPropertyDescriptor<WarehousingResponsePropertyDescriptor>
            public WarehousingResponsePropertyDescriptor WarehousingResponse { get { return Get<WarehousingResponsePropertyDescriptor>("WarehousingResponse"); } }
            // Relationships of type PropertyDescriptor
            public AdaptedPropertyDescriptor SadAcceptanceResponseTaxlineResponses { get { return Get("SadAcceptanceResponseTaxlineResponses"); } }
            /// <summary>
            /// Leads to the rows described by
            /// SadAcceptanceResponseAmendmentResponsePropertyDescriptor below, whose
            /// SadAcceptanceResponse getter points back to this class; the taxline relationship
            /// just above pairs in the same way with
            /// SadAcceptanceResponseTaxlineResponsePropertyDescriptor.
            /// </summary>
            public AdaptedPropertyDescriptor SadAcceptanceResponseAmendmentResponses { get { return Get("SadAcceptanceResponseAmendmentResponses"); } }
            #region SadAcceptanceResponsePropertyDescriptor constructors
            /// <summary>
            /// Root descriptor for SadAcceptanceResponse, created from the entity Type rather than
            /// from a parent and a path, and initialized when the class is first used.
            /// </summary>
            internal static SadAcceptanceResponsePropertyDescriptor Instance = new SadAcceptanceResponsePropertyDescriptor(typeof(SadAcceptanceResponse));
            #endregion

        #region End SadAcceptanceResponse

        }
        #endregion
    #endregion

    #region SadAcceptanceResponseAmendmentResponsePropertyDescriptor class
        #region Begin SadAcceptanceResponseAmendmentResponsePropertyDescriptor
        /// <summary>
        /// Describes a row that pairs one SadAcceptanceResponse with one AmendmentResponse: its own
        /// ID, an ID attribute for each side, and a typed getter for each side, so a path can run
        /// from either end through this row to the other.
        /// </summary>
        public class SadAcceptanceResponseAmendmentResponsePropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor {
        #endregion
            #region SadAcceptanceResponseAmendmentResponsePropertyDescriptor constructors
            /// <summary>
            /// Takes a parent descriptor and a path string and hands both to the base unchanged;
            /// this is the constructor for a descriptor that sits beneath another one rather than
            /// at the root.
            /// </summary>
            public SadAcceptanceResponseAmendmentResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
            /// <summary>
            /// Protected, so only the static Instance below and subclasses can build a root from a
            /// bare component Type.
            /// </summary>
            protected SadAcceptanceResponseAmendmentResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
            /// <summary>
            /// The static initializer runs on first use of the class and calls the protected
            /// constructor with typeof(SadAcceptanceResponseAmendmentResponse); the Type passed has
            /// to be the entity whose member names the getters below use.
            /// </summary>
            internal static SadAcceptanceResponseAmendmentResponsePropertyDescriptor Instance = new SadAcceptanceResponseAmendmentResponsePropertyDescriptor(typeof(SadAcceptanceResponseAmendmentResponse));
            #endregion
            // Attributes of type PropertyDescriptor
            public AdaptedPropertyDescriptor SadAcceptanceResponseAmendmentResponseID { get { return Get("SadAcceptanceResponseAmendmentResponseID"); } }
            /// <summary>
            /// SadAcceptanceResponseID and AmendmentResponseID stop at the ID value; the typed
            /// AmendmentResponse and SadAcceptanceResponse getters below cover the same two sides
            /// and let a path go on into the related entity.
            /// </summary>
            public AdaptedPropertyDescriptor SadAcceptanceResponseID { get { return Get("SadAcceptanceResponseID"); } }
            public AdaptedPropertyDescriptor AmendmentResponseID { get { return Get("AmendmentResponseID"); } }
            // Entities of type AdaptedPropertyDescriptor<AmendmentResponsePropertyDescriptor>
            public AmendmentResponsePropertyDescriptor AmendmentResponse { get { return Get<AmendmentResponsePropertyDescriptor>("AmendmentResponse"); } }
            // Entities of type AdaptedPropertyDescriptor<SadAcceptanceResponsePropertyDescriptor>
            public SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse { get { return Get<SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse"); } }
        #region End SadAcceptanceResponseAmendmentResponse

        }
        #endregion
    #endregion

    #region SadAcceptanceResponseTaxlineResponsePropertyDescriptor class
        #region Begin SadAcceptanceResponseTaxlineResponsePropertyDescriptor
        /// <summary>
        /// Same shape as the amendment pairing above, with TaxlineResponse as the second side in
        /// place of AmendmentResponse.
        /// </summary>
        public class SadAcceptanceResponseTaxlineResponsePropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor {
        #endregion
            #region SadAcceptanceResponseTaxlineResponsePropertyDescriptor constructors
            /// <summary>
            /// Hands the parent and the path straight to the base, as the other descriptors with
            /// this constructor do.
            /// </summary>
            public SadAcceptanceResponseTaxlineResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
            /// <summary>
            /// Reached only from the Instance initializer below and from subclasses.
            /// </summary>
            protected SadAcceptanceResponseTaxlineResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
            /// <summary>
            /// Root descriptor built from typeof(SadAcceptanceResponseTaxlineResponse) on first use
            /// of the class.
            /// </summary>
            internal static SadAcceptanceResponseTaxlineResponsePropertyDescriptor Instance = new SadAcceptanceResponseTaxlineResponsePropertyDescriptor(typeof(SadAcceptanceResponseTaxlineResponse));
            #endregion
            // Attributes of type PropertyDescriptor
            public AdaptedPropertyDescriptor SadAcceptanceResponseTaxlineResponseID { get { return Get("SadAcceptanceResponseTaxlineResponseID"); } }
            /// <summary>
            /// These scalar IDs stop at the ID value; the typed SadAcceptanceResponse and
            /// TaxlineResponse getters below let a path continue into the related entity.
            /// </summary>
            public AdaptedPropertyDescriptor SadAcceptanceResponseID { get { return Get("SadAcceptanceResponseID"); } }
            public AdaptedPropertyDescriptor TaxlineResponseID { get { return Get("TaxlineResponseID"); } }
            // Entities of type AdaptedPropertyDescriptor<SadAcceptanceResponsePropertyDescriptor>
            public SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse { get { return Get<SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse"); } }
            // Entities of type AdaptedPropertyDescriptor<TaxlineResponsePropertyDescriptor>
            public TaxlineResponsePropertyDescriptor TaxlineResponse { get { return Get<TaxlineResponsePropertyDescriptor>("TaxlineResponse"); } }
        #region End SadAcceptanceResponseTaxlineResponse

        }
        #endregion
    #endregion

    #region SadErrorResponsePropertyDescriptor class
        #region Begin SadErrorResponsePropertyDescriptor
        /// <summary>
        /// Descriptor for SadErrorResponse: a set of scalar attributes plus one typed getter back
        /// to its SadResponse, and no relationship collections, unlike SadAcceptanceResponse.
        /// </summary>
        public class SadErrorResponsePropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor {
        #endregion
            #region SadErrorResponsePropertyDescriptor constructors
            /// <summary>
            /// Parent-and-path constructor, passed through to the base unchanged.
            /// </summary>
            public SadErrorResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
            /// <summary>
            /// Protected root constructor, used by the Instance field below.
            /// </summary>
            protected SadErrorResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
            /// <summary>
            /// Root descriptor for SadErrorResponse, created on first use of the class.
            /// </summary>
            internal static SadErrorResponsePropertyDescriptor Instance = new SadErrorResponsePropertyDescriptor(typeof(SadErrorResponse));
            #endregion
            // Attributes of type PropertyDescriptor
            public AdaptedPropertyDescriptor SadErrorResponseID { get { return Get("SadErrorResponseID"); } }
            /// <summary>
            /// SadResponseID ends the path at the ID value, while the typed SadResponse getter at
            /// the end of the class lets a path continue into SadResponsePropertyDescriptor.
            /// </summary>
            public AdaptedPropertyDescriptor SadResponseID { get { return Get("SadResponseID"); } }
            /// <summary>
            /// ElementNumber, ComponentNumber, SegmentTag, SegmentNumber and ItemNumber are
            /// separate plain attributes; nothing here combines them, so code that needs several of
            /// them reads each descriptor on its own.
            /// </summary>
            public AdaptedPropertyDescriptor ElementNumber { get { return Get("ElementNumber"); } }
            public AdaptedPropertyDescriptor ComponentNumber { get { return Get("ComponentNumber"); } }
            public AdaptedPropertyDescriptor SegmentTag { get { return Get("SegmentTag"); } }
            public AdaptedPropertyDescriptor SegmentNumber { get { return Get("SegmentNumber"); } }
            public AdaptedPropertyDescriptor ItemNumber { get { return Get("ItemNumber"); } }
            /// <summary>
            /// This descriptor offers no typed getter for an error-code entity, so a path through
            /// ErrorCode or ErrorText ends at the attribute itself.
            /// </summary>
            public AdaptedPropertyDescriptor ErrorCode { get { return Get("ErrorCode"); } }
            public AdaptedPropertyDescriptor ErrorText { get { return Get("ErrorText"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            // Entities of type AdaptedPropertyDescriptor<SadResponsePropertyDescriptor>
            public SadResponsePropertyDescriptor SadResponse { get { return Get<SadResponsePropertyDescriptor>("SadResponse"); } }
        #region End SadErrorResponse

        }
        #endregion
    #endregion

    #region SadHeaderPropertyDescriptor class
        #region Begin SadHeaderPropertyDescriptor
        public partial class SadHeaderPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor {
        #endregion

            /// <summary>
            /// The key comes from GetMemberName applied to a lambda rather than from a literal.
            /// Because the call goes through this, x stands for this descriptor, so
            /// x.GoodsLocationDisplay refers to this very property and the compiler checks that it
            /// exists here, not on SadHeader.
            /// </summary>
            public AdaptedPropertyDescriptor GoodsLocationDisplay { get { return Get(this.GetMemberName(x => x.GoodsLocationDisplay)); } }

            /// <summary>
            /// Untyped, like GoodsLocationDisplay, and a separate key from the SadResponses
            /// relationship further down; because this key comes from a lambda, a typo cannot swap
            /// the singular form for the plural.
            /// </summary>
            public AdaptedPropertyDescriptor SadResponse { get { return Get(this.GetMemberName(x => x.SadResponse)); } }

            /// <summary>
            /// Here the lambda is typed over SadHeader through
            /// Utilities.GetMemberName&lt;SadHeader&gt;, so the compiler checks that SadHeader
            /// itself has ConsigneeParty. A rename of that entity member is then either carried
            /// into this key by a refactoring or stops the build.
            /// </summary>
            public ConsigneePartyPropertyDescriptor ConsigneeParty { get { return Get<ConsigneePartyPropertyDescriptor>(Utilities.GetMemberName<SadHeader>(x => x.ConsigneeParty)); } }

            /// <summary>
            /// Each party getter in this group follows the same pattern with its own descriptor
            /// type: Get&lt;T&gt; returns that typed descriptor, so a path can continue into the
            /// party's own members.
            /// </summary>
            public ConsignorPartyPropertyDescriptor ConsignorParty { get { return Get<ConsignorPartyPropertyDescriptor>(Utilities.GetMemberName<SadHeader>(x => x.ConsignorParty)); } }

            public PremisesPartyPropertyDescriptor PremisesParty { get { return Get<PremisesPartyPropertyDescriptor>(Utilities.GetMemberName<SadHeader>(x => x.PremisesParty)); } }

            public DeclarantPartyPropertyDescriptor DeclarantParty { get { return Get<DeclarantPartyPropertyDescriptor>(Utilities.GetMemberName<SadHeader>(x => x.DeclarantParty)); } }

            /// <summary>
            /// The key is the SadHeader member name QuasalixSupervisingOffice, while the descriptor
            /// type appends Party; the string handed to Get comes from the member, not from the
            /// type name.
            /// </summary>
            public QuasalixSupervisingOfficePartyPropertyDescriptor QuasalixSupervisingOffice { get { return Get<QuasalixSupervisingOfficePartyPropertyDescriptor>(Utilities.GetMemberName<SadHeader>(x => x.QuasalixSupervisingOffice)); } }

            /// <summary>
            /// Uses the same SadHeader-typed lambda, but its descriptor type is
            /// CustomsWarehouseSitePropertyDescriptor rather than a party descriptor.
            /// </summary>
            public CustomsWarehouseSitePropertyDescriptor CustomsWarehouseSite { get { return Get<CustomsWarehouseSitePropertyDescriptor>(Utilities.GetMemberName<SadHeader>(x => x.CustomsWarehouseSite)); } }




            #region SadHeaderPropertyDescriptor constructors
            /// <summary>
            /// Parent-and-path constructor, passed through to the base unchanged.
            /// </summary>
            public SadHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
            /// <summary>
            /// Protected root constructor taking the component Type, for subclasses and static
            /// initializers.
            /// </summary>
            protected SadHeaderPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
            #endregion
            // Attributes of type PropertyDescriptor
            public AdaptedPropertyDescriptor SadHeaderID { get { return Get("SadHeaderID"); } }
            /// <summary>
            /// From here the getters use literal strings, unlike the lambda-keyed getters at the
            /// top of the class; the compiler checks a rename on SadHeader for those but not for
            /// these.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationID { get { return Get("DeclarationID"); } }
            /// <summary>
            /// The typed navigation names below do not follow these ID names. There is
            /// BorderTransportMode but no TransportModeAtBorder getter, and FirstDanPrefix but no
            /// FirstDefermentPrefix getter. Each string stands on its own, so no name can be
            /// derived from another.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationCurrencyID { get { return Get("DeclarationCurrencyID"); } }
            public AdaptedPropertyDescriptor InvoiceAmountCurrencyID { get { return Get("InvoiceAmountCurrencyID"); } }
            public AdaptedPropertyDescriptor TransportModeAtBorderID { get { return Get("TransportModeAtBorderID"); } }
            public AdaptedPropertyDescriptor InlandTransportModeID { get { return Get("InlandTransportModeID"); } }
            public AdaptedPropertyDescriptor DeclarantRepresentationID { get { return Get("DeclarantRepresentationID"); } }
            public AdaptedPropertyDescriptor FirstDefermentPrefixID { get { return Get("FirstDefermentPrefixID"); } }
            public AdaptedPropertyDescriptor SecondDefermentPrefixID { get { return Get("SecondDefermentPrefixID"); } }
            public AdaptedPropertyDescriptor TransportMethodOfPaymentID { get { return Get("TransportMethodOfPaymentID"); } }
            public AdaptedPropertyDescriptor DeclarantBadgeID { get { return Get("DeclarantBadgeID"); } }
            public AdaptedPropertyDescriptor OfficeOfExitID { get { return Get("OfficeOfExitID"); } }
            public AdaptedPropertyDescriptor DispatchCountryID { get { return Get("DispatchCountryID"); } }
            public AdaptedPropertyDescriptor DestinationCountryID { get { return Get("DestinationCountryID"); } }
            public AdaptedPropertyDescriptor TransportCountryID { get { return Get("TransportCountryID"); } }
            public AdaptedPropertyDescriptor GoodsLocationShedID { get { return Get("GoodsLocationShedID"); } }
            public AdaptedPropertyDescriptor TypeSubDivisionsID { get { return Get("TypeSubDivisionsID"); } }
            public AdaptedPropertyDescriptor DeclarationTypeID { get { return Get("DeclarationTypeID"); } }
            public AdaptedPropertyDescriptor TotalPackages { get { return Get("TotalPackages"); } }
            public AdaptedPropertyDescriptor TraderReference { get { return Get("TraderReference"); } }
            public AdaptedPropertyDescriptor InvoiceAmount { get { return Get("InvoiceAmount"); } }
            /// <summary>
            /// GoodsLocationID, GoodsLocationShedID, the GoodsLocation and GoodsLocationShed
            /// navigations below and GoodsLocationDisplay at the top are five distinct keys.
            /// </summary>
            public AdaptedPropertyDescriptor GoodsLocationID { get { return Get("GoodsLocationID"); } }
            public AdaptedPropertyDescriptor DeclarationUcr { get { return Get("DeclarationUcr"); } }
            /// <summary>
            /// This key is spelled DeclartionUcrPartNumber, unlike DeclarationUcr above; the string
            /// has to match the member it names as written, so neither spelling changes unless the
            /// entity changes with it.
            /// </summary>
            public AdaptedPropertyDescriptor DeclartionUcrPartNumber { get { return Get("DeclartionUcrPartNumber"); } }
            public AdaptedPropertyDescriptor MasterUcr { get { return Get("MasterUcr"); } }
            public AdaptedPropertyDescriptor RegisteredConsigneeEori { get { return Get("RegisteredConsigneeEori"); } }
            public AdaptedPropertyDescriptor GovernmentContractorEori { get { return Get("GovernmentContractorEori"); } }
            public AdaptedPropertyDescriptor FirstDefermentNumber { get { return Get("FirstDefermentNumber"); } }
            public AdaptedPropertyDescriptor SecondDefermentNumber { get { return Get("SecondDefermentNumber"); } }
            public AdaptedPropertyDescriptor TaxPointAcceptanceTime { get { return Get("TaxPointAcceptanceTime"); } }
            public AdaptedPropertyDescriptor RequireRouteF { get { return Get("RequireRouteF"); } }
            public AdaptedPropertyDescriptor TransportIdentification { get { return Get("TransportIdentification"); } }
            public AdaptedPropertyDescriptor GoodsArrivalInland { get { return Get("GoodsArrivalInland"); } }
            public AdaptedPropertyDescriptor GoodsDepartureInland { get { return Get("GoodsDepartureInland"); } }
            public AdaptedPropertyDescriptor GoodsDepartureDate { get { return Get("GoodsDepartureDate"); } }
            public AdaptedPropertyDescriptor RegisteredConsignorEori { get { return Get("RegisteredConsignorEori"); } }
            public AdaptedPropertyDescriptor TransportIdentityInland { get { return Get("TransportIdentityInland"); } }
            public AdaptedPropertyDescriptor NetMass { get { return Get("NetMass"); } }
            public AdaptedPropertyDescriptor IsTest { get { return Get("IsTest"); } }
            public AdaptedPropertyDescriptor CustomerReference { get { return Get("CustomerReference"); } }
            public AdaptedPropertyDescriptor ExportInvoiceAmount { get { return Get("ExportInvoiceAmount"); } }
            /// <summary>
            /// ExportInvoiceAmountInGbp is an attribute of its own and is not worked out here from
            /// ExportInvoiceAmount; the descriptor only names it.
            /// </summary>
            public AdaptedPropertyDescriptor ExportInvoiceAmountInGbp { get { return Get("ExportInvoiceAmountInGbp"); } }
            public AdaptedPropertyDescriptor ExportAncilliaryCharge { get { return Get("ExportAncilliaryCharge"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }

            // Relationships of type PropertyDescriptor
            public AdaptedPropertyDescriptor Amendments { get { return Get("Amendments"); } }
            /// <summary>
            /// Amendments and DeclarationItems are relationships and come back untyped, so these
            /// getters give no typed path into the members of an item.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationItems { get { return Get("DeclarationItems"); } }
            // Entities of type AdaptedPropertyDescriptor<DeclarationPropertyDescriptor>
            public DeclarationPropertyDescriptor Declaration { get { return Get<DeclarationPropertyDescriptor>("Declaration"); } }
            // Entities of type AdaptedPropertyDescriptor<ValueBuildupPropertyDescriptor>
            public ValueBuildupPropertyDescriptor ValueBuildup { get { return Get<ValueBuildupPropertyDescriptor>("ValueBuildup"); } }
            // Relationships of type PropertyDescriptor
            public AdaptedPropertyDescriptor Seals { get { return Get("Seals"); } }
            /// <summary>
            /// Seals and Itineraries follow the same untyped relationship pattern.
            /// </summary>
            public AdaptedPropertyDescriptor Itineraries { get { return Get("Itineraries"); } }
            // Entities of type AdaptedPropertyDescriptor<MethodOfPaymentPropertyDescriptor>
            public MethodOfPaymentPropertyDescriptor MethodOfPayment { get { return Get<MethodOfPaymentPropertyDescriptor>("MethodOfPayment"); } }
            // Entities of type AdaptedPropertyDescriptor<RepresentationPropertyDescriptor>
            public RepresentationPropertyDescriptor Representation { get { return Get<RepresentationPropertyDescriptor>("Representation"); } }
            // Entities of type AdaptedPropertyDescriptor<BadgePropertyDescriptor>
            public BadgePropertyDescriptor Badge { get { return Get<BadgePropertyDescriptor>("Badge"); } }
            // Entities of type AdaptedPropertyDescriptor<CountryPropertyDescriptor>
            public CountryPropertyDescriptor DestinationCountry { get { return Get<CountryPropertyDescriptor>("DestinationCountry"); } }
            // Entities of type AdaptedPropertyDescriptor<CountryPropertyDescriptor>
            public CountryPropertyDescriptor DispatchCountry { get { return Get<CountryPropertyDescriptor>("DispatchCountry"); } }
            // Entities of type AdaptedPropertyDescriptor<CountryPropertyDescriptor>
            public CountryPropertyDescriptor TransportCountry { get { return Get<CountryPropertyDescriptor>("TransportCountry"); } }
            // Entities of type AdaptedPropertyDescriptor<TransportModePropertyDescriptor>
            public TransportModePropertyDescriptor InlandTransportMode { get { return Get<TransportModePropertyDescriptor>("InlandTransportMode"); } }
            // Entities of type AdaptedPropertyDescriptor<TransportModePropertyDescriptor>
            public TransportModePropertyDescriptor BorderTransportMode { get { return Get<TransportModePropertyDescriptor>("BorderTransportMode"); } }
            // Entities of type AdaptedPropertyDescriptor<CurrencyPropertyDescriptor>
            public CurrencyPropertyDescriptor InvoiceAmountCurrency { get { return Get<CurrencyPropertyDescriptor>("InvoiceAmountCurrency"); } }
            // Entities of type AdaptedPropertyDescriptor<CurrencyPropertyDescriptor>
            public CurrencyPropertyDescriptor DeclarationCurrency { get { return Get<CurrencyPropertyDescriptor>("DeclarationCurrency"); } }
            // Entities of type AdaptedPropertyDescriptor<DanPrefixPropertyDescriptor>
            public DanPrefixPropertyDescriptor FirstDanPrefix { get { return Get<DanPrefixPropertyDescriptor>("FirstDanPrefix"); } }
            // Entities of type AdaptedPropertyDescriptor<DanPrefixPropertyDescriptor>
            public DanPrefixPropertyDescriptor SecondDanPrefix { get { return Get<DanPrefixPropertyDescriptor>("SecondDanPrefix"); } }
            // Entities of type AdaptedPropertyDescriptor<ShedPropertyDescriptor>
            public ShedPropertyDescriptor GoodsLocationShed { get { return Get<ShedPropertyDescriptor>("GoodsLocationShed"); } }
            // Entities of type AdaptedPropertyDescriptor<EuCustomsOfficePropertyDescriptor>
            public EuCustomsOfficePropertyDescriptor OfficeOfExit { get { return Get<EuCustomsOfficePropertyDescriptor>("OfficeOfExit"); } }
            // Entities of type AdaptedPropertyDescriptor<SubDivisionPropertyDescriptor>
            public SubDivisionPropertyDescriptor SubDivision { get { return Get<SubDivisionPropertyDescriptor>("SubDivision"); } }
            // Relationships of type PropertyDescriptor
            public AdaptedPropertyDescriptor SadResponses { get { return Get("SadResponses"); } }
            // Entities of type AdaptedPropertyDescriptor<GoodsLocationPropertyDescriptor>
            public GoodsLocationPropertyDescriptor GoodsLocation { get { return Get<GoodsLocationPropertyDescriptor>("GoodsLocation"); } }
            // Relationships of type PropertyDescriptor
            public AdaptedPropertyDescriptor SadHeaderAiStatements { get { return Get("SadHeaderAiStatements"); } }
            /// <summary>
            /// SadHeaderParties sits beside the typed party getters at the top of the class: those
            /// each return one party descriptor, while this returns the untyped relationship
            /// descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor SadHeaderParties { get { return Get("SadHeaderParties"); } }
            /// <summary>
            /// SadHeaderDocuments, like the other relationship getters, returns a plain
            /// AdaptedPropertyDescriptor.
            /// </summary>
            public AdaptedPropertyDescriptor SadHeaderDocuments { get { return Get("SadHeaderDocuments"); } }
            /// <summary>
            /// Last of the SadHeader relationships; as with every getter in this class, Get is
            /// called afresh each time the property is read.
            /// </summary>
            public AdaptedPropertyDescriptor SadHeaderFecFailures { get { return Get("SadHeaderFecFailures"); } }
        #region End SadHeader

        }
        #endregion
    #endregion
    }
}
