/*
 * Pairs an air waybill address given as free text with a structured FWB address; the header DTO
 * uses it for both Shipper and Consignee.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class AirWaybillAddressDto
    {
        /// <summary>
        /// The protobuf tags, not the property names, identify each member on the wire, so they
        /// must stay unchanged.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AirWaybillAddressId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string FreeText
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(30)]
        public FwbAddressDto FwbAddressData
        {
            get; 
            set;
        }
    }
}
