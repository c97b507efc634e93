/*
 * View contract for the information dialog. SetupView receives every display value at once,
 * including the skin name, which the shorter Show overload does not take.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Core.ShowInformationDialogEditor
{
    public interface IShowInformationDialogView : ISequoiaView, INotifyWindowClosed, IViewInfoProvider
    {
        IShowInformationDialogPresenter Presenter { get; set; }
        void SetupView(string toolBarCaption, string dialogEditorTitle, string dialogEditorMainContent, Size dialogFormSize, string skinName);
    }
}
