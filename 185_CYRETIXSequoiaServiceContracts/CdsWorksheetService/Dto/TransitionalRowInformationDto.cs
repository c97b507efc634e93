/*
 * Bundles a worksheet reference and item number with the full worksheet row and its transitional
 * row, so one record carries both sides of the link.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TransitionalRowInformationDto
    {

        [ProtoMember(10)]
        [DataMember]
        public string WorksheetReference { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public int ItemNumber { get; set; }

        /// <summary>
        /// Both nested objects are references with no defaults and may be null.
        /// </summary>
        [ProtoMember(30)]
        [DataMember]
        public CdsWorksheetRowDto WorksheetRow { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public TransitionalRowDto TransitionalRow { get; set; }
    }
}
