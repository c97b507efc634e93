/*
 * Holds a declaration item's consignor and consignee, and leaves null values out of the stored
 * BSON.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class MongoArchiveDeclarationItemPoco
    {
        [BsonIgnoreIfNull]
        public string Consignor { get; set; }
        [BsonIgnoreIfNull]
        public string Consignee { get; set; }
    }
}
