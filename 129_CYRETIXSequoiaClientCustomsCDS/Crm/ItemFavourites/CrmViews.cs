// Written for the build: the CRM views CdsModule registers and no file holds (see HostPanelView.cs).
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    /// <summary>
    /// Page view that hosts a list view supplied by the presenter in a panel filling the whole
    /// control.
    /// </summary>
    public class ItemFavouritesView : BaseAsynchronousDataView, IItemFavouritesView
    {
        private IItemFavouritesPresenter m_Presenter;
        private readonly Panel pnlList = new Panel { Dock = DockStyle.Fill };

        public ItemFavouritesView(IUnityContainer unityContainer) : base(unityContainer) { Controls.Add(pnlList); }

        /// <summary>
        /// The hosted view arrives untyped and is passed on to HostPanel.Host together with the
        /// fill panel.
        /// </summary>
        public void SetListView(object viewToHost) { HostPanel.Host(pnlList, viewToHost); }
        public void SetPresenter(IItemFavouritesPresenter presenter) { m_Presenter = presenter; }
    }

    public class ItemFavouritesDialogView : UserControl, IItemFavouritesDialogView
    {
        private IItemFavouritesDialogPresenter m_Presenter;
        private CdsDeclarationItemFavouriteViewObject m_ViewObject;
        /// <summary>
        /// Each panel is created and named through HostPanel.Add in the constructor and is later
        /// filled by the matching Set...Control method.
        /// </summary>
        private readonly Panel m_CommodityCodes, m_ProcedureCodes, m_CommodityAdditionalCodesList, m_ProcedureCodesList;

        public ItemFavouritesDialogView()
        {
            m_ProcedureCodesList = HostPanel.Add(this, "pnlProcedureCodesList");
            m_CommodityAdditionalCodesList = HostPanel.Add(this, "pnlCommodityAdditionalCodesList");
            m_ProcedureCodes = HostPanel.Add(this, "pnlProcedureCodes");
            m_CommodityCodes = HostPanel.Add(this, "pnlCommodityCodes");
        }

        public void SetBindingSource(CdsDeclarationItemFavouriteViewObject viewObject) { m_ViewObject = viewObject; }
        public void SetPresenter(IItemFavouritesDialogPresenter presenter) { m_Presenter = presenter; }
        public void SetCommodityCodesControl(object control) { HostPanel.Host(m_CommodityCodes, control); }
        public void SetProcedureCodesControl(object control) { HostPanel.Host(m_ProcedureCodes, control); }

        /// <summary>
        /// Written only through HandleItemFavouriteType, so the presenter decides which kind of
        /// favourite the dialog is showing.
        /// </summary>
        public ItemFavouriteTypeEnum ItemFavouriteType { get; private set; }
        public void HandleItemFavouriteType(ItemFavouriteTypeEnum itemFavouriteType) { ItemFavouriteType = itemFavouriteType; }

        public void SetCommodityAdditionalCodesListControl(IExpandingItemListView view) { HostPanel.Host(m_CommodityAdditionalCodesList, view); }
        public void SetProcedureCodesListControl(IExpandingItemListView view) { HostPanel.Host(m_ProcedureCodesList, view); }
        /// <summary>
        /// Hides Control.Validate. ValidateChildren runs validation on all child controls and
        /// returns false if any of them fails, so the caller gets one pass or fail result for the
        /// whole dialog.
        /// </summary>
        public new bool Validate() { return ValidateChildren(); }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    /// <summary>
    /// Dialog view for CRM additional information. It keeps the view object and presenter handed to
    /// it, and its Validate reports whether all child controls validate.
    /// </summary>
    public class CrmAdditionalInformationDialogView : UserControl, ICrmAdditionalInformationDialogView
    {
        private ICrmAdditionalInformationDialogPresenter m_Presenter;
        private CrmCdsAdditionalInformationViewObject m_ViewObject;

        public void SetBindingSource(CrmCdsAdditionalInformationViewObject viewObject) { m_ViewObject = viewObject; }
        public void SetPresenter(ICrmAdditionalInformationDialogPresenter presenter) { m_Presenter = presenter; }
        public new bool Validate() { return ValidateChildren(); }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
    /// <summary>
    /// Dialog view for an additional reference. It stores its view object and presenter and
    /// validates its child controls as one.
    /// </summary>
    public class AdditionalReferenceDialogView : UserControl, IAdditionalReferenceDialogView
    {
        private IAdditionalReferenceDialogPresenter m_Presenter;
        private AdditionalReferenceViewObject m_ViewObject;

        public void SetBindingSource(AdditionalReferenceViewObject viewObject) { m_ViewObject = viewObject; }
        public void SetPresenter(IAdditionalReferenceDialogPresenter presenter) { m_Presenter = presenter; }
        public new bool Validate() { return ValidateChildren(); }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.DialogEditor
{
    public class AccountRelationshipDialogView : UserControl, IAccountRelationshipDialogView
    {
        private IAccountRelationshipDialogPresenter m_Presenter;
        private AccountRelationshipDialogViewObject m_ViewObject;
        /// <summary>
        /// One host panel for each party (exporter, importer, customer, seller, buyer). Each is
        /// filled by the presenter through the matching Set...Control method.
        /// </summary>
        private readonly Panel m_Exporter, m_Importer, m_Customer, m_Seller, m_Buyer;

        public AccountRelationshipDialogView()
        {
            m_Buyer = HostPanel.Add(this, "pnlBuyer");
            m_Seller = HostPanel.Add(this, "pnlSeller");
            m_Customer = HostPanel.Add(this, "pnlCustomer");
            m_Importer = HostPanel.Add(this, "pnlImporter");
            m_Exporter = HostPanel.Add(this, "pnlExporter");
        }

        public void SetBindingSource(AccountRelationshipDialogViewObject viewObject) { m_ViewObject = viewObject; }
        public void SetExporterControl(object control) { HostPanel.Host(m_Exporter, control); }
        public void SetImporterControl(object control) { HostPanel.Host(m_Importer, control); }
        public void SetCustomerControl(object control) { HostPanel.Host(m_Customer, control); }
        public void SetSellerControl(object control) { HostPanel.Host(m_Seller, control); }
        public void SetBuyerControl(object control) { HostPanel.Host(m_Buyer, control); }
        public void SetPresenter(IAccountRelationshipDialogPresenter presenter) { m_Presenter = presenter; }
        public new bool Validate() { return ValidateChildren(); }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor
{
    /// <summary>
    /// Main page view for client relationships: a relationship list above a fixed-height summary
    /// area.
    /// </summary>
    public class ClientRelationshipsMainPageMainPageView : BaseAsynchronousDataView, IClientRelationshipsMainPageView
    {
        private IClientRelationshipMainPagePresenter m_Presenter;
        private readonly Panel pnlList = new Panel { Dock = DockStyle.Fill };
        private readonly Panel pnlSummary = new Panel { Dock = DockStyle.Bottom, Height = 120 };

        public ClientRelationshipsMainPageMainPageView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // WinForms docks the most recently added control first. pnlSummary, added second,
            // therefore takes the bottom 120 pixels before pnlList fills what remains. Swapping
            // the two Add calls would let the list cover the summary.
            Controls.Add(pnlList);
            Controls.Add(pnlSummary);
        }

        /// <summary>
        /// The presenter is also handed to the base view as BaseHostPresenter, which this view's
        /// siblings do not do.
        /// </summary>
        public void SetPresenter(IClientRelationshipMainPagePresenter presenter) { m_Presenter = presenter; BaseHostPresenter = presenter; }
        public void SetListView(object accountRelationshipListView) { HostPanel.Host(pnlList, accountRelationshipListView); }
        public void SetSummaryView(object accountRelationshipSummaryView) { HostPanel.Host(pnlSummary, accountRelationshipSummaryView); }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults
{
    public class DeclarationDefaultsView : BaseAsynchronousDataView, IDeclarationDefaultsView
    {
        private IDeclarationDefaultsPresenter m_Presenter;
        private DeclarationDefaultViewObject m_ViewObject;
        /// <summary>
        /// Starts as true, so the default declaration type controls count as editable until the
        /// presenter says otherwise.
        /// </summary>
        private bool m_DefaultDeclarationTypeEditable = true;
        private bool m_UccGuaranteeReadOnly;

        public DeclarationDefaultsView(IUnityContainer unityContainer) : base(unityContainer) { }

        public void SetPresenter(IDeclarationDefaultsPresenter presenter) { m_Presenter = presenter; }
        public void SetBindingSource(DeclarationDefaultViewObject viewObject) { m_ViewObject = viewObject; }
        public new bool Validate() { return ValidateChildren(); }
        public void ToggleEditabilityOfDefaultDeclarationTypeControls(bool isEditable) { m_DefaultDeclarationTypeEditable = isEditable; }
        /// <summary>
        /// The parameter is stored as given, so true means read-only here. This is the opposite
        /// sense to the flag set by the method above.
        /// </summary>
        public void ToggleUccGuaranteeControlEditability(bool isReadOnly) { m_UccGuaranteeReadOnly = isReadOnly; }
    }
}
