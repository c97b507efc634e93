/*
 * Print request whose report reference data arrives already serialized as a single string.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ReportGenerationService.DataContracts
{
	using System.Runtime.Serialization;
	
    [DataContract]
    public class ProcessPrintRequest
    {
        [DataMember]
        public string SerializedReportReferenceData { get; set; }
    }
}
