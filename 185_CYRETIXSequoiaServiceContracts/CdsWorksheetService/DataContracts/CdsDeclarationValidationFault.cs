/*
 * Fault contract that returns a list of validation error messages about a declaration to the
 * caller.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    [DataContract]
    public class CdsDeclarationValidationFault
    {
        [ProtoMember(10)]
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        /// <summary>
        /// The constructor starts the list empty, so server code can add messages without a null
        /// check.
        /// </summary>
        public CdsDeclarationValidationFault()
        {
            ValidationErrors = new List<string>();
        }
    }
}
