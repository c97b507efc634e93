using System;
using System.Collections.Generic;
using CYRETIX.Archiving.ServiceModel.Types;
using System.IO;

namespace CYRETIX.Archiving.ServiceInterface
{
    /// <summary>
    /// Defines all methods for Documents Manager.
    /// </summary>
    public interface IDocumentsManager
    {
        #region Public Properties

        string ArchiveDocumentRepository { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Migrates the sequoia documents.
        /// </summary>
        /// <param name="archiveData">The archive data.</param>
        void MigrateSequoiaDocuments(ArchiveDataPoco archiveData);

        /// <summary>
        /// Deletes the sequoia documents.
        /// </summary>
        /// <param name="archiveData">The archive data.</param>
        void DeleteSequoiaDocuments(ArchiveDataPoco archiveData);

        /// <summary>
        /// Gets the document stream.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        Stream GetDocumentStream(Guid documentId);

        /// <summary>
        /// Deletes the archived documents.
        /// </summary>
        /// <param name="documentsToDeleteFromDisk">The documents to delete from disk.</param>
        void DeleteArchivedDocuments(IList<DocumentMetaData> documentsToDeleteFromDisk);

        #endregion Public Methods
    }
}
