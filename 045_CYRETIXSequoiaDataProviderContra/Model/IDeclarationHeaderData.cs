/*
 * Models a whole declaration as one object graph. The header holds ids for currencies, transport
 * modes, countries, deferments and locations, plus references and dates. It then nests parties, a
 * value build-up, and lists of amendments, items, statements, documents, seals and routing ids.
 * Each item carries its own parties and child lists through IDeclarationItemData. The only
 * non-nullable value-type members are SadHeaderId, DeclarationId, TypeSubDivisionsId,
 * DeclarationTypeId, IsTest, CreatedBy and CreatedOn.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationHeaderData
    {
        /// <summary>
        /// AcceptanceTime and TaxPointAcceptanceTime are separate nullable timestamps; nothing here
        /// derives one from the other.
        /// </summary>
        DateTime? AcceptanceTime { get; set; }
        Guid SadHeaderId { get; set; }
        Guid DeclarationId { get; set; }
        Guid? DeclarationCurrencyId { get; set; }
        Guid? InvoiceAmountCurrencyId { get; set; }
        Guid? TransportModeAtBorderId { get; set; }
        Guid? InlandTransportModeId { get; set; }
        Guid? DeclarantRepresentationId { get; set; }
        /// <summary>
        /// Deferment is held as two pairs: these prefix ids, matched with the FirstDefermentNumber
        /// and SecondDefermentNumber strings below.
        /// </summary>
        Guid? FirstDefermentPrefixId { get; set; }
        Guid? SecondDefermentPrefixId { get; set; }
        Guid? TransportMethodOfPaymentId { get; set; }
        Guid? DeclarantBadgeId { get; set; }
        Guid? OfficeOfExitId { get; set; }
        Guid? DispatchCountryId { get; set; }
        Guid? DestinationCountryId { get; set; }
        Guid? TransportCountryId { get; set; }
        Guid? GoodsLocationShedId { get; set; }
        Guid TypeSubDivisionsId { get; set; }
        Guid DeclarationTypeId { get; set; }
        int? TotalPackages { get; set; }
        string TraderReference { get; set; }
        decimal? InvoiceAmount { get; set; }
        Guid? GoodsLocationId { get; set; }
        string DeclarationUcr { get; set; }
        string DeclarationUcrPartNumber { get; set; }
        string MasterUcr { get; set; }
        string RegisteredConsigneeEori { get; set; }
        string GovernmentContractorEori { get; set; }
        string FirstDefermentNumber { get; set; }
        string SecondDefermentNumber { get; set; }
        DateTime? TaxPointAcceptanceTime { get; set; }
        bool? RequireRouteF { get; set; }
        string TransportIdentification { get; set; }
        DateTime? GoodsArrivalInland { get; set; }
        DateTime? GoodsDepartureInland { get; set; }
        DateTime? GoodsDepartureDate { get; set; }
        string RegisteredConsignorEori { get; set; }
        string TransportIdentityInland { get; set; }
        /// <summary>
        /// Like the item masses, NetMass is a double?, while InvoiceAmount is a decimal?.
        /// </summary>
        double? NetMass { get; set; }
        bool IsTest { get; set; }
        string CustomerReference { get; set; }
        string ReasonForAmendment { get; set; }
        IDeclarationValueBuildupData ValueBuildup { get; set; }
        IDeclarationPartyData Consignor { get; set; }
        IDeclarationPartyData Consignee { get; set; }
        IDeclarationPartyData Declarant { get; set; }
        IDeclarationPartyData Premises { get; set; }
        IDeclarationPartyData SupervisingOffice { get; set; }
        IList<IDeclarationAmendmentData> Amendments { get; set; }
        IList<IDeclarationItemData> DeclarationItems { get; set; }
        IList<IDeclarationAiStatementData> AiStatements { get; set; }
        IList<IDeclarationDocumentData> Documents { get; set; }
        /// <summary>
        /// Holds the dispatch, transport and destination ...Specified flags, which sit beside the
        /// nullable country ids above.
        /// </summary>
        IDeclarationHeaderFecInstructionData FecInstrctions { get; set; }
        IList<string> Seals { get; set; }
        /// <summary>
        /// Routing holds Guid ids, while Seals holds plain strings.
        /// </summary>
        IList<Guid> Routing { get; set; }
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
