/*
 * PetaPoco row class for Sequoia.CdsTaxline that holds one line's Type, MethodOfPayment,
 * SpecificTaxMeasure, TaxBaseQuantity, TaxBaseAmount with its currency, TaxPayable and Total;
 * Order is unmapped.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsTaxline")]
    [PrimaryKey("Order")]
    internal class CdsTaxlineData : ICdsTaxlineData
    {
        public string Type { get; set; }

        public string MethodOfPayment { get; set; }

        public decimal? TaxBaseQuantity { get; set; }

        public decimal? TaxPayable { get; set; }

        public decimal? Total { get; set; }

        public string TaxBaseCurrency { get; set; }

        public decimal? TaxBaseAmount { get; set; }

        [Ignore]
        public int Order { get; set; }

        public string SpecificTaxMeasure { get; set; }
    }
}
