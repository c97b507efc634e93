/*
 * Presents the finalise-consolidation dialog as a passive view: assigning Presenter binds the
 * lookup, shed, cancel and finalise commands to their controls. The caller then supplies two
 * binding sources. One feeds the read-only consolidation summary, and the other feeds the editable
 * destination and transport fields. Each setter attaches its source and then adds descriptors
 * built in code on top of the designer ones. SetEditorForAir, SetEditorForOcean or
 * SetEditorForRoad relabel fields for the transport type, and AddJobList hosts an externally built
 * job list in the lower panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Core.FinaliseConsolidation;
using CYRETIX.Sequoia.Client.Export.DataConverters;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DialogTitleBar = CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar;
using FinalisationDeliveryShedDataConverter = CYRETIX.Sequoia.Client.Export.DataConverters.FinalisationDeliveryShedDataConverter;

namespace CYRETIX.Sequoia.Client.Export.FinaliseConsolidation
{
    public partial class FinaliseConsolidationEditor : XtraUserControl, IFinaliseConsolidationEditor, IViewInfoProvider
    {
        /// <summary>
        /// Stays null until the Presenter setter runs. OnPresenterSet and
        /// DestinationLocationValidated both dereference it.
        /// </summary>
        private IFinaliseConsolidationPresenter m_Presenter;

        public FinaliseConsolidationEditor()
        {
            InitializeComponent();
        }

        public IFinaliseConsolidationPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                // Commands are bound as soon as a presenter is assigned, so the value must be
                // non-null: OnPresenterSet reads its command properties straight away.
                OnPresenterSet();
            }
        }

        private void OnPresenterSet()
        {
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationCommand, elcDestinationLocation);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupTransportNationalityCommand, elcTransportNationality);
            // The shed lookup command is bound twice, to the button click and to a lookup key
            // press; both pass the shed editor's current text as the parameter.
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupShedCommand, beDestinationShed, b => beDestinationShed.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupShedCommand, beDestinationShed, b => beDestinationShed.Text);
            SimpleButtonClickCommandBinder.Bind(Presenter.CancelDialogCommand, btnCancel);
            SimpleButtonClickCommandBinder.Bind(Presenter.FinaliseConsolidationCommand, btnFinalise);
        }

        private void SetupCustomBinding()
        {
            var consolidational = EntityPropertyDescriptors.Consolidation;
            // Origin and destination bind to the whole consolidation (Self), and their converters
            // pull out the port to display; all three added descriptors are read-only.
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtOrigin, typeof(Consolidation), consolidational.Self.Name, new ConsolidationOriginPortDataConverter { Editability = Editability.Read }));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(txtDestination, typeof(Consolidation), consolidational.Self.Name, new ConsolidationDestinationPortDataConverter { Editability = Editability.Read }));
            cbmConsolidation.Descriptors.Add(new ControlBindingDescriptor(dblConsolType, typeof(Consolidation), consolidational.ConsolidationType.Name, new ConsolidationTypeDataConverter { Editability = Editability.Read}));
        }

        public void SetConsolidationBindingSource(BindingSource bindingSource)
        {
            cbmConsolidation.BindingSource = bindingSource;
            // Descriptors are added only after the binding source is assigned, and each call adds
            // three more.
            SetupCustomBinding();
        }

        public void SetDestinationBindingSource(BindingSource destinationLocationBindingSource, IPersistenceController persistenceController)
        {
            cbmDestinationLocation.BindingSource = destinationLocationBindingSource;

            var name = Utilities.GetMemberName<FinaliseConsolidationDestinationViewObject>(x => x.DeliveryTransportCountry);
            // These three descriptors are declared against Consolidation, while the designer
            // descriptors on the same manager use the destination view object.
            cbmDestinationLocation.Descriptors.Add(new ControlBindingDescriptor(elcTransportNationality, typeof(Consolidation), name));
            var name2 = Utilities.GetMemberName<FinaliseConsolidationDestinationViewObject>(x => x.DeliveryDestinationUnLocation);
            cbmDestinationLocation.Descriptors.Add(new ControlBindingDescriptor(elcDestinationLocation, typeof(Consolidation), name2));
            var name3 = Utilities.GetMemberName<FinaliseConsolidationDestinationViewObject>(x => x.DeliveryDestinationShed);
            // Only the shed binding gets a converter, built from the persistence controller passed
            // in; the nationality and destination bindings use none.
            cbmDestinationLocation.Descriptors.Add(new ControlBindingDescriptor(beDestinationShed, typeof(Consolidation), name3, new FinalisationDeliveryShedDataConverter(persistenceController)));
        }

        public void AddJobList(Control jobListControl)
        {
            // Any previous job list is removed before the new one is added, so the panel holds one
            // job list at a time. It is docked to fill the panel while layout is suspended.
            this.SuspendLayout();
            pnlJobList.Controls.Clear();
            pnlJobList.Controls.Add(jobListControl);
            jobListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResumeLayout();
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // The builder is handed the destination binding manager, not the consolidation one.
            listBuilder.BuildList(cbmDestinationLocation);
        }

        public void SetEditorForAir()
        {
            elcDestinationLocation.LookupDescriptor = "IATA Port Code";
            lblMaster.Text = Resources.AirConsolidationMasterLabelText;
            lblHouse.Text = Resources.AirConsolidationHouseLabelText;
            lblFlightVoyage.Text = Resources.AirConsolidationFlightVoyageLabelText;
        }

        public void SetEditorForOcean()
        {
            // Unlike air and road, ocean also disables and hides the shed editor and its label.
            elcDestinationLocation.LookupDescriptor = "Ocean Port Code";
            lblMaster.Text = Resources.OceanConsolidationMasterLabelText;
            lblHouse.Text = Resources.OceanConsolidationHouseLabelText;
            lblFlightVoyage.Text = Resources.OceanConsolidationFlightVoyageLabelText;
            beDestinationShed.Enabled = false;
            beDestinationShed.Visible = false;
            lblTransportShed.Visible = false;
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://requestedSize", new Size(800, 600));
            viewInfo.Add("info://caption", Resources.FinaliseConsolidationEditorCaption);
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://finaliseConsolidationEditorView/");
            return viewInfo;
        }

        public void ToggleShedReadOnlyStatus(bool setReadOnly)
        {
            beDestinationShed.Properties.ReadOnly = setReadOnly;
            // Buttons[0] is the single button the designer adds, so making the shed read-only also
            // disables its lookup button.
            beDestinationShed.Properties.Buttons[0].Enabled = !setReadOnly;
        }

        public void SetEditorForRoad()
        {
            // Road uses the same "Ocean Port Code" descriptor as ocean but, unlike ocean, leaves
            // the shed editor visible.
            elcDestinationLocation.LookupDescriptor = "Ocean Port Code";
            lblMaster.Text = Resources.RoadConsolidationMasterLabelText;
            lblHouse.Text = Resources.RoadConsolidationHouseLabelText;
            lblFlightVoyage.Text = Resources.RoadConsolidationFlightVoyageLabelText;
        }

        private void DestinationLocationValidated(object sender, EventArgs e)
        {
            // Hooked to the destination lookup's Validated event in the designer, so the presenter
            // hears of a destination change only after the control validates.
            Presenter.HandleDestinationChanging();
        }

        bool IFinaliseConsolidationEditor.Validate()
        {
            // The explicit interface member exposes the base container's Validate result to the
            // presenter.
            return base.Validate();
        }
    }
}
