/*
 * Lists the invoice numbers for a job costing; a null list is left out of storage.
 */
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;

namespace CYRETIX.Archiving.MongoArchivesDataProvider.Model
{
    public class MongoArchiveJobCostingPoco
    {
        [BsonIgnoreIfNull]
        public List<string> InvoiceNumbers { get; set; }
    }
}
