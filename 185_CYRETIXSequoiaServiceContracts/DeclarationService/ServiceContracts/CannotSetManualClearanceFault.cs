/*
 * Fault listing why manual clearance could not be set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    [DataContract]
    [ProtoContract]
    public class CannotSetManualClearanceFault
    {
        [DataMember]
        [ProtoMember(1)]
        public List<string> Errors { get; private set; }

        /// <summary>
        /// Stores the caller's list itself, not a copy, and the private setter means only this
        /// constructor assigns it.
        /// </summary>
        public CannotSetManualClearanceFault(List<string> errors)
        {
            Errors = errors;
        }
    }
}
