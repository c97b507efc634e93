/*
 * Request contract that selects a declaration by its local reference number string to fetch its
 * worksheet report.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetWorksheetReportForCdsDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }
    }
}
