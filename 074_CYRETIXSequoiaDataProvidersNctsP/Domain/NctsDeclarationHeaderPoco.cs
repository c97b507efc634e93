/*
 * PetaPoco mapping for [Ncts].[NctsDeclarationHeader], the header fields of one NCTS declaration:
 * lookup references held as Guid foreign keys, free-text codes and identities, control and
 * declaration dates, transport flags and totals. Each property binds to the column named in its
 * Column attribute, and the row is tied to its declaration through NctsDeclarationId.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsDeclarationHeader]")]
    [PrimaryKey("NctsDeclarationHeaderID", AutoIncrement = false)]

    public class NctsDeclarationHeaderPoco
    {
        #region Properties

        [Column("NctsDeclarationHeaderID")]
        public Guid NctsDeclarationHeaderId { get; set; }

        /// <summary>
        /// This and the following lookup references are Guid?, so a header row can be stored with
        /// any of them unset; code reading them must handle null.
        /// </summary>
        [Column("BorderTransportCountryID")]
        public Guid? BorderTransportCountryId { get; set; }

        [Column("BorderTransportModeID")]
        public Guid? BorderTransportModeId { get; set; }

        [Column("ControlResultCodeID")]
        public Guid? ControlResultCodeId { get; set; }

        [Column("CrossingBorderTransportModeID")]
        public Guid? CrossingBorderTransportModeId { get; set; }

        [Column("DepartureCustomsOfficeID")]
        public Guid? DepartureCustomsOfficeId { get; set; }

        [Column("DepartureTransportCountryID")]
        public Guid? DepartureTransportCountryId { get; set; }

        [Column("DestinationCountryID")]
        public Guid? DestinationCountryId { get; set; }

        [Column("DestinationCustomsOfficeID")]
        public Guid? DestinationCustomsOfficeId { get; set; }

        [Column("DispatchCountryID")]
        public Guid? DispatchCountryId { get; set; }

        [Column("GatewayID")]
        public Guid? GatewayId { get; set; }

        [Column("InlandTransportModeID")]
        public Guid? InlandTransportModeId { get; set; }

        [Column("MethodOfPaymentID")]
        public Guid? MethodOfPaymentId { get; set; }

        /// <summary>
        /// Unlike the lookup references this is a non-nullable Guid, so every header holds a
        /// declaration reference in the NctsDeclarationID column.
        /// </summary>
        [Column("NctsDeclarationID")]
        public Guid NctsDeclarationId { get; set; }

        [Column("ProcedureTypeID")]
        public Guid? ProcedureTypeId { get; set; }

        [Column("SpecificCircumstanceIndicatorID")]
        public Guid? SpecificCircumstanceIndicatorId { get; set; }

        /// <summary>
        /// Dates on the header are all DateTime?, so each may be absent independently of the
        /// others.
        /// </summary>
        [Column("AcceptanceDate")]
        public DateTime? AcceptanceDate { get; set; }

        [Column("AccompanyingDocumentLanguage")]
        public string AccompanyingDocumentLanguage { get; set; }

        [Column("AgreedLocationOfGoodsCode")]
        public string AgreedLocationOfGoodsCode { get; set; }

        [Column("AgreedLocationOfGoods")]
        public string AgreedLocationOfGoods { get; set; }

        [Column("AuthorisationIdentity")]
        public string AuthorisationIdentity { get; set; }

        [Column("AuthorisedConsigneeEori")]
        public string AuthorisedConsigneeEori { get; set; }

        [Column("AuthorisedLocationOfGoodsCode")]
        public string AuthorisedLocationOfGoodsCode { get; set; }

        [Column("BorderTransportIdentity")]
        public string BorderTransportIdentity { get; set; }

        [Column("CommercialReferenceNumber")]
        public string CommercialReferenceNumber { get; set; }

        [Column("ControlDate")]
        public DateTime? ControlDate { get; set; }

        [Column("ControlDateLimit")]
        public DateTime? ControlDateLimit { get; set; }

        [Column("ControlledBy")]
        public string ControlledBy { get; set; }

        [Column("ConveyanceReference")]
        public string ConveyanceReference { get; set; }

        [Column("CustomsSubPlace")]
        public string CustomsSubPlace { get; set; }

        [Column("DeclarationDate")]
        public DateTime? DeclarationDate { get; set; }

        [Column("DeclarationPlace")]
        public string DeclarationPlace { get; set; }

        [Column("DepartureDialogLanguage")]
        public string DepartureDialogLanguage { get; set; }

        [Column("DepartureTransportIdentity")]
        public string DepartureTransportIdentity { get; set; }

        [Column("HolderIdentity")]
        public string HolderIdentity { get; set; }

        /// <summary>
        /// Nullable bool: true, false and null are three distinct states, and null is not the same
        /// as false.
        /// </summary>
        [Column("IsBindingItinerary")]
        public bool? IsBindingItinerary { get; set; }

        [Column("IsContainerised")]
        public bool? IsContainerised { get; set; }

        [Column("IssuingDate")]
        public DateTime? IssuingDate { get; set; }

        /// <summary>
        /// A plain int that defaults to 0 when not set, while TotalNumberOfPackages below is int?
        /// and can be null.
        /// </summary>
        [Column("NumberOfItems")]
        public int NumberOfItems { get; set; }

        [Column("TotalNumberOfPackages")]
        public int? TotalNumberOfPackages { get; set; }

        [Column("PlaceOfLoadingCode")]
        public string PlaceOfLoadingCode { get; set; }

        [Column("PlaceOfUnloadingCode")]
        public string PlaceOfUnloadingCode { get; set; }

        [Column("RepresentativeCapacity")]
        public string RepresentativeCapacity { get; set; }

        [Column("RepresentativeName")]
        public string RepresentativeName { get; set; }

        [Column("SecurityIndicator")]
        public bool? SecurityIndicator { get; set; }

        /// <summary>
        /// Held as double?, a binary floating-point type, so a mass such as 0.1 is not stored
        /// exactly and summed masses can differ slightly from decimal arithmetic.
        /// </summary>
        [Column("TotalGrossMass")]
        public double? TotalGrossMass { get; set; }

        [Column("CancellationReason")]
        public string CancellationReason { get; set; }

        /// <summary>
        /// An ordinary int mapped with Column; nothing in this class increments or compares it.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }

        #endregion
    }
}
