/*
 * Entity contract for one party to a declaration, with identification number, name, street, city,
 * post code, country and a short code.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationParty : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// A nullable link to an account id; null means the party has no account behind it.
        /// </summary>
        Guid? AssociatedAccountId { get; set; }

        string IdentificationNumber { get; set; }

        string Name { get; set; }

        string Street { get; set; }

        string City { get; set; }

        string PostCode { get; set; }

        string Country { get; set; }

        string ShortCode { get; set; }
    }
}
