using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    public class NotLicencedFault
    {
        /// <summary>
        /// The error message
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        ///     The Licences that the User was not licenced for
        /// </summary>
        [DataMember]
        public List<LicenceType> UnlicencedFeatures { get; set; }

        public NotLicencedFault()
        {
            UnlicencedFeatures = new List<LicenceType>();
        }
    }
}
