/*
 * Aggregate for one declaration. It owns lists of statements, documents, seals, routing countries
 * and items, and has five party slots. It also has lookup-typed codes for currency, transport,
 * country and location, plus scalar references, dates and amounts. Child collections use the
 * concrete List<T>, so callers can add to them directly, but any of them may be null until
 * assigned. Audit fields at the end record who created and last modified the declaration.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        List<IGbDeclarationAiStatement> AiStatements { get; set; }
        List<IGbDeclarationDocument> Documents { get; set; }
        List<IGbDeclarationSeal> Seals { get; set; }
        List<IGbDeclarationRoutingCountry> RoutingCountries { get; set; }
        List<IGbDeclarationItem> Items { get; set; }
        /// <summary>
        /// All five parties share IGbDeclarationParty, so each carries its own address, country
        /// lookup and optional account id.
        /// </summary>
        IGbDeclarationParty Consignee { get; set; }
        IGbDeclarationParty Consignor { get; set; }
        IGbDeclarationParty Declarant { get; set; }
        IGbDeclarationParty Premises { get; set; }
        IGbDeclarationParty SupervisingOffice { get; set; }
        IDeclarationTypeLookup DeclarationType { get; set; }
        DateTime? AcceptanceDate { get; set; }
        ICurrencyLookup DeclarationCurrency { get; set; }
        ICurrencyLookup InvoiceAmountCurrency { get; set; }
        ITransportModeLookup TransportModeAtBorder { get; set; }
        ITransportModeLookup InlandTransportMode { get; set; }
        IRepresentationLookup DeclarantRepresentation { get; set; }
        /// <summary>
        /// Each deferment is split into a prefix here and a number further down, with First and
        /// Second kept as separate pairs, so one deferment is read from two properties.
        /// </summary>
        string FirstDefermentPrefix { get; set; }
        string SecondDefermentPrefix { get; set; }
        IMethodOfPaymentLookup TransportMethodOfPayment { get; set; }
        IBadgeLookup DeclarantBadge { get; set; }
        IEuCustomsOfficeLookup OfficeOfExit { get; set; }
        ICountryLookup DispatchCountry { get; set; }
        ICountryLookup DestinationCountry { get; set; }
        ICountryLookup TransportCountry { get; set; }
        ICountryLookup GoodsLocationCountry { get; set; }
        IUnLocationLookup GoodsLocationPort { get; set; }
        IShedLookup GoodsLocationShed { get; set; }
        ISubDivisionLookup TypeSubDivision { get; set; }
        int? TotalPackages { get; set; }
        string TraderReference { get; set; }
        decimal? InvoiceAmount { get; set; }
        string DeclarationUcr { get; set; }
        string DeclarationUcrPartNumber { get; set; }
        string MasterUcr { get; set; }
        string RegisteredConsigneeEori { get; set; }
        string GovernmentContractorEori { get; set; }
        string FirstDefermentNumber { get; set; }
        string SecondDefermentNumber { get; set; }
        DateTime? TaxpointAcceptanceTime { get; set; }
        string TransportIdentity { get; set; }
        DateTime? GoodsArrivalInland { get; set; }
        DateTime? GoodsDepartureInland { get; set; }
        DateTime? GoodsDepartureDate { get; set; }
        string RegisteredConsignorEori { get; set; }
        string TransportIdentityInland { get; set; }
        decimal? NetMass { get; set; }
        string CustomerReference { get; set; }
        string AmendmentReason { get; set; }
        string DeclarationStatus { get; set; }
        DateTime? DeclarationStatusDateTime { get; set; }
        /// <summary>
        /// These three FecFailure values sit beside the matching country lookups rather than inside
        /// them.
        /// </summary>
        FecFailure TransportCountryFecFailure { get; set; }
        FecFailure DestinationCountryFecFailure { get; set; }
        FecFailure DispatchCountryFecFailure { get; set; }

        IGbDeclarationValueBuildUp ValueBuildUp { get; set; }
        IGbSadResponse SadResponse { get; set; }
        IGbSadAcceptanceSummary SadAcceptanceSummary { get; set; }
        IWarehouseSiteLookup WarehouseSite { get; set; }
        /// <summary>
        /// Typed as IList, unlike the List&lt;T&gt; child collections above.
        /// </summary>
        IList<string> ExternalReferences { get; set; }
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable. ModifiedBy is Guid? but ModifiedOn is a plain
        /// DateTime, so ModifiedOn always holds a value even when ModifiedBy is null.
        /// </summary>
        Guid? ModifiedBy { get; set; }
        DateTime ModifiedOn { get; set; }
    }
}
