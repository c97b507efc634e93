/*
 * Entity contract for one duty or VAT calculation row: tax base, deduction, preference, rate, type
 * code, and assessed and paid amounts, all as non-nullable decimals except the strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsMessageDutyVat : ISequoiaEntity, IUniqueIdentifier
    {
        decimal AdValoremTaxBaseAmount { get; set; }
        decimal DeductAmount { get; set; }
        string Preference { get; set; }
        decimal TaxRate { get; set; }
        string TypeCode { get; set; }
        decimal PaymentTaxAssessedAmount { get; set; }
        decimal PaymentAmount { get; set; }
    }
}
