/*
 * Runs the arrival editor screen. SetPresenter stores the presenter and wires toolbar buttons and
 * lookup controls to its commands. SetupBindings, SetIncidentBinding and SetTranshipmentBinding
 * give the five control binding managers the binding sources that drive the arrival, destination
 * party, event, incident and transhipment controls. SetViewState turns groups of fields between
 * editable and read-only by switching each binding descriptor's converter and each lookup's
 * ReadOnly flag. HostClosed undoes this in reverse: it detaches the sources, unbinds every binder
 * set up in BindCommands, and then notifies the presenter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using DevExpress.XtraBars;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.DataConverters;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.Notification;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor
{
    public partial class NctsArrivalEditorView : BaseAsynchronousDataView, INctsArrivalEditorView
    {
        /// <summary>
        /// Set only by SetFormCaption and read only by GetViewInfo, so the caption stays null until
        /// SetFormCaption is called.
        /// </summary>
        private string m_FormCaption;

        public INctsEditorPresenter<NctsArrival> EditorPresenter { get; private set; }
        /// <summary>
        /// The cast always succeeds because EditorPresenter is only assigned in SetPresenter from
        /// an INctsArrivalEditorPresenter. It returns null until then.
        /// </summary>
        protected INctsArrivalEditorPresenter Presenter { get { return (INctsArrivalEditorPresenter)EditorPresenter; } }
        public INotificationManager ValidationNotification { get { return notificationManager; } }

        public NctsArrivalEditorView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();

            // Runs after InitializeComponent because elcPresentationOffice is created there.
            elcPresentationOffice.SetCodeBoxWidth(90);
        }

        public void SetPresenter(INctsArrivalEditorPresenter presenter)
        {
            EditorPresenter = presenter;

            // The binders read Presenter's commands, so this can only run once the presenter is
            // stored.
            BindCommands();
        }

        private void BindCommands()
        {
            BarItemClickedCommandBinder.Bind(Presenter.SaveCommand, tbnSave);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, tbnDelete);
            BarItemClickedCommandBinder.Bind(Presenter.SendCommand, tbnSend);
            BarItemClickedCommandBinder.Bind(Presenter.ErrorsCommand, tbnErrors);
            BarItemClickedCommandBinder.Bind(Presenter.PrintCommand, tbnPrint);

            // The TIN and name boxes are each bound twice, to a button click and to a lookup key
            // press. Both bindings run the same command and pass the box's current text as its
            // parameter.
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupTraderTinCommand, btnTraderTin, 
                b => b.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupTraderTinCommand, btnTraderTin,
                b => b.Text);

            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupTraderNameCommand, btnTraderName, 
                b => b.Text);
            
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupTraderNameCommand, btnTraderName,
                b => b.Text);

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupTraderCountryCommand, elcTraderCountry);

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupPresentationOfficeCommand, elcPresentationOffice);

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupEventCountryCommand, elcEventCountry);

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupIncidentCountryCommand, elcIncidentCountry);

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupTranshipmentCountryCommand, elcTranshipmentCountry);

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupTranshipmentTransportCountryCommand, elcTranshipmentTransportCountry);
        }

        /// <summary>
        /// Wired to btnTraderTin.Validated in the designer. Validation can fire before
        /// SetPresenter, which is why Presenter is checked for null. This runs
        /// LookupAccountCommand, not the TIN lookup command bound in BindCommands.
        /// </summary>
        private void HandleTinControlValidated(object sender, EventArgs e)
        {
            if (Presenter != null)
            {
                Presenter.LookupAccountCommand.Execute(btnTraderTin.Text);
            }
        }

        public void SetFormCaption(string formCaption)
        {
            m_FormCaption = formCaption;
        }

        public void SetupBindings(BindingSource arrivalBindingSource, BindingSource destinationTraderBindingSource,
            BindingSource eventsBindingSource)
        {
            // The designer-created descriptors already exist, so setting the sources first lets
            // them bind at once. BindControls then adds the rest, and it adds them again on every
            // call.
            cbmArrival.BindingSource = arrivalBindingSource;
            
            cbmDestinationParty.BindingSource = destinationTraderBindingSource;

            cbmEvents.BindingSource = eventsBindingSource;
            
            BindControls();
        }

        public void SetIncidentBinding(BindingSource bindingSource)
        {
            // Also feeds elcIncidentCountry, whose descriptor BindControls adds to cbmIncident.
            cbmIncident.BindingSource = bindingSource;
        }

        public void SetTranshipmentBinding(BindingSource bindingSource)
        {
            cbmTranshipment.BindingSource = bindingSource;
        }

        private void BindControls()
        {
            var arrivalDescriptor = EntityPropertyDescriptors.NctsArrival;
            var partyDescriptor = EntityPropertyDescriptors.NctsParty;
            var eventDescriptor = EntityPropertyDescriptors.NctsEvent;

            // The status label is bound to the whole arrival through Self, and
            // NctsArrivalStatusDataConverter turns that into display text. It starts read-only.
            cbmArrival.Descriptors.Add(
                dblStatus, arrivalDescriptor.Self.Name,
                new NctsArrivalStatusDataConverter { Editability = Editability.ReadOnly});

            AddBinding(cbmArrival, elcPresentationOffice, typeof(NctsArrival),
                arrivalDescriptor.PresentationCustomsOffice.PropertyPath);

            AddBinding(cbmDestinationParty, elcTraderCountry, typeof(IEditablePartyDetails), partyDescriptor.Country.PropertyPath);

            AddBinding(cbmEvents, elcEventCountry, typeof(NctsEvent), eventDescriptor.Country.PropertyPath);

            // These property names come from member lambdas on the interfaces rather than from
            // EntityPropertyDescriptors.
            AddBinding(cbmIncident, elcIncidentCountry, typeof(INctsIncident), Utilities.GetMemberName((INctsIncident x) => x.EndorsementCountry));
            AddBinding(cbmTranshipment, elcTranshipmentTransportCountry, typeof(INctsTranshipment), Utilities.GetMemberName((INctsTranshipment x) => x.TransportCountry));
            AddBinding(cbmTranshipment, elcTranshipmentCountry, typeof(INctsTranshipment), Utilities.GetMemberName((INctsTranshipment x) => x.EndorsementCountry));
        }

        private void AddBinding(ControlBindingManager bindingManager, Control controlToBind, Type typeToBind, string propertyPath)
        {
            // No converter is passed, so these bindings use the descriptor's default converter.
            bindingManager.Descriptors.Add(
                new ControlBindingDescriptor(controlToBind, typeToBind, propertyPath));
        }

        public void LockMovementReference()
        {
            // SetViewState switches every arrival descriptor except the declarant identity box,
            // and both of its states pass true. Calling it after this lock makes the MRN editable
            // again.
            cbmArrival.Descriptors.Get(txtMrn).DataConverter.Editability = Editability.ReadOnly;
        }

        public void HostEventControl(Control controlToHost)
        {
            HostControl(pnlEvents, controlToHost);
        }

        public void HostSealsControl(Control controlToHost)
        {
            HostControl(pnlSeals, controlToHost);
        }

        public void HostContainersControl(Control controlToHost)
        {
            HostControl(pnlContainers, controlToHost);
        }

        /// <summary>
        /// The view's layout is suspended while the panel's children are swapped, so the view lays
        /// out once. Clear drops the designer's placeholder label or any earlier hosted control,
        /// and Windows Forms does not dispose the removed controls.
        /// </summary>
        private void HostControl(DevExpress.XtraEditors.PanelControl parentPanel, Control controlToHost)
        {
            SuspendLayout();
            
            parentPanel.Controls.Clear();
            parentPanel.Controls.Add(controlToHost);
            
            controlToHost.Dock = DockStyle.Fill;
            
            ResumeLayout();
        }

        /// <summary>
        /// EventLocked keeps the arrival fields editable and makes all event-side fields read-only.
        /// EventUnlocked makes both sides editable. Any other value throws ArgumentException.
        /// </summary>
        public void SetViewState(NctsArrivalViewState viewState)
        {
            switch (viewState)
            {
                case NctsArrivalViewState.EventLocked:
                    ToggleArrivalViewEditablity(true);
                    ToggleEventsViewEditablity(false);
                    break;
                case NctsArrivalViewState.EventUnlocked:
                    ToggleArrivalViewEditablity(true);
                    ToggleEventsViewEditablity(true);
                    break;
                default:
                    throw new ArgumentException("viewState");
            }
        }

        private void ToggleArrivalViewEditablity(Boolean editable)
        {
            foreach (Object item in cbmArrival.Descriptors)
            {
                // The type check skips non-descriptor items. The declarant identity box is
                // excluded so it keeps the read-only converter it gets in the designer. Every
                // other arrival descriptor, including the MRN and status labels and those added in
                // BindControls, is set to the requested state.
                if(item is ControlBindingDescriptor && ((ControlBindingDescriptor) item).Control != txtDeclarantIdentity)
                    ((ControlBindingDescriptor) item).DataConverter.Editability = editable ? Editability.Editable : Editability.ReadOnly;
            }

            foreach (Object item in cbmDestinationParty.Descriptors)
            {
                if (item is ControlBindingDescriptor)
                    ((ControlBindingDescriptor)item).DataConverter.Editability = editable ? Editability.Editable : Editability.ReadOnly;
            }

            // These lookups are also switched directly through ReadOnly, on top of their
            // descriptors, so the lookup control itself follows the state.
            elcTraderCountry.ReadOnly = !editable;
            elcPresentationOffice.ReadOnly = !editable;
        }

        private void ToggleEventsViewEditablity(Boolean editable)
        {
            // The events, incident and transhipment managers all get the same state. A read-only
            // incident therefore always comes with read-only event and transhipment fields.
            foreach (Object item in cbmEvents.Descriptors)
            {
                if (item is ControlBindingDescriptor)
                    ((ControlBindingDescriptor)item).DataConverter.Editability = editable ? Editability.Editable : Editability.ReadOnly;
            }

            foreach (Object item in cbmIncident.Descriptors)
            {
                if (item is ControlBindingDescriptor)
                    ((ControlBindingDescriptor)item).DataConverter.Editability = editable ? Editability.Editable : Editability.ReadOnly;
            }

            foreach (Object item in cbmTranshipment.Descriptors)
            {
                if (item is ControlBindingDescriptor)
                    ((ControlBindingDescriptor)item).DataConverter.Editability = editable ? Editability.Editable : Editability.ReadOnly;
            }

            elcEventCountry.ReadOnly = !editable;
            elcIncidentCountry.ReadOnly = !editable;
            elcTranshipmentCountry.ReadOnly = !editable;
            elcTranshipmentTransportCountry.ReadOnly = !editable;
        }

        /// <summary>
        /// Covers only the four event-side lookups. The trader country and presentation office
        /// lookups are left as they are.
        /// </summary>
        public void ClearEventEntityLookupBindings()
        {
            elcEventCountry.DisplayNullDataSource();
            elcIncidentCountry.DisplayNullDataSource();
            elcTranshipmentCountry.DisplayNullDataSource();
            elcTranshipmentTransportCountry.DisplayNullDataSource();
        }

        public IViewInfo GetViewInfo()
        {
            // Each key is read by the hosting shell. The requested size of 900 by 700 matches the
            // size set in the designer.
            var viewInfo = new ViewInfo
                            {
                                {"info://caption", m_FormCaption},
                                {"info://requestedSize", new Size(900, 700)},
                                {"info://showMaximiseBox", true},
                                {"info://showMinimiseBox", true},
                                {"info://showInTaskBar", true},
                                {"info://viewTypeName", "view://ncts/arrivalEditorView/"},
                            };

            return viewInfo;
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter decides whether closing goes ahead by setting cancel.
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // Sources are detached before the command binders so the controls stop reading from
            // and writing to the business objects. The binders are then released in the same
            // groups as BindCommands.
            cbmArrival.BindingSource = null;
            cbmDestinationParty.BindingSource = null;
            cbmEvents.BindingSource = null;
            cbmIncident.BindingSource = null;
            cbmTranshipment.BindingSource = null;

            BarItemClickedCommandBinder.Unbind(tbnSave);
            BarItemClickedCommandBinder.Unbind(tbnDelete);
            BarItemClickedCommandBinder.Unbind(tbnSend);
            BarItemClickedCommandBinder.Unbind(tbnErrors);
            BarItemClickedCommandBinder.Unbind(tbnPrint);

            LookupControlShowLookupCommandBinder.Unbind(elcTraderCountry);

            LookupControlShowLookupCommandBinder.Unbind(elcPresentationOffice);

            LookupControlShowLookupCommandBinder.Unbind(elcEventCountry);
            LookupControlShowLookupCommandBinder.Unbind(elcIncidentCountry);
            LookupControlShowLookupCommandBinder.Unbind(elcTranshipmentCountry);
            LookupControlShowLookupCommandBinder.Unbind(elcTranshipmentTransportCountry);

            ButtonEditButtonClickedCommandBinder.Unbind(btnTraderTin);
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnTraderTin);

            ButtonEditButtonClickedCommandBinder.Unbind(btnTraderName);
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnTraderName);

            // Runs last, once the view no longer references any presenter commands or data.
            Presenter.HostClosed();
        }

        /// <summary>
        /// Explicit interface member that forwards to the base control's Validate, so callers
        /// through INctsArrivalEditorView get the container's validation of its child controls.
        /// </summary>
        bool INctsArrivalEditorView.Validate()
        {
            return base.Validate();
        }
    }
}
