/*
 * Data classes for a transit declaration, with no behaviour of their own. HeliosDeclaration is the
 * root: it carries header fields, the consignor, consignee and principal, an optional
 * safety-and-security block, and lists of seals, transit offices, guarantees and items. Each item
 * repeats the dispatch and destination fields and holds its own parties, packages, containers,
 * documents, special mentions and sensitive goods. HeliosParty, HeliosDocument and
 * HeliosDeclarationCountry are reused in several places, and the classes kept in lists carry an
 * Order for their position. The three HeliosSendCtc classes carry only a pair of references.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts
{
   /// <summary>
   /// Unlike HeliosArrivalContainer, this has no language field.
   /// </summary>
   public class HeliosDeclarationContainer
   {
      public int Order { get; set; }

      public string Number { get; set; }
   }

   /// <summary>
   /// Used for both RoutingCountries and NonEcValidityCountries, so Order counts within whichever
   /// list holds it.
   /// </summary>
   public class HeliosDeclarationCountry
   {
      public int Order { get; set; }

      public string CountryCode { get; set; }
   }

   /// <summary>
   /// Nullable bools, ints, decimals and dates let null mark a value not given; each ...Language
   /// property pairs with the text property just before it.
   /// </summary>
   public class HeliosDeclaration
   {
      public string LocalReferenceNumber { get; set; }

      public HeliosParty Consignor { get; set; }

      public HeliosParty Consignee { get; set; }

      public HeliosParty Principal { get; set; }

      /// <summary>
      /// Holds its own consignor and consignee, separate from the header parties and from each
      /// item's SecurityConsignor and SecurityConsignee.
      /// </summary>
      public HeliosDeclarationSafetyAndSecurity SafetyAndSecurity { get; set; }

      public string DepartureLanguage { get; set; }

      public string DocumentLanguage { get; set; }

      public bool? SimplifiedProcedure { get; set; }
      
      public System.DateTime? ControlDateLimit { get; set; }

      public string DeclarationType { get; set; }

      public string DispatchCountry { get; set; }

      public string DestinationCountry { get; set; }

      public bool? Containerised { get; set; }

      public int? TotalNumberOfPackages { get; set; }

      public string DepartureTransportIdentity { get; set; }

      public string DepartureTransportIdentityLanguage { get; set; }

      public string DepartureTransportCountry { get; set; }

      public string BorderTransportId { get; set; }

      public string BorderTransportCountry { get; set; }

      public string BorderTransportMode { get; set; }

      public string CrossingBorderTransportMode { get; set; }

      public string CrossingBorderTransportModeLanguage { get; set; }

      public string InlandTransportMode { get; set; }

      public string AuthorisedLocationOfGoodsCode { get; set; }

      public string AgreedLocationOfGoodsCode { get; set; }

      public string AgreedLocationOfGoods { get; set; }

      public string AgreedLocationOfGoodsLanguage { get; set; }

      public string CustomsSubPlace { get; set; }

      public decimal? TotalGrossMass { get; set; }

      public string HolderIdentity { get; set; }

      public string RepresentativeName { get; set; }

      public string RepresentativeCapacity { get; set; }

      public string RepresentativeCapacityLanguage { get; set; }

      public string DepartureOffice { get; set; }

      public string DestinationOffice { get; set; }

      public string DeclarationPlace { get; set; }

      public string DeclarationPlaceLanguage { get; set; }

      public bool? SecurityIndicator { get; set; }

      public string SpecificCircumstanceIndicator { get; set; }

      public System.DateTime? DeclarationDate { get; set; }

      public List<HeliosDeclarationSeal> Seals { get; set; }

      public List<HeliosDeclarationTransitOffice> TransitOffices { get; set; }

      public List<HeliosGuarantee> Guarantees { get; set; }

      public List<HeliosDeclarationItem> Items { get; set; }

   }

   /// <summary>
   /// ItemNumber is a plain int, so it is 0 when unset, while the masses stay null.
   /// </summary>
   public class HeliosDeclarationItem
   {
      public int ItemNumber { get; set; }

      public string DeclarationType { get; set; }

      public string DispatchCountry { get; set; }

      public string DestinationCountry { get; set; }

      public string CommodityCode { get; set; }

      public string Description { get; set; }

      public string DescriptionLanguage { get; set; }

      public decimal? GrossMass { get; set; }

      public decimal? NetMass { get; set; }

      public string TransportChargesMop { get; set; }

      public string CommercialReferenceNumber { get; set; }

      public string UnDangerousGoods { get; set; }

      public HeliosParty Consignor { get; set; }

      public HeliosParty Consignee { get; set; }

      public HeliosParty SecurityConsignor { get; set; }

      public HeliosParty SecurityConsignee { get; set; }

      public List<HeliosDeclarationPackage> Packages { get; set; }

      public List<HeliosDeclarationContainer> Containers { get; set; }

      /// <summary>
      /// Both document lists use HeliosDocument, so the two kinds differ only by the list that
      /// holds them.
      /// </summary>
      public List<HeliosDocument> PreviousAdministrativeReferences { get; set; }

      public List<HeliosDocument> ProducedDocuments { get; set; }

      public List<HeliosSpecialMentions> SpecialMentions { get; set; }

      public List<HeliosSensitiveGoods> SensitiveGoods { get; set; }
   }

   public class HeliosDeclarationPackage
   {
      public int Order { get; set; }

      public string Kind { get; set; }

      public string Marks { get; set; }

      public string MarksLanguage { get; set; }

      public int? Pieces { get; set; }
   }

   public class HeliosDeclarationSafetyAndSecurity
   {
      public HeliosParty Consignor { get; set; }

      public HeliosParty Consignee { get; set; }

      public HeliosParty Carrier { get; set; }

      public string PlaceOfUnloading { get; set; }

      public string PlaceOfUnloadingLanguage { get; set; }

      public string PlaceOfLoading { get; set; }

      public string TransportChargesMop { get; set; }

      public string CommercialReferenceNumber { get; set; }

      public string ConveyanceReferenceNumber { get; set; }

      public string AuthorisedConsigneeTradersIdentityNumber { get; set; }

      public List<HeliosDeclarationCountry> RoutingCountries { get; set; }
   }

   public class HeliosDeclarationSeal
   {
      public int Order { get; set; }

      public string Number { get; set; }

      public string Language { get; set; }
   }

   /// <summary>
   /// Order places the office in the list; Arrival is a nullable date per office.
   /// </summary>
   public class HeliosDeclarationTransitOffice
   {
      public int Order { get; set; }

      public string Reference { get; set; }

      public System.DateTime? Arrival { get; set; }
   }

   public class HeliosDocument
   {
      public int Order { get; set; }

      public string Type { get; set; }

      public string Reference { get; set; }

      public string ReferenceLanguage { get; set; }

      public string OtherInformation { get; set; }

      public string OtherInformationLanguage { get; set; }
   }

   /// <summary>
   /// ValidForEc is nullable, so null, true and false are three separate states.
   /// </summary>
   public class HeliosGuaranteeDetail
   {
      public int Order { get; set; }

      public string ReferenceNumber { get; set; }

      public string OtherReference { get; set; }

      public string AccessCode { get; set; }

      public bool? ValidForEc { get; set; }

      public List<HeliosDeclarationCountry> NonEcValidityCountries { get; set; }
   }

   /// <summary>
   /// Groups details under one GuaranteeType; its Guarantees list holds HeliosGuaranteeDetail
   /// entries, not further HeliosGuarantee objects.
   /// </summary>
   public class HeliosGuarantee
   {
      public int Order { get; set; }

      public string GuaranteeType { get; set; }

      public List<HeliosGuaranteeDetail> Guarantees { get; set; }
   }

   /// <summary>
   /// The arrival mapper's ShouldMapParty fills only fields whose source is non-empty and sets
   /// AddressLanguage only when at least one was filled.
   /// </summary>
   public class HeliosParty
   {
      public string TradersIdentityNumber { get; set; }

      public string Name { get; set; }

      public string Street { get; set; }

      public string City { get; set; }

      public string PostCode { get; set; }

      public string Country { get; set; }

      public string AddressLanguage { get; set; }
   }

   /// <summary>
   /// These three classes carry only a reference number and a trader reference; the
   /// unloading-remarks and arrival ones use the movement reference, the declaration one the local
   /// reference.
   /// </summary>
   public class HeliosSendCtcUnloadingRemarks
   {
      public string MovementReferenceNumber { get; set; }

      public string TraderReference { get; set; }
   }

   public class HeliosSendCtcArrival
   {
      public string MovementReferenceNumber { get; set; }

      public string TraderReference { get; set; }
   }

   public class HeliosSendCtcDeclaration
   {
      public string LocalReferenceNumber { get; set; }

      public string TraderReference { get; set; }
   }

   public class HeliosSensitiveGoods
   {
      public int Order { get; set; }

      /// <summary>
      /// An int code, while HeliosSpecialMentions.Code is a string.
      /// </summary>
      public int Code { get; set; }

      public decimal? Quantity { get; set; }
   }

   public class HeliosSpecialMentions
   {
      public int Order { get; set; }

      public string Code { get; set; }

      public string AdditionalInformation { get; set; }

      public string AdditionalInformationLanguage { get; set; }

      /// <summary>
      /// Held as a string rather than a bool, so its values are whatever text the caller sets.
      /// </summary>
      public string IsExportFromEc { get; set; }

      public string ExportFromCountryCode { get; set; }
   }
}
