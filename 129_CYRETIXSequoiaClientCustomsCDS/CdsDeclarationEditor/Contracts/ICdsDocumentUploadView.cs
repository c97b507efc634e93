/*
 * Document upload view contract combining the Sequoia view, view info, asynchronous data view,
 * window-closed notification and ISynchronizeInvoke. The grid arrives as object, and
 * PromptUserForFileName hands a string back to the caller.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDocumentUploadView : ISequoiaView, IViewInfoProvider, IBaseAsynchronousDataView, INotifyWindowClosed, ISynchronizeInvoke
    {
        void SetPresenter(ICdsDocumentUploadPresenter presenter);
        void SetCaption(string movementReferenceNumber);
        void SetGrid(object controlToHost);

        string PromptUserForFileName();
    }
}
