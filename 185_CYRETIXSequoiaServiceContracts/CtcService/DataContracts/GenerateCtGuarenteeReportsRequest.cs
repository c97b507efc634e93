namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using CommonDto.Dto;
    using ProtoBuf;

    /// <summary>
    /// Requests CtGuarantee Reports
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GenerateCtGuarenteeReportRequest
    {
        /// <summary>
        /// Gets or sets the sequoia query for the search
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto SequoiaQuery { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to forceably
        /// generate an excel file regardless of
        /// whether beyond threshold or not
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool ForceGenerate { get; set; }
    }
}
