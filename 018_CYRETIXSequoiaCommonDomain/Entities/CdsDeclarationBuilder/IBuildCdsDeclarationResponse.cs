/*
 * Pairs a Cds declaration with a list of build error strings in one result object.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder
{
    public interface IBuildCdsDeclarationResponse: ISequoiaEntity, IUniqueIdentifier
    {
        Cds.ICdsDeclaration CdsDeclaration { get; set; }
        IList<string> BuildErrors { get; set; }
    }
}
