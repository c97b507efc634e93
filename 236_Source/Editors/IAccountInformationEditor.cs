/*
 * Declares the account information editor view, which also implements INotifyWindowClosed, binds
 * to a BindingSource together with a persistence controller, shows the primary address and contact
 * as text, and can be made read-only.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAccountInformationEditor : INotifyWindowClosed
    {
        #region Properties

        IAccountInformationPresenter Presenter { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Account types arrive as a list of checked list box items, separate from the
        /// BindingSource used for the other fields.
        /// </summary>
        void SetAccountTypeBinding(IList<Controls.WinForms.ICheckedListBoxDataItem> bindingSource);
        void SetBindingSource(BindingSource bindingSource,
                              IPersistenceController persistenceController);

        void DisplayPrimaryAddress(string addressToDisplay);
        void DisplayPrimaryContact(string contactToDisplay);

        void SetControlsReadOnly();

        #endregion
    }
}
