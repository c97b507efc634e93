// Written for the build: the dialog CrmModule registers for IAccountRelationshipEditorView (a customer's consignor/consignee
// relationship and its defaults); no file of the commit declares it. The accounts are looked up through the presenter; the
// incoterm and valuation lists are filled by the list builders the presenter applies (they rebind the matching descriptor).
namespace CYRETIX.Sequoia.Client.Crm.AccountParty
{
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using DevExpress.XtraEditors;
    using FensaFen.UI.WinForms;

    /// <summary>
    /// Edits one AccountRelationship. It has three account rows picked through the presenter's
    /// lookup and three list rows, each tied to a property path through one ControlBindingManager,
    /// which BindToAccountRelationship points at the object and ApplyListBuilder fills.
    /// </summary>
    public class AccountRelationshipEditorView : UserControl, IAccountRelationshipEditorView
    {
        private readonly ControlBindingManager cbmAccountRelationship;
        private readonly ButtonEdit beCustomer;
        private readonly ButtonEdit beConsignor;
        private readonly ButtonEdit beConsignee;
        private AccountRelationship m_AccountRelationship;

        public AccountRelationshipEditorView()
        {
            cbmAccountRelationship = new ControlBindingManager { BoundType = typeof(AccountRelationship) };
            // Two columns filled in add order, so each AddRow call, label then editor, makes one
            // row; six rows are added.
            var layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, RowCount = 7, AutoSize = true, Name = "tlpRelationship" };
            // Each row gets its own setter lambda so the shared click handler in AddAccountRow
            // writes the picked account to the matching property.
            beCustomer = AddAccountRow(layout, "Customer", "Customer.Name", (ar, account) => ar.Customer = account);
            beConsignor = AddAccountRow(layout, "Consignor", "Consignor.Name", (ar, account) => ar.Consignor = account);
            beConsignee = AddAccountRow(layout, "Consignee", "Consignee.Name", (ar, account) => ar.Consignee = account);
            AddListRow(layout, "Incoterm", "IncoTerm");
            AddListRow(layout, "Valuation method", "ValuationMethod");
            AddListRow(layout, "Valuation adjustment", "ValuationAdjustment");

            var btnOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Width = 75, Location = new Point(220, 200) };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Width = 75, Location = new Point(300, 200) };
            Controls.Add(layout);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Size = new Size(390, 235);
            Name = "AccountRelationshipEditorView";
        }

        public IAccountRelationshipEditorPresenter Presenter { get; set; }

        public AccountRelationship AccountRelationship
        {
            get { return m_AccountRelationship; }
        }

        public void BindToAccountRelationship(AccountRelationship accountRelationship)
        {
            m_AccountRelationship = accountRelationship;
            // The field keeps the instance for the lookup buttons, while the new BindingSource
            // rebinds every descriptor to it; calling again switches the view to another
            // relationship.
            cbmAccountRelationship.BindingSource = new BindingSource(accountRelationship, string.Empty);
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // The builder works through the binding manager, whose descriptors include the
            // LookUpEdit rows for IncoTerm, ValuationMethod and ValuationAdjustment.
            listBuilder.BuildList(cbmAccountRelationship);
        }

        private ButtonEdit AddAccountRow(TableLayoutPanel layout, string caption, string propertyPath, System.Action<AccountRelationship, Account> setAccount)
        {
            var edit = new ButtonEdit { Width = 220 };
            edit.ButtonClick += (sender, e) =>
            {
                // Presenter must be set before a click; the typed text is the lookup key, and a
                // null result or no bound relationship leaves both the object and the text
                // unchanged.
                var account = Presenter.LookupAccount(edit.Text);
                if (account != null && m_AccountRelationship != null)
                {
                    setAccount(m_AccountRelationship, account);
                    edit.Text = account.Name;
                }
            };
            AddRow(layout, caption, edit, propertyPath);
            return edit;
        }

        private void AddListRow(TableLayoutPanel layout, string caption, string propertyPath)
        {
            AddRow(layout, caption, new LookUpEdit { Width = 220 }, propertyPath);
        }

        private void AddRow(TableLayoutPanel layout, string caption, Control edit, string propertyPath)
        {
            layout.Controls.Add(new LabelControl { Text = caption, AutoSize = true });
            layout.Controls.Add(edit);
            // The descriptor ties the editor to a path such as Customer.Name on
            // AccountRelationship.
            cbmAccountRelationship.Descriptors.Add(new ControlBindingDescriptor(edit, typeof(AccountRelationship), propertyPath));
        }
    }
}
