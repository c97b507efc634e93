/*
 * Validation response whose ReturnValue holds a list of individual ValidationResponse results.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class SequoiaValidationResponse : SequoiaApiResponseBase
    {
        [DataMember]
        public List<ValidationResponse> ReturnValue { get; set; }

        public SequoiaValidationResponse()
        {
            // Starts ReturnValue empty so results can be added without a null check.
            ReturnValue = new List<ValidationResponse>();
        }
    }
}
