/*
 * Advertisement record serialized by WCF, made of a Guid identifier, display text and a link
 * string.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.AdvertisingService.Dto
{
    [DataContract]
    public class AdvertisementDto
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public string Link { get; set; }
    }
}
