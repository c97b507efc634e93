/*
 * Declares the client contract for a document store, where document content moves as a stream, is
 * described by metadata and is addressed by entity identifiers.
 */
namespace CYRETIX.Sequoia.Server.Client.DocumentStoreService
{
    using System.Collections.Generic;
    using System.IO;
    using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
    using CYRETIX.Sequoia.Service.Contracts;

    public interface IDocumentStoreServiceClient : IServiceClient
    {
        void AddDocument(Stream document, IDocumentMetaData documentMetaData, bool suppressDocumentStoreEventPublication = false);

        /// <summary>
        /// Pairs one stream with several metadata entries, so a single document can be recorded
        /// against more than one entity.
        /// </summary>
        void AddDocumentForMultipleEntities(Stream document, IList<IDocumentMetaData> documentMetaDataList, bool suppressDocumentStoreEventPublication = false);

        void UpdateDocument(Stream document, IDocumentMetaData documentMetaData, bool suppressDocumentStoreEventPublication = false);

        Stream GetDocument(CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier documentId);

        IList<IDocumentMetaData> GetDocumentMetaData(IList<CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier> entityIdentifiers);

        /// <summary>
        /// Unlike the other flags, forceDeleteNonUserDocument has no default and must always be
        /// passed.
        /// </summary>
        void DeleteDocument(CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier documentEntityIdentifier, bool forceDeleteNonUserDocument, bool suppressDocumentStoreEventPublication = false);

        /// <summary>
        /// Supported file types are read and saved as a list of strings.
        /// </summary>
        IList<string> GetSupportedFileTypes();

        void SaveSupportedFileTypes(IList<string> supportedFileTypes);
    }
}
