/*
 * Request contract that names, by its reference string, the worksheet whose report rows are
 * wanted.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportForWorksheetHeaderRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string WorksheetReference { get; set; }
    }
}
