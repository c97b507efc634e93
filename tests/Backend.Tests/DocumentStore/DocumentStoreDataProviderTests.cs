/*
 * Adds one content stream for two entity keys through the document store provider, with rows in a
 * SQLite [System].[Document] table and files below a temporary root folder. It then finds the
 * first entry by its key, reads the content back and deletes it, and checks that the other entry's
 * content still survives. The root folder is removed at the end even if an assert fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco;
using Xunit;

namespace Backend.Tests.DocumentStore
{
    // The document store's data provider (071's DocumentStoreService adds, reads and deletes documents through it): the row
    // in [System].[Document] and the file below the root folder.
    public class DocumentStoreDataProviderTests
    {
        /// <summary>
        /// A plain property holder for passing metadata in. The test leaves DocumentId unset and
        /// takes the ids from the provider's result.
        /// </summary>
        private class MetaData : IDocumentMetaDataInformation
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

        [Fact]
        public void DocumentAddedForAnEntityIsFoundByItsKeyReadBackAndDeleted()
        {
            var databases = new SqliteDatabaseProvider("System");
            using (var db = databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [System].[Document] (DocumentID GUID, [Key] GUID, DocumentType TEXT, Name TEXT, MimeType TEXT, ContentType TEXT, " +
                           "OriginalFileName TEXT, RelativeFileName TEXT, UserDocument BOOLEAN, CreatedBy TEXT, CreatedOn DATETIME)");
            }

            // A folder name unique to this run keeps runs apart, and the finally block deletes it
            // recursively.
            var root = Path.Combine(Path.GetTempPath(), "DocumentStoreTests-" + Guid.NewGuid().ToString("N"));
            var provider = new DocumentStoreDataProvider(databases) { RootFolderLocation = root };
            var entity = Guid.NewGuid();
            try
            {
                // Two metadata entries share one stream. Each gets its own document id, and the
                // results come back in the order the entries were given.
                var added = provider.AddDocumentForMultipleEntities(
                    new List<IDocumentMetaDataInformation>
                    {
                        new MetaData { Key = entity, Name = "C88Report", DocumentType = "pdf", OriginalFileName = "c88.pdf", CreatedBy = "jane" },
                        new MetaData { Key = Guid.NewGuid(), Name = "C88Report", DocumentType = "pdf", OriginalFileName = "c88.pdf", CreatedBy = "jane" }
                    },
                    new MemoryStream(Encoding.ASCII.GetBytes("%PDF-1.4")));

                // The lookup by the first entity's key finds only the first entry, not the second
                // one added with it.
                var found = Assert.Single(provider.GetDocumentMetaData(new[] { entity }));
                Assert.Equal(added[0].DocumentId, found.DocumentId);
                Assert.Equal("c88.pdf", found.OriginalFileName);
                using (var reader = new StreamReader(provider.GetDocument(found.DocumentId)))
                {
                    Assert.Equal("%PDF-1.4", reader.ReadToEnd());
                }

                // Deleting the first document removes both its metadata row and its content. The
                // second document's content stays readable.
                provider.DeleteDocument(found.DocumentId);

                Assert.Null(provider.GetDocumentMetaDataByDocumentId(found.DocumentId));
                Assert.Null(provider.GetDocument(found.DocumentId));
                Assert.NotNull(provider.GetDocument(added[1].DocumentId));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
