/*
 * Wraps one ctc arrival template DTO as a create request, serializable through both DataContract
 * and protobuf.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    /// <summary>
    ///     Request for creating an ctc arrival template
    /// </summary>
    public class CreateArrivalTemplateRequest
    {
        /// <summary>
        /// Protobuf matches this property by tag 10, so renumbering it breaks reading previously
        /// serialized requests.
        /// </summary>
        [DataMember()]
        [ProtoMember(10)]
        public CtcArrivalTemplateDto CtcArrivalTemplate { get; set; }
    }

}
