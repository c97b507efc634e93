/*
 * Request contract carrying the whole worksheet header, including its list of rows, that a create
 * call takes as input.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateCdsWorksheetRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public CdsWorksheetHeaderDto CdsWorksheetHeader { get; set; }
    }
}
