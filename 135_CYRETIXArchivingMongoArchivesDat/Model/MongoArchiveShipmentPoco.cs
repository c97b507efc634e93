/*
 * Describes one shipment inside an archive: its Guid, type, master, house and split references,
 * documents, the jobs under it, job costing and an optional Ncts movement.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class MongoArchiveShipmentPoco
    {
        [BsonIgnoreIfNull]
        public Guid? ShipmentId { get; set; }
        [BsonIgnoreIfNull]
        public string Type { get; set; }
        [BsonIgnoreIfNull]
        public string Master { get; set; }
        [BsonIgnoreIfNull]
        public string House { get; set; }
        [BsonIgnoreIfNull]
        public string Split { get; set; }
        [BsonIgnoreIfNull]
        public List<DocumentMetaDataPoco> Documents { get; set; }
        [BsonIgnoreIfNull]
        public List<MongoArchiveJobPoco> Jobs { get; set; }
        [BsonIgnoreIfNull]
        public MongoArchiveJobCostingPoco JobCosting { get; set; }
        /// <summary>
        /// A single movement rather than a list; a null value leaves the field out.
        /// </summary>
        [BsonIgnoreIfNull]
        public MongoArchiveNctsMovementPoco NctsMovement { get; set; }
        /// <summary>
        /// The only member here without null-skipping; an unset value stores DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn { get; set; }
    }
}
