/*
 * Request contract pairing a trader reference with a movement reference, written by protobuf-net
 * as fields 10 and 20; either string may be null, and a null one is left out.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class CreateArrivalLocallyRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public string TraderReference { get; set; }

        [DataMember()]
        [ProtoMember(20)]
        public string MovementReference { get; set; }
    }
}
