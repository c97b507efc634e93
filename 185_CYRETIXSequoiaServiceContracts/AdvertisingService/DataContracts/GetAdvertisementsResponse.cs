/*
 * Reply to an advertisements request, carrying a list of advertisement records under WCF data
 * contract serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.AdvertisingService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.AdvertisingService.DataContracts
{
    [DataContract]
    public class GetAdvertisementsResponse
    {
        [DataMember]
        public IList<AdvertisementDto> Advertisements { get; set; }
    }
}
