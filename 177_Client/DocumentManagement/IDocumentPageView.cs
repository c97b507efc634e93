/*
 * Declares a document page view whose presenter sets the display mode, shows document metadata,
 * reads back the user's selection, asks the user for a file name and can replace the four button
 * images.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    using System.Collections.Generic;
    using System.Drawing;

    using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

    public interface IDocumentPageView
    {
        IDocumentViewerPresenter Presenter { get; set; }

        DocumentDisplayMode DisplayMode { get; set; }

        void DisplayDocuments(IEnumerable<IDocumentMetaData> documentMetaData);

        IEnumerable<IDocumentMetaData> GetSelectedDocuments();

        string PromptUserForFileName();

        void ClearDocuments();

        void OverrideButtonIcons(Image addButtonImage, Image openButtonImage, Image emailButtonImage, Image deleteButtonImage);
    }
}
