// Written for 202: the interface the declaration party entities (consignor, consignee, declarant, premises and supervising
// office parties) implement, with the members that the create and update jobs (CreateGbDeclarationImpl, UpdateGbDeclarationImpl)
// set on any of them; each party's generated DataRow holds them.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using System;

    /// <summary>The address and identity columns that every declaration party entity holds.</summary>
    public interface IDataProviderDeclarationParty
    {
        Guid? AccountID { get; set; }

        string TradersIdentityNumber { get; set; }

        string ShortCode { get; set; }

        string Name { get; set; }

        string Street { get; set; }

        string City { get; set; }

        string PostCode { get; set; }

        Country Country { get; set; }
    }
}
