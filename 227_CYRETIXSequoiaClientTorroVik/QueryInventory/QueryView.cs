// Written for the build: the CCS-UK query page TorroVikModule registers for IQueryView; no file of the commit declares it.
// The user types the consignment (shed, location, air waybill prefix, master, house, split) and presses Query: the view hands a
// ConsignmentReference to the presenter's AddQueryCommand. The results show as tabs of its own region (QueryCcsukResultRegionName)
// in a region manager scoped to the page; Close Tab runs CloseActiveTabCommand.
namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Builds the query page in code: a top strip of six qualifier boxes with Query and Close Tab
    /// buttons, and a tab control below that hosts the result tabs. The Presenter property must be
    /// set before either button is clicked, because both click handlers call through it.
    /// </summary>
    public class QueryView : UserControl, IQueryView
    {
        /// <summary>
        /// Each MaxLength matches the length that ConsignmentReference.IsValid requires for that
        /// qualifier: shed 3, location 3, prefix 3, master 8, house 8, split 2.
        /// </summary>
        private readonly TextBox txtShedCode = new TextBox { Width = 40, MaxLength = 3, Name = "txtShedCode" };
        private readonly TextBox txtLocation = new TextBox { Width = 40, MaxLength = 3, Name = "txtLocation" };
        private readonly TextBox txtPrefix = new TextBox { Width = 40, MaxLength = 3, Name = "txtPrefix" };
        private readonly TextBox txtMaster = new TextBox { Width = 80, MaxLength = 8, Name = "txtMaster" };
        private readonly TextBox txtHouse = new TextBox { Width = 80, MaxLength = 8, Name = "txtHouse" };
        private readonly TextBox txtSplit = new TextBox { Width = 30, MaxLength = 2, Name = "txtSplit" };
        /// <summary>
        /// The tab control is the host of the page's result region (attached in the constructor),
        /// so each result view added to that region shows as a tab.
        /// </summary>
        private readonly XtraTabControl tabResults = new XtraTabControl { Dock = DockStyle.Fill, Name = "tabResults" };
        private IQueryPresenter m_Presenter;

        public QueryView(IRegionManager regionManager)
        {
            var queryPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Name = "queryPanel" };
            foreach (var field in new[] { txtShedCode, txtLocation, txtPrefix, txtMaster, txtHouse, txtSplit })
                queryPanel.Controls.Add(field);
            var btnQuery = new SimpleButton { Text = "Query", Width = 75, Name = "btnQuery" };
            var btnCloseTab = new SimpleButton { Text = "Close Tab", Width = 75, Name = "btnCloseTab" };
            // The reference is read from the boxes at the moment of the click, so whatever is
            // typed at that moment is what gets queried.
            btnQuery.Click += (s, e) => m_Presenter.AddQueryCommand.Execute(CurrentReference());
            btnCloseTab.Click += (s, e) => m_Presenter.CloseActiveTabCommand.Execute(null);
            queryPanel.Controls.Add(btnQuery);
            queryPanel.Controls.Add(btnCloseTab);
            // The tab control is added before the query panel, so it docks last and fills the
            // space left under the top-docked panel. Swapping these two adds would let the tabs
            // run underneath the panel.
            Controls.Add(tabResults);
            Controls.Add(queryPanel);
            Size = new Size(800, 500);
            Text = "Query CCS-UK";
            Name = "QueryView";

            // The page gets its own region manager, so that every open query page can attach a
            // result region under the same name without clashing with the others.
            RegionManager = regionManager.CreateRegionManager();
            RegionManager.AttachNewRegion(tabResults, Constants.RegionNames.QueryCcsukResultRegionName);
        }

        /// <summary>
        /// The property is write-only; the presenter sets it on the view.
        /// </summary>
        public IQueryPresenter Presenter
        {
            set { m_Presenter = value; }
        }

        public IRegionManager RegionManager { get; private set; }

        /// <summary>
        /// Clears only house and split. Shed, location, prefix and master stay filled, so the next
        /// query on the same master needs only a new house.
        /// </summary>
        public void ResetAirWaybillControls()
        {
            txtHouse.Text = string.Empty;
            txtSplit.Text = string.Empty;
        }

        /// <summary>
        /// All six boxes are overwritten; a null qualifier leaves its box empty.
        /// </summary>
        public void SetQueryControls(ConsignmentReference consignmentReference)
        {
            txtShedCode.Text = consignmentReference.ShedCode;
            txtLocation.Text = consignmentReference.Location;
            txtPrefix.Text = consignmentReference.Prefix;
            txtMaster.Text = consignmentReference.Master;
            txtHouse.Text = consignmentReference.House;
            txtSplit.Text = consignmentReference.Split;
        }

        /// <summary>
        /// Trimmed text is used, so a box holding only spaces gives an empty string. IsValid treats
        /// an empty string as absent, which is an error only for prefix and master.
        /// </summary>
        private ConsignmentReference CurrentReference()
        {
            return new ConsignmentReference
                       {
                           ShedCode = txtShedCode.Text.Trim(),
                           Location = txtLocation.Text.Trim(),
                           Prefix = txtPrefix.Text.Trim(),
                           Master = txtMaster.Text.Trim(),
                           House = txtHouse.Text.Trim(),
                           Split = txtSplit.Text.Trim()
                       };
        }

        /// <summary>
        /// The presenter is told the host has closed only on a managed dispose, and only if a
        /// presenter was ever set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Presenter != null)
                m_Presenter.HostClosed();
            base.Dispose(disposing);
        }
    }
}
