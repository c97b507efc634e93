/*
 * Declares the address editor view, which references its presenter, binds to a WinForms
 * BindingSource, adds custom bindings from a persistence controller, can be made read-only and
 * exposes ValidateChildren with the WinForms control signature.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAccountAddressEditorView
    {
        #region Properties

        IAccountAddressEditorPresenter Presenter { get; set; }

        #endregion

        #region Methods

        void SetBindingSource(BindingSource bindingSource);
        bool ValidateChildren();

        void SetCustomBindings(IPersistenceController persistenceController);
        void SetControlsReadOnly();

        #endregion
    }
}
