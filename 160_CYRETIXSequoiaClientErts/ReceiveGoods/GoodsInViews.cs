// Written for the build: the goods-in views that ErtsModule registers for IReceiveGoodsView, IAmendGoodsReceiptView,
// IReceiveConsolidationView and IWarehouseLocationSelectionView; no file of the first commit holds them. Each shows what its
// presenter hands in (binding sources, texts, the receipt list) and binds its buttons to the presenter's commands.
namespace CYRETIX.Sequoia.Client.Erts.ReceiveGoods
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Erts.Views;

    /// <summary>
    /// Goods-in form: the shed combo feeds the presenter's shed change command, and the captioned
    /// fields bind to the ReceiptDetails held in m_ReceiptBindingSource. The location box is only
    /// filled by the presenter.
    /// </summary>
    public class ReceiveGoodsView : UserControl, IReceiveGoodsView
    {
        private readonly ErtsDialogLayout m_Layout;
        /// <summary>
        /// Badges are added as objects by SetupShedList and shown through their Role property.
        /// </summary>
        private readonly ComboBox m_Sheds = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Role" };
        private readonly TextBox m_PiecesReceived = new TextBox();
        /// <summary>
        /// Read-only, so the location shown only changes through SetReceiptLocation.
        /// </summary>
        private readonly TextBox m_Location = new TextBox { ReadOnly = true };
        private readonly TextBox m_Reference = new TextBox();
        /// <summary>
        /// Starting with the ReceiptDetails type as data source lets the constructor create its
        /// bindings before any receipt exists; the bindings then follow whatever object or list is
        /// put in later.
        /// </summary>
        private readonly BindingSource m_ReceiptBindingSource = new BindingSource { DataSource = typeof(ReceiptDetails) };
        private IReceiveGoodsPresenter m_Presenter;

        public ReceiveGoodsView()
        {
            Text = Resources.ErtsReceiveGoodsCaption;
            m_Layout = new ErtsDialogLayout(this);
            m_Layout.AddField(Resources.ConsignmentShedCodeCaption, m_Sheds);
            AddLabel(Resources.ConsignmentMasterAirWaybillCaption, "AirWaybillMasterFull");
            AddLabel(Resources.ConsignmentHouseAirWaybillCaption, "AirWaybillHouse");
            AddLabel(Resources.ConsignmentSplitCaption, "AirWaybillSplit");
            // The final true turns on formatting, so PiecesReceived is converted between its own
            // type and the box's text.
            m_Layout.AddField(Resources.PiecesReceivedCaption, m_PiecesReceived).DataBindings.Add("Text", m_ReceiptBindingSource, "PiecesReceived", true);
            m_Layout.AddField(Resources.WarehouseLocationCaption, m_Location);
            m_Layout.AddField(Resources.WarehouseLocationReferenceCaption, m_Reference).DataBindings.Add("Text", m_ReceiptBindingSource, "WarehouseLocationReference", true);
            // The null check covers changes made before the presenter is assigned; the selected
            // badge object, not its index, is passed to the command.
            m_Sheds.SelectedIndexChanged += (sender, e) => { if (m_Presenter != null) m_Presenter.SelectedShedChangedCommand.Execute(m_Sheds.SelectedItem); };
        }

        /// <summary>
        /// Each assignment adds a fresh row of five buttons. The flow runs right to left, so the
        /// first one added, Cancel, ends up rightmost and the lookup button leftmost.
        /// </summary>
        public IReceiveGoodsPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.CancelButtonCaption), m_Presenter.CancelReceiveCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.ReceiveContextMenuCaption), m_Presenter.ReceiveCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.Delete), m_Presenter.DeleteInventoryReceiptCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.AddCaption), m_Presenter.AddInventoryReceiptCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.WarehouseLocationLookupCaption), m_Presenter.LookupWarehouseLocationCommand);
            }
        }

        /// <summary>
        /// Returns null while the data source is still the type set at construction, or when
        /// SetReceiptDetailsBindingSource has put in something other than a ReceiptDetails.
        /// </summary>
        public ReceiptDetails ReceiptDetails
        {
            get { return m_ReceiptBindingSource.DataSource as ReceiptDetails; }
            set { m_ReceiptBindingSource.DataSource = value; }
        }

        public void SetListView(Control controlToShow)
        {
            m_Layout.SetListView(controlToShow);
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Only an ErtsInventory current item supplies a badge; any other item, or none, gives
            // null and leaves the shed selection alone.
            var badge = bindingSource.Current is ErtsInventory ? ((ErtsInventory)bindingSource.Current).Badge : null;
            // The badge must be found among the items SetupShedList added; selecting it raises
            // SelectedIndexChanged when the index changes, which reaches the presenter's shed
            // command.
            if (badge != null && m_Sheds.Items.Contains(badge)) m_Sheds.SelectedItem = badge;
        }

        public void SetReceiptDetailsBindingSource(BindingSource bindingSource)
        {
            // Takes over the given source's data rather than the source itself, so every binding
            // made in the constructor keeps working against the new data.
            m_ReceiptBindingSource.DataSource = bindingSource.DataSource;
        }

        public void SetBadgeListReadOnly(bool readOnly)
        {
            m_Sheds.Enabled = !readOnly;
        }

        public void SetupShedList(IList<Badge> badgeList)
        {
            // Clearing first means a repeated call replaces the list instead of appending to it.
            m_Sheds.Items.Clear();
            foreach (var badge in badgeList) m_Sheds.Items.Add(badge);
        }

        public void SetReceiptLocation(string location)
        {
            m_Location.Text = location;
        }

        public void SetInitialFocus()
        {
            // Puts the cursor in the pieces box, the first editable field after the shed.
            m_PiecesReceived.Select();
        }

        private void AddLabel(string caption, string propertyName)
        {
            // Each label's Text follows the named ReceiptDetails property, with formatting turned
            // on as for the text boxes.
            m_Layout.AddField(caption, new Label { AutoSize = true }).DataBindings.Add("Text", m_ReceiptBindingSource, propertyName, true);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Erts.Views;

    /// <summary>
    /// Amend-receipt form that only displays consignment and piece counts through two labels; all
    /// changes go through the four command buttons and the list the presenter hands to SetListView.
    /// </summary>
    public class AmendGoodsReceiptView : UserControl, IAmendGoodsReceiptView
    {
        private readonly ErtsDialogLayout m_Layout;
        private readonly Label m_Consignment = new Label { AutoSize = true };
        private readonly Label m_Packages = new Label { AutoSize = true };
        private IAmendGoodsReceiptPresenter m_Presenter;

        public AmendGoodsReceiptView()
        {
            Text = Resources.AmendGoodsReceiptCaption;
            m_Layout = new ErtsDialogLayout(this);
            m_Layout.AddField(Resources.ErtsConsignmentCaption, m_Consignment);
            m_Layout.AddField(Resources.PiecesCaption, m_Packages);
        }

        public IAmendGoodsReceiptPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Added right to left, so Cancel is rightmost and Add leftmost.
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.CancelButtonCaption), m_Presenter.CancelReceiptAmendmentCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.AmendReceiptCaption), m_Presenter.SendCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.Delete), m_Presenter.DeleteReceiptCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.AddCaption), m_Presenter.AddNewReceiptCommand);
            }
        }

        public void DisplayConsignmentInformation(string shed, string master, string house, string split)
        {
            // Null parts count as empty. Trim removes only outer spaces, so with S1, empty master,
            // H1 and empty split the text is "S1  H1", keeping a double space inside.
            m_Consignment.Text = string.Join(" ", shed, master, house, split).Trim();
        }

        public void DisplayPackageInformation(int piecesExpected, int piecesReceived, int piecesDelivered, int piecesAvailable)
        {
            // Each caption is followed by its number, and the pairs are separated by two spaces.
            m_Packages.Text = string.Format("{0} {1}  {2} {3}  {4} {5}  {6} {7}", Resources.PiecesExpectedCaption, piecesExpected,
                Resources.PiecesReceivedCaption, piecesReceived, Resources.PiecesDeliveredCaption, piecesDelivered,
                Resources.PiecesAvailableCaption, piecesAvailable);
        }

        public void SetListView(Control controlToShow)
        {
            m_Layout.SetListView(controlToShow);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Erts.Views;

    /// <summary>
    /// Consolidation receive form showing the master air waybill and a description, with buttons
    /// for receive, setting locations and adding rows.
    /// </summary>
    public class ReceiveConsolidationView : UserControl, IReceiveConsolidationView
    {
        private readonly ErtsDialogLayout m_Layout;
        private readonly Label m_Consignment = new Label { AutoSize = true };
        private readonly Label m_Description = new Label { AutoSize = true };
        private BindingSource m_BindingSource;
        private IReceiveConsolidationPresenter m_Presenter;

        public ReceiveConsolidationView()
        {
            Text = Resources.GoodsInCaption;
            m_Layout = new ErtsDialogLayout(this);
            m_Layout.AddField(Resources.ConsignmentMasterAirWaybillCaption, m_Consignment);
            // An empty caption leaves the left cell blank, so the description sits under the
            // waybill number.
            m_Layout.AddField(string.Empty, m_Description);
        }

        public IReceiveConsolidationPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.CancelButtonCaption), m_Presenter.CancelReceiveCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.ReceiveContextMenuCaption), m_Presenter.ReceiveCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.WarehouseLocationCaption), m_Presenter.SetLocationsCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.ReceiveConsolidationAddMoreCaption), m_Presenter.AddNewRowCommand);
            }
        }

        public void SetConsignmentInformation(string airWaybillNumber)
        {
            m_Consignment.Text = airWaybillNumber;
        }

        public void SetBindingSource(BindingSource bindingSource, BindingSource receiptBindingSource)
        {
            // Kept only so RefreshData has something to reset.
            m_BindingSource = bindingSource;
        }

        public void SetListView(Control controlToShow)
        {
            m_Layout.SetListView(controlToShow);
        }

        public void RefreshData()
        {
            // False tells bound controls the values changed but not the property set; before
            // SetBindingSource this does nothing.
            if (m_BindingSource != null) m_BindingSource.ResetBindings(false);
        }

        public void SetTitleAndDescription(string title, string description)
        {
            // Replaces the caption set in the constructor.
            Text = title;
            m_Description.Text = description;
        }
    }

    /// <summary>
    /// Location dialog driven by WarehouseLocationPresenter: it reads and writes the location box
    /// through SetControlText and GetControlText, shows errors beside that box, and hands back the
    /// reference as typed.
    /// </summary>
    public class WarehouseLocationSelectionView : UserControl, IWarehouseLocationSelectionView
    {
        private readonly ErtsDialogLayout m_Layout;
        /// <summary>
        /// Editable here, unlike on ReceiveGoodsView, so text typed by hand is checked when OK is
        /// pressed.
        /// </summary>
        private readonly TextBox m_Location = new TextBox();
        private readonly TextBox m_Reference = new TextBox();
        private readonly ErrorProvider m_ErrorProvider = new ErrorProvider();
        private IWarehouseLocationPresenter m_Presenter;

        public WarehouseLocationSelectionView()
        {
            Text = Resources.WarehouseLocationCaption;
            m_Layout = new ErtsDialogLayout(this);
            m_Layout.AddField(Resources.WarehouseLocationCaption, m_Location);
            m_Layout.AddField(Resources.WarehouseLocationReferenceCaption, m_Reference);
        }

        public IWarehouseLocationPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // OK is added first and so sits rightmost, with the lookup button to its left.
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.OkCaption), m_Presenter.AcceptButtonClickedCommand);
                ErtsDialogLayout.Bind(m_Layout.AddButton(Resources.WarehouseLocationLookupCaption), m_Presenter.LookupWarehouseLocationCommand);
            }
        }

        public void SetControlText(ErtsWarehouseLocation location)
        {
            // Null clears the box; otherwise only the Location text is kept, not the entity.
            m_Location.Text = location == null ? string.Empty : location.Location;
        }

        public string GetControlText()
        {
            return m_Location.Text;
        }

        public void SetErrorText(string errorText)
        {
            // An empty string clears the ErrorProvider's icon, which is why null is mapped to it;
            // the presenter relies on passing null to clear.
            m_ErrorProvider.SetError(m_Location, errorText ?? string.Empty);
        }

        public string GetOptionalLocationText()
        {
            // Returned as typed, empty included; the presenter stores it as
            // WarehouseLocationReference without checking it.
            return m_Reference.Text;
        }
    }
}
