/*
 * Request contracts for data warehouse imports. One asks for all records of an import type; the
 * other names a single record, its modification time and a force flag. Both set their creation
 * time in the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts
{
    [DataContract]
    public class DataWarehouseImportAllRequest
    {
        public DataWarehouseImportAllRequest()
        {
            // This is local time. DataContractSerializer does not run constructors when it
            // deserializes, so a received request keeps the sender's value.
            CreatedDateTime = DateTime.Now;
        }

        [DataMember]
        public string ImportType { get; set; }

        [DataMember]
        public DateTime CreatedDateTime { get; set; }
    }

    [DataContract]
    public class DataWarehouseImportRequest
    {
        public DataWarehouseImportRequest()
        {
            CreatedDateTime = DateTime.Now;
        }

        [DataMember]
        public string ImportType { get; set; }

        [DataMember]
        public Guid RecordIdentifier { get; set; }

        [DataMember]
        public DateTime ModifiedDateTime { get; set; }

        [DataMember]
        public bool ForceUpdate { get; set; }

        [DataMember]
        public DateTime CreatedDateTime { get; set; }

    }
}
