/*
 * Hosts the editor for one NctsMovement: the binding manager ties the designer's controls to the
 * record, and user actions go to commands on the presenter. The host must call SetPresenter before
 * SetupBindings, because BindControls reads presenter commands through the Presenter property.
 * SetupBindings attaches the binding source and then adds descriptors for the status label and the
 * three country lookups, alongside those the designer already added. ConfigureAccountPresenters
 * wires the consignor and consignee account controls to the record. On shutdown, HostClosing
 * disposes those account controls unless closing was cancelled, and HostClosed detaches and
 * disposes the binding manager.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.DataConverters;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.Util;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor
{
    public partial class TransitMovementEditorView : BaseAsynchronousDataView, ITransitMovementEditorView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, INctsEditorPresenterView<NctsMovement>
    {
        #region Data Members

        /// <summary>
        /// Null until SetFormCaption runs; GetViewInfo hands it to the host as the window caption.
        /// </summary>
        private string m_FormCaption;

        #endregion Data Members

        #region Properties

        /// <summary>
        /// Assigned only by SetPresenter, so it always holds an ITransitMovementEditorPresenter or
        /// null.
        /// </summary>
        public INctsEditorPresenter<NctsMovement> EditorPresenter { get; private set; }

        protected ITransitMovementEditorPresenter Presenter
        {
            // The cast cannot fail because of how the setter is used, but this returns null before
            // SetPresenter, and every command handler below would then throw.
            get { return (ITransitMovementEditorPresenter) EditorPresenter; }
        }

        #endregion Properties

        #region Constructors

        public TransitMovementEditorView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs only when no earlier handler cancelled the close; afterwards both account fields
        /// are null, so nothing may touch them after a committed close.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!cancel)
            {
                acvConsignee.Dispose();
                acvConsignee = null;

                acvConsignor.Dispose();
                acvConsignor = null;
            }
        }

        public void HostClosed()
        {
            // we must clear out any references to a specific instance of a transit 
            // movement because application does not get garbage collected quickly enough
            // on the next instance of a client which opens up another connection so that
            // a user would have two DevForce context objects that have tracked loaded entities
            // which are not the same instance - this is not good practice when using cached queries!

            cbmTransitMovementEditor.BindingSource.EndEdit();
            // The source is detached before Dispose, so the disposed manager no longer holds a
            // reference to the caller's BindingSource or its movement.
            cbmTransitMovementEditor.BindingSource = null;
            cbmTransitMovementEditor.Dispose();
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();

            // The host reads these keys to size and decorate its window; the caption is whatever
            // SetFormCaption stored, or null.
            viewInfo.Add("info://requestedSize", new Size(800, 600));
            viewInfo.Add("info://caption", m_FormCaption);
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://ncts/transitMovementEditorView/");

            return viewInfo;
        }

        public void SetPresenter(ITransitMovementEditorPresenter presenter)
        {
            EditorPresenter = presenter;
        }

        public void SetFormCaption(string formCaption)
        {
            m_FormCaption = formCaption;
        }

        public void SetupBindings(BindingSource bindingSource)
        {
            // The source must be in place before BindControls adds descriptors, because they are
            // resolved against it.
            cbmTransitMovementEditor.BindingSource = bindingSource;

            BindControls();
        }

        public void ConfigureAccountPresenters(IUnityContainer unityContainer, IPersistenceController persistenceController, NctsMovement recordToEdit)
        {
            // need to do this here because the cvwAccountEdit wouldn't have been available in the 
            // constructor of the view so that the contains could actually add the control to itself.

            acvConsignor.Presenter.Configure(unityContainer, persistenceController);
            // An account is pushed into the control only when the movement already has one;
            // otherwise the control stays empty.
            if (!recordToEdit.Consignor.IsBusinessObjectNull())
                acvConsignor.Presenter.SetAccount(recordToEdit.Consignor);
            // The handler is attached after the initial SetAccount, so loading the existing
            // consignor is not reported back to the presenter as a change.
            acvConsignor.AccountChanged += OnConsignorAccountChanged;

            acvConsignee.Presenter.Configure(unityContainer, persistenceController);
            if (!recordToEdit.Consignee.IsBusinessObjectNull())
                acvConsignee.Presenter.SetAccount(recordToEdit.Consignee);
            acvConsignee.AccountChanged += OnConsigneeAccountChanged;
        }

        public void SetConsignmentList(Control viewToDisplay)
        {
            // no point doing anything in this designer.  There is no concept of 
            // individual consignments, merely a flat collection of goods items, so
            // dynamic loading of consignment pages is not possible.
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // The builder receives the whole binding manager, so it can fill list sources for any
            // bound control, such as the transport mode lookup.
            listBuilder.BuildList(cbmTransitMovementEditor);
        }

        #endregion


        #region Private Methods - Event Handlers

        private void OnConsignorAccountChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            // The account the user picked is passed on unchanged; the presenter decides how the
            // movement is updated.
            Presenter.ConsignorChangedCommand.Execute(e.Data);
        }

        private void OnConsigneeAccountChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            Presenter.ConsigneeChangedCommand.Execute(e.Data);
        }

        private void OnConsignorLabelClick(object sender, EventArgs e)
        {
            // The command takes no parameter; the presenter already knows which movement is open.
            Presenter.ViewConsignorCommand.Execute(null);
        }

        private void OnConsigneeLabelClick(object sender, EventArgs e)
        {
            Presenter.ViewConsigneeCommand.Execute(null);
        }

        private void BindControls()
        {
            // Property names come from the generated descriptor set rather than string literals,
            // so a renamed entity property surfaces at compile time.
            var nctsMovementDescriptors = EntityPropertyDescriptors.NctsMovement;

            var nctsMovementStatusDataConverter = new NctsMovementStatusDataConverter
                                                      {
                                                          Editability = FensaFen.UI.Editability.Never
                                                      };

            // The label is bound to the movement itself (Self), and the converter turns the whole
            // record into display text; Never keeps it read-only.
            AddBindingDescriptor(lblRecordStatus, typeof (NctsMovement),
                                 nctsMovementDescriptors.Self.Name, nctsMovementStatusDataConverter);

            // lookup controls
            AddBindingDescriptor(elcDispatchCountry, typeof (NctsMovement),
                                 nctsMovementDescriptors.DispatchCountry.Name);
            // Each lookup control is given both a data binding and a presenter command, which runs
            // when the user asks for a lookup.
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDispatchCountryCommand, elcDispatchCountry);
            AddBindingDescriptor(elcDestinationCountry, typeof (NctsMovement),
                                 nctsMovementDescriptors.DestinationCountry.Name);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationCountryCommand,
                                                      elcDestinationCountry);
            AddBindingDescriptor(elcTransportNationality, typeof (NctsMovement),
                                 nctsMovementDescriptors.TransportCountry.Name);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupTransportCountryCommand,
                                                      elcTransportNationality);
        }

        /// <summary>
        /// Overload with a converter; the one below lets the binding manager apply its default
        /// conversion.
        /// </summary>
        private void AddBindingDescriptor(Control controlToBind, Type objectType, string propertyPath,
                                         FensaFen.UI.IDataConverter dataConverter)
        {
            cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(
                                                         controlToBind, objectType, propertyPath, dataConverter));
        }

        private void AddBindingDescriptor(Control controlToBind, Type objectType, string propertyPath)
        {
            cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(
                                                         controlToBind, objectType, propertyPath));
        }

        public void SetMovementTypeIcons(NctsMovementType movementType)
        {
            // Both icons are reset to gray first so a previous type does not linger; e.g.
            // Declaration lights only the declaration icon, DeclaredAndArrived lights both, and
            // any other value leaves both gray.
            pbxArrival.Image = Resources.ArrivalGray;
            pbxDeclaration.Image = Resources.DeclarationGray;

            if (movementType == NctsMovementType.Declaration)
            {
                pbxDeclaration.Image = Resources.Declaration;
            }

            if (movementType == NctsMovementType.Arrival)
            {
                pbxArrival.Image = Resources.Arrival;
            }

            if (movementType == NctsMovementType.DeclaredAndArrived)
            {
                pbxArrival.Image = Resources.Arrival;
                pbxDeclaration.Image = Resources.Declaration;
            }
        }

        public void SetFallbackState(bool fallbackState)
        {
            // The designer sets AutoCheck to false, so this is the only place the box's checked
            // state changes; the red Fallback banner follows the same flag.
            chkFallback.Checked = fallbackState;
            lblFallbackStatus.Visible = fallbackState;
        }

        private void OnFallbackCheckClick(object sender, EventArgs e)
        {
            // remove event handler from checkbox so that manual event cycle isn't reset here
            chkFallback.Click -= OnFallbackCheckClick;

            // The click itself leaves Checked as it was; the presenter decides whether the change
            // is allowed and then calls SetFallbackState.
            Presenter.CheckValidFallbackChangeCommand.Execute(null);

            // re-assign the event handler - it will be removed by the presenter when
            // the user is no longer allowed to click on the checkbox
            chkFallback.Click += OnFallbackCheckClick;
        }

        #endregion

        /// <summary>
        /// Explicit implementation, so the interface's Validate reaches the base class's Validate
        /// without changing the public Validate of the control.
        /// </summary>
        bool ITransitMovementEditorView.Validate()
        {
            return base.Validate();
        }
    }
}
