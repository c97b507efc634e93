/*
 * Saves a list of supported file types; unlike the reply type, it has no constructor, so the list
 * starts null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveSupportedFileTypesRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<string> SupportedFileTypes { get; set; }
    }
}
