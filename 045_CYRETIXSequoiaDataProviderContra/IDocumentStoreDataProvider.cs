using System;
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Interface for Document Storage - used to implement strategy pattern
    /// </summary>
    public interface IDocumentStoreDataProvider
    {
        /// <summary>
        /// Stores a document on the Document Store, linking it to the provided entities
        /// </summary>
        /// <param name="documentMetaDataInformation">Meta data to be stored with the document</param>
        /// <param name="document">Document to be stored</param>
        /// <returns>Saved document meta data</returns>
        IDocumentMetaDataInformation AddDocument(IDocumentMetaDataInformation documentMetaDataInformation, Stream document);

        List<IDocumentMetaDataInformation> AddDocumentForMultipleEntities(List<IDocumentMetaDataInformation> documentMetaDataInformations,Stream document);

        /// <summary>
        /// Replaces the document on the repository
        /// </summary>
        /// <param name="documentMetaDataInformation">Meta information to replace the document with. The DocumentId will be used to determine which existing document is replaced.</param>
        /// <param name="document">Document to store</param>
        /// <returns>Saved document meta data</returns>
        IDocumentMetaDataInformation UpdateDocument(IDocumentMetaDataInformation documentMetaDataInformation, Stream document);

        /// <summary>
        /// Retrieve the document information for the specified entity identifiers
        /// </summary>
        /// <param name="entityIdentifiers">The entity identifiers where the Document is associated to</param>
        /// <returns>List of document information objects</returns>
        IList<IDocumentMetaDataInformation> GetDocumentMetaData(IList<Guid> entityIdentifiers);

        /// <summary>
        /// Retrieve the document for the specified document identifier
        /// </summary>
        /// <param name="documentId">The document identifier</param>
        /// <returns>The document for the specified identifier</returns>
        Stream GetDocument(Guid documentId);

        /// <summary>
        /// Deletes the document with the specified document identifier
        /// </summary>
        /// <param name="documentId">The document identifier</param>
        void DeleteDocument(Guid documentId);

        /// <summary>Retrieve the document information for the specified document identifier.</summary>
        /// <param name="documentIdentifier">The document identifier where the Document is.</param>
        ///<returns>Document information based on document Id</returns>
        IDocumentMetaDataInformation GetDocumentMetaDataByDocumentId(Guid documentIdentifier);
    }
}
