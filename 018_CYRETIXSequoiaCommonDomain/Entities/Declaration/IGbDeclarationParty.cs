/*
 * Party record with identity number, name, short code and a single-line street address. The
 * country is an ICountryLookup despite the name CountryCode, and AccountId is optional.
 */
using System;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationParty : ISequoiaEntity, IUniqueIdentifier
    {
        string TraderIdentityNumber { get; set; }
        string Name { get; set; }
        string Street { get; set; }
        string City { get; set; }
        string PostCode { get; set; }
        ICountryLookup CountryCode { get; set; }
        string ShortCode { get; set; }
        Guid? AccountId { get; set; }
    }
}
