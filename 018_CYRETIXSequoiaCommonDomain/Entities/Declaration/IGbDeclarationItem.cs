/*
 * One numbered goods item of a declaration, with its own child lists, optional item-level parties
 * and country lookups, coded lookups, and nullable masses, quantities and values. Compared with
 * IDeclarationItem, it uses lookup objects instead of Guid ids and splits the additional code into
 * two.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;


namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationItem : ISequoiaEntity, IUniqueIdentifier
    {
        List<IGbDeclarationPreviousDocument> PreviousDocuments { get; set; }
        List<IGbDeclarationAiStatement> AiStatements { get; set; }
        List<IGbDeclarationDocument> Documents { get; set; }
        List<IGbDeclarationPackage> Packages { get; set; }
        List<IGbDeclarationTaxline> TaxLines { get; set; }
        List<IGbDeclarationContainer> Containers { get; set; }
        /// <summary>
        /// These repeat the party slots of IGbDeclaration at item level; nothing here ties them to
        /// the header values.
        /// </summary>
        IGbDeclarationParty Consignee { get; set; }
        IGbDeclarationParty Consignor { get; set; }
        IGbDeclarationParty SupervisingOffice { get; set; }
        ICountryLookup OriginCountry { get; set; }
        ICountryLookup DispatchCountry { get; set; }
        ICountryLookup DestinationCountry { get; set; }
        IMethodOfPaymentLookup MethodOfPaymentCode { get; set; }
        IValuationAdjustmentCodeLookup ValuationAdjustmentCode { get; set; }
        IValuationMethodLookup ValuationMethod { get; set; }
        IPreferenceCodeLookup PreferenceCode { get; set; }
        /// <summary>
        /// Non-nullable, so an unset item number reads as 0.
        /// </summary>
        int ItemNumber { get; set; }
        string GoodsDescription { get; set; }
        string CommodityCode { get; set; }
        string FirstAdditionalCode { get; set; }
        string SecondAdditionalCode { get; set; }
        /// <summary>
        /// Masses, quantities and values are decimal?, so null stays distinct from a declared zero.
        /// </summary>
        decimal? GrossMass { get; set; }
        string CustomsProcedureCode { get; set; }
        decimal? NetMass { get; set; }
        string QuotaNumber { get; set; }
        decimal? SupplementaryUnits { get; set; }
        decimal? ItemPrice { get; set; }
        decimal? ThirdQuantity { get; set; }
        decimal? ValuationAdjustmentPercent { get; set; }
        decimal? StatisticalValue { get; set; }
        string UnDangerousGoods { get; set; }
        /// <summary>
        /// FecFailure values sit beside the fields they name: net mass, supplementary units, and
        /// the origin and destination countries.
        /// </summary>
        FecFailure NetMassFecFailure { get; set; }
        FecFailure SupplementaryUnitsFecFailure { get; set; }
        FecFailure OriginCountryFecFailure { get; set; }
        FecFailure DestinationCountryFecFailure { get; set; }
    }
}
