namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetCfspDeclarationsRequest
    {
        /// <summary>
        ///     Gets or sets the reporting period against which CFSP declarations will be obtained.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public DateTime ReportingPeriod { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string AuthorisedTraderEori { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public string BranchReference { get; set; }
    }
}
