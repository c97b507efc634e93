/*
 * Contract for objects that own documents: create one, list them read-only, or delete several by
 * id.
 */
using System;
using System.Collections.Generic;
using FensaFen.Persistence;

namespace  CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    public interface IDocumentContainer {
        Document AddNewDocument();
        ReadOnlyEntityList<Document> Documents { get; }
        void DeleteDocuments(IList<Guid> documentIdsToDelete);
    }
}
