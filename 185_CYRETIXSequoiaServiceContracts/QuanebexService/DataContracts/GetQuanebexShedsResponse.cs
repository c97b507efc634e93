/*
 * Shed list response whose constructor starts QuanebexSheds as an empty list. The WCF data
 * contract serializer skips constructors when it deserialises, so a received instance may still
 * hold null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetQuanebexShedsResponse
    {
        public GetQuanebexShedsResponse()
        {
            QuanebexSheds = new List<QuanebexShedDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<QuanebexShedDto> QuanebexSheds { get; set; }
    }
}
