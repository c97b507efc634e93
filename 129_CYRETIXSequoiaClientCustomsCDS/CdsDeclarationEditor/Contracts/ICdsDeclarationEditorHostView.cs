/*
 * View contract for the declaration editor host. The presenter places header, item, message, state
 * and C21 views in it, binds the declaration view object, and shows or hides buttons and panels
 * depending on the declaration and mode.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationEditorHostView : ISynchronizeInvoke, ISequoiaView, IRegimeManageableView, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Pages and panels are passed as plain objects, so the host does not depend on their
        /// concrete types.
        /// </summary>
        void SetHeaderPage(object controlToDisplay);
        void SetItemPage(object controlToDisplay);
        void SetPresenter(ICdsDeclarationEditorHostPresenter hostPresenter);
        void SetViewCaption(string caption);
        void SetBindingSource(CdsDeclarationViewObject viewObject);
        void SetMessageView(object messagesView);
        void SetDeclarationStateView(object declarationStateView);

        void HideDeclarationRegimeControl();

        void SetC21View(object control);

        void ToggleReadOnlyState(bool isEditable);

        void ShowWorksheetOptionsControl();
        void ShowListAssociatedRemovalsControl();
        void ToggleDeclarationStateViewOff();
        void ToggleMessagesViewOff();
        void ToggleViewMessagesButton(bool isVisible);

        void ShowProhibitionsAndRestrictionsOptionsControl();

        /// <summary>
        /// Takes a skin name, so dress rehearsal mode can look different from the live editor.
        /// </summary>
        void SetupViewForTraderDressRehearsal(string skinName);

        void HideCopyDeclarationToTemplateControl();

        void HideCopyButton();

        void HideArriveCdsDeclarationButton();

        void ShowEnsDeclarationButton();

        /// <summary>
        /// The three ICS buttons take a show flag, while the other show and hide methods act in one
        /// direction only.
        /// </summary>
        void ShowNewIcsDeclarationButton(bool show);
        void ShowNewIcsDeclarationTemplateButton(bool show);
        void ShowOpenIcsDeclarationButton(bool show);
    }
}
