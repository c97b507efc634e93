using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclaration</c> implements a GB declaration.
    /// </summary>
    public class GbDeclaration : IGbDeclaration
    {
        #region IUniqueIdentifier Interface

        /// <summary>
        /// Gets or sets the unique identifier of the entity.
        /// </summary>
        public Guid Id { get; set; }
        #endregion

        #region ISequoiaEntity Interface

        /// <summary>
        /// Gets or sets the parent entity of the entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the list of additional information statements for the declaration.
        /// </summary>
        /// <value>
        /// The statements.
        /// </value>
        public List<IGbDeclarationAiStatement> AiStatements { get; set; }

        /// <summary>
        /// Gets or sets the list of associated documents for the declaration.
        /// </summary>
        /// <value>
        /// The documents.
        /// </value>
        public List<IGbDeclarationDocument> Documents { get; set; }

        /// <summary>
        /// Gets or sets the list of seals applied for the declaration.
        /// </summary>
        /// <value>
        /// The seals.
        /// </value>
        public List<IGbDeclarationSeal> Seals { get; set; }

        /// <summary>
        /// Gets or sets the list of routing states for the declaration.
        /// </summary>
        /// <value>
        /// The routing countries.
        /// </value>
        public List<IGbDeclarationRoutingCountry> RoutingCountries { get; set; }

        /// <summary>
        /// Gets or sets the list of goods items for the declaration.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        public List<IGbDeclarationItem> Items { get; set; }

        /// <summary>
        /// Gets or sets the importer details.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        public IGbDeclarationParty Consignee { get; set; }

        /// <summary>
        /// Gets or sets the exporter details.
        /// </summary>
        /// <value>
        /// The consignor.
        /// </value>
        public IGbDeclarationParty Consignor { get; set; }

        /// <summary>
        /// Gets or sets the declarant details.
        /// </summary>
        /// <value>
        /// The declarant.
        /// </value>
        public IGbDeclarationParty Declarant { get; set; }

        /// <summary>
        /// Gets or sets the warehouse details.
        /// </summary>
        /// <value>
        /// The premises.
        /// </value>
        public IGbDeclarationParty Premises { get; set; }

        /// <summary>
        /// Gets or sets the supervising office in the destination state.
        /// </summary>
        /// <value>
        /// The supervising office.
        /// </value>
        public IGbDeclarationParty SupervisingOffice { get; set; }

        /// <summary>
        /// Gets or sets the type of the declaration.
        /// </summary>
        /// <value>
        /// The type of the declaration.
        /// </value>
        public IDeclarationTypeLookup DeclarationType { get; set; }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Gets or sets the acceptance date.
        /// </summary>
        /// <value>
        /// The acceptance date.
        /// </value>
        public DateTime? AcceptanceDate { get; set; }

        /// <summary>
        /// Gets or sets the currency for declaration amounts.
        /// </summary>
        /// <value>
        /// The declaration currency.
        /// </value>
        public ICurrencyLookup DeclarationCurrency { get; set; }

        /// <summary>
        /// Gets or sets the currency for the invoice amount.
        /// </summary>
        /// <value>
        /// The invoice amount currency.
        /// </value>
        public ICurrencyLookup InvoiceAmountCurrency { get; set; }

        /// <summary>
        /// Gets or sets the mode of transport through the border.
        /// </summary>
        /// <value>
        /// The type of the transport.
        /// </value>
        public ITransportModeLookup TransportModeAtBorder { get; set; }

        /// <summary>
        /// Gets or sets the mode of transport when onward via UK domestic leg.
        /// </summary>
        /// <value>
        /// The type of the transport.
        /// </value>
        public ITransportModeLookup InlandTransportMode { get; set; }

        /// <summary>
        /// Gets or sets the role of the declarant.
        /// </summary>
        /// <value>
        /// The declarant representation.
        /// </value>
        public IRepresentationLookup DeclarantRepresentation { get; set; }

        /// <summary>
        /// Gets or sets the prefix of the first duty and tax deferment account.
        /// </summary>
        /// <value>
        /// The first deferment prefix.
        /// </value>
        public string FirstDefermentPrefix { get; set; }

        /// <summary>
        /// Gets or sets the prefix of the second duty and tax deferment account.
        /// </summary>
        /// <value>
        /// The second deferment prefix.
        /// </value>
        public string SecondDefermentPrefix { get; set; }

        /// <summary>
        /// Gets or sets the method of payment for transport costs.
        /// </summary>
        /// <value>
        /// The transport method of payment.
        /// </value>
        public IMethodOfPaymentLookup TransportMethodOfPayment { get; set; }

        /// <summary>
        /// Gets or sets the type of badge being used by the declarant at this border.
        /// </summary>
        /// <value>
        /// The declarant badge.
        /// </value>
        public IBadgeLookup DeclarantBadge { get; set; }

        /// <summary>
        /// Gets or sets the office of exit for goods for cross-border movements within the EC.
        /// </summary>
        /// <value>
        /// The exit office.
        /// </value>
        public IEuCustomsOfficeLookup OfficeOfExit { get; set; }

        /// <summary>
        /// Gets or sets the country from which the goods are consigned.
        /// </summary>
        /// <value>
        /// The dispatch country.
        /// </value>
        public ICountryLookup DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the country for which the goods are destined.
        /// </summary>
        /// <value>
        /// The destination country.
        /// </value>
        public ICountryLookup DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the country from where the vehicle and goods depart.
        /// </summary>
        /// <value>
        /// The transport country.
        /// </value>
        public ICountryLookup TransportCountry { get; set; }

        /// <summary>
        /// Gets or sets the country of the location where the movement will be controlled.
        /// </summary>
        /// <value>
        /// The goods location country.
        /// </value>
        public ICountryLookup GoodsLocationCountry { get; set; }

        /// <summary>
        /// Gets or sets the port of the location where the movement will be controlled.
        /// </summary>
        /// <value>
        /// The goods location port.
        /// </value>
        public IUnLocationLookup GoodsLocationPort { get; set; }

        /// <summary>
        /// Gets or sets the shed/facility number where the movement will be controlled.
        /// Only applicable when the goods location country is the United Kingdom.
        /// </summary>
        /// <value>
        /// The goods location shed.
        /// </value>
        public IShedLookup GoodsLocationShed { get; set; }

        /// <summary>
        /// Gets or sets the local controls to be used on the declaration.
        /// </summary>
        /// <value>
        /// The type sub division.
        /// </value>
        public ISubDivisionLookup TypeSubDivision { get; set; }

        /// <summary>
        /// Gets or sets the total packages across all items.
        /// </summary>
        /// <value>
        /// The total packages.
        /// </value>
        public int? TotalPackages { get; set; }

        /// <summary>
        /// Gets or sets the trader's own reference for the declaration.
        /// </summary>
        /// <value>
        /// The trader reference.
        /// </value>
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the total value shown on all the invoices used for the declaration.
        /// </summary>
        /// <value>
        /// The invoice amount.
        /// </value>
        public decimal? InvoiceAmount { get; set; }

        /// <summary>
        /// Gets or sets the declarations UCR.
        /// </summary>
        /// <value>
        /// The declaration ucr.
        /// </value>
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets the Declaration UCR sub-identifier.
        /// </summary>
        /// <value>
        /// The declaration UCR part number.
        /// </value>
        public string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the original consignment UCR.
        /// </summary>
        /// <value>
        /// The master ucr.
        /// </value>
        public string MasterUcr { get; set; }

        /// <summary>
        /// Gets or sets the EORI of the consignee.
        /// </summary>
        /// <value>
        /// The registered consignee eori.
        /// </value>
        public string RegisteredConsigneeEori { get; set; }

        /// <summary>
        /// Gets or sets the EORI of the contractor if the goods are for UK government use.
        /// </summary>
        /// <value>
        /// The government contractor eori.
        /// </value>
        public string GovernmentContractorEori { get; set; }

        /// <summary>
        /// Gets or sets the first duty and tax deferment account number.
        /// </summary>
        /// <value>
        /// The first deferment number.
        /// </value>
        public string FirstDefermentNumber { get; set; }

        /// <summary>
        /// Gets or sets the second duty and tax deferment account number.
        /// </summary>
        /// <value>
        /// The second deferment number.
        /// </value>
        public string SecondDefermentNumber { get; set; }

        /// <summary>
        /// Gets or sets the date and time on which duty and tax become payable.
        /// </summary>
        /// <value>
        /// The taxpoint acceptance time.
        /// </value>
        public DateTime? TaxpointAcceptanceTime { get; set; }

        /// <summary>
        /// Gets or sets the identity of the carrying transport at the border.
        /// </summary>
        /// <value>
        /// The transport identity.
        /// </value>
        public string TransportIdentity { get; set; }

        /// <summary>
        /// Gets or sets the date and time on which the cargo arrived inland.
        /// </summary>
        /// <value>
        /// The goods arrival inland.
        /// </value>
        public DateTime? GoodsArrivalInland { get; set; }

        /// <summary>
        /// Gets or sets the date and time on which the cargo was last released inland, or the date the movement was started online.
        /// </summary>
        /// <value>
        /// The goods departure inland.
        /// </value>
        public DateTime? GoodsDepartureInland { get; set; }

        /// <summary>
        /// Gets or sets the date on which this consignment is due to be shipped from the UK.
        /// </summary>
        /// <value>
        /// The goods departure date.
        /// </value>
        public DateTime? GoodsDepartureDate { get; set; }

        /// <summary>
        /// Gets or sets the EORI of the exporter.
        /// </summary>
        /// <value>
        /// The registered consignor eori.
        /// </value>
        public string RegisteredConsignorEori { get; set; }

        /// <summary>
        /// Gets or sets the identity of the carrying transport inland.
        /// </summary>
        /// <value>
        /// The transport identity inland.
        /// </value>
        public string TransportIdentityInland { get; set; }

        /// <summary>
        /// Gets or sets the total weight of the items in the declaration.
        /// </summary>
        /// <value>
        /// The net mass.
        /// </value>
        public decimal? NetMass { get; set; }

        /// <summary>
        /// Gets or sets the importer's own reference for the declaration.
        /// </summary>
        /// <value>
        /// The customer reference.
        /// </value>
        public string CustomerReference { get; set; }

        /// <summary>
        /// Gets or sets a reason given by an amendment declaration sender.
        /// </summary>
        /// <value>
        /// The amendment reason.
        /// </value>
        public string AmendmentReason { get; set; }

        /// <summary>
        /// Gets or sets the declaration status.
        /// </summary>
        /// <value>
        /// The declaration status.
        /// </value>
        public string DeclarationStatus { get; set; }

        /// <summary>
        /// Gets or sets the declaration status date and time.
        /// </summary>
        /// <value>
        /// The declaration status date time.
        /// </value>
        public DateTime? DeclarationStatusDateTime { get; set; }

        /// <summary>
        /// Gets or sets the transport country fec.
        /// </summary>
        /// <value>
        /// The transport country fec.
        /// </value>
        public FecFailure TransportCountryFecFailure { get; set; }

        /// <summary>
        /// Gets or sets the destination country fec.
        /// </summary>
        /// <value>
        /// The destination country fec.
        /// </value>
        public FecFailure DestinationCountryFecFailure { get; set; }

        /// <summary>
        /// Gets or sets the dispatch country fec.
        /// </summary>
        /// <value>
        /// The dispatch country fec.
        /// </value>
        public FecFailure DispatchCountryFecFailure { get; set; }

        /// <summary>
        /// Gets or sets the total value fields of the declaration.
        /// </summary>
        /// <value>
        /// The value build up.
        /// </value>
        public IGbDeclarationValueBuildUp ValueBuildUp { get; set; }

        /// <summary>
        /// Gets or sets the sad response of the declaration.
        /// </summary>
        /// <value>
        /// The sad response.
        /// </value>
        public IGbSadResponse SadResponse { get; set; }

        /// <summary>
        /// Gets or sets the sad acceptance summary response.
        /// </summary>
        /// <value>
        /// The sad acceptance summary.
        /// </value>
        public IGbSadAcceptanceSummary SadAcceptanceSummary { get; set; }

        /// <summary>
        /// Gets or sets the warehouse site of the declaration.
        /// </summary>
        /// <value>
        /// The warehouse site.
        /// </value>
        public IWarehouseSiteLookup WarehouseSite { get; set; }

        /// <summary>
        /// Gets or sets the external references.
        /// </summary>
        /// <value>
        /// The external reference.
        /// </value>
        public IList<string> ExternalReferences { get; set; }

        #region IAuditableEntity Interface

        /// <summary>
        /// Gets or sets the user created entity.
        /// </summary>
        /// <value>
        /// The user created entity.
        /// </value>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the date created.
        /// </summary>
        /// <value>
        /// The date created.
        /// </value>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the last modified user.
        /// </summary>
        /// <value>
        /// The modified user.
        /// </value>
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the last modified date.
        /// </summary>
        /// <value>
        /// The date modified.
        /// </value>
        public DateTime ModifiedOn { get; set; }
        #endregion
    }
}
