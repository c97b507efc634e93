/*
 * Entity contract for one tax line of a type, with non-nullable assessed and payable amounts and a
 * method-of-payment string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationStateTaxDetail : ISequoiaEntity, IUniqueIdentifier
    {
        string Type { get; set; }
        decimal AssessedAmount { get; set; }
        decimal PayableAmount { get; set; }
        string MethodOfPayment { get; set; }
    }
}
