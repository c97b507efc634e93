/*
 * Request reporting progress on a guarantee report. It names the report by id and gives its
 * completion as a whole-number percentage.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdateCtGuaranteeReportProgressRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid ReportId { get; set; }

        [DataMember, ProtoMember(20)]
        public int CompletionPercentage { get; set; }
    }
}
