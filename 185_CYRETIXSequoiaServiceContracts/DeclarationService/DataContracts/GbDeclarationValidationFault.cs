/*
 * Fault detail listing validation errors, DataContract-only; the constructor starts the list empty
 * so code building the fault can add errors without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    public class GbDeclarationValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public GbDeclarationValidationFault()
        {
            ValidationErrors = new List<string>();
        }
    }
}
