/*
 * A party on a declaration, used for the declarant, representative, carrier, consignor, consignee,
 * buyer and seller. It holds a name, identification, person type, postal address, short code, a
 * communication list and an optional linked account id.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using System.Collections.Generic;
    using Events;

    public interface IIcsParty : ISequoiaEntity
    {
        string Name { get; set; }

        string IdentificationNumber { get; set; }

        int? TypeOfPerson { get; set; }

        string City { get; set; }

        string Country { get; set; }

        string SubDivision { get; set; }

        string Street { get; set; }

        string PostCode { get; set; }

        string StreetAdditionalLine { get; set; }

        string Number { get; set; }

        string PoBox { get; set; }

        string ShortCode { get; set; }

        List<IIcsPartyCommunication> Communication { get; set; }

        Guid? AssociatedAccountId { get; set; }
    }
}
