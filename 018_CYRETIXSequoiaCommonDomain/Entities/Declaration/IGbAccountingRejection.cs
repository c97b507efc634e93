/*
 * Records one accounting rejection: a type code with its description, a code with its description,
 * an optional amount, and the deferment prefix and number it concerns.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbAccountingRejection : ISequoiaEntity, IUniqueIdentifier
    {
        string AccountingRejectionTypeCode { get; set; }
        string AccountingRejectionTypeDescription { get; set; }
        string Code { get; set; }
        string Description { get; set; }
        decimal? Amount { get; set; }
        string Turn { get; set; }
        string FasEpuNumber { get; set; }
        string SecurityReference { get; set; }
        /// <summary>
        /// Prefix and number are separate strings, matching how IGbDeclaration splits its deferment
        /// fields.
        /// </summary>
        string DefermentPrefix { get; set; }
        string DefermentNumber { get; set; }
    }
}
