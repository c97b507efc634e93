/*
 * A user control for editing one AccountAddress, with its controls bound to the entity's
 * properties through the designer's binding manager. The host supplies the data with
 * SetBindingSource, and the country-code binding is added separately by SetCustomBindings because
 * its converter needs a persistence controller. Assigning Presenter connects the country lookup
 * and the OK and Cancel buttons to the presenter's commands. Window closing and closed
 * notifications are passed straight to the presenter. SetControlsReadOnly sets every binding
 * registered at that moment to read-only and disables the country button.
 */
#region using

using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;

#endregion

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public partial class AccountAddressEditorView : UserControl, IAccountAddressEditorView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
    {
        #region Private Fields

        private IAccountAddressEditorPresenter m_Presenter;
        /// <summary>
        /// Set only by SetControlsReadOnly and never cleared; the country-code key handler reads it
        /// to suppress lookups.
        /// </summary>
        private bool m_EditorReadOnly;

        #endregion

        #region Public Properties

        public IAccountAddressEditorPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            // Assigning the presenter binds commands immediately, so a null value throws, and
            // assigning twice binds the commands a second time.
            set
            {
                m_Presenter = value;
                OnPresenterReady();
            }
        }

        public IBindingList DataSource { get; set; }

        #endregion

        #region Constructor

        public AccountAddressEditorView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        public void SetCustomBindings(IPersistenceController persistenceController)
        {
            EntityPropertyDescriptors.AccountAddressPropertyDescriptor accountAddressPropertyDescriptor = EntityPropertyDescriptors.AccountAddress;
            IsoCountryCodeDataConverter isoCountryCodeDataConverter = new IsoCountryCodeDataConverter(persistenceController);

            // Binds the code textbox to the Country property, not to a text field; the converter
            // handles conversion between the typed code and that property.
            cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtCountryCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), accountAddressPropertyDescriptor.Country.Name, isoCountryCodeDataConverter));
        }

        private void OnPresenterReady()
        {
            // A button click and Enter in the name editor both run the lookup with the code
            // textbox's current text, not with the displayed name.
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupCountryCommand, beCountryName, b => txtCountryCode.Text);
            ButtonEditEnterPressedCommandBinder.Bind<string>(Presenter.LookupCountryCommand, beCountryName, b => txtCountryCode.Text);

            SimpleButtonClickCommandBinder.Bind(Presenter.AcceptChangesCommand, btnOk);
            SimpleButtonClickCommandBinder.Bind(Presenter.CancelChangesCommand, btnCancel);
       }

        #endregion

        #region Public Methods

        public void SetBindingSource(BindingSource bindingSource)
        {
            cbmAccountAddress.BindingSource = bindingSource;
        }

        #endregion

        #region INotifyWindowClosing

        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to true to keep the window open.
            Presenter.HostClosing(ref cancel);
        }

        #endregion

        #region INotifyWindowClosed

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        #endregion

        #region IViewInfoProvider

        public IViewInfo GetViewInfo()
        {
            IViewInfo window = new ViewInfo();
            window.Add("info://caption", Resources.AccountAddressCaption);
            // The requested size equals the minimum size, so the window opens at its smallest
            // allowed size.
            window.Add("info://requestedSize", new Size(670, 518));

            window.Add("info://showMinimiseBox", false);
            window.Add("info://minimumSize", new Size(670, 518));

            return window;
        }

        #endregion

        #region Event Handling

        private void OnTxtCountryCodeKeyDown(object sender, KeyEventArgs e)
        {
            if (m_EditorReadOnly)
            {
                return;
            }
            // The '?' key (OemQuestion) runs the same lookup as the name editor's button.
            if (e.KeyCode == Keys.OemQuestion)
            {
                Presenter.LookupCountryCommand.Execute(txtCountryCode.Text);

                e.Handled = true;
            }
        }
        #endregion

        #region Public Methods

        public void SetControlsReadOnly()
        {
            m_EditorReadOnly = true;

            // Only descriptors already registered are affected, so calling this before
            // SetCustomBindings leaves the country-code binding editable.
            foreach (FensaFen.UI.WinForms.ControlBindingDescriptor descriptor in cbmAccountAddress.Descriptors)
            {
                descriptor.DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            }

            foreach (DevExpress.XtraEditors.Controls.EditorButton button in beCountryName.Properties.Buttons)
            {
                button.Enabled = false;
            }
        }

        #endregion
    }
}
