/*
 * Fault payloads for the shipment service. They carry only DataContract attributes and no protobuf
 * tags, so only the DataContract serializer describes them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    public class ShipmentStateDoesNotAllowFinalisationFault
    {
        public ShipmentStateDoesNotAllowFinalisationFault()
        {
            // DataContractSerializer skips constructors, so after deserialization this list can be
            // null if the sender omitted it.
            ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }

    [DataContract]
    public class ShipmentStatusDoesNotAllowUpdateFault
    {
    }

    [DataContract]
    public class ShipmentValidationFault
    {
        public ShipmentValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
