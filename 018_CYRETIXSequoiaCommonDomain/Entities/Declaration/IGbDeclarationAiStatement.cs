/*
 * Statement with a lookup-typed Code and free Text, unlike the all-string report form.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationAiStatement : ISequoiaEntity, IUniqueIdentifier
    {
        IAiStatementCodeLookup Code { get; set; }
        string Text { get; set; }
    }
}
