/*
 * The TIR holder of a declaration: an optional account link, an identification number and party
 * details.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcTirHolder : ISequoiaEntity, IUniqueIdentifier
    {
        Guid? AssociatedAccountId { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty PartyInformation { get; set; }
    }
}
