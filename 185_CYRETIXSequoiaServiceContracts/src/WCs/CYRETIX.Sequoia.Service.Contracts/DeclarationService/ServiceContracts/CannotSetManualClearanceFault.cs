using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    [DataContract]
    [ProtoContract]
    public class CannotSetManualClearanceFault
    {
        public List<string> Errors { get; }

        public CannotSetManualClearanceFault(List<string> errors)
        {
            Errors = errors;
        }
    }
}
