using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    /// <summary>
    /// Represents an error that appears when only numbers are assigned as air waybill text name
    /// </summary>

    [DataContract]
    public class InvalidAirWaybillTextNameFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        /// <summary>
        /// Constructor that creates a new instance of the <see cref="InvalidAirWaybillTextNameFault"/> class
        /// </summary>
        public InvalidAirWaybillTextNameFault()
        {
            ValidationErrors = new List<string>();
        }
    }
}
