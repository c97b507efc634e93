/*
 * Links an account, by Guid, to a CPC code string and a supervising office lookup.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface ICrmCpcDefault : ISequoiaEntity, IUniqueIdentifier
    {
        string CpcCode { get; set; }

        Guid AccountId { get; set; }

        IQuasalixSupervisingOfficeLookup QuasalixSupervisingOffice { get; set; }
    }
}
