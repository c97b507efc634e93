/*
 * Fault detail listing validation error strings; DataContract-only with no protobuf tags, and the
 * list stays null unless set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    public class OfflineImportDeclarationValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
