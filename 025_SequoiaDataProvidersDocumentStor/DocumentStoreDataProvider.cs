/*
 * Stores each document as a metadata row, read and written through PetaPoco, plus a file below
 * RootFolderLocation that is found by the row's RelativeFileName. Adding writes the file and then
 * inserts the row. Updating rewrites both in place, and deleting removes the row and then the
 * file. CopyToPoco and ToMetaData map between the row and the metadata interface, and each call
 * opens and disposes its own database from the injected provider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Properties;

namespace CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco
{
    /// <summary>
    /// Written for the build (no file of the first commit implements IDocumentStoreDataProvider, which 071's document store
    /// service calls): a document's meta data is a row of [System].[Document] (<see cref="DocumentMetaDataPoco"/>), its content
    /// a file below the RootFolderLocation setting, at the row's RelativeFileName (the entity's key, then the document's ID).
    /// </summary>
    public class DocumentStoreDataProvider : IDocumentStoreDataProvider
    {
        private readonly IDatabaseProvider m_DatabaseProvider;

        public DocumentStoreDataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>The folder below which the documents' files are kept (the RootFolderLocation setting).</summary>
        public string RootFolderLocation { get; set; } = Settings.Default.RootFolderLocation;

        /// <summary>
        /// Fills in a new DocumentId when it is empty, and returns the same object that was passed
        /// in, so the caller sees that ID. The file is named by the ID plus the original file's
        /// extension, inside a folder named by the Key. For example, 'scan.pdf' gives a file ID.pdf
        /// in the Key folder, and a null OriginalFileName gives a file named just by the ID.
        /// </summary>
        public IDocumentMetaDataInformation AddDocument(IDocumentMetaDataInformation documentMetaDataInformation, Stream document)
        {
            if (documentMetaDataInformation.DocumentId == Guid.Empty)
            {
                documentMetaDataInformation.DocumentId = Guid.NewGuid();
            }

            var poco = new DocumentMetaDataPoco
            {
                RelativeFileName = Path.Combine(documentMetaDataInformation.Key.ToString(),
                    documentMetaDataInformation.DocumentId + Path.GetExtension(documentMetaDataInformation.OriginalFileName ?? string.Empty))
            };
            // RelativeFileName is set only here, and CopyToPoco leaves it alone, so later updates
            // keep the same path.
            CopyToPoco(documentMetaDataInformation, poco);
            WriteFile(poco.RelativeFileName, document);

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                database.Insert(poco);
            }

            return documentMetaDataInformation;
        }

        /// <summary>
        /// AddDocument consumes the stream it is given. The content is therefore read once into
        /// memory, from the stream's current position. Each entity then gets a fresh MemoryStream
        /// over a copy of those bytes, and so its own file, row and, if its ID was empty, new ID.
        /// ToList makes every add happen before the method returns.
        /// </summary>
        public List<IDocumentMetaDataInformation> AddDocumentForMultipleEntities(List<IDocumentMetaDataInformation> documentMetaDataInformations, Stream document)
        {
            var content = new MemoryStream();
            document.CopyTo(content);
            return documentMetaDataInformations.Select(x => AddDocument(x, new MemoryStream(content.ToArray()))).ToList();
        }

        /// <summary>
        /// Throws InvalidOperationException when no row has the ID, so it never creates a document.
        /// CopyToPoco may change Key, but the file is rewritten at the stored RelativeFileName, in
        /// the folder of the key the document was added under.
        /// </summary>
        public IDocumentMetaDataInformation UpdateDocument(IDocumentMetaDataInformation documentMetaDataInformation, Stream document)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var poco = database.SingleOrDefault<DocumentMetaDataPoco>(documentMetaDataInformation.DocumentId);
                if (poco == null)
                {
                    throw new InvalidOperationException($"Document [{documentMetaDataInformation.DocumentId}] is not in the document store");
                }

                CopyToPoco(documentMetaDataInformation, poco);
                WriteFile(poco.RelativeFileName, document);
                database.Update(poco);
            }

            return documentMetaDataInformation;
        }

        /// <summary>
        /// Runs one query per key and joins the rows together in key order, so a key listed twice
        /// gives its documents twice. ToList runs inside the using block because the lazy
        /// SelectMany would otherwise query a database that has already been disposed.
        /// </summary>
        public IList<IDocumentMetaDataInformation> GetDocumentMetaData(IList<Guid> entityIdentifiers)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return entityIdentifiers
                    .SelectMany(key => database.Fetch<DocumentMetaDataPoco>("SELECT * FROM [System].[Document] WHERE [Key] = @0", key))
                    .Select(ToMetaData)
                    .ToList();
            }
        }

        /// <summary>
        /// Returns null when no row has the ID or when the row's file is missing. Otherwise it
        /// returns an open read stream, which the caller must dispose.
        /// </summary>
        public Stream GetDocument(Guid documentId)
        {
            var poco = GetPoco(documentId);
            var path = poco == null ? null : Path.Combine(RootFolderLocation, poco.RelativeFileName);
            return path != null && File.Exists(path) ? File.OpenRead(path) : null;
        }

        /// <summary>
        /// An unknown ID does nothing. A missing file is skipped, so a row whose file is already
        /// gone can still be deleted.
        /// </summary>
        public void DeleteDocument(Guid documentId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var poco = database.SingleOrDefault<DocumentMetaDataPoco>(documentId);
                if (poco == null)
                {
                    return;
                }

                database.Delete(poco);
                var path = Path.Combine(RootFolderLocation, poco.RelativeFileName);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        public IDocumentMetaDataInformation GetDocumentMetaDataByDocumentId(Guid documentIdentifier)
        {
            var poco = GetPoco(documentIdentifier);
            return poco == null ? null : ToMetaData(poco);
        }

        private DocumentMetaDataPoco GetPoco(Guid documentId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return database.SingleOrDefault<DocumentMetaDataPoco>(documentId);
            }
        }

        /// <summary>
        /// File.Create truncates an existing file, so an update replaces the whole content.
        /// CreateDirectory does nothing when the key's folder already exists.
        /// </summary>
        private void WriteFile(string relativeFileName, Stream document)
        {
            var path = Path.Combine(RootFolderLocation, relativeFileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = File.Create(path))
            {
                document.CopyTo(file);
            }
        }

        private static void CopyToPoco(IDocumentMetaDataInformation source, DocumentMetaDataPoco poco)
        {
            poco.DocumentId = source.DocumentId;
            poco.Key = source.Key;
            poco.DocumentType = source.DocumentType;
            poco.Name = source.Name;
            poco.MimeType = source.MimeType;
            poco.ContentType = source.ContentType;
            poco.OriginalFileName = source.OriginalFileName;
            poco.UserDocument = source.UserDocument;
            poco.CreatedBy = source.CreatedBy;
            poco.CreatedOn = source.CreatedOn;
        }

        private static IDocumentMetaDataInformation ToMetaData(DocumentMetaDataPoco poco)
        {
            return new DocumentMetaDataInformation
            {
                DocumentId = poco.DocumentId,
                Key = poco.Key,
                DocumentType = poco.DocumentType,
                Name = poco.Name,
                MimeType = poco.MimeType,
                ContentType = poco.ContentType,
                OriginalFileName = poco.OriginalFileName,
                UserDocument = poco.UserDocument,
                CreatedBy = poco.CreatedBy,
                CreatedOn = poco.CreatedOn
            };
        }

        private class DocumentMetaDataInformation : IDocumentMetaDataInformation
        {
            public Guid DocumentId { get; set; }
            public Guid Key { get; set; }
            public string DocumentType { get; set; }
            public string Name { get; set; }
            public string MimeType { get; set; }
            public string ContentType { get; set; }
            public string OriginalFileName { get; set; }
            public bool UserDocument { get; set; }
            public string CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
        }
    }
}
