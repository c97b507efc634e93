/*
 * Extends the editable party details, redeclaring their members with new so an implementer can
 * back them separately, and adds TradersIdentityNumber, a null-entity flag, and emptiness checks
 * both as an IsEmpty() method and as a property.
 */
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IDeclarationParty : IEditablePartyDetails
    {
        new Account Account { get; set; }
        new string ShortCode { get; set; }
        new string Name { get; set; }
        new string TraderIdentityNumber { get; set; }
        new string Street { get; set; }
        new string City { get; set; }
        new string PostCode { get; set; }
        new Country Country { get; set; }
        string TradersIdentityNumber { get; set; }

        bool IsNullEntity { get; }
        bool IsEmpty();
        bool IsPartyEmpty { get; }
    }
}
