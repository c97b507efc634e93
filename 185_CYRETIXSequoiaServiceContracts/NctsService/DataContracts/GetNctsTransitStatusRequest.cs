namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// The NCTS Transit Status will either need to be searched by the MRN (Movement Reference Number) or the LRN (Local Reference Number)
    /// </summary>
    [DataContract]    
    [ProtoContract]
    public class GetNctsTransitStatusRequest
    {
        [DataMember]    
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]    
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
