/*
 * Carries validation messages back to a caller when adding a driver fails. Only the WCF data
 * contract serializer is set up for it, since the class has no protobuf marks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    public class AddDriverValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        /// <summary>
        /// Starts with an empty list so server code can append messages straight away. The WCF
        /// serializer does not run this constructor when it reads an instance.
        /// </summary>
        public AddDriverValidationFault()
        {
            ValidationErrors = new List<string>();
        }
    }        
}
