/*
 * Describes one package entry of a report row by type, count and marks.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportPackageDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Type { get; set; }

        /// <summary>
        /// Number is a plain int, so an unset count reads as 0 rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int Number { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Marks { get; set; }
    }
}
