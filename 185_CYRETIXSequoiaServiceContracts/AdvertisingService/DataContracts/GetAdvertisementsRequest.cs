/*
 * Empty data contract sent as the argument when requesting advertisements.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.AdvertisingService.DataContracts
{
    [DataContract]
    public class GetAdvertisementsRequest
    {
        // No properties required
    }
}
