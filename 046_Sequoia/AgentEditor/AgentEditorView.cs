/*
 * Editor view for Agent records that binds its controls through cbmAgent and passes user actions
 * to a presenter. The constructor adds the country binding once the designer setup has run.
 * SetPresenter then wires the toolbar commands, the country lookup, and the airport-code binding
 * and lookup binders. Those bindings must exist before DisableNaturalKeyFields makes code and
 * airport code read-only and detaches the airport lookups.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Core.Properties;
using Agent=CYRETIX.Sequoia.BusinessObjectModel.Agent;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Core.AgentEditor
{
    /// <summary>
    /// Default Agent editor view.
    /// </summary>
    public partial class AgentEditorView : UserControl, IAgentEditorView
    {
        protected IAgentEditorPresenter Presenter { get; private set; }

        public AgentEditorView()
        {
            this.InitializeComponent();
            // The country control is bound here rather than in the designer, with its property
            // name taken from EntityPropertyDescriptors.
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(
                                              elcCountry,
                                              typeof (CYRETIX.Sequoia.BusinessObjectModel.Agent),
                                              EntityPropertyDescriptors.Agent.Country.Name));
        }

        #region IAgentEditorView Members

        /// <summary>
        /// Builds the metadata a host reads: a caption, a requested size of 547x400 and the view
        /// type name.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", Resources.AgentEditorCaption);
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(547, 400));
            viewInfo.Add("info://viewTypeName", "AgentEditor");
            return viewInfo;
        }
        public void SetBindingSource(BindingSource source)
        {
            this.cbmAgent.BindingSource = source;
        }
        /// <summary>
        /// Explicit interface implementation, so callers holding IAgentEditorView get the
        /// UserControl's own validation.
        /// </summary>
        bool IAgentEditorView.Validate()
        {
            return base.Validate();
        }
        public void SetPresenter(IAgentEditorPresenter presenter)
        {
            this.Presenter = presenter;
            this.BindControlCommands();
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCountryCommand, elcCountry);
            this.SetCustomBindings(presenter.PersistenceController);

            // Removes the Delete button that the designer added to the lookup; break stops the
            // loop after the first removal so it does not keep walking a collection it just
            // changed.
            foreach (DevExpress.XtraEditors.Controls.EditorButton btn in lueCspType.Properties.Buttons)
            {
                if (btn.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                {
                    lueCspType.Properties.Buttons.RemoveAt(btn.Index);
                    break;
                }
            }
        }
        public void BindControlCommands()
        {
            BindCommand(this.Presenter.NewCommand, this.tbnNew);
            BindCommand(this.Presenter.SaveCommand, this.tbnSave);
            BindCommand(this.Presenter.DeleteCommand, this.tbnDelete);
        }
        private void BindCommand(CYRETIX.Sequoia.Composite.WinForms.Events.ICommand commandToBind, BarButtonItem buttonToBind)
        {
            // A null command leaves its toolbar button unbound instead of failing.
            if (commandToBind == null)
            { return; }
            // The parameter is read at click time from the binding source's current item, so
            // SetBindingSource must have been called before any click.
            BarItemClickedCommandBinder.Bind(commandToBind, buttonToBind, b => this.cbmAgent.BindingSource.Current);
        }

        public void HostClosing(ref bool cancel)
        {
            Presenter.HostClosing(ref cancel);
        }
        public void HostClosed()
        {
            Presenter.HostClosed();
        }
        /// <summary>
        /// The airport-code binding is added here rather than in the constructor because its
        /// converter needs the presenter's persistence controller.
        /// </summary>
        private void SetCustomBindings(IPersistenceController persistenceController)
        {
            var descriptor = EntityPropertyDescriptors.Agent;
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(
                beAirportCode, typeof(BusinessObjectModel.Agent), descriptor.UnLocation.PropertyPath, new IataPortCodeDataConverter(persistenceController)
                {
                    Editability = FensaFen.UI.Editability.None
                }));

            // A button click and a lookup key press both send the editor's current text to the
            // same lookup command.
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupIataPortCommand, this.beAirportCode, b => this.beAirportCode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupIataPortCommand, this.beAirportCode, b => this.beAirportCode.Text);
        }
        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(cbmAgent);
        }

        public void DisableNaturalKeyFields()
        {
            // Descriptors.Get looks up the binding by control; the airport-code descriptor exists
            // only after SetPresenter has run.
            cbmAgent.Descriptors.Get(txtCode).ViewDescriptor.DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            cbmAgent.Descriptors.Get(this.beAirportCode).ViewDescriptor.DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            ButtonEditButtonClickedCommandBinder.Unbind(this.beAirportCode);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beAirportCode);
        }

        #endregion
    }
}
