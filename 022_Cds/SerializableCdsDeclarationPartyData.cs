/*
 * Identity and address of one party; AssociatedAccountId is a nullable Guid, so a party need not
 * link to an account.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsDeclarationPartyData
    {
        public Guid? AssociatedAccountId { get; set; }

        public string IdentificationNumber { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }
}
