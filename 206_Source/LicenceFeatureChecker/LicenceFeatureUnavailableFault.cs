/*
 * Fault detail sent to clients when a licence check refuses a call.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Common.LicenceFeatureChecker
{
    [DataContract]
    public class LicenceFeatureUnavailableFault
    {
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
