/*
 * Hosts the account-level NCTS defaults editor as a page of the account view. SetAccount wraps the
 * account's CrmNctsDefault in a view object and binds the view to it through a BindingSource. If
 * the account has no default record yet, the view object wraps the account instead, so a record is
 * added on the first edit. The page does no save work itself: IsDirty is false, CanSave yields
 * nothing and Save returns true. HostClosed tears down the view and disposes the persistence
 * controller.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Ncts.CrmNctsDefaultEditor
{
    public class AccountSpecificNctsDefaultEditorPresenter : IAccountSpecificNctsDefaultEditorPresenter, IAccountPagePresenter
    {
        private CrmNctsDefaultEditorViewObject m_ViewObject;

        public IAccountSpecificNctsDefaultEditorView EditorView { get; private set; }

        public IPersistenceController PersistenceController { get; set; }

        public int Position
        {
            get
            {
                return 1000;
            }
        }

        public int GroupOrder
        {
            get
            {
                return 0;
            }
        }

        public string GroupName
        {
            get { return Properties.Resources.AccountGroupName; }
        }

        public string Name
        {
            get { return Properties.Resources.AccountSpecificNctsDefaultEditorNodeName; }
        }

        public System.Windows.Forms.Control View
        {
            get
            {
                return EditorView as System.Windows.Forms.Control;
            }
        }

        public bool IsDirty
        {
            get { return false; }
        }

        public AccountSpecificNctsDefaultEditorPresenter(IAccountSpecificNctsDefaultEditorView editorView)
        {
            EditorView = editorView;
            // The view's Presenter setter also fills its label caption, so the caption is set
            // during construction.
            EditorView.Presenter = this;
        }

        public void SetAccount(Account accountRecordToDisplay)
        {
            // An account with a null-object CrmNctsDefault gets the account-based view object;
            // otherwise the existing record is edited directly.
            m_ViewObject = accountRecordToDisplay.CrmNctsDefault.IsBusinessObjectNull()
                ? new CrmNctsDefaultEditorViewObject(accountRecordToDisplay)
                : new CrmNctsDefaultEditorViewObject(accountRecordToDisplay.CrmNctsDefault);
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            // An empty DataMember binds the source to the view object itself, whose
            // IsMovementPrincipal and SenderEori properties the view's binding manager maps to
            // controls.
            System.Windows.Forms.BindingSource bindingSource = new System.Windows.Forms.BindingSource(m_ViewObject, string.Empty);
            EditorView.SetBindingSource(bindingSource);
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        public void HostClosed()
        {
            // Null-conditionals let HostClosed run even when no view or persistence controller was
            // assigned; PersistenceController is only set from outside.
            EditorView?.HostClosed();
            ((System.IDisposable)PersistenceController)?.Dispose();
        }

        public IEnumerable<IFailedValidationResult> CanSave()
        {
            // yield break returns an empty sequence, meaning no failed validation results.
            yield break;
        }

        public bool Save()
        {
            return true;
        }
    }
}
