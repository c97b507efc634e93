/*
 * Fault detail listing validation error strings; it has DataContract attributes only, with no
 * protobuf field tags, and the list stays null unless set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    public class CfspSupplementarySummaryValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
