/*
 * Names one archived document by its Guid, display name and relative file path.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class DocumentMetaDataPoco
    {
        /// <summary>
        /// An unset Id is left out of the written document.
        /// </summary>
        [BsonId, BsonIgnoreIfDefault]
        public ObjectId Id { get; set; }

        public Guid DocumentId { get; set; }
        public string Name { get; set; }
        public string RelativeFileName { get; set; }
    }
}
