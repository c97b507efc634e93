/*
 * Fault detail that holds a list of validation error strings. It has only DataContract attributes
 * and no protobuf-net ones.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]    
    public class TransitGuaranteeValidationFault
    {
        public TransitGuaranteeValidationFault()
        {
            // New instances start with an empty list rather than null.
            ValidationErrors = new List<string>();
        }

        [DataMember]    
        public IList<string> ValidationErrors { get; set; }
    }
}
