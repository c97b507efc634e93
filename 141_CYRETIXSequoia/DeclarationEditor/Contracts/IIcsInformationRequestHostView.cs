/*
 * Declares the window hosting an information request. It binds a query view object and places
 * amendment, clarification and document tab controls. It also sets their labels, the member state
 * code on the caption and the active tab, and it can be made read-only.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    /// <summary>
    /// ISynchronizeInvoke lets work started off the UI thread be marshalled back onto this view's
    /// thread.
    /// </summary>
    public interface IIcsInformationRequestHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        void SetPresenter(IIcsInformationRequestHostPresenter hostPresenter);

        void SetBindingSource(IcsAdditionalInformationQueryViewObject responseViewObject);

        void SetAmendmentTab(object controlToDisplay);

        void SetClarificationTab(object controlToDisplay);

        void SetDocumentTab(object controlToDisplay);

        void SetResponsibleMemberStateOnCaption(string responsibleMemberStateCode);

        void SetAmendmentTabPageLabel();

        void SetDocumentsTabPageLabel();

        void SetClarificationTabPageLabel();

        void SetActiveIcsViewInformationTabPage();

        bool Validate();

        void SetViewReadOnly();
    }
}
