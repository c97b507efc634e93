/*
 * Holds one statement as a plain string code and text, with no lookup behind the code.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationReportAiStatement : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Text { get; set; }
    }
}
