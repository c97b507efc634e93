/*
 * Records one Ncts movement attached to a shipment: its Guid, Mrn, Lrn, parties and documents.
 * Null members are left out of storage.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class MongoArchiveNctsMovementPoco
    {
        [BsonIgnoreIfNull]
        public Guid? NctsMovementId { get; set; }
        [BsonIgnoreIfNull]
        public string Mrn { get; set; }
        [BsonIgnoreIfNull]
        public string Lrn { get; set; }
        [BsonIgnoreIfNull]
        public string Consignor { get; set; }
        [BsonIgnoreIfNull]
        public string Consignee{ get; set; }
        [BsonIgnoreIfNull]
        public IList<DocumentMetaDataPoco> Documents { get; set; }
        /// <summary>
        /// This member has no null-skip attribute and is a value type, so it is always written.
        /// </summary>
        public DateTime CreatedOn { get; set; }
    }
}
