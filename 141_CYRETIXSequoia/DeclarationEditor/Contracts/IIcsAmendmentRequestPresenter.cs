/*
 * Pairs a presenter and a view for an ICS amendment request. The presenter is set up from an
 * additional-information query view object and a list of response code view objects. It drives a
 * view that accepts a request-details list control, a binding source and additional-information
 * text. For closing, the presenter exposes TearDown and the view exposes HostClosed.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    public interface IIcsAmendmentRequestPresenter
    {
        IIcsAmendmentRequestView View { get;}

        void SetupPresenter(IcsAdditionalInformationQueryViewObject responseViewObject, IList<IcsResponseCodeViewObject> icsResponseCodes);
        void TearDown();
    }

    public interface IIcsAmendmentRequestView
    {
        void SetPresenter(IIcsAmendmentRequestPresenter hostPresenter);

        void SetRequestDetailsListView(object controlToSet);
        void SetBindingSource(IcsAdditionalInformationQueryViewObject responseViewObject);

        void SetAdditionalInformation(string additionalInformation);

        void HostClosed();
    }
}
