// Written for the build: the form view of a site node (CustomsWarehousingSiteNode names it; no file holds it), laid out
// like CustomsWarehousingAuthorisationControl: the site's fields bound to the site, a Save button handing on to the presenter.
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode
{
    /// <summary>
    /// A Windows Forms control used as a console form view: it lays out its editors in code, binds
    /// them to an ISite and hands Save to its presenter.
    /// </summary>
    public class CustomsWarehousingSiteControl : UserControl, Microsoft.ManagementConsole.IFormViewControl, ICustomsWarehousingSiteControl
    {
        private readonly TextEdit txtShortCode = new TextEdit();
        private readonly TextEdit txtName = new TextEdit();
        private readonly TextEdit txtAddress1 = new TextEdit();
        private readonly TextEdit txtAddress2 = new TextEdit();
        private readonly TextEdit txtAddress3 = new TextEdit();
        private readonly TextEdit txtAddress4 = new TextEdit();
        private readonly TextEdit txtPostCode = new TextEdit();
        private readonly CheckBox chkAllowCommonStorage = new CheckBox();
        private readonly DateTimePicker dtpActiveFromDate = new DateTimePicker();
        /// <summary>
        /// The To Date is optional: its checkbox shows whether ActiveToDate has a value. It is
        /// copied by hand in SetDataSource and in the Save handler instead of through data binding.
        /// </summary>
        private readonly DateTimePicker dtpActiveToDate = new DateTimePicker { ShowCheckBox = true };
        /// <summary>
        /// The site being edited; SetDataSource replaces it, and the bindings and the Save handler
        /// work on it.
        /// </summary>
        private ISite m_Site;

        /// <summary>
        /// The Save button goes in first and spans both columns; each AddRow then adds a caption
        /// and an editor, which fill the two columns row by row in the order they are added.
        /// </summary>
        public CustomsWarehousingSiteControl()
        {
            var btnSave = new Button { Text = "Save" };
            btnSave.Click += SaveButtonHandler;
            var layout = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoScroll = true };
            layout.Controls.Add(btnSave);
            layout.SetColumnSpan(btnSave, 2);
            AddRow(layout, "Short Code", txtShortCode);
            AddRow(layout, "Name", txtName);
            AddRow(layout, "Address 1", txtAddress1);
            AddRow(layout, "Address 2", txtAddress2);
            AddRow(layout, "Address 3", txtAddress3);
            AddRow(layout, "Address 4", txtAddress4);
            AddRow(layout, "Post Code", txtPostCode);
            AddRow(layout, "Allow Common Storage", chkAllowCommonStorage);
            AddRow(layout, "Active From Date", dtpActiveFromDate);
            AddRow(layout, "Active To Date", dtpActiveToDate);
            Controls.Add(layout);
        }

        public ICustomsWarehousingSitePresenter Presenter { get; set; }

        /// <summary>
        /// The console passes the form view whose description tag the site node set; a tag of any
        /// other kind leaves the control without a presenter. Creating the presenter fills the
        /// fields and sets the display mode.
        /// </summary>
        public void Initialize(Microsoft.ManagementConsole.FormView view)
        {
            Dock = DockStyle.Fill;
            var siteNode = view.ViewDescriptionTag as ICustomsWarehousingSiteNode;
            if (siteNode == null) return;
            Presenter = new CustomsWarehousingSitePresenter(this, siteNode);
        }

        /// <summary>
        /// Bindings are cleared before rebinding because the presenter calls this again with the
        /// site the service returns after a create, and Windows Forms rejects a second binding to
        /// the same control property. OnPropertyChanged writes each edit straight into the site.
        /// </summary>
        public void SetDataSource(object dataSource)
        {
            m_Site = (ISite)dataSource;
            foreach (Control control in new Control[] { txtShortCode, txtName, txtAddress1, txtAddress2, txtAddress3, txtAddress4, txtPostCode, chkAllowCommonStorage, dtpActiveFromDate })
            {
                control.DataBindings.Clear();
            }
            Bind(txtShortCode, "ShortCode");
            Bind(txtName, "Name");
            Bind(txtAddress1, "Address1");
            Bind(txtAddress2, "Address2");
            Bind(txtAddress3, "Address3");
            Bind(txtAddress4, "Address4");
            Bind(txtPostCode, "PostCode");
            chkAllowCommonStorage.DataBindings.Add("Checked", m_Site, "AllowCommonStorage", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpActiveFromDate.DataBindings.Add("Value", m_Site, "ActiveFromDate", true, DataSourceUpdateMode.OnPropertyChanged);
            // Value is set only when a date exists, so a null date leaves the picker showing its
            // earlier value with the box unticked.
            dtpActiveToDate.Checked = m_Site.ActiveToDate.HasValue;
            if (m_Site.ActiveToDate.HasValue) dtpActiveToDate.Value = m_Site.ActiveToDate.Value;
        }

        /// <summary>
        /// The short code is editable only while the site is being created; any mode other than
        /// Create or Update throws.
        /// </summary>
        public void SetDisplayMode(CustomsWarehousingViewDisplayMode displayMode)
        {
            switch (displayMode)
            {
                case CustomsWarehousingViewDisplayMode.Create:
                    txtShortCode.Properties.ReadOnly = false;
                    break;
                case CustomsWarehousingViewDisplayMode.Update:
                    txtShortCode.Properties.ReadOnly = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("displayMode");
            }
        }

        private void SaveButtonHandler(object sender, EventArgs e)
        {
            // Validate runs the form's validation of the focused control, and a failure stops the
            // save. The To Date is then copied back by hand because it is not bound: an unticked
            // box saves as null.
            if (!Validate()) return;
            m_Site.ActiveToDate = dtpActiveToDate.Checked ? dtpActiveToDate.Value : (DateTime?)null;
            Presenter.SaveChanges();
        }

        private void Bind(TextEdit textEdit, string propertyName)
        {
            // Must run after m_Site is set; EditValue is bound without formatting.
            textEdit.DataBindings.Add("EditValue", m_Site, propertyName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control control)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true });
            layout.Controls.Add(control);
        }
    }
}
