/*
 * Result of building an arrival, holding the built arrival and any build error messages.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts
{
    [DataContract, ProtoContract]
    public class BuildNewCtcArrivalResponse
    {
        /// <summary>
        /// The list starts empty so the builder can add errors without a null check.
        /// </summary>
        public BuildNewCtcArrivalResponse()
        {
            BuildErrors = new List<string>();
        }

        [DataMember, ProtoMember(10)]
        public CtcArrivalDto CtcArrival { get; set; }

        [DataMember, ProtoMember(20)]
        public IList<string> BuildErrors { get; set; }
    }
}
