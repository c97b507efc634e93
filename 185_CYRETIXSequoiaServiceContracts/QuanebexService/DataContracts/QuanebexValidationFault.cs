/*
 * Fault that carries a list of validation error strings. The list is not initialised, so it may be
 * null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    public class QuanebexValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
