using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationItem</c> implements a goods item.
    /// </summary>
    public class GbDeclarationItem : IGbDeclarationItem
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
        /// Gets or sets the previous documents listed for this goods item.
        /// </summary>
        /// <value>
        /// The previous documents.
        /// </value>
        public List<IGbDeclarationPreviousDocument> PreviousDocuments { get; set; }

        /// <summary>
        /// Gets or sets the additional statements listed for this goods item.
        /// </summary>
        /// <value>
        /// The ai statements.
        /// </value>
        public List<IGbDeclarationAiStatement> AiStatements { get; set; }

        /// <summary>
        /// Gets or sets the documents listed for this goods item.
        /// </summary>
        /// <value>
        /// The documents.
        /// </value>
        public List<IGbDeclarationDocument> Documents { get; set; }

        /// <summary>
        /// Gets or sets the packages listed for this goods item.
        /// </summary>
        /// <value>
        /// The packages.
        /// </value>
        public List<IGbDeclarationPackage> Packages { get; set; }

        /// <summary>
        /// Gets or sets the taxlines listed for this goods item.
        /// </summary>
        /// <value>
        /// The tax lines.
        /// </value>
        public List<IGbDeclarationTaxline> TaxLines { get; set; }

        /// <summary>
        /// Gets or sets container details listed for this goods item.
        /// </summary>
        /// <value>
        /// The containers.
        /// </value>
        public List<IGbDeclarationContainer> Containers { get; set; }

        /// <summary>
        /// Gets or sets the importer details for this item.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        public IGbDeclarationParty Consignee { get; set; }

        /// <summary>
        /// Gets or sets the exporter details for this item.
        /// </summary>
        /// <value>
        /// The consignor.
        /// </value>
        public IGbDeclarationParty Consignor { get; set; }

        /// <summary>
        /// Gets or sets the supervising office in the destination state.
        /// </summary>
        /// <value>
        /// The supervising office.
        /// </value>
        public IGbDeclarationParty SupervisingOffice { get; set; }

        /// <summary>
        /// Gets or sets the country of origin for this item.
        /// </summary>
        /// <value>
        /// The origin country.
        /// </value>
        public ICountryLookup OriginCountry { get; set; }

        /// <summary>
        /// Gets or sets the dispatch country for the item.
        /// </summary>
        /// <value>
        /// The dispatch country.
        /// </value>
        public ICountryLookup DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the destination country for the item.
        /// </summary>
        /// <value>
        /// The destination country.
        /// </value>
        public ICountryLookup DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the method of payment for item taxes.
        /// </summary>
        /// <value>
        /// The method of payment code.
        /// </value>
        public IMethodOfPaymentLookup MethodOfPaymentCode { get; set; }

        /// <summary>
        /// Gets or sets the nature of the valuation adjustment.
        /// </summary>
        /// <value>
        /// The valuation adjustment code.
        /// </value>
        public IValuationAdjustmentCodeLookup ValuationAdjustmentCode { get; set; }

        /// <summary>
        /// Gets or sets the valuation method used for the item.
        /// </summary>
        /// <value>
        /// The valuation method.
        /// </value>
        public IValuationMethodLookup ValuationMethod { get; set; }

        /// <summary>
        /// Gets or sets the preference being claimed.
        /// </summary>
        /// <value>
        /// The preference code.
        /// </value>
        public IPreferenceCodeLookup PreferenceCode { get; set; }

        /// <summary>
        /// Gets or sets the number for the item in the goods list.
        /// </summary>
        /// <value>
        /// The item number.
        /// </value>
        public int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the goods description.
        /// </summary>
        /// <value>
        /// The goods description.
        /// </value>
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the goods commodity code.
        /// </summary>
        /// <value>
        /// The commodity code.
        /// </value>
        public string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the first additional information code.
        /// </summary>
        /// <value>
        /// The first additional code.
        /// </value>
        public string FirstAdditionalCode { get; set; }

        /// <summary>
        /// Gets or sets the second additional information code.
        /// </summary>
        /// <value>
        /// The second additional code.
        /// </value>
        public string SecondAdditionalCode { get; set; }

        /// <summary>
        /// Gets or sets the total weight of the item and its packaging.
        /// </summary>
        /// <value>
        /// The gross mass.
        /// </value>
        public decimal? GrossMass { get; set; }

        /// <summary>
        /// Gets or sets the customs procedure being declared for the item.
        /// </summary>
        /// <value>
        /// The customs procedure code.
        /// </value>
        public string CustomsProcedureCode { get; set; }

        /// <summary>
        /// Gets or sets the net mass of the item.
        /// </summary>
        /// <value>
        /// The net mass.
        /// </value>
        public decimal? NetMass { get; set; }

        /// <summary>
        /// Gets or sets the quota number for the goods.
        /// </summary>
        /// <value>
        /// The quota number.
        /// </value>
        public string QuotaNumber { get; set; }

        /// <summary>
        /// Gets or sets the supplementary units.
        /// </summary>
        /// <value>
        /// The supplementary units.
        /// </value>
        public decimal? SupplementaryUnits { get; set; }

        /// <summary>
        /// Gets or sets the value of the item.
        /// </summary>
        /// <value>
        /// The item price.
        /// </value>
        public decimal? ItemPrice { get; set; }

        /// <summary>
        /// Gets or sets the valuation of a third quantity in a unit of measurement.
        /// </summary>
        /// <value>
        /// The third quantity.
        /// </value>
        public decimal? ThirdQuantity { get; set; }

        /// <summary>
        /// Gets or sets the valuation adjustment percentage.
        /// </summary>
        /// <value>
        /// The valuation adjustment percent.
        /// </value>
        public decimal? ValuationAdjustmentPercent { get; set; }

        /// <summary>
        /// Gets or sets the statistical value of the item.
        /// </summary>
        /// <value>
        /// The statistical value.
        /// </value>
        public decimal? StatisticalValue { get; set; }

        /// <summary>
        /// Gets or sets the United Nations Committee of Experts Recommendations for dangerous goods code.
        /// </summary>
        /// <value>
        /// The un dangerous goods.
        /// </value>
        public string UnDangerousGoods { get; set; }

        /// <summary>
        /// Gets or sets the net mass fec failure.
        /// </summary>
        /// <value>
        /// The net mass fec failure.
        /// </value>
        public FecFailure NetMassFecFailure { get; set; }

        /// <summary>
        /// Gets or sets the supplementary units fec failure.
        /// </summary>
        /// <value>
        /// The supplementary units fec failure.
        /// </value>
        public FecFailure SupplementaryUnitsFecFailure { get; set; }
        
        /// <summary>
        /// Gets or sets the origin country fec failure.
        /// </summary>
        /// <value>
        /// The origin country fec failure.
        /// </value>
        public FecFailure OriginCountryFecFailure { get; set; }

        /// <summary>
        /// Gets or sets the destination country fec failure.
        /// </summary>
        /// <value>
        /// The destination country fec failure.
        /// </value>
        public FecFailure DestinationCountryFecFailure { get; set; }
    }
}
