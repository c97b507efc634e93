/*
 * Carries the inputs for generating tax lines for one declaration item: the item number,
 * classification and procedure codes, preference, VAT rate, quota and country. It also holds the
 * deferral, postponed-VAT and method-of-payment settings that govern duty and VAT.
 */
namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Data
{
    public class GeneratedItemTaxlineBuildRequestData
    {
        public int DeclarationItemNumber { get; set; }
        public string CommodityCode { get; set; }
        public string CustomsProcedureCode { get; set; }
        public string Preference { get; set; }
        public string VatRate { get; set; }
        public string Quota { get; set; }
        public string Country { get; set; }
        public bool IsDeferred { get; set; }
        public bool DutyTaxlineDoesNotRequireMoP { get; set; }
        public bool UsePostponedVat { get; set; }
        public string DutyMethodOfPayment { get; set; }
        public string VatMethodOfPayment { get; set; }
    }
}
