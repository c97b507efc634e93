/*
 * A DevExpress user control serving as the view for finalising a shipment: the user enters MUCR,
 * destination, shed, date, transport identity, nationality and mode. Assigning Presenter binds the
 * presenter's lookup, cancel and finalise commands to the controls, so a non-null presenter must
 * be set before the dialog is used. SetBindingSource then points the binding manager at the data
 * and adds the nationality, destination and shed bindings to the four set up at design time. The
 * SetEditorFor methods adapt the destination lookup and shed field to the transport type, and the
 * date handlers fill in a time when none is given.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI.WinForms;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Core.FinaliseShipment
{
    public partial class FinaliseShipmentEditor : DevExpress.XtraEditors.XtraUserControl, IFinaliseShipmentEditor, IViewInfoProvider
    {
        private IFinaliseShipmentPresenter m_Presenter;

        public FinaliseShipmentEditor()
        {
            this.InitializeComponent();
        }

        public IFinaliseShipmentPresenter Presenter
        {
            get { return this.m_Presenter; }
            set
            {
                this.m_Presenter = value;
                // Binding happens on every assignment, reading commands from the new presenter.
                this.OnPresenterSet();
            }
        }

        private void OnPresenterSet()
        {
            LookupControlShowLookupCommandBinder.Bind(this.Presenter.LookupDestinationCommand, this.elcDestination);
            LookupControlShowLookupCommandBinder.Bind(this.Presenter.LookupTransportNationalityCommand, this.elcTransportNationality);
            // The shed lookup command is bound to both the button click and a lookup key press,
            // each passing the shed text typed so far as its parameter.
            ButtonEditButtonClickedCommandBinder.Bind(this.Presenter.LookupShedCommand, this.beShed, b => this.beShed.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupShedCommand, this.beShed, b => this.beShed.Text);

            SimpleButtonClickCommandBinder.Bind(this.Presenter.CancelDialogCommand, this.btnCancel);
            SimpleButtonClickCommandBinder.Bind(this.Presenter.FinaliseShipmentCommand, this.btnFinalise);
        }

        public void SetBindingSource(BindingSource bindingSource, Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController persistenceController)
        {
            this.cbmShipment.BindingSource = bindingSource;

            // Member names come from lambdas, so renaming a view object property changes these
            // binding paths too.
            string transportNationalityProp = Utilities.GetMemberName((FinaliseShipmentDestinationViewObject x) => x.DeliveryTransportCountry);
            this.cbmShipment.Descriptors.Add(new ControlBindingDescriptor(this.elcTransportNationality, typeof(Shipment), transportNationalityProp));

            string deliveryProp = Utilities.GetMemberName((FinaliseShipmentDestinationViewObject x)=>x.DeliveryDestinationUnLocation);
            this.cbmShipment.Descriptors.Add(new ControlBindingDescriptor(this.elcDestination, typeof(Shipment), deliveryProp));

            string shedProp = Utilities.GetMemberName((FinaliseShipmentDestinationViewObject x) => x.DeliveryDestinationShed);
            // Only the shed binding has a converter, and it is given the persistence controller.
            this.cbmShipment.Descriptors.Add(new ControlBindingDescriptor(this.beShed, typeof(Shipment), shedProp,
                                                                          new FinalisationDeliveryShedDataConverter(persistenceController)));

        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(this.cbmShipment);
        }

        public void SetEditorForAir()
        {
            this.elcDestination.LookupDescriptor = "IATA Port Code";
        }

        public void SetEditorForOcean()
        {
            // Ocean hides and disables the shed editor and its label.
            this.elcDestination.LookupDescriptor = "Ocean Port Code";
            this.beShed.Enabled = false;
            this.beShed.Visible = false;
            this.lblShed.Visible = false;
        }

        public void SetEditorForRoad()
        {
            // Road uses the same lookup descriptor as ocean but keeps the shed field visible.
            this.elcDestination.LookupDescriptor = "Ocean Port Code";
        }

        public void ToggleShedReadOnlyStatus(bool setReadOnly)
        {
            this.beShed.Properties.ReadOnly = setReadOnly;
            // Buttons[0] is the single button added to beShed at design time; disabling it keeps
            // lookups from being opened while the text is read-only.
            this.beShed.Properties.Buttons[0].Enabled = !setReadOnly;
        }

        private void DestinationLocationValidated(object sender, EventArgs e)
        {
            // Validated fires only after the destination control passes validation, so the
            // presenter sees committed values rather than each keystroke.
            this.Presenter.HandleDestinationChanging();
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo result = new ViewInfo();
            // The requested height of 290 is 30 more than the control's designed height of 260.
            result.Add("info://requestedSize", new System.Drawing.Size(470, 290));
            result.Add("info://caption", Resources.FinaliseShipmentEditorCaption);
            result.Add("info://showMaximiseBox", true);
            result.Add("info://showMinimiseBox", true);
            result.Add("info://showInTaskBar", true);
            result.Add("info://viewTypeName", "view://finaliseShipmentEditorView/");
            return result;
        }

        private void OnDateTimeChanged(object sender, EventArgs e)
        {
            // DateTime.MinValue is skipped so an empty editor is left untouched.
            if (this.dteDate.DateTime != DateTime.MinValue)
            {
                // Midnight is read as no time entered: choosing a day at 00:00:00 when the clock
                // shows 14:05:09 gives that day at 14:05:09. The assignment raises this event
                // again, but the non-midnight time stops a second adjustment.
                if (this.dteDate.DateTime.Hour == 0 && this.dteDate.DateTime.Minute == 0 && this.dteDate.DateTime.Second == 0)
                {
                    // Time has not been set so copy time from current date
                    DateTime tempDate = DateTime.Now;
                    this.dteDate.DateTime = this.dteDate.DateTime.AddHours(tempDate.Hour).
                                                          AddMinutes(tempDate.Minute).
                                                          AddSeconds(tempDate.Second);
                }

            }
        }

        private void OnDateTimeKeyUp(object sender, KeyEventArgs e)
        {
            // T is a shortcut that fills in the current date and time.
            if (e.KeyCode == Keys.T)
            {
                // today
                this.dteDate.DateTime = DateTime.Now;
            }
        }
    }
}
