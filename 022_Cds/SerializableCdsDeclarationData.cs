/*
 * Root of a serialisable declaration graph, made of header scalars, seven party slots typed
 * SerializableCdsDeclarationPartyData, lists of child records defined in this namespace, one value
 * build-up block, and per-item records in DeclarationItems. The nullable value types (DateTime?,
 * int?, decimal?) let absent fields stay null instead of defaulting to zero. Representation,
 * StatusDateTime and EntryDate are non-nullable and read as 0 or DateTime.MinValue when unset. No
 * list is created here, so each collection property is null until assigned, and consumers must
 * check before iterating.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsDeclarationData
    {
        public string BadgeCode { get; set; }

        public string DeclarationType { get; set; }

        /// <summary>
        /// Nullable, so an absent acceptance date is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? AcceptanceDate { get; set; }

        public string DeclarationUcr { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public SerializableCdsDeclarationPartyData Exporter { get; set; }

        public SerializableCdsDeclarationPartyData Importer { get; set; }

        public SerializableCdsDeclarationPartyData Seller { get; set; }

        public SerializableCdsDeclarationPartyData Buyer { get; set; }

        public SerializableCdsDeclarationPartyData Declarant { get; set; }

        public SerializableCdsDeclarationPartyData Representative { get; set; }

        public SerializableCdsDeclarationPartyData Consignee { get; set; }

        /// <summary>
        /// Non-nullable int, so an unset value reads as 0 and cannot be told apart from an explicit
        /// 0.
        /// </summary>
        public int Representation { get; set; }

        public int? TransportTypeOnArrival { get; set; }

        public string TransportIdentityOnArrival { get; set; }

        public int? BorderTransportMode { get; set; }

        public string TransportCountryAtBorder { get; set; }

        public int? InlandTransportMode { get; set; }

        public int? TotalPackages { get; set; }

        public string DispatchCountry { get; set; }

        public string DestinationCountry { get; set; }

        public string InvoiceCurrency { get; set; }

        /// <summary>
        /// Null means no total was supplied, which is distinct from a total of zero.
        /// </summary>
        public decimal? InvoiceTotal { get; set; }

        public string DeliveryTerms { get; set; }

        public string DeliveryTermsUnLocation { get; set; }

        public string DeliveryTermsLocation { get; set; }

        /// <summary>
        /// ValueBuildUp has its own ExchangeRate property; the two are independent and nothing here
        /// keeps them equal.
        /// </summary>
        public decimal? ExchangeRate { get; set; }

        public string NatureOfTransaction { get; set; }

        public string FirstDeferment { get; set; }

        public string SecondDeferment { get; set; }

        public string WarehouseIdentity { get; set; }

        public string WarehouseSite { get; set; }

        public string SupervisingOffice { get; set; }

        public string PresentationOffice { get; set; }

        public int? TransportTypeOnDeparture { get; set; }

        public string TransportIdentityOnDeparture { get; set; }

        public decimal? GrossMass { get; set; }

        public string OfficeOfExit { get; set; }

        public string GoodsLocationCountry { get; set; }

        public string GoodsLocationType { get; set; }

        public string GoodsLocationQualifier { get; set; }

        public string GoodsLocationDetail { get; set; }

        /// <summary>
        /// TotalNetMass and AncillaryCharges have separate counterparts on ValueBuildUp
        /// (TotalNetMass, AncillaryChargesInGbp).
        /// </summary>
        public decimal? TotalNetMass { get; set; }

        public decimal? AncillaryCharges { get; set; }

        public IList<SerializableCdsAuthorisationHolderData> AuthorisationHolders { get; set; }

        public IList<SerializableCdsContainerData> Containers { get; set; }

        public IList<SerializableCdsGuaranteeData> Guarantees { get; set; }

        public IList<SerializableCdsFiscalReferenceData> AdditionalFiscalReferences { get; set; }

        public IList<SerializableCdsSupplyChainActorData> AdditionalSupplyChainActors { get; set; }

        public IList<SerializableCdsPreviousDocumentData> PreviousDocuments { get; set; }

        public IList<SerializableCdsHeaderAdditionalInformationData> AdditionalInformation { get; set; }

        /// <summary>
        /// A single nested object rather than a list; null when no build-up is attached.
        /// </summary>
        public SerializableCdsValueBuildUpData ValueBuildUp { get; set; }

        /// <summary>
        /// Each item repeats some header fields as its own properties, such as four party slots,
        /// the dispatch and destination countries and the nature of transaction.
        /// </summary>
        public IList<SerializableCdsDeclarationItemData> DeclarationItems { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime StatusDateTime { get; set; }

        public DateTime EntryDate { get; set; }

        /// <summary>
        /// Duty, VAT and other charges come as total and paid pairs of nullable decimals, while
        /// TotalRevenue has no paid counterpart.
        /// </summary>
        public decimal? TotalDuty { get; set; }

        public decimal? DutyPaid { get; set; }

        public decimal? TotalVat { get; set; }

        public decimal? VatPaid { get; set; }

        public decimal? TotalOther { get; set; }

        public decimal? OtherPaid { get; set; }

        public decimal? TotalRevenue { get; set; }
    }
}
