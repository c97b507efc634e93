/*
 * Describes a party in a CTC movement. It has an optional account link, a traders identity number,
 * a single street line, contact details and a short code.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  using System;

  public interface ICtcParty : ISequoiaEntity, IUniqueIdentifier
  {
    Guid? AssociatedAccountId { get; set; }

    string TradersIdentityNumber { get; set; }

    // address
    string Name { get; set; }

    string Street { get; set; }

    string PostCode { get; set; }

    string City { get; set; }

    string Country { get; set; }

    // contact details
    ICtcContactPerson ContactDetails { get; set; }

    string ShortCode { get; set; }
  }
}
