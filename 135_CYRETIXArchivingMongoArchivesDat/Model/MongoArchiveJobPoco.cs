/*
 * Describes one job inside an archived shipment: its Guid, type, reference, parties, origin and
 * destination, external references and creation time, plus nested documents, declarations and
 * costing. Every member is nullable and skipped when null, so a sparse job stores only the fields
 * it has.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class MongoArchiveJobPoco
    {
        [BsonIgnoreIfNull]
        public Guid? JobHeaderId { get; set; }
        [BsonIgnoreIfNull]
        public string JobType { get; set; }
        [BsonIgnoreIfNull]
        public string JobReference { get; set; }
        [BsonIgnoreIfNull]
        public string Customer { get; set; }
        [BsonIgnoreIfNull]
        public string Consignee{ get; set; }
        [BsonIgnoreIfNull]
        public string Consignor { get; set; }
        [BsonIgnoreIfNull]
        public string Origin { get; set; }
        [BsonIgnoreIfNull]
        public string Destination { get; set; }
        [BsonIgnoreIfNull]
        public IList<string> ExternalReferences { get; set; }
        [BsonIgnoreIfNull]
        public DateTime? CreatedOn { get; set; }
        [BsonIgnoreIfNull]
        public List<DocumentMetaDataPoco> Documents { get; set; }
        /// <summary>
        /// Each declaration nests its own documents and items, which makes this the deepest branch
        /// of the archive tree: archive, shipment, job, declaration, then documents or items.
        /// </summary>
        [BsonIgnoreIfNull]
        public List<MongoArchiveDeclarationPoco> Declarations { get; set; }
        /// <summary>
        /// Costing also appears at shipment and archive level; each of these is a separate embedded
        /// object.
        /// </summary>
        [BsonIgnoreIfNull]
        public MongoArchiveJobCostingPoco JobCosting { get; set; }
    }
}
