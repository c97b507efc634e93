/*
 * Declares the store behind archiving: setup, inserting archived documents, paged and counted
 * searches by text and optional dates, reads up to a date, document metadata, deletion of records
 * and metadata, and an archive history log.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.ServiceModel.Types;

namespace CYRETIX.Archiving.DataProvider.Contracts
{
    // The archiving data provider contracts are not in the first commit: written from MongoArchivesDataProvider and its callers.
    public interface IArchivesDataProvider
    {
        void Setup();

        void InsertArchiveDocument(ArchiveDataPoco archiveData);

        /// <summary>
        /// Fetch pages with offset and limit over the matches of query and the optional date
        /// bounds; GetTotalMatchingRecords takes the same filter so a caller can count pages, e.g.
        /// 45 matches with limit 20 gives 3 pages.
        /// </summary>
        IList<ArchiveDataPoco> Fetch(int offset, int limit, string query, DateTime? dateFrom, DateTime? dateTo);

        int GetTotalMatchingRecords(string query, DateTime? dateFrom, DateTime? dateTo);

        IList<ArchiveDataPoco> GetArchivesToDate(DateTime dateTo, int? limit);

        DocumentMetaData GetDocumentMetaData(Guid documentId);

        /// <summary>
        /// Archived records are deleted by hash strings and metadata by Guid document ids, so a
        /// caller removing both needs both keys.
        /// </summary>
        void DeleteArchivedRecords(IList<string> documentHashList);

        void DeleteDocumentMetaData(IList<Guid> documentsToDelete);

        void RecordArchiveHistory(string updateMessage);

        IList<IArchiveHistoryData> GetArchiveHistory();
    }
}
