/*
 * Presenter contract for an information dialog shown with a toolbar caption, a title, main text
 * and a size. One Show overload also takes a skin name and the other omits it.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Core.ShowInformationDialogEditor
{
    public interface IShowInformationDialogPresenter
    {
        ICommand CloseCommand { get; }

        IShowInformationDialogView View { get; }

        void Show(string dialogToolBarCaption, string dialogEditorTitle, string dialogEditorMainContent, Size dimensionsOfInformationEditor, string skinName);

        void Show(string dialogToolBarCaption, string dialogEditorTitle, string dialogEditorMainContent, Size dimensionsOfInformationEditor);
    }
}
