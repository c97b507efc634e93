/*
 * Holds validation error strings with the same shape as CdsDeclarationValidationFault, and the
 * list starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    public class UnableToAmendDefaultGoodsLocationFault
    {
        public UnableToAmendDefaultGoodsLocationFault()
        {
            // DataContractSerializer does not call constructors on deserialize, so a received
            // instance can still hold null.
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Protobuf tag 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
