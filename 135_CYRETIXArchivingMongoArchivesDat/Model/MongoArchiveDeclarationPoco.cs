/*
 * Maps one customs declaration as embedded in an archive job, with its Guid ids, type and mode,
 * references, dates, parties, documents and items. Every member is skipped when null, and the
 * nullable Guids and dates let a missing value be left out instead of being stored as a default.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class MongoArchiveDeclarationPoco
    {
        /// <summary>
        /// The three Guid ids are independent of one another; any or all may be null, and each null
        /// one is omitted.
        /// </summary>
        [BsonIgnoreIfNull]
        public Guid? DeclarationId { get; set; }
        [BsonIgnoreIfNull]
        public Guid? CdsDeclarationId { get; set; }
        [BsonIgnoreIfNull]
        public Guid? CdsOfflineImportDeclarationId { get; set; }
        [BsonIgnoreIfNull]
        public string Type { get; set; }
        [BsonIgnoreIfNull]
        public string Mode { get; set; }
        [BsonIgnoreIfNull]
        public string DeclarationUcr { get; set; }
        [BsonIgnoreIfNull]
        public string MasterUcr { get; set; }
        [BsonIgnoreIfNull]
        public string TraderReference { get; set; }
        [BsonIgnoreIfNull]
        public DateTime? AcceptanceDate { get; set; }
        [BsonIgnoreIfNull]
        public string EntryDetails { get; set; }
        [BsonIgnoreIfNull]
        public DateTime? EntryDate { get; set; }
        [BsonIgnoreIfNull]
        public string MovementReferenceNumber { get; set; }
        [BsonIgnoreIfNull]
        public string LocalReferenceNumber { get; set; }
        [BsonIgnoreIfNull]
        public string Consignee { get; set; }
        [BsonIgnoreIfNull]
        public string Consignor { get; set; }
        /// <summary>
        /// Unlike the nullable dates above, this is a value type and so is always written; an unset
        /// one stores DateTime.MinValue.
        /// </summary>
        [BsonIgnoreIfNull]
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Documents and Items stay absent from storage when null, and read back as null rather
        /// than as empty lists.
        /// </summary>
        [BsonIgnoreIfNull]
        public List<DocumentMetaDataPoco> Documents { get; set; }
        [BsonIgnoreIfNull]
        public List<MongoArchiveDeclarationItemPoco> Items { get; set; }
    }
}
