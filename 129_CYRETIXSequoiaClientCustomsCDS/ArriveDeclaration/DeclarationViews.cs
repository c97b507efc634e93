// Written for the build: the declaration views CdsModule registers and no file holds (see HostPanelView.cs).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.ArriveDeclaration
{
    /// <summary>
    /// Stores the presenter and the arrive view object it is given. Its caption is the movement
    /// reference number.
    /// </summary>
    public class ArriveDeclarationView : BaseAsynchronousDataView, IArriveDeclarationView
    {
        private IArriveDeclarationPresenter m_Presenter;
        private ArriveNonInventoryLinkedDeclarationViewObject m_ViewObject;

        /// <summary>
        /// The Unity container is passed to the base view.
        /// </summary>
        public ArriveDeclarationView(IUnityContainer unityContainer) : base(unityContainer) { }

        public void SetPresenter(IArriveDeclarationPresenter presenter) { m_Presenter = presenter; }
        public void SetCaption(string movementReferenceNumber) { Text = movementReferenceNumber; }
        public void SetBindingSource(ArriveNonInventoryLinkedDeclarationViewObject viewObject) { m_ViewObject = viewObject; }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.GoodsLocationEditor
{
    public class CdsGoodsLocationView : BaseAsynchronousDataView, ICdsGoodsLocationView
    {
        private ICdsGoodsLocationPresenter m_Presenter;
        private CdsGoodsLocationViewObject m_ViewObject;
        private EditMode m_EditMode;

        public CdsGoodsLocationView(IUnityContainer unityContainer) : base(unityContainer) { }

        /// <summary>
        /// The presenter is kept both here and as BaseHostPresenter, so the base class and
        /// HostClosing below use the same object.
        /// </summary>
        public void SetPresenter(ICdsGoodsLocationPresenter presenter) { m_Presenter = presenter; BaseHostPresenter = presenter; }
        /// <summary>
        /// Hides the control's own Validate and reports instead whether all child controls pass
        /// their validation.
        /// </summary>
        public new bool Validate() { return ValidateChildren(); }
        public void SetBindingSource(CdsGoodsLocationViewObject viewObject) { m_ViewObject = viewObject; }
        public void SetEditMode(EditMode editMode) { m_EditMode = editMode; }
        /// <summary>
        /// Closing events go straight to the presenter, so SetPresenter must run before the host
        /// closes. The cancel flag is passed by reference so that the presenter can keep the host
        /// open.
        /// </summary>
        public void HostClosing(ref bool cancel) { m_Presenter.HostClosing(ref cancel); }
        public void HostClosed() { m_Presenter.HostClosed(); }

        /// <summary>
        /// The host reads these two entries to identify the view type and to title it as "Goods
        /// Location".
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var retVal = new ViewInfo();
            retVal.Add("info://viewTypeName", "view://cdsGoodsLocationView");
            retVal.Add("info://caption", "Goods Location");
            return retVal;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.C21
{
    /// <summary>
    /// Hosts the C21 import declaration's sub-controls, each in a panel named after its section.
    /// Several interface members are empty because this view has no matching controls.
    /// </summary>
    public class CdsC21ImportDeclarationView : UserControl, ICdsC21DeclarationHeaderView
    {
        private ICdsC21DeclarationHeaderPresenter m_Presenter;
        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Maps a panel name to the panel created for it, so each section gets exactly one panel
        /// however often its setter is called.
        /// </summary>
        private readonly Dictionary<string, Panel> m_Panels = new Dictionary<string, Panel>();

        private void Host(string name, object control)
        {
            Panel panel;
            // The first call for a name creates the panel through HostPanel.Add and caches it.
            // Later calls reuse it, so a repeated Set call re-hosts into the same panel instead of
            // stacking a new one.
            if (!m_Panels.TryGetValue(name, out panel)) m_Panels[name] = panel = HostPanel.Add(this, name);
            HostPanel.Host(panel, control);
        }

        public void SetPresenter(ICdsC21DeclarationHeaderPresenter presenter) { m_Presenter = presenter; }
        public void SetBindingSource(CdsDeclarationViewObject viewObject) { m_ViewObject = viewObject; }
        /// <summary>
        /// Setting Enabled to false also disables every child control, so one flag switches the
        /// whole declaration between editable and read-only.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable) { Enabled = isEditable; }
        public void SetBadgeReadOnly() { }
        public void SetupTemplateControls() { }
        public void SetDeclarationTypeReadOnly() { }
        public void HideWarehouseSiteControls() { }
        public void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames) { }
        public new bool Validate() { return ValidateChildren(); }
        public void SetExporterControl(object control) { Host("pnlExporter", control); }
        public void SetImporterControl(object control) { Host("pnlImporter", control); }
        public void SetDeclarantControl(object control) { Host("pnlDeclarant", control); }
        public void SetRepresentativeControl(object control) { Host("pnlRepresentative", control); }
        public void SetProcedureCodesControl(object control) { Host("pnlProcedureCodes", control); }
        public void SetProcedureCodesListControl(object control) { Host("pnlProcedureCodesList", control); }
        /// <summary>
        /// List controller views are hosted in the same way as plain controls, under their own
        /// panel names.
        /// </summary>
        public void SetTaxlineListControl(IExpandableListControllerView listView) { Host("pnlTaxlineList", listView); }
        public void SetPreviousDocumentListControl(IExpandableListControllerView listView) { Host("pnlPreviousDocumentList", listView); }
        public void SetAdditionalInformationListControl(IExpandableListControllerView listView) { Host("pnlAdditionalInformationList", listView); }
        public void SetDocumentsCertificatesAndAuthorisationsListControl(IExpandableListControllerView listView) { Host("pnlDocumentsList", listView); }
        public void SetPackageListControl(IExpandableListControllerView listView) { Host("pnlPackageList", listView); }
        public void SetAuthorisationHolderListControl(IExpandableListControllerView listView) { Host("pnlAuthorisationHolderList", listView); }
        public void SetGuaranteeListControl(IExpandableListControllerView listView) { Host("pnlGuaranteeList", listView); }
        public void SetContainerListControl(IExpandableListControllerView listView) { Host("pnlContainerList", listView); }
        public void SetGoodsLocationControl(object control) { Host("pnlGoodsLocation", control); }
        /// <summary>
        /// Teardown drops only the view object. Panels and presenter stay in place.
        /// </summary>
        public void Teardown() { m_ViewObject = null; }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    using CYRETIX.Sequoia.Client.Interface.Errors;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Shows a title, a description and a read-only grid of errors for the error presenter.
    /// </summary>
    public class ErrorAdditionalInformationView : UserControl, IErrorAdditionalInformationView
    {
        private IErrorAdditionalInformationPresenter m_Presenter;
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top };
        private readonly Label lblDescription = new Label { Dock = DockStyle.Top };
        private readonly DataGridView grdErrors = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };

        /// <summary>
        /// The grid is added first and the two labels after it. WinForms docks the last-added
        /// control first, so the title sits at the very top, the description below it, and the grid
        /// fills the remaining space.
        /// </summary>
        public ErrorAdditionalInformationView()
        {
            Controls.Add(grdErrors);
            Controls.Add(lblDescription);
            Controls.Add(lblTitle);
        }

        /// <summary>
        /// The grid binds to the view object's error binding source, so a null view object throws
        /// here.
        /// </summary>
        public void SetBindingSource(ErrorViewObject viewObject) { grdErrors.DataSource = viewObject.ErrorsBindingSource; }
        public void SetPresenter(IErrorAdditionalInformationPresenter additionalInformationPresenter) { m_Presenter = additionalInformationPresenter; }
        public void SetHeader(string title, string description) { lblTitle.Text = title; lblDescription.Text = description; }
        public void SetCaption(string caption) { Text = caption; }
    }

    public class ErrorAdditionalInformationPresenter : IErrorAdditionalInformationPresenter
    {
        /// <summary>
        /// Wires itself to the view during construction, so the view has its presenter before
        /// SetupPresenter runs.
        /// </summary>
        public ErrorAdditionalInformationPresenter(IErrorAdditionalInformationView view, IDelegateCommandFactory commandFactory)
        {
            View = view;
            // The close command closes the form that contains the view. If the view is not a
            // Control or is not on a form, the null-conditional calls make it do nothing.
            CloseViewCommand = commandFactory.CreateDelegateCommand<object>(o => (View as Control)?.FindForm()?.Close());
            View.SetPresenter(this);
        }

        public IErrorAdditionalInformationView View { get; set; }
        public ICommand CloseViewCommand { get; }

        /// <summary>
        /// Sets caption, then header, then wraps the data's errors in a new ErrorViewObject for the
        /// grid, so each call replaces the previous error list.
        /// </summary>
        public void SetupPresenter(ErrorPresenterDataObject data)
        {
            View.SetCaption(data.Caption);
            View.SetHeader(data.Title, data.Description);
            View.SetBindingSource(new ErrorViewObject(data.Errors));
        }

        public void HostClosed() { }
    }
}
