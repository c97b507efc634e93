using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// CTC arrival template find result
    /// </summary>
    [DataContract]
    [ProtoContract]
 	public class CtcArrivalTemplateFindResultDto
    {
        /// <summary>
        /// Arrival or departure template
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public bool? Type { get; set; }

        /// <summary>
        /// Arrival template name
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }

        /// <summary>
        /// Arrival template description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        /// <summary>
        /// Arrival template created on
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Arrival template created by
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string CreatedBy { get; set; }
    }
}
