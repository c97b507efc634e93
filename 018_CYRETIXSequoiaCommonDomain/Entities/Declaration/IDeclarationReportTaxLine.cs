/*
 * Text form of a tax line in which every field, amounts and quantities included, is a string,
 * whereas IGbDeclarationTaxline uses lookups and decimal? values.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationReportTaxLine : ISequoiaEntity, IUniqueIdentifier
    {
        string TaxRate { get; set; }
        string TaxType { get; set; }
        string OverrideCode { get; set; }
        string MethodOfPayment { get; set; }
        /// <summary>
        /// As strings, these amounts cannot be summed or compared numerically without parsing
        /// first.
        /// </summary>
        string BaseAmount { get; set; }
        string BaseQuantity { get; set; }
        string Amount { get; set; }
    }
}
