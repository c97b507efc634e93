/*
 * Request naming one worksheet by its reference string under tag 10 and Order 1; the reference
 * stays null until set.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ToggleFinaliseWorksheetRequest
    {
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string WorksheetReference { get; set; }
    }
}
