// Written for the build: the safety and security views CdsModule registers and no file holds (see HostPanelView.cs).
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Header
{
    public class SafetyAndSecurityDeclarationHeaderView : UserControl, ISafetyAndSecurityDeclarationHeaderView
    {
        private ISafetyAndSecurityDeclarationHeaderPresenter m_Presenter;
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;
        private bool m_TraderReferenceReadOnly;
        /// <summary>
        /// Each field is a top-docked panel that holds one control handed in by the presenter.
        /// </summary>
        private readonly Panel m_Consignee, m_Consignor, m_PersonLodgingEns, m_Carrier, m_NotifierParty, m_RoutingCountries, m_Seals;

        public SafetyAndSecurityDeclarationHeaderView()
        {
            // WinForms docks the last added control first, so panels are added in reverse.
            // Consignee ends up at the top and seals at the bottom: consignee, consignor, person
            // lodging, carrier, notifier, routing countries, seals.
            m_Seals = HostPanel.Add(this, "pnlSeals");
            m_RoutingCountries = HostPanel.Add(this, "pnlRoutingCountries");
            m_NotifierParty = HostPanel.Add(this, "pnlNotifierParty");
            m_Carrier = HostPanel.Add(this, "pnlCarrier");
            m_PersonLodgingEns = HostPanel.Add(this, "pnlPersonLodgingEns");
            m_Consignor = HostPanel.Add(this, "pnlConsignor");
            m_Consignee = HostPanel.Add(this, "pnlConsignee");
        }

        public void SetupPresenter(ISafetyAndSecurityDeclarationHeaderPresenter presenter) { m_Presenter = presenter; }
        public void SetBindingSource(SafetyAndSecurityDeclarationViewObject viewObject) { m_ViewObject = viewObject; }
        /// <summary>
        /// Each setter replaces whatever its panel held. A value that is not a Control, including
        /// null, leaves the panel empty, and the removed controls are not disposed here.
        /// </summary>
        public void SetConsigneeControl(object control) { HostPanel.Host(m_Consignee, control); }
        public void SetConsignorControl(object control) { HostPanel.Host(m_Consignor, control); }
        public void SetPersonLodgingEnsControl(object control) { HostPanel.Host(m_PersonLodgingEns, control); }
        public void SetCarrierControl(object control) { HostPanel.Host(m_Carrier, control); }
        public void SetNotifierPartyControl(object control) { HostPanel.Host(m_NotifierParty, control); }
        public void SetRoutingCountriesListControl(IExpandableListControllerView routingCountriesListControllerView) { HostPanel.Host(m_RoutingCountries, routingCountriesListControllerView); }
        public void SetSealsListControl(IExpandableListControllerView sealsListControllerView) { HostPanel.Host(m_Seals, sealsListControllerView); }
        /// <summary>
        /// Teardown drops only the view object reference. Controls already hosted stay in their
        /// panels.
        /// </summary>
        public void Teardown() { m_ViewObject = null; }
        public void SetTraderReferenceReadOnly() { m_TraderReferenceReadOnly = true; }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Item
{
    public class SafetyAndSecurityDeclarationItemView : UserControl, ISafetyAndSecurityDeclarationItemView
    {
        private ISafetyAndSecurityDeclarationItemPresenter m_Presenter;
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;
        private readonly Panel m_ItemSummary, m_Consignor, m_Consignee, m_NotifyParty, m_ProducedDocuments, m_Packages, m_SpecialMentions, m_Containers;

        public SafetyAndSecurityDeclarationItemView()
        {
            // Added in reverse for the same docking reason. The item summary shows at the top and
            // containers at the bottom.
            m_Containers = HostPanel.Add(this, "pnlContainers");
            m_SpecialMentions = HostPanel.Add(this, "pnlSpecialMentions");
            m_Packages = HostPanel.Add(this, "pnlPackages");
            m_ProducedDocuments = HostPanel.Add(this, "pnlProducedDocuments");
            m_NotifyParty = HostPanel.Add(this, "pnlNotifyParty");
            m_Consignee = HostPanel.Add(this, "pnlConsignee");
            m_Consignor = HostPanel.Add(this, "pnlConsignor");
            m_ItemSummary = HostPanel.Add(this, "pnlItemSummary");
        }

        public void SetPresenter(ISafetyAndSecurityDeclarationItemPresenter presenter) { m_Presenter = presenter; }
        public void SetItemSummaryControl(object control) { HostPanel.Host(m_ItemSummary, control); }
        public void SetConsignorControl(object control) { HostPanel.Host(m_Consignor, control); }
        public void SetConsigneeControl(object control) { HostPanel.Host(m_Consignee, control); }
        public void SetNotifyPartyControl(object control) { HostPanel.Host(m_NotifyParty, control); }
        /// <summary>
        /// Hides Control.Validate and returns ValidateChildren. That validates every child control
        /// and gives false if any of them fails.
        /// </summary>
        public new bool Validate() { return ValidateChildren(); }
        public void SetDataSource(SafetyAndSecurityDeclarationViewObject viewObject) { m_ViewObject = viewObject; }
        public void Teardown() { m_ViewObject = null; }
        public void SetProducedDocumentsListControl(IExpandableListControllerView view) { HostPanel.Host(m_ProducedDocuments, view); }
        public void SetPackagesListControl(IExpandableListControllerView view) { HostPanel.Host(m_Packages, view); }
        public void SetSpecialMentionsListControl(IExpandableListControllerView view) { HostPanel.Host(m_SpecialMentions, view); }
        public void SetContainersListControl(IExpandableListControllerView view) { HostPanel.Host(m_Containers, view); }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog
{
    public class SafetyAndSecurityDeclarationReportsDialogView : BaseAsynchronousDataView, ISafetyAndSecurityDeclarationReportsDialogView
    {
        private ISafetyAndSecurityDeclarationReportsDialogPresenter m_Presenter;
        /// <summary>
        /// The report list is added first with Fill. Because it is docked last, it takes only the
        /// space left above the three bottom-docked buttons.
        /// </summary>
        private readonly Panel pnlReportList = new Panel { Dock = DockStyle.Fill };
        private readonly Button btnNewReport = new Button { Text = "New Report", Dock = DockStyle.Bottom };
        private readonly Button btnViewPrint = new Button { Text = "View/Print", Dock = DockStyle.Bottom };
        private readonly Button btnEmail = new Button { Text = "Email", Dock = DockStyle.Bottom };

        public SafetyAndSecurityDeclarationReportsDialogView(IUnityContainer unityContainer) : base(unityContainer)
        {
            Controls.Add(pnlReportList);
            // Buttons docked at the bottom stack upward in reverse order of adding. Email sits
            // lowest, then View/Print, then New Report.
            Controls.Add(btnNewReport);
            Controls.Add(btnViewPrint);
            Controls.Add(btnEmail);
            // The handlers read m_Presenter at click time, so SetPresenter must run before any
            // button is clicked.
            btnNewReport.Click += (s, e) => m_Presenter.NewReportCommand.Execute(null);
            btnViewPrint.Click += (s, e) => m_Presenter.ViewPrintCommand.Execute(null);
            btnEmail.Click += (s, e) => m_Presenter.EmailCommand.Execute(null);
        }

        public void SetPresenter(ISafetyAndSecurityDeclarationReportsDialogPresenter presenter)
        {
            m_Presenter = presenter;
            // The presenter is also set as the base view's host presenter, so the base class works
            // with the same object.
            BaseHostPresenter = presenter;
        }

        public void SetGrid(object gridToHost) { HostPanel.Host(pnlReportList, gridToHost); }
        public void DisableNewReportButton() { btnNewReport.Enabled = false; }
        /// <summary>
        /// Toggling sets Visible and Enabled together. So Toggle(true) also undoes an earlier
        /// DisableNewReportButton.
        /// </summary>
        public void ToggleNewReportButton(bool isVisible) { btnNewReport.Visible = isVisible; btnNewReport.Enabled = isVisible; }

        public IViewInfo GetViewInfo()
        {
            ViewInfo retVal = new ViewInfo();
            retVal.Add("info://viewTypeName", "view://safetyAndSecurityDeclarationReportsDialogView");
            retVal.Add("info://caption", Resources.CdsDeclarationReportsCaption);
            // Sent as a property bag of keyed entries. It asks for a 518 by 289 window shown in
            // the taskbar, with the caption taken from resources.
            retVal.Add("info://requestedSize", new Size(518, 289));
            retVal.Add("info://showInTaskBar", true);
            return retVal;
        }

        /// <summary>
        /// Closing the host is passed on to the presenter.
        /// </summary>
        public void HostClosed() { m_Presenter.HostClosed(); }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Job
{
    public class SafetyAndSecurityDeclarationSummaryView : JobTaskViewBase, IImportCustomsActionSummaryView
    {
        private readonly Label dblLocalReferenceNumber = new Label { Dock = DockStyle.Top };
        private readonly Label dblMovementReferenceNumber = new Label { Dock = DockStyle.Top };
        private readonly Label dblStatus = new Label { Dock = DockStyle.Top };

        public SafetyAndSecurityDeclarationSummaryView()
        {
            // Labels are added in reverse for top docking. Top to bottom they read local
            // reference, movement reference, status.
            Controls.Add(dblStatus);
            Controls.Add(dblMovementReferenceNumber);
            Controls.Add(dblLocalReferenceNumber);
        }

        public IImportCustomsActionPresenter Presenter { get; set; }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Existing bindings are cleared first, because WinForms rejects a second binding to
            // the same Text property. That makes repeated calls with a new binding source safe.
            foreach (var label in new[] { dblLocalReferenceNumber, dblMovementReferenceNumber, dblStatus }) label.DataBindings.Clear();
            dblLocalReferenceNumber.DataBindings.Add("Text", bindingSource, "LocalReferenceNumber");
            dblMovementReferenceNumber.DataBindings.Add("Text", bindingSource, "MovementReferenceNumber");
            dblStatus.DataBindings.Add("Text", bindingSource, "Status");
        }

        /// <summary>
        /// The context menu request is accepted and does nothing, whatever the value of setUndo.
        /// </summary>
        public void SetContextMenu(bool setUndo) { }
    }
}
