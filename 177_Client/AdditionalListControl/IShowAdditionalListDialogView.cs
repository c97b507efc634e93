/*
 * View contract for the additional-list dialog. The view hosts the grid control, validates input,
 * keeps the host presenter for OK and closing, and takes its caption.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl
{
    public interface IShowAdditionalListDialogView : IViewInfoProvider, ISynchronizeInvoke, INotifyWindowClosing
    {
        void SetupGrid(Control controlToDisplay);

        bool Validate();

        void SetupPresenter(IShowAdditionalListDialogHostPresenter presenter);

        void SetDialogCaption(string dialogCaltion);
    }
}
