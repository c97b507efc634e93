/*
 * Root archive record, stored as one MongoDB document. It holds optional consolidation identifiers
 * and documents, a list of shipments that each nest jobs and a movement, and costing, together
 * with a hash, a decision date, query values and a creation time that are always written.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class MongoArchivePoco
    {
        /// <summary>
        /// Omitted when unset, so an ObjectId can be generated on insert.
        /// </summary>
        [BsonId, BsonIgnoreIfDefault]
        public ObjectId Id { get; set; }
        [BsonIgnoreIfNull]
        public Guid? ConsolidationId { get; set; }
        [BsonIgnoreIfNull]
        public string ConsolMaster { get; set; }
        [BsonIgnoreIfNull]
        public string ConsolHouse { get; set; }
        [BsonIgnoreIfNull]
        public List<DocumentMetaDataPoco> Documents { get; set; }
        [BsonIgnoreIfNull]
        public List<MongoArchiveShipmentPoco> Shipments { get; set; }
        [BsonIgnoreIfNull]
        public MongoArchiveJobCostingPoco JobCosting { get; set; }
        /// <summary>
        /// These four members lack the null-skip attribute, so a null hash or a null list is
        /// written as BSON null.
        /// </summary>
        public string ArchiveDataHash { get; set; }
        public DateTime DecisionDate { get; set; }
        public IList<string> QueryableValues { get; set; }
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// The parameterless constructor leaves every list null.
        /// </summary>
        public MongoArchivePoco()
        {
        }
    }
}
