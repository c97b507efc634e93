/*
 * A qualifier plus several string fields for giving a place: UNLocode, latitude and longitude,
 * Eori, and a name and address with country.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival
{
    public interface ICtcIncidentGoodsLocation : ISequoiaEntity, IUniqueIdentifier
    {
        string IdentificationQualifier { get; set; }
        string UNLocode { get; set; }
        /// <summary>
        /// Coordinates are strings, so the type checks neither their format nor their range.
        /// </summary>
        string Latitude { get; set; }
        string Longitude { get; set; }
        string Eori { get; set; }
        string Name { get; set; }
        string AddressStreet { get; set; }
        string AddressPostCode { get; set; }
        string AddressCity { get; set; }
        string Country { get; set; }
    }
}
