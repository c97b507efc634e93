/*
 * Describes a party tied to stock, with its identifiers, a postal address, a country lookup and an
 * optional account link. Records, items, events, removals and declarations reuse it for owner,
 * depositor, customer and consignor roles.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface IStockParty : ISequoiaEntity, IUniqueIdentifier
    {
        string Eori { get; set; }

        string Name { get; set; }

        string ShortCode { get; set; }

        string Street { get; set; }

        string City { get; set; }

        string State { get; set; }

        string PostCode { get; set; }

        ICountryLookup Country { get; set; }

        /// <summary>
        /// Nullable, so a party can exist with no linked account.
        /// </summary>
        Guid? AccountId { get; set; }
    }
}
