/*
 * Declares the presenter for a document request view. It is set up with a query view object, a
 * list of response code view objects and a read-only flag, and it exposes a refresh command.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    public interface IIcsDocumentRequestPresenter
    {
        IIcsDocumentRequestView View { get; }

        void SetupPresenter(IcsAdditionalInformationQueryViewObject responseViewObject, IList<IcsResponseCodeViewObject> icsResponseCodes, bool openReadOnly);

        void TearDown();

        ICommand RefreshCommand { get; }
    }
    
}
