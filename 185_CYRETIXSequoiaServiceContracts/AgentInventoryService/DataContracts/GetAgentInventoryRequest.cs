/*
 * Lookup criteria for one agent inventory record, given as seven strings running from shed and
 * airport down to nominated agent.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    /// <summary>
    /// Summary description for GetAgentInventoryRequest.
    /// </summary>
    [ProtoContract]
    [DataContract]
    public class GetAgentInventoryRequest
    {
        /// <summary>
        /// Protobuf tags climb by 10 in property order; once a tag is in use it must keep its
        /// meaning, or messages serialized earlier will read into the wrong property.
        /// </summary>
        [ProtoMember(10), DataMember]
        public string Shed { get; set; }

        [ProtoMember(20), DataMember]
        public string Airport { get; set; }

        [ProtoMember(30), DataMember]
        public string MasterPrefix { get; set; }

        [ProtoMember(40), DataMember]
        public string MasterNumber { get; set; }

        [ProtoMember(50), DataMember]
        public string House { get; set; }

        [ProtoMember(60), DataMember]
        public string SplitReference { get; set; }

        [ProtoMember(70), DataMember]
        public string NominatedAgent { get; set; }
    }
}
