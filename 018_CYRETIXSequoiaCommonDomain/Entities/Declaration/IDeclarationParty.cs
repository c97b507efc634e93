/*
 * Names a declaration party by Eori and Name, optionally tied to an account through the nullable
 * AccountId.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationParty : ISequoiaEntity, IUniqueIdentifier
    {
        Guid? AccountId { get; set; }
        string Eori { get; set; }
        string Name { get; set; }
    }
}
