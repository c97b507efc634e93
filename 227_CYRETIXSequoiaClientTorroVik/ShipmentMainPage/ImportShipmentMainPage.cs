// Written for the build: the ocean import shipment list (page and summary presenters) and the summary views of the road and ocean
// import shipment lists that TorroVikModule registers; no file of the commit declares them. The ocean list is the road import list
// (RoadImportShipmentMainPagePresenter / RoadImportShipmentMainSummaryPresenter) with its own summary, grid and captions; the
// summary views show the shipment selected in the list.
namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
    using CYRETIX.Sequoia.Client.TorroVik.Constants;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Controls.WinForms;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Resources = CYRETIX.Sequoia.Client.TorroVik.Properties.Resources;

    /// <summary>
    /// Keeps all of the road import page behaviour and passes the base class the ocean summary
    /// presenter URI, the ocean grid builder name and the two ocean captions. It adds no overrides.
    /// </summary>
    public class OceanImportShipmentMainPagePresenter : RoadImportShipmentMainPagePresenter
    {
        /// <summary>
        /// The base constructor takes the same services in the same order, followed by the four
        /// ocean-specific values. Reordering the last four would mix up the URI, grid name and
        /// captions.
        /// </summary>
        public OceanImportShipmentMainPagePresenter(ISplitViewControl<IShipmentMainPagePresenter> view,
            IGridPresenter<ShipmentListViewObject> listPresenter, IPersistenceControllerService persistenceControllerService,
            IEventAggregator eventAggregator, IUnityContainer unityContainer, IMessageBoxService messageBoxService,
            IEventPublicationService eventPublicationService, IAuthorisationService authorisationService, IBindingSourceManagerFactory bindingSourceManagerFactory,
            ILiveListBindingSourceManagerBehaviour<IShipmentListItem, ShipmentListViewObject> liveListBindingManagerBehaviour, IDomainEntitiesProvider domainEntitiesProvider)
            : base(view, listPresenter, persistenceControllerService, eventAggregator, unityContainer, messageBoxService, eventPublicationService, authorisationService,
                   bindingSourceManagerFactory, liveListBindingManagerBehaviour, domainEntitiesProvider,
                   ModuleConstants.OceanImportShipmentMainSummaryPresenterUri, GridBuilderNames.OceanImportShipmentListGridBuilderName,
                   Resources.OceanImportShipmentMainViewCaption, Resources.OceanImportShipmentNavigationBarCaption)
        {
        }
    }

    /// <summary>
    /// Differs from the road summary presenter only in the summary view URI it hands to the base
    /// class.
    /// </summary>
    public class OceanImportShipmentMainSummaryPresenter : RoadImportShipmentMainSummaryPresenter
    {
        public OceanImportShipmentMainSummaryPresenter(ISettingsService userSettingService, IUnityContainer unityContainer)
            : base(userSettingService, unityContainer, ModuleConstants.OceanImportShipmentMainSummaryViewUri)
        {
        }
    }

    /// <summary>
    /// Adds nothing to the base class, and neither does the ocean view below; the two differ only
    /// as types.
    /// </summary>
    public class RoadImportShipmentSummaryView : ImportShipmentMainSummaryView
    {
    }

    public class OceanImportShipmentMainSummaryView : ImportShipmentMainSummaryView
    {
    }

    /// <summary>The shipment selected in an import shipment list: reference, type, category, parties and goods.</summary>
    public abstract class ImportShipmentMainSummaryView : UserControl, IImportShipmentMainSummaryView
    {
        /// <summary>
        /// Each entry serves both as the caption text and as the property name bound on the list
        /// item. Entry i pairs with m_Values[i], so adding a field needs a property of that name on
        /// the bound items.
        /// </summary>
        private static readonly string[] Fields = { "ShipmentReference", "ShipmentTypeDescription", "ShipmentCategoryDescription", "ConsignorName", "ConsigneeName", "GoodsDescription" };
        /// <summary>
        /// Two columns: the table fills row by row in add order, so each caption label is followed
        /// by its value label.
        /// </summary>
        private readonly TableLayoutPanel m_Layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "layout" };
        private readonly Label[] m_Values = new Label[Fields.Length];
        private IBindingList m_DataSource;

        /// <summary>
        /// Each pass adds a caption and then its value, which keeps every pair on one row. Six
        /// fields give six rows.
        /// </summary>
        protected ImportShipmentMainSummaryView()
        {
            for (int i = 0; i < Fields.Length; i++)
            {
                m_Values[i] = new Label { AutoSize = true, Name = "lbl" + Fields[i] };
                m_Layout.Controls.Add(new Label { Text = Fields[i], AutoSize = true });
                m_Layout.Controls.Add(m_Values[i]);
            }
            Controls.Add(m_Layout);
            Size = new Size(600, 160);
        }

        public IImportShipmentMainSummaryPresenter ImportPresenter { get; set; }

        /// <summary>
        /// Binding to the list itself ties each label to the list's current item, so the labels
        /// follow the row selected in the list.
        /// </summary>
        public IBindingList DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                for (int i = 0; i < Fields.Length; i++)
                {
                    // Old bindings are cleared first; adding a second Text binding to a label that
                    // already has one throws. With a null list, the labels are left unbound.
                    m_Values[i].DataBindings.Clear();
                    if (value != null)
                        m_Values[i].DataBindings.Add("Text", value, Fields[i], true);
                }
            }
        }
    }
}
