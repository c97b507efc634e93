/*
 * A statement code with its text, held in IDeclarationHeader.AiStatements.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationAiStatement : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }

        string Text { get; set; }
    }
}
