/*
 * Declares the presenter behind a document viewer, with commands to open, send, add, import and
 * delete documents and a View typed as object. DisplayDocuments takes the metadata together with a
 * host identifier and a parent Guid that tie the list to its owner. HostClosed tells the presenter
 * that this owner has closed.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    using System.Collections.Generic;
    using System.Drawing;

    using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IDocumentViewerPresenter
    {
        ICommand OpenDocumentCommand { get; }

        ICommand SendToCommand { get; }

        object View { get; }
        
        ICommand AddDocument { get; }

        ICommand ImportDocument { get; }

        ICommand DeleteDocument { get; }

        void DisplayDocuments(IList<IDocumentMetaData> documentsMetaData, string hostIdentifier, System.Guid parentId);

        IList<string> GetTemporaryDocumentPathList(IList<IDocumentMetaData> documentsMetaData);

        void OverrideButtonIcons(Image addButtonImage, Image openButtonImage, Image emailButtonImage, Image deleteButtonImage);

        void HostClosed();
    }
}
