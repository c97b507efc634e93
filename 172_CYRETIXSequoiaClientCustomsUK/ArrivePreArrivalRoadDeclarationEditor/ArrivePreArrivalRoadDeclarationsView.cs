/*
 * Collects the Box 21 transport country and transport ID for arriving every pre-arrival road
 * declaration tied to a job, shipment or consolidation, and passes the user's actions to a
 * presenter. The host must call SetPresenter before SetupView, because binding the commands reads
 * the stored presenter. SetupView attaches the inputs to the view object, and the country box
 * sends lookups to the presenter's lookup command on key press, on button click and on validation.
 * Once processing starts, UpdateViewForProcessing locks the inputs, and HostClosed detaches the
 * country lookup binders.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq.Expressions;
    using System.Text;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;

    using DevExpress.XtraEditors;

    using Microsoft.Practices.Unity;

    #endregion

    public partial class ArrivePreArrivalRoadDeclarationsView : BaseAsynchronousDataView, IArrivePreArrivalRoadDeclarationsView
    {
        private ArrivePreArrivalRoadDeclarationsViewObject m_ViewObject;
        private IArrivePreArrivalRoadDeclarationsPresenter m_Presenter;

        public ArrivePreArrivalRoadDeclarationsView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #region IArrivePreArrivalRoadDeclarationsView members

        public void SetPresenter(IArrivePreArrivalRoadDeclarationsPresenter presenter)
        {
            m_Presenter = presenter;
            // Stores the presenter twice: the base class gets it as host presenter, and the typed
            // field is what the command bindings and the validation handler call.
            BaseHostPresenter = presenter; 
        }

        /// <summary>
        /// Can run more than once, because it clears the old bindings before adding new ones;
        /// otherwise the controls would keep bindings to an earlier view object.
        /// </summary>
        public void SetupView(ArrivePreArrivalRoadDeclarationsViewObject viewObject)
        {
            m_ViewObject = viewObject;
            UnbindControls();
            BindControls();
        }

        private void UnbindControls()
        {
            txtTransportId.DataBindings.Clear();
            SimpleButtonClickCommandBinder.Unbind(btnProcess);
            beTransportCountry.DataBindings.Clear();
        }

        private void BindControls()
        {
            // The ID is written to the view object on each edit. The country below is written only
            // on validation and without formatting, so a lookup can run first.
            txtTransportId.DataBindings.Add("EditValue", m_ViewObject, "TransportId", true, DataSourceUpdateMode.OnPropertyChanged);
            beTransportCountry.DataBindings.Add(Utilities.GetMemberName<ButtonEdit>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ArrivePreArrivalRoadDeclarationsViewObject>(x => x.TransportCountryDisplayValue), false, DataSourceUpdateMode.OnValidation);

            BindCommands();
        }

        private void BindCommands()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.BeginProcess, btnProcess);

            // Key press and button click both send the typed text with IsManualInvoke true.
            // Validation sends it with false, so the presenter can tell a user request from an
            // automatic check.
            ButtonEditLookupKeyPressCommandBinder.Bind<TransportCountryLookupArgs>(
                m_Presenter.LookupTransportCountryCommand, 
                beTransportCountry,
                                  x => new TransportCountryLookupArgs
                                       {
                                           Filter = beTransportCountry.Text,
                                           IsManualInvoke = true
                                       });

            ButtonEditButtonClickedCommandBinder.Bind<TransportCountryLookupArgs>(
                m_Presenter.LookupTransportCountryCommand,
                beTransportCountry,
                                  x => new TransportCountryLookupArgs
                                       {
                                           Filter = beTransportCountry.Text,
                                           IsManualInvoke = true
                                       }); 
        }

        /// <summary>
        /// Wired as a CancelEventHandler. It never sets Cancel, so focus is never held in the box.
        /// </summary>
        private void OnTransportCountryValidating(object sender, EventArgs e)
        {
            // An empty box skips the lookup, so the user can leave the country blank.
            if (string.IsNullOrEmpty(beTransportCountry.Text))
            {
                return;
            }
            m_Presenter.LookupTransportCountryCommand.Execute(
                new TransportCountryLookupArgs { Filter = beTransportCountry.Text, IsManualInvoke = false });
            return;
        }

        /// <summary>
        /// For example, 3 gives "3 arrival declarations are being processed....". The inputs and
        /// Process button are disabled so no second run can start. Cancel only gets the caption
        /// Close; its dialog result stays Cancel.
        /// </summary>
        public void UpdateViewForProcessing(int numberOfDeclarationsProcessing)
        {
            SuspendLayout();

            string legend = string.Format("{0} arrival declarations are being processed....", numberOfDeclarationsProcessing);

            memDescription.Text = legend;
            btnProcess.Enabled = false;
            btnCancel.Text = "Close";
            beTransportCountry.Enabled = false;
            txtTransportId.Enabled = false;

            ResumeLayout();
        }

        /// <summary>
        /// The memo text is worked out first, so an unsupported entity type throws before either
        /// text is changed.
        /// </summary>
        public void UpdateViewTextWithEntityType(EntityType entityTypeToArrive)
        {
            memDescription.Text = SetMemoBoxText(entityTypeToArrive);
            dlgTitle.Description = SetDialogTitleText(entityTypeToArrive);
        }

        private string SetDialogTitleText(EntityType entityTypeToArrive)
        {
            var entityType = DetermineEntityType(entityTypeToArrive);
            return string.Format("Arrive all pre-arrival declarations associated with this {0}", entityType);
        }

        private string SetMemoBoxText(EntityType entityTypeToArrive)
        {
            string entityType = DetermineEntityType(entityTypeToArrive);
            return ConstructDisplayText(entityType);
        }

        /// <summary>
        /// Only Job, Shipment and Consolidation are supported; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string DetermineEntityType(EntityType entityTypeToArrive)
        {
            switch (entityTypeToArrive)
            {
                case EntityType.Job:
                    return "job";
                case EntityType.Shipment:
                    return "shipment";
                case EntityType.Consolidation:
                    return "consolidation";
                default:
                    throw new ArgumentOutOfRangeException("entityTypeToArrive", entityTypeToArrive, "Unable to determine identity type");
            }
        }


        private string ConstructDisplayText(string entityTypeToDisplay)
        {
            var text = new StringBuilder();
            text.Append("This will send arrival messages for all pre-arrival declarations associated with this ");
            text.Append(string.Format("{0}. ", entityTypeToDisplay));
            text.Append("The process will run in the background and may take some time to complete.\r\n\r\nPlease ensure the details for Box 21 (Transport Country and Identity) are completed below.");

            return text.ToString();
        }

        #endregion

        #region IView implementations

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            // Requested, minimum and maximum sizes are all 463 by 310, so the host window has a
            // fixed size.
            viewInfo.Add("info://requestedSize", new Size(463, 310));
            viewInfo.Add("info://minimumSize", new Size(463, 310));
            viewInfo.Add("info://maximumSize", new Size(463, 310));
            viewInfo.Add("info://useMaximumSize", true);
            viewInfo.Add("info://caption", "Arrive Declarations");
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://processesPreArrivalDeclarationsView");
       
            return viewInfo;
        }

        /// <summary>
        /// Detaches the two lookup binders from the country box. UnbindControls leaves them in
        /// place.
        /// </summary>
        public void HostClosed()
        {
            ButtonEditButtonClickedCommandBinder.Unbind(beTransportCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beTransportCountry);
        }

        #endregion
    }
}
