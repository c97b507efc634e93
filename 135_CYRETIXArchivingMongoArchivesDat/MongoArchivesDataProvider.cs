/*
 * Stores archive records in a MongoDB database and reads them back for paging, counting,
 * date-bounded retrieval and deletion. On insert, each record gets a SHA-256 key built from the
 * sorted identifiers it contains and a flat list of searchable strings gathered from its nested
 * shipments, jobs and declarations. The record is then upserted by that key into "archives", and
 * each document metadata entry reachable from it is upserted by document ID into
 * "archivedDocuments". Fetch and GetTotalMatchingRecords share one filter builder, so a page and
 * its total count use the same criteria. Every collection access goes through GetDatabase, which
 * needs ConnectionString set and creates the client on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.MongoArchivesDataProvider.Model;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;
using AutoMapper;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Conventions;
using MongoDB.Driver;
using Omu.ValueInjecter;

namespace CYRETIX.Archiving.MongoArchivesDataProvider
{
  public class MongoArchivesDataProvider : IArchivesDataProvider
  {
    /// <summary>
    /// One logger per type, resolved from the declaring type through reflection when the class is
    /// first used.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Created by GetDatabase on first use and reused afterwards, so changing ConnectionString
    /// after that first call does not affect the existing client.
    /// </summary>
    private IMongoClient m_MongoClient;

    /// <summary>
    /// Must be non-empty before any data method runs; otherwise GetDatabase throws
    /// InvalidOperationException.
    /// </summary>
    public string ConnectionString { get; set; }

    /// <summary>
    /// The archives, archivedDocuments and archiveHistory collections all live in this one
    /// database.
    /// </summary>
    private string m_DatabaseName = "archivalDb";

    /// <summary>
    /// Both registrations are process-wide: the convention applies to every type, and the static
    /// AutoMapper configuration is rebuilt each time an instance is constructed.
    /// </summary>
    public MongoArchivesDataProvider()
    {
      // Stored BSON element names are the camelCase form of property names, e.g. ArchiveDataHash
      // is stored as archiveDataHash, so queries against existing data depend on this convention.
      var pack = new ConventionPack { new CamelCaseElementNameConvention() };
      ConventionRegistry.Register("camelCase", pack, t => true);

      // Clearing the static configuration first lets each new instance initialise it again with
      // the same maps.
      Mapper.Reset();
      Mapper.Initialize(cfg =>
      {
        // Each map runs NullifyEmptyLists afterwards so that collections which were null on the
        // source stay null on the target instead of becoming empty.
        cfg.CreateMap<ArchiveDataPoco, MongoArchivePoco>()
          .AfterMap(NullifyEmptyLists);

        cfg.CreateMap<ShipmentDataPoco, MongoArchiveShipmentPoco>()
          .AfterMap(NullifyEmptyLists);

        cfg.CreateMap<NctsMovementPoco, MongoArchiveNctsMovementPoco>()
          .AfterMap(NullifyEmptyLists);

        cfg.CreateMap<JobCostingDataPoco, MongoArchiveJobCostingPoco>()
          .AfterMap(NullifyEmptyLists);

        cfg.CreateMap<JobDataPoco, MongoArchiveJobPoco>()
          .AfterMap(NullifyEmptyLists);

        cfg.CreateMap<DeclarationDataPoco, MongoArchiveDeclarationPoco>()
          .AfterMap(NullifyEmptyLists);

        cfg.CreateMap<DeclarationItemDataPoco, MongoArchiveDeclarationItemPoco>()
          .AfterMap(NullifyEmptyLists);

        cfg.CreateMap<DocumentMetaData, DocumentMetaDataPoco>()
          .AfterMap(NullifyEmptyLists);
      });
    }

    /// <summary>
    /// For each source property whose type implements IEnumerable (string included) and whose value
    /// is null, sets the target property of the same name to null. Example: a source with Shipments
    /// null gives a target with Shipments null, even though AutoMapper by default maps a null
    /// collection to an empty one.
    /// </summary>
    private void NullifyEmptyLists(object source, object target)
    {
      foreach (var pi in source.GetType().GetProperties().Where(x => x.PropertyType.GetInterfaces().Contains(typeof(System.Collections.IEnumerable))))
      {
        if (pi.GetValue(source) == null)
        {
          // The null-conditional skips target types that have no property of that name.
          target.GetType().GetProperty(pi.Name)?.SetValue(target, null);
        }
      }
    }

    /// <summary>
    /// Makes up to five attempts with no delay between them. Attempts 1 to 4 only increment the
    /// counter; the fifth failure is logged and rethrown as MongoDatabaseFailureException carrying
    /// the last message. A missing connection string fails at once instead, because retrying cannot
    /// succeed.
    /// </summary>
    public void InsertArchiveDocument(ArchiveDataPoco archiveData)
    {
      var retryCounter = 1;
      do
      {
        try
        {
          DoInsertArchiveDocument(archiveData);
          return;
        }
        catch (Exception ex)
        {
          // Matches the message GetDatabase throws for an empty ConnectionString; the original
          // message is not carried into the new exception.
          if (ex.Message.Equals("MongoDB connection string is empty")) throw new InvalidOperationException();
          if (retryCounter == 5)
          {
            Logger.Error(x => x.Message("Unexpected exception occurred while inserting archive document into MongoDB").Exception(ex));
            Logger.Error(x => x.Message("Retry attempt: [{0}]", retryCounter));
            throw new MongoDatabaseFailureException($"Unable to insert record into database: [{ex.Message}]");
          }
          retryCounter++;
        }
      } while (true);
    }

    /// <summary>
    /// Writes the hash and searchable values onto the caller's archiveData before conversion, so
    /// the input object is changed and both values are stored with the record.
    /// </summary>
    private void DoInsertArchiveDocument(ArchiveDataPoco archiveData)
    {
      var archivesCollection = GetArchivesCollection();

      archiveData.ArchiveDataHash = GetArchiveDataHash(archiveData);
      archiveData.QueryableValues = GetQueryableValues(archiveData);

      var mongoPoco = archiveData.ToMongoPoco();

      Logger.Debug(x => x.Message("About to Upsert document with document hash: [{0}]",archiveData.ArchiveDataHash));
      // Upsert keyed on the hash: a later record built from the same set of IDs replaces the
      // earlier one instead of adding a second copy.
      archivesCollection.ReplaceOne(x => x.ArchiveDataHash.Equals(mongoPoco.ArchiveDataHash), mongoPoco, new UpdateOptions { IsUpsert = true });

      // Runs after the archive upsert. If it throws, InsertArchiveDocument repeats the whole
      // method, which rewrites the same records because both steps are upserts.
      StoreRelatedDocuments(archivesCollection.Database, archiveData);

      Logger.Debug("Successfully upserted archive document");
    }

    /// <summary>
    /// Collects metadata from five places: the archive itself, each shipment, each shipment's NCTS
    /// movement, each job, and each declaration under each job. A null collection at any level is
    /// skipped.
    /// </summary>
    private void StoreRelatedDocuments(IMongoDatabase database, ArchiveDataPoco archiveData)
    {
      var allDocuments = database.GetCollection<DocumentMetaDataPoco>("archivedDocuments");
      // ToList makes a new list, so the AddRange calls below leave archiveData.Documents
      // unchanged.
      var documents = archiveData.Documents?.ToList() ?? new List<DocumentMetaData>();

      if (archiveData.Shipments != null)
      {
        documents.AddRange(archiveData.Shipments.Where(ship => ship.Documents != null).SelectMany(shipDocs => shipDocs.Documents));
        documents.AddRange(archiveData.Shipments.Where(ship => ship.NctsMovement != null).Where(shipNcts => shipNcts.NctsMovement.Documents != null).SelectMany(nctsShip => nctsShip.NctsMovement.Documents));
        documents.AddRange(archiveData.Shipments.Where(ship => ship.Jobs != null).SelectMany(jobShip => jobShip.Jobs.Where(jobDocs => jobDocs.Documents != null).SelectMany(jobDoc => jobDoc.Documents)));
        documents.AddRange(archiveData.Shipments.Where(ship => ship.Jobs != null).SelectMany(jobShip => jobShip.Jobs.Where(job => job.Declarations != null).SelectMany(decJob => decJob.Declarations).Where(decDocs => decDocs.Documents != null).SelectMany(decDoc => decDoc.Documents)));
      }

      foreach (var document in documents)
      {
        var documentMetaDataPoco = new DocumentMetaDataPoco();
        // InjectFrom copies the values of properties with matching names into the stored type.
        documentMetaDataPoco.InjectFrom(document);
        // One upsert per entry, keyed on DocumentId; an entry reached twice is simply written
        // twice, and the last write wins.
        allDocuments.ReplaceOne(x => x.DocumentId.Equals(documentMetaDataPoco.DocumentId), documentMetaDataPoco, new UpdateOptions { IsUpsert = true });
      }
    }

    /// <summary>
    /// Sorts by DecisionDate ascending before paging. The driver sends sort, skip and limit in one
    /// query, so the call order here does not matter. Example: offset 20 and limit 10 return the
    /// 21st to 30th records by DecisionDate.
    /// </summary>
    public IList<ArchiveDataPoco> Fetch(int offset, int limit, string query, DateTime? dateFrom, DateTime? dateTo)
    {
      try
      {
        var archivesCollection = GetArchivesCollection();
        var filter = GetFilterDefinition(query, dateFrom, dateTo);
        var archives = archivesCollection.Find(filter).Skip(offset).Limit(limit).Sort(Builders<MongoArchivePoco>.Sort.Ascending(x => x.DecisionDate)).ToList();
        return archives.Select(x => x.ToDataPoco()).ToList();
      }
      catch (Exception ex)
      {
        // Logs and rethrows the original exception unchanged.
        Logger.Error("Unexpected exception occurred while fetching archive documents", ex);
        throw;
      }
    }

    /// <summary>
    /// Returns null when no metadata record has the ID. Limit(1) means the count check only ever
    /// sees 0 or 1. Only the ID, name and relative file name are copied to the result.
    /// </summary>
    public DocumentMetaData GetDocumentMetaData(Guid documentId)
    {
      try
      {
        var documentsCollection = GetDocumentsCollection();
        var filter = Builders<DocumentMetaDataPoco>.Filter.Where(x => x.DocumentId.Equals(documentId));
        var documents = documentsCollection.Find(filter).Limit(1).ToList();

        if (documents == null || documents.Count != 1)
        {
          Logger.Debug(x => x.Message("No single Archived record found which has a Document with ID [{0}]", documentId));
          return null;
        }

        return new DocumentMetaData
        {
          DocumentId = documents[0].DocumentId,
          Name = documents[0].Name,
          RelativeFileName = documents[0].RelativeFileName
        };
      }
      catch (Exception ex)
      {
        Logger.Error("Unexpected exception occurred while retrievng document metadata", ex);
        throw;
      }
    }

    /// <summary>
    /// Inclusive upper bound on DecisionDate. No sort is applied, so under a limit the subset
    /// returned follows the collection's natural order. An empty result gives an empty list, never
    /// null, and exceptions propagate without logging.
    /// </summary>
    public IList<ArchiveDataPoco> GetArchivesToDate(DateTime dateTo, int? limit)
    {
      Logger.Debug(x => x.Message("About to query Archives collection to Get Archives To Date: [{0:d}] with limit value of {1}", dateTo, limit));
      var archivesCollection = GetArchivesCollection();
      var filter = Builders<MongoArchivePoco>.Filter.Lte(x => x.DecisionDate, dateTo);

      var archives = limit.HasValue
        ? archivesCollection.Find(filter).Limit(limit.Value).ToList()
        : archivesCollection.Find(filter).ToList();

      if (archives == null || !archives.Any())
      {
        Logger.Debug(x => x.Message("No records found in collection up to date {0:d}", dateTo));
        return new List<ArchiveDataPoco>();
      }

      Logger.Debug(x => x.Message("Database returned {0} result(s). Returning mapped Archive Data pocos", archives.Count));
      return archives.Select(x => x.ToDataPoco()).ToList();
    }

    /// <summary>
    /// Uses the same filter as Fetch so callers can compute page counts. The driver returns a long,
    /// which is clamped to int.MaxValue.
    /// </summary>
    public int GetTotalMatchingRecords(string query, DateTime? dateFrom, DateTime? dateTo)
    {
      try
      {
        var archivesCollection = GetArchivesCollection();
        var filter = GetFilterDefinition(query, dateFrom, dateTo);
        var recordCount = archivesCollection.Find(filter).Count();

        if (recordCount > int.MaxValue)
        {
          Logger.Warn(x => x.Message("Number of records returned : [{0}], exceeds max value", recordCount));
          return int.MaxValue;
        }

        return (int)recordCount;
      }
      catch (Exception ex)
      {
        Logger.Error("Unexpected exception occurred while fetching archive documents", ex);
        throw;
      }
    }

    /// <summary>
    /// Matches records whose hash is in the list, so an empty list deletes nothing. Related entries
    /// in archivedDocuments are left in place; DeleteDocumentMetaData removes those separately.
    /// </summary>
    public void DeleteArchivedRecords(IList<string> documentHashList)
    {
      try
      {
        Logger.Debug(x => x.Message("Deleting [{0}] documents from archives collection in MongoDB", documentHashList.Count));

        var archivesCollection = GetArchivesCollection();
        var filter = Builders<MongoArchivePoco>.Filter.In(x => x.ArchiveDataHash, documentHashList);

        var result = archivesCollection.DeleteMany(filter);

        // The driver has no deleted count for an unacknowledged write, so the method logs a
        // warning and returns before reading it.
        if (!result.IsAcknowledged)
        {
          Logger.Warn(x => x.Message("The delete statement was not acknowledged. This is not a critical error but should be reported to the CYRETIX Helpdesk."));
          return;
        }

        var numberOfRecordsDeleted = Convert.ToInt32(result.DeletedCount);
        Logger.Debug(x => x.Message("Deleted {0} matching records", numberOfRecordsDeleted));
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("Unexpected exception occurred while deleting archived records").Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Uses the same five-attempt policy as InsertArchiveDocument. Each message is stamped with
    /// local time from DateTime.Now.
    /// </summary>
    public void RecordArchiveHistory(string updateMessage)
    {
      Logger.Debug(x => x.Message("Recording archive history message: [{0}]", updateMessage));

      var retryCounter = 1;
      do
      {
        try
        {
          var archiveHistoryCollection = GetArchiveHistoryCollection();
          archiveHistoryCollection.InsertOne(new MongoArchiveHistoryPoco { Message = updateMessage, TimeOfMessage = DateTime.Now });
          return;
        }
        catch (Exception ex)
        {
          if (ex.Message.Equals("MongoDB connection string is empty")) throw new InvalidOperationException();
          if (retryCounter == 5)
          {
            Logger.Error(x => x.Message("Unexpected exception occurred while inserting archive document into MongoDB").Exception(ex));
            Logger.Error(x => x.Message("Retry attempt: [{0}]", retryCounter));
            throw new MongoDatabaseFailureException($"Unable to record archive history: [{ex.Message}]");
          }
          retryCounter++;
        }
      } while (true);
    }

    /// <summary>
    /// Removes metadata records whose DocumentId is in the list. Unlike the archive delete,
    /// exceptions here propagate without being logged by this method.
    /// </summary>
    public void DeleteDocumentMetaData(IList<Guid> documentsToDelete)
    {
      Logger.Debug(x => x.Message("About to delete {0} from documentsCollection in MongoDB", documentsToDelete.Count));

      var documentsCollection = GetDocumentsCollection();
      var filter = Builders<DocumentMetaDataPoco>.Filter.In(x => x.DocumentId, documentsToDelete);
      var result = documentsCollection.DeleteMany(filter);

      if (!result.IsAcknowledged)
      {
        Logger.Warn(x => x.Message("Failed to delete 'archived' documents. This is not a critical error but should be reported to the CYRETIX Helpdesk."));
        return;
      }

      Logger.Debug(x => x.Message("Deleted [{0}] related document records", result.DeletedCount));
    }

    /// <summary>
    /// Reads every history entry with no sort or limit and copies same-named properties into
    /// ArchiveHistoryData.
    /// </summary>
    public IList<IArchiveHistoryData> GetArchiveHistory()
    {
      Logger.Debug(x => x.Message("Getting Archive Data History"));

      try
      {
        var archiveHistoryCollection = GetArchiveHistoryCollection();
        return archiveHistoryCollection.Find(x => true).ToList().Select(x => new ArchiveHistoryData().InjectFrom(x)).Cast<IArchiveHistoryData>().ToList();
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("Exception occurred while getting Archive History").Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Writes the collection name to standard output rather than to the logger.
    /// </summary>
    private IMongoCollection<MongoArchiveHistoryPoco> GetArchiveHistoryCollection()
    {
      var db = GetDatabase();
      Console.WriteLine("Retrieving collection from Mongo named: [archiveHistory]");
      return db.GetCollection<MongoArchiveHistoryPoco>("archiveHistory");
    }

    /// <summary>
    /// Creates indexes on both collections, retrying up to five attempts. Unlike the insert paths,
    /// a missing connection string is retried as well and ends as MongoDatabaseFailureException.
    /// Each attempt handles both collections, and after the first has been set up, repeating it
    /// does nothing.
    /// </summary>
    public void Setup()
    {
      var retryCounter = 1;
      do
      {
        try
        {
          var db = GetDatabase();
          CreateArchivesIndexes(db);
          CreateArchivedDocumentsIndexes(db);
          break;
        }
        catch (Exception ex)
        {
          if (retryCounter == 5)
          {
            Logger.Error(x => x.Message("Unexpected exception occurred while creating indexes records").Exception(ex));
            Logger.Error(x => x.Message("Retry attempt: [{0}]", retryCounter));
            throw new MongoDatabaseFailureException($"Unable to create indexes: [{ex.Message}]");
          }
          retryCounter++;
        }
      } while (true);
    }

    /// <summary>
    /// Only acts on an empty collection. It inserts a default record so that later Setup calls find
    /// the collection non-empty and skip index creation. The indexes cover the hash used by upsert
    /// and delete, DecisionDate used for sorting and ranges, and searchable values combined with
    /// DecisionDate for filtered searches.
    /// </summary>
    private void CreateArchivesIndexes(IMongoDatabase db)
    {
      Logger.Debug(x => x.Message("Retrieving collection from Mongo named: [archives]"));
      var collection = db.GetCollection<MongoArchivePoco>("archives");
      if (collection.Find(FilterDefinition<MongoArchivePoco>.Empty).Limit(1).Count() == 0)
      {
        var mongoArchivePoco = new MongoArchivePoco();
        collection.InsertOne(mongoArchivePoco);

        collection.Indexes.CreateOne(Builders<MongoArchivePoco>.IndexKeys.Ascending(_ => _.ArchiveDataHash));
        collection.Indexes.CreateOne(Builders<MongoArchivePoco>.IndexKeys.Ascending(_ => _.DecisionDate));
        collection.Indexes.CreateOne(Builders<MongoArchivePoco>.IndexKeys.Ascending(_ => _.QueryableValues).Ascending(_ => _.DecisionDate));
      }
    }

    /// <summary>
    /// Same first-run check as the archives collection: inserts a default record, then indexes
    /// DocumentId, which the upsert and lookup by document ID use.
    /// </summary>
    private void CreateArchivedDocumentsIndexes(IMongoDatabase db)
    {
      var collection = db.GetCollection<DocumentMetaDataPoco>("archivedDocuments");
      if (collection.Find(FilterDefinition<DocumentMetaDataPoco>.Empty).Limit(1).Count() == 0)
      {
        var documentMetaDataPoco = new DocumentMetaDataPoco();
        collection.InsertOne(documentMetaDataPoco);
        collection.Indexes.CreateOne(Builders<DocumentMetaDataPoco>.IndexKeys.Ascending(_ => _.DocumentId));
      }
    }

    /// <summary>
    /// Each call goes through GetDatabase, so the connection-string check is repeated on every data
    /// operation.
    /// </summary>
    private IMongoCollection<MongoArchivePoco> GetArchivesCollection()
    {
      var db = GetDatabase();
      Logger.Debug(x => x.Message("Retrieving collection from Mongo named: [archives]"));
      return db.GetCollection<MongoArchivePoco>("archives");
    }

    /// <summary>
    /// Same pattern as GetArchivesCollection, for the metadata collection that
    /// StoreRelatedDocuments writes to.
    /// </summary>
    private IMongoCollection<DocumentMetaDataPoco> GetDocumentsCollection()
    {
      var db = GetDatabase();
      Logger.Debug(x => x.Message("Retrieving collection from Mongo named: [archivedDocuments]"));
      return db.GetCollection<DocumentMetaDataPoco>("archivedDocuments");
    }

    /// <summary>
    /// Validates the connection string on every call, then builds the client once and reuses it for
    /// all later calls.
    /// </summary>
    private IMongoDatabase GetDatabase()
    {
      if (string.IsNullOrEmpty(ConnectionString))
      {
        Logger.Error(x => x.Message("No connection string specified for MongoDB"));
        throw new InvalidOperationException("MongoDB connection string is empty");
      }

      if (m_MongoClient == null)
      {
        Logger.Debug(x => x.Message("Initialising Mongo client with configured ConnectionString"));
        m_MongoClient = new MongoClient(ConnectionString);
      }

      Logger.Debug(x => x.Message("Invoking mongo database to GetDatabase for Database name: [{0}]", m_DatabaseName));
      return m_MongoClient.GetDatabase(m_DatabaseName);
    }

    /// <summary>
    /// With no query and no dates, returns an empty filter that matches everything. Otherwise a
    /// date range is always built, with dateFrom defaulting to the fixed lower bound below, and a
    /// case-insensitive contains match on the searchable values is added when a query is given.
    /// </summary>
    private FilterDefinition<MongoArchivePoco> GetFilterDefinition(string query, DateTime? dateFrom, DateTime? dateTo)
    {
      // Only the fully empty case skips the date range; a query alone still gets the default lower
      // bound on DecisionDate.
      if (string.IsNullOrEmpty(query) && !dateTo.HasValue && !dateFrom.HasValue) return FilterDefinition<MongoArchivePoco>.Empty;

      var dateFromVal = dateFrom ?? new DateTime(1900, 1, 1);

      FilterDefinition<MongoArchivePoco> containsQueryFilter = null;
      if (!string.IsNullOrEmpty(query))
      {
        // Regex.Escape makes the query match literally. Example: "ab.c" becomes ab\.c, which
        // matches a value "XAB.C1" but not "abxc". Against a list field, the record matches when
        // any element contains the text.
        containsQueryFilter = Builders<MongoArchivePoco>.Filter.Regex(x => x.QueryableValues, new BsonRegularExpression($".*{System.Text.RegularExpressions.Regex.Escape(query)}.*", "i"));
      }

      FilterDefinition<MongoArchivePoco> dateRangeFilter;
      if (dateTo.HasValue)
      {
        // Both bounds are inclusive.
        dateRangeFilter = Builders<MongoArchivePoco>.Filter.Gte(x => x.DecisionDate, dateFromVal) & Builders<MongoArchivePoco>.Filter.Lte(x => x.DecisionDate, dateTo.Value);
      }
      else
      {
        dateRangeFilter = Builders<MongoArchivePoco>.Filter.Gte(x => x.DecisionDate, dateFromVal);
      }

      if (containsQueryFilter != null && dateRangeFilter == null)
      {
        return containsQueryFilter;
      }

      if (containsQueryFilter == null && dateRangeFilter != null)
      {
        return dateRangeFilter;
      }

      // When a query is present, the text match and the date range are combined with AND.
      return containsQueryFilter & dateRangeFilter;
    }

    /// <summary>
    /// Gathers the consolidation ID, then shipment, NCTS movement, job header and declaration IDs
    /// from the whole tree, and hashes them into the record's upsert key.
    /// </summary>
    private string GetArchiveDataHash(ArchiveDataPoco archiveData)
    {
      var hashableGuids = new List<Guid>();
      if (archiveData.ConsolidationId.HasValue)
        hashableGuids.Add(archiveData.ConsolidationId.Value);

      PopulateHashableGuidsWithShipmentsAndItsRelatedIds(archiveData.Shipments, hashableGuids);

      return GetHashFromGuids(hashableGuids);
    }

    /// <summary>
    /// Lowercases and sorts the IDs so the hash does not depend on their order. Example: IDs A and
    /// B give the same concatenation and hash whichever comes first. Duplicates are kept, so an ID
    /// that appears twice changes the result.
    /// </summary>
    private string GetHashFromGuids(List<Guid> hashableGuids)
    {
      if (!hashableGuids.Any()) return string.Empty;

      var guidsAsUpperStrings = hashableGuids.Select(x => x.ToString().ToLower()).ToList();
      guidsAsUpperStrings.Sort();

      var concatenatedHashableString = string.Join("", guidsAsUpperStrings);

      return GenerateSha256String(concatenatedHashableString);
    }

    /// <summary>
    /// Hashes the UTF-8 bytes of the input. SHA-256 gives 32 bytes, which become a 64-character hex
    /// string.
    /// </summary>
    private string GenerateSha256String(string inputString)
    {
      var sha256 = System.Security.Cryptography.SHA256.Create();
      var bytes = Encoding.UTF8.GetBytes(inputString);
      var hash = sha256.ComputeHash(bytes);
      return GetStringFromHash(hash);
    }

    /// <summary>
    /// Formats each byte as two uppercase hex digits, e.g. byte 10 becomes "0A".
    /// </summary>
    private string GetStringFromHash(byte[] hash)
    {
      StringBuilder result = new StringBuilder();
      for (int i = 0; i < hash.Length; i++)
      {
        result.Append(hash[i].ToString("X2"));
      }
      return result.ToString();
    }

    /// <summary>
    /// Walks shipments in order, adding each shipment's ID and its NCTS movement ID when present,
    /// then the IDs below its jobs.
    /// </summary>
    private void PopulateHashableGuidsWithShipmentsAndItsRelatedIds(IList<ShipmentDataPoco> shipments, List<Guid> hashableGuids)
    {
      if (shipments == null) return;

      foreach (var shipment in shipments)
      {
        if (shipment.ShipmentId.HasValue)
          hashableGuids.Add(shipment.ShipmentId.Value);

        if (shipment.NctsMovement?.NctsMovementId != null)
          hashableGuids.Add(shipment.NctsMovement.NctsMovementId.Value);

        PopulateHashableGuidsWithJobsAndItsRelatedIds(shipment.Jobs, hashableGuids);
      }
    }

    /// <summary>
    /// Adds each job header ID when present, then the IDs of that job's declarations.
    /// </summary>
    private void PopulateHashableGuidsWithJobsAndItsRelatedIds(IList<JobDataPoco> jobs, List<Guid> hashableGuids)
    {
      if (jobs == null) return;

      foreach (var job in jobs)
      {
        if (job.JobHeaderId.HasValue)
          hashableGuids.Add(job.JobHeaderId.Value);

        PopulateHashableGuidsWithDeclarationsAndItsRelatedIds(job.Declarations, hashableGuids);
      }
    }

    /// <summary>
    /// Adds at most one ID per declaration: DeclarationId first, then CdsDeclarationId, then
    /// CdsOfflineImportDeclarationId. The first one present wins.
    /// </summary>
    private void PopulateHashableGuidsWithDeclarationsAndItsRelatedIds(IList<DeclarationDataPoco> declarations, List<Guid> hashableGuids)
    {
      if (declarations == null) return;

      foreach (var declaration in declarations)
      {
        if (declaration.DeclarationId.HasValue)
          hashableGuids.Add(declaration.DeclarationId.Value);
        else if (declaration.CdsDeclarationId.HasValue)
          hashableGuids.Add(declaration.CdsDeclarationId.Value);
        else if (declaration.CdsOfflineImportDeclarationId.HasValue)
          hashableGuids.Add(declaration.CdsOfflineImportDeclarationId.Value);
      }
    }

    /// <summary>
    /// Builds the list the search regex runs against. It covers consolidation references and
    /// invoice numbers at the archive, shipment and job levels, plus party and reference fields
    /// from NCTS movements, jobs and declarations. Values keep the order they were found in.
    /// </summary>
    private IList<string> GetQueryableValues(ArchiveDataPoco archiveData)
    {
      IList<string> queryableValues = new List<string>();

      AddToQueryableValuesList(queryableValues, archiveData.ConsolHouse);
      AddToQueryableValuesList(queryableValues, archiveData.ConsolMaster);
      if (archiveData.JobCosting?.InvoiceNumbers != null) AddToQueryableValuesList(queryableValues, archiveData.JobCosting.InvoiceNumbers);

      SetQueryableValuesForShipments(queryableValues, archiveData.Shipments);

      // The add helpers already remove duplicates case-insensitively, so this ordinal Distinct
      // removes nothing further.
      return queryableValues.Distinct().ToList();
    }

    private void SetQueryableValuesForShipments(IList<string> queryableValues, IList<ShipmentDataPoco> shipments)
    {
      if (shipments == null) return;

      foreach (var shipment in shipments)
      {
        AddToQueryableValuesList(queryableValues, shipment.House);
        AddToQueryableValuesList(queryableValues, shipment.Master);
        if (shipment.NctsMovement != null)
        {
          AddToQueryableValuesList(queryableValues, shipment.NctsMovement.Consignee);
          AddToQueryableValuesList(queryableValues, shipment.NctsMovement.Consignor);
          AddToQueryableValuesList(queryableValues, shipment.NctsMovement.Mrn);
          AddToQueryableValuesList(queryableValues, shipment.NctsMovement.Lrn);
        }

        if (shipment.JobCosting?.InvoiceNumbers != null) AddToQueryableValuesList(queryableValues, shipment.JobCosting.InvoiceNumbers);
        SetQueryableValuesForJobs(queryableValues, shipment.Jobs);
      }
    }

    private void SetQueryableValuesForJobs(IList<string> queryableValues, IList<JobDataPoco> jobs)
    {
      if (jobs == null) return;

      foreach (var job in jobs)
      {
        if (job.JobCosting?.InvoiceNumbers != null) AddToQueryableValuesList(queryableValues, job.JobCosting.InvoiceNumbers);

        AddToQueryableValuesList(queryableValues, job.JobReference);
        AddToQueryableValuesList(queryableValues, job.Customer);
        AddToQueryableValuesList(queryableValues, job.Consignor);
        AddToQueryableValuesList(queryableValues, job.Consignee);
        AddToQueryableValuesList(queryableValues, job.ExternalReferences);

        SetQueryableValuesForDeclarations(queryableValues, job.Declarations);
      }
    }

    private void SetQueryableValuesForDeclarations(IList<string> queryableValues, IList<DeclarationDataPoco> declarations)
    {
      if (declarations == null) return;

      foreach (var declaration in declarations)
      {
        AddToQueryableValuesList(queryableValues, declaration.DeclarationUcr);
        AddToQueryableValuesList(queryableValues, declaration.EntryDetails);
        AddToQueryableValuesList(queryableValues, declaration.MovementReferenceNumber);
        AddToQueryableValuesList(queryableValues, declaration.MasterUcr);
        AddToQueryableValuesList(queryableValues, declaration.TraderReference);
        AddToQueryableValuesList(queryableValues, declaration.Consignor);
        AddToQueryableValuesList(queryableValues, declaration.Consignee);
        AddToQueryableValuesList(queryableValues, declaration.LocalReferenceNumber);
      }
    }

    /// <summary>
    /// Skips null or empty values and keeps the first spelling seen. Example: adding "ABC" and then
    /// "abc" leaves only "ABC". Contains is a linear scan, so cost grows with the square of the
    /// number of values.
    /// </summary>
    private void AddToQueryableValuesList(IList<string> queryableValues, string value)
    {
      if (string.IsNullOrEmpty(value)) return;
      if (!queryableValues.Contains(value, StringComparer.InvariantCultureIgnoreCase)) queryableValues.Add(value);
    }

    /// <summary>
    /// Applies the same skip and case-insensitive duplicate rules to each element; a null list adds
    /// nothing.
    /// </summary>
    private void AddToQueryableValuesList(IList<string> queryableValues, IList<string> values)
    {
      if (values == null) return;

      foreach (var value in values)
      {
        if (string.IsNullOrEmpty(value)) continue;

        if (!queryableValues.Contains(value, StringComparer.InvariantCultureIgnoreCase))
          queryableValues.Add(value);
      }
    }
  }
}
