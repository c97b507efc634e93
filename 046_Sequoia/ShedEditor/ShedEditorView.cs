/*
 * A user control that edits one shed record. The designer's cbmShed binds the text boxes to a Shed
 * on whatever BindingSource SetBindingSource supplies. SetPresenter then wires the toolbar
 * buttons, the country lookup and the airport lookup to the presenter's commands, and adds two
 * more bindings last. Those bindings need the presenter, so SetPresenter must run before
 * DisableNaturalKeyFields. Host closing and closed notifications pass straight to the presenter.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Mask;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Core.ShedEditor
{
    public partial class ShedEditorView : UserControl, IShedEditorView
    {
        protected IShedEditorPresenter Presenter { get; private set; }

        public ShedEditorView()
        {
            InitializeComponent();            
        }

        #region IViewInfoProvider Members

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "QUANEBEX Shed");
            viewInfo.Add("info://requestedSize", new Size(547, 318));
            viewInfo.Add("info://viewTypeName", "ShedEditor");
            return viewInfo;
        }

        #endregion

        public void SetBindingSource(BindingSource source)
        {
            cbmShed.BindingSource = source;
        }

        /// <summary>
        /// Adds the country and airport bindings in code rather than in the designer. The airport
        /// converter is built from Presenter.PersistenceController, so this must run after
        /// Presenter is assigned.
        /// </summary>
        private void SetupCustomBindings()
        {
            var shedDescriptors = EntityPropertyDescriptors.Shed;
            cbmShed.Descriptors.Add(new ControlBindingDescriptor(elcCountry, typeof(Shed), shedDescriptors.Country.Name));
            cbmShed.Descriptors.Add(new ControlBindingDescriptor(beAirportCode, typeof(Shed), shedDescriptors.UnLocation.Name,
                new ShedLocationDataConverter(Presenter.PersistenceController) { Editability=Editability.Never}));            
        }

        public void SetPresenter(IShedEditorPresenter presenter)
        {
            Presenter = presenter;
           
            // Bind Controls explicitly with BarButton Items.
            BindControlCommands();

            // Bind ELC - ELC uses CommandBinding with Commands
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCountryCommand, elcCountry);
            
            // Bind ButtonEdit explicitly with ButtonEdit's lookupbutton as well as with enter key.
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupAirportCommand, beAirportCode, b => b.Text);

            // Binds the same command as the key-press binder above, so clicking the lookup button
            // and pressing the key both pass the box's current text to LookupAirportCommand.
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupAirportCommand, beAirportCode, b => b.Text);
            SetupCustomBindings();
        }

        /// <summary>
        /// Relies on the beAirportCode descriptor that SetupCustomBindings added.
        /// </summary>
        public void DisableNaturalKeyFields()
        {
            (cbmShed.Descriptors.Get(txtShedCode).ViewDescriptor.DataConverter).Editability = Editability.ViewOnly;
            (cbmShed.Descriptors.Get(beAirportCode).ViewDescriptor.DataConverter).Editability = Editability.ViewOnly;
            // Removing both airport binders stops lookups from replacing the airport code once it
            // is view-only.
            ButtonEditLookupKeyPressCommandBinder.Unbind(beAirportCode);
            ButtonEditButtonClickedCommandBinder.Unbind(beAirportCode);
        }

        public void BindControlCommands()
        {
            BindCommand(Presenter.NewCommand, tbnNew);
            BindCommand(Presenter.SaveCommand, tbnSave);
            BindCommand(Presenter.DeleteCommand, tbnDelete);
        }

        private void BindCommand(ICommand commandToBind, BarButtonItem buttonToBind)
        {
            // A null command leaves its button unbound.
            if (commandToBind == null) return;
            // The lambda reads BindingSource.Current when the button is clicked, not when it is
            // bound. The command therefore gets whatever record is current at that moment, so
            // SetBindingSource must have run before any click.
            BarItemClickedCommandBinder.Bind(commandToBind, buttonToBind, b => cbmShed.BindingSource.Current);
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
        /// Explicit interface member; the call inside resolves to the Validate method the control
        /// inherits.
        /// </summary>
        bool IShedEditorView.Validate()
        {
            return this.Validate();
        }
          
    }
}
