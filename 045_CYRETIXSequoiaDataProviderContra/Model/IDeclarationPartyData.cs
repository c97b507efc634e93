/*
 * One party on a declaration header or item, serving as consignor, consignee, declarant, premises
 * or supervising office. It holds a required PartyId, optional type, account and country ids, and
 * identity, name and address text.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationPartyData
    {
        Guid PartyId { get; set; }
        Guid? PartyTypeId { get; set; }
        Guid? AccountId { get; set; }
        Guid? CountryId { get; set; }
        string TradersIdentityNumber { get; set; }
        string Name { get; set; }
        string ShortCode { get; set; }
        string Street { get; set; }
        string City { get; set; }
        string PostCode { get; set; }
    }
}
