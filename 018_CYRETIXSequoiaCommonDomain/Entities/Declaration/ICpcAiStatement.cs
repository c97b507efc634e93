/*
 * Ties an AiStatementCode to a CpcCode, both strings, with an IsRequired flag.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface ICpcAiStatement : ISequoiaEntity, IUniqueIdentifier
    {
        string AiStatementCode { get; set; }

        string CpcCode { get; set; }

        bool IsRequired { get; set; }
    }
}
