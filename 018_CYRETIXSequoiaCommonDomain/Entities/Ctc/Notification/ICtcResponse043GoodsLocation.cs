/*
 * A goods location with a qualifier, UNLocode, country, coordinate strings and address. Unlike
 * ICtcIncidentGoodsLocation, it has no Eori or name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse043GoodsLocation : ISequoiaEntity, IUniqueIdentifier
    {
        string IdentificationQualifier { get; set; }
        string UNLocode { get; set; }
        string Country { get; set; }
        string Latitude { get; set; }
        string Longitude { get; set; }
        string AddressStreet { get; set; }
        string AddressPostCode { get; set; }
        string AddressCity { get; set; }
    }
}
