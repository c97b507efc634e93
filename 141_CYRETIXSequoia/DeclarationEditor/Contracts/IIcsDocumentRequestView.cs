/*
 * Declares the document request view. It binds a query view object, shows a details list and
 * additional information text, can turn read-only, and returns a file name from a user prompt.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    public interface IIcsDocumentRequestView
    {
        void SetPresenter(IIcsDocumentRequestPresenter presenter);

        void SetRequestDetailsListView(object controlToSet);

        void SetBindingSource(IcsAdditionalInformationQueryViewObject responseViewObject);

        void SetAdditionalInformation(string additionalInformation);

        void HostClosed();

        string PromptUserForFileName();

        void SetViewReadOnly();
    }
}
