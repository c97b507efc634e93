/*
 * Describes one party with an optional account lookup, an NctsPartyType, and name and address
 * strings, as auto-properties implementing INctsParty.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts
{
    public class NctsParty : INctsParty
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// The account link and the name and address strings are separate members, and nothing here
        /// copies one into the other.
        /// </summary>
        public IAccountLookup Account { get; set; }
        public NctsPartyType AccountType { get; set; }
        public string TraderIdentityNumber { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public ICountryLookup Country { get; set; }
    }
}
