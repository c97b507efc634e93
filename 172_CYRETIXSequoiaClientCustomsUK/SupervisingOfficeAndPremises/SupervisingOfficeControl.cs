// Written for the build: the supervising office control the module registers for ISupervisingOfficeControl and
// SupervisingOfficePresenter drives; no file of the first commit holds it or its designer. It is the supervising office half of
// PremisesSupervisingOfficeControl: the office name and country bound to the QuasalixSupervisingOfficeParty binding source,
// lookups on the name and country, add and clear buttons, all read-only when the presenter says so.
namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using DevExpress.XtraEditors;
    using FensaFen.UI;
    using FensaFen.UI.WinForms;

    public class SupervisingOfficeControl : UserControl, ISupervisingOfficeControl
    {
        /// <summary>
        /// Holds the descriptors that tie each editor to a property path on
        /// QuasalixSupervisingOfficeParty; the binding source is attached later through
        /// SetBindingSource.
        /// </summary>
        private readonly ControlBindingManager m_SupervisingOffice = new ControlBindingManager();
        private readonly ButtonEdit m_Name = new ButtonEdit { Name = "beSupervisingOfficeName", Dock = DockStyle.Top };
        private readonly ButtonEdit m_Country = new ButtonEdit { Name = "beSpoffCountry", Dock = DockStyle.Top };
        private readonly SimpleButton m_Add = new SimpleButton { Name = "btnAdd", Text = "Add", Dock = DockStyle.Top };
        private readonly SimpleButton m_Clear = new SimpleButton { Name = "btnClearSpoff", Text = "Clear", Dock = DockStyle.Top };
        private ISupervisingOfficePresenter m_Presenter;
        private bool m_ReadOnly;

        public SupervisingOfficeControl()
        {
            // All four controls dock to the top, and the last one added is docked first, so they
            // appear from top to bottom as name, country, Add, Clear.
            Controls.Add(m_Clear);
            Controls.Add(m_Add);
            Controls.Add(m_Country);
            Controls.Add(m_Name);
            // The name descriptor exists from construction, which lets the ReadOnly setter look it
            // up at any time. The country descriptor is only added in SetupCustomBindings, because
            // its converter needs a persistence controller.
            m_SupervisingOffice.Descriptors.Add(new ControlBindingDescriptor(m_Name, typeof(QuasalixSupervisingOfficeParty),
                EntityPropertyDescriptors.QuasalixSupervisingOfficeParty.Name_.PropertyPath, new DefaultConverter(Editability.Inherit)));
        }

        public ISupervisingOfficePresenter Presenter
        {
            get { return m_Presenter; }
            // Dereferences the value straight away, so assigning null throws. A lookup is bound to
            // both the key press and the button click of each editor.
            set
            {
                m_Presenter = value;
                // The binder passes the editor's current Text as the command's string argument.
                ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupSpoffName, m_Name, b => b.Text);
                ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupSpoffName, m_Name, b => b.Text);
                ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupSpoffCountry, m_Country, b => b.Text);
                ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupSpoffCountry, m_Country, b => b.Text);
                SimpleButtonClickCommandBinder.Bind(m_Presenter.AddQuasalixSupervisingOfficeCommand, m_Add);
                SimpleButtonClickCommandBinder.Bind(m_Presenter.ClearSupervisingOfficeCommand, m_Clear);
            }
        }

        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                m_ReadOnly = value;
                // True switches the name converter to ReadOnly and disables all four controls;
                // false restores Inherit and enables them.
                m_SupervisingOffice.Descriptors.Get(m_Name).DataConverter.Editability = value ? Editability.ReadOnly : Editability.Inherit;
                m_Name.Enabled = m_Country.Enabled = m_Add.Enabled = m_Clear.Enabled = !value;
            }
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            m_SupervisingOffice.BindingSource = bindingSource;
        }

        /// <summary>
        /// Hands the whole binding manager, not a single editor, to the list builder.
        /// </summary>
        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(m_SupervisingOffice);
        }

        public void SetupCustomBindings(IPersistenceController persistenceController)
        {
            // Configures the descriptor that Add returns, setting its editability to Inherit so
            // that the country follows the binding's own editability.
            m_SupervisingOffice.Descriptors.Add(new ControlBindingDescriptor(m_Country, typeof(QuasalixSupervisingOfficeParty),
                EntityPropertyDescriptors.QuasalixSupervisingOfficeParty.Country.PropertyPath,
                new IsoCountryCodeDataConverter(persistenceController))).DataConverter.Editability = Editability.Inherit;
        }

        public void HostClosed()
        {
            // Detaching the binding source stops the binding manager from referring to it once the
            // host closes.
            m_SupervisingOffice.BindingSource = null;
        }
    }
}
