/*
 * Stores one timestamped history message as its own MongoDB document.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class MongoArchiveHistoryPoco
    {
        /// <summary>
        /// An unset Id is omitted when written.
        /// </summary>
        [BsonId, BsonIgnoreIfDefault]
        public ObjectId Id { get; set; }
        public string Message { get; set; }
        public DateTime TimeOfMessage { get; set; }
    }
}
