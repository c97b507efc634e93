/*
 * A WinForms control that edits the shipment details of a JobHeader: the customer, consignor and
 * consignee account editors, origin and destination lookups, currency, packages, gross weight,
 * freight charges, goods description and a consignment reference. The host calls SetBindingSource
 * with a BindingSource whose current item is a JobHeader. That adds the converter-based bindings
 * and loads the header's three accounts into the account editors, and it reloads them each time
 * the current item changes. ConfigureUserControls feeds account changes back into the current
 * JobHeader. Setting Presenter wires the lookup commands, and HostClosed detaches the binding
 * source and releases the account editors.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Job.DataConverters;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    public class ImportOceanJobDetailView : UserControl, IImportOceanJobDetailView, INotifyWindowClosed
    {
        #region Fields

        private IImportOceanJobDetailPresenter m_Presenter;
        /// <summary>
        /// Kept so CurrentItemChanged can reload the account editors with the same controller that
        /// SetBindingSource received; HostClosed clears it.
        /// </summary>
        private IPersistenceController m_PersistenceController;

        private IContainer components;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private TextboxCore txtPackages;
        private DevExpress.XtraEditors.LabelControl lblPackages;
        private DevExpress.XtraEditors.LabelControl lblCurrency;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblFreightCharges;
        private TextboxCore txtGrossWeight;
        private TextboxCore txtFreightCharges;
        private TextboxCore txtUniqueConsignmentNumber;
        private DevExpress.XtraEditors.LabelControl lblAirTransportCosts;
        private DevExpress.XtraEditors.MemoEdit edtGoodsDescription;
        private TableLayoutPanel tlpJobDetails;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private ControlBindingManager cbmJobDetails;
        private EntityLookupControl elcOrigin;
        private EntityLookupControl elcDestination;
        private ButtonEditCore beCurrency;
        private AccountEditView accountCustomer;
        private AccountEditView accountConsignor;
        private AccountEditView accountConsignee;
        private RegExMaskExtenderProvider regExMaskProvider;
        private Panel pnlBorder;
        private TableLayoutPanel tlpReferences;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DataBoundLabel dblJobReference;
        private DataBoundLabel dblJobType;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblConsignee;

        #endregion

        #region Constructors

        public ImportOceanJobDetailView()
        {
            InitializeComponent();

            // InitializeComponent sets these to false, so they must be set after it runs or the
            // designer values would win.
            accountCustomer.ShowPopupAfterAccountSearchedFailure = true;
            accountConsignor.ShowPopupAfterAccountSearchedFailure = true;
            accountConsignee.ShowPopupAfterAccountSearchedFailure = true;
        }

        #endregion

        #region Properties

        public IImportOceanJobDetailPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Binding runs on every assignment and reads the new presenter's commands, so the
                // presenter must be fully built before it is assigned here.
                OnPresenterSet();
            }
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Precondition: bindingSource.Current must be a non-null JobHeader, because UpdateAccounts
        /// casts it at once; a null or other type throws here.
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            cbmJobDetails.BindingSource = bindingSource;

            // Adds descriptors whose currency converter needs the persistence controller, which
            // the designer cannot supply.
            SetCustomBindings(persistenceController);
            m_PersistenceController = persistenceController;

            // Keeps the account editors in step when the binding source moves to another
            // JobHeader, for example when it is repositioned.
            cbmJobDetails.BindingSource.CurrentItemChanged += CurrentItemChanged;

            // CurrentItemChanged fires only on later changes, so the first load of the account
            // editors must be done directly here.
            UpdateAccounts(persistenceController);
        }

        private void CurrentItemChanged(object sender, EventArgs e)
        {
            UpdateAccounts(m_PersistenceController);
        }

        /// <summary>
        /// Reads the current JobHeader once per account and hands each editor's presenter the
        /// account together with the controller it uses.
        /// </summary>
        private void UpdateAccounts(IPersistenceController persistenceController)
        {
            accountCustomer.Presenter.SetAccount(((JobHeader)cbmJobDetails.BindingSource.Current).Customer, persistenceController);
            accountConsignee.Presenter.SetAccount(((JobHeader)cbmJobDetails.BindingSource.Current).Consignee, persistenceController);
            accountConsignor.Presenter.SetAccount(((JobHeader)cbmJobDetails.BindingSource.Current).Consignor, persistenceController);
        }

        #region INotifyWindowClosed Members

        public void HostClosed()
        {
            // The binding source is detached first, so the bound controls stop tracking the
            // JobHeader before the account editors are shut down.
            cbmJobDetails.BindingSource = null;

            accountConsignee.Presenter.HostClosed();
            accountConsignor.Presenter.HostClosed();
            accountCustomer.Presenter.HostClosed();

            m_PersistenceController = null;
        }

        #endregion

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void OnPresenterSet()
        {
            BindCommandHandlers();
        }

        private void BindCommandHandlers()
        {
            // The button click and the lookup key press both run the same currency lookup, passing
            // the editor's current text as the parameter, for example "usd". The mask allows only
            // letters, up to three.
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupCurrencyCommand, beCurrency, b => beCurrency.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupCurrencyCommand, beCurrency, b => beCurrency.Text);

            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupOriginCommand, elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupDestinationCommand, elcDestination);
        }

        private void lblCustomer_Click(object sender, EventArgs e)
        {
            Presenter.ViewCustomerCommand.Execute(null);
        }

        private void lblConsignor_Click(object sender, EventArgs e)
        {
            Presenter.ViewConsignorCommand.Execute(null);
        }

        private void lblConsignee_Click(object sender, EventArgs e)
        {
            Presenter.ViewConsigneeCommand.Execute(null);
        }

        /// <summary>
        /// Origin and destination are bound by the property names from EntityPropertyDescriptors
        /// rather than by literal strings, and they start as Optional; SetControlReadOnly later
        /// changes only their ReadOnly flag.
        /// </summary>
        private void SetCustomBindings(IPersistenceController persistenceController)
        {
            EntityPropertyDescriptors.JobHeaderPropertyDescriptor jobHeader = EntityPropertyDescriptors.JobHeader;

            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(beCurrency, typeof(JobHeader), jobHeader.Currency.Name, new CurrencyDataConverter(persistenceController) { Editability = Editability.Optional }));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(elcOrigin, typeof(JobHeader), jobHeader.Origin.Name, new DefaultConverter(Editability.Optional)));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(elcDestination, typeof(JobHeader), jobHeader.Destination.Name, new DefaultConverter(Editability.Optional)));
        }

        /// <summary>
        /// Only the descriptors for packages, gross weight and goods description change, between
        /// Never and Optional; origin and destination are toggled through ReadOnly. Currency,
        /// freight charges, the consignment number and the account editors keep their current
        /// state. For example, passing true makes the three descriptors Never and locks both
        /// lookups.
        /// </summary>
        public void SetControlReadOnly(String objectNameToSetReadOnlyStatus, Boolean setReadOnly)
        {
            Editability editability = setReadOnly ? Editability.Never : Editability.Optional;

            foreach (ControlBindingDescriptor descriptor in cbmJobDetails.Descriptors)
            {
                if (Equals(descriptor.Control, txtPackages) || Equals(descriptor.Control, txtGrossWeight) || Equals(descriptor.Control, edtGoodsDescription))
                {
                    descriptor.DataConverter.Editability = editability;
                }
            }

            elcOrigin.ReadOnly = setReadOnly;
            elcDestination.ReadOnly = setReadOnly;
        }

        /// <summary>
        /// Call after SetBindingSource: the handlers cast BindingSource.Current, which is unset
        /// before then.
        /// </summary>
        public void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            accountCustomer.Presenter.Configure(unityContainer, persistenceController);
            accountConsignor.Presenter.Configure(unityContainer, persistenceController);
            accountConsignee.Presenter.Configure(unityContainer, persistenceController);

            accountCustomer.Presenter.AccountChanged += CustomerChanged;
            accountConsignor.Presenter.AccountChanged += ConsignorChanged;
            accountConsignee.Presenter.AccountChanged += ConsigneeChanged;
        }

        private void CustomerChanged(object sender, EventArgs<Account> e)
        {
            // A null account is ignored, so clearing the editor leaves the header's previous
            // Customer in place; the consignor and consignee handlers behave the same way.
            if (e.Data == null)
            {
                return;
            }

            ((JobHeader)cbmJobDetails.BindingSource.Current).Customer = e.Data;
        }

        private void ConsignorChanged(object sender, EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ((JobHeader)cbmJobDetails.BindingSource.Current).Consignor = e.Data;
        }

        private void ConsigneeChanged(object sender, EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ((JobHeader)cbmJobDetails.BindingSource.Current).Consignee = e.Data;
        }

        #endregion

        #region Designer Generated

        /// <summary>
        /// Builds the layout and the designer bindings. The regex masks limit input: freight
        /// charges take up to 10 digits with up to 2 decimals (1234567890.12), gross weight up to
        /// 11 digits with up to 3 decimals, and packages 1 to 7 digits. Gross weight is also
        /// limited to 0 through 99999999999.999 and shown with format n3. The goods description is
        /// capped at 280 characters and typed in upper case. The job reference and job type are
        /// display-only, with Never editability.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var textConverter1 = new TextConverter(Editability.Optional);
            var numericRangeConverter1 = new NumericRangeConverter(typeof(Double?), Editability.Optional);
            var defaultConverter1 = new DefaultConverter(Editability.Never);
            var defaultConverter2 = new DefaultConverter(Editability.Never);
            lblOrigin = new DevExpress.XtraEditors.LabelControl();
            lblDestination = new DevExpress.XtraEditors.LabelControl();
            lblPackages = new DevExpress.XtraEditors.LabelControl();
            lblCurrency = new DevExpress.XtraEditors.LabelControl();
            lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            lblFreightCharges = new DevExpress.XtraEditors.LabelControl();
            lblAirTransportCosts = new DevExpress.XtraEditors.LabelControl();
            edtGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            tlpJobDetails = new TableLayoutPanel();
            txtFreightCharges = new TextboxCore();
            txtGrossWeight = new TextboxCore();
            beCurrency = new ButtonEditCore();
            txtPackages = new TextboxCore();
            elcOrigin = new EntityLookupControl();
            elcDestination = new EntityLookupControl();
            accountCustomer = new AccountEditView();
            accountConsignor = new AccountEditView();
            accountConsignee = new AccountEditView();
            txtUniqueConsignmentNumber = new TextboxCore();
            regExMaskProvider = new RegExMaskExtenderProvider();
            cbmJobDetails = new ControlBindingManager(components);
            dblJobReference = new DataBoundLabel();
            dblJobType = new DataBoundLabel();
            pnlBorder = new Panel();
            tlpReferences = new TableLayoutPanel();
            lblReference = new DevExpress.XtraEditors.LabelControl();
            lblCustomer = new DevExpress.XtraEditors.LabelControl();
            lblConsignor = new DevExpress.XtraEditors.LabelControl();
            lblConsignee = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(edtGoodsDescription.Properties)).BeginInit();
            tlpJobDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtFreightCharges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(beCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtUniqueConsignmentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dblJobReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dblJobType.Properties)).BeginInit();
            pnlBorder.SuspendLayout();
            tlpReferences.SuspendLayout();
            SuspendLayout();
            // 
            // lblOrigin
            // 
            lblOrigin.Anchor = AnchorStyles.Right;
            lblOrigin.Location = new System.Drawing.Point(338, 7);
            lblOrigin.Name = "lblOrigin";
            lblOrigin.Size = new System.Drawing.Size(32, 13);
            lblOrigin.TabIndex = 11;
            lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            lblDestination.Anchor = AnchorStyles.Right;
            lblDestination.Location = new System.Drawing.Point(312, 34);
            lblDestination.Name = "lblDestination";
            lblDestination.Size = new System.Drawing.Size(58, 13);
            lblDestination.TabIndex = 13;
            lblDestination.Text = "Destination:";
            // 
            // lblPackages
            // 
            lblPackages.Anchor = AnchorStyles.Right;
            lblPackages.Location = new System.Drawing.Point(321, 61);
            lblPackages.Name = "lblPackages";
            lblPackages.Size = new System.Drawing.Size(49, 13);
            lblPackages.TabIndex = 15;
            lblPackages.Text = "Packages:";
            // 
            // lblCurrency
            // 
            lblCurrency.Anchor = AnchorStyles.Right;
            lblCurrency.Location = new System.Drawing.Point(322, 88);
            lblCurrency.Name = "lblCurrency";
            lblCurrency.Size = new System.Drawing.Size(48, 13);
            lblCurrency.TabIndex = 19;
            lblCurrency.Text = "Currency:";
            // 
            // lblGrossWeight
            // 
            lblGrossWeight.Anchor = AnchorStyles.Right;
            lblGrossWeight.Location = new System.Drawing.Point(472, 61);
            lblGrossWeight.Name = "lblGrossWeight";
            lblGrossWeight.Size = new System.Drawing.Size(68, 13);
            lblGrossWeight.TabIndex = 17;
            lblGrossWeight.Text = "Gross Weight:";
            // 
            // lblFreightCharges
            // 
            lblFreightCharges.Anchor = AnchorStyles.Right;
            lblFreightCharges.Location = new System.Drawing.Point(459, 88);
            lblFreightCharges.Name = "lblFreightCharges";
            lblFreightCharges.Size = new System.Drawing.Size(81, 13);
            lblFreightCharges.TabIndex = 21;
            lblFreightCharges.Text = "Freight Charges:";
            // 
            // lblAirTransportCosts
            // 
            lblAirTransportCosts.Anchor = AnchorStyles.Right;
            tlpJobDetails.SetColumnSpan(lblAirTransportCosts, 2);
            lblAirTransportCosts.Location = new System.Drawing.Point(345, 115);
            lblAirTransportCosts.Name = "lblAirTransportCosts";
            lblAirTransportCosts.Size = new System.Drawing.Size(25, 13);
            lblAirTransportCosts.TabIndex = 23;
            lblAirTransportCosts.Text = "UCN:";
            // 
            // edtGoodsDescription
            // 
            edtGoodsDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            edtGoodsDescription.Location = new System.Drawing.Point(78, 84);
            edtGoodsDescription.Name = "edtGoodsDescription";
            edtGoodsDescription.Properties.CharacterCasing = CharacterCasing.Upper;
            edtGoodsDescription.Properties.ScrollBars = ScrollBars.None;
            tlpJobDetails.SetRowSpan(edtGoodsDescription, 3);
            edtGoodsDescription.Size = new System.Drawing.Size(214, 70);
            edtGoodsDescription.TabIndex = 10;
            // 
            // lblGoodsDescription
            // 
            lblGoodsDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblGoodsDescription.Location = new System.Drawing.Point(3, 84);
            lblGoodsDescription.Name = "lblGoodsDescription";
            tlpJobDetails.SetRowSpan(lblGoodsDescription, 2);
            lblGoodsDescription.Size = new System.Drawing.Size(69, 26);
            lblGoodsDescription.TabIndex = 9;
            lblGoodsDescription.Text = "Goods\r\nDescription:";
            // 
            // tlpJobDetails
            // 
            tlpJobDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpJobDetails.ColumnCount = 7;
            tlpJobDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tlpJobDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tlpJobDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tlpJobDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 68F));
            tlpJobDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tlpJobDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpJobDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tlpJobDetails.Controls.Add(lblGoodsDescription, 0, 3);
            tlpJobDetails.Controls.Add(edtGoodsDescription, 1, 3);
            tlpJobDetails.Controls.Add(txtFreightCharges, 6, 3);
            tlpJobDetails.Controls.Add(txtGrossWeight, 6, 2);
            tlpJobDetails.Controls.Add(lblFreightCharges, 5, 3);
            tlpJobDetails.Controls.Add(lblGrossWeight, 5, 2);
            tlpJobDetails.Controls.Add(beCurrency, 4, 3);
            tlpJobDetails.Controls.Add(lblCurrency, 3, 3);
            tlpJobDetails.Controls.Add(lblPackages, 3, 2);
            tlpJobDetails.Controls.Add(txtPackages, 4, 2);
            tlpJobDetails.Controls.Add(lblDestination, 3, 1);
            tlpJobDetails.Controls.Add(lblOrigin, 3, 0);
            tlpJobDetails.Controls.Add(elcOrigin, 4, 0);
            tlpJobDetails.Controls.Add(elcDestination, 4, 1);
            tlpJobDetails.Controls.Add(accountCustomer, 1, 0);
            tlpJobDetails.Controls.Add(accountConsignor, 1, 1);
            tlpJobDetails.Controls.Add(accountConsignee, 1, 2);
            tlpJobDetails.Controls.Add(lblAirTransportCosts, 2, 4);
            tlpJobDetails.Controls.Add(txtUniqueConsignmentNumber, 4, 4);
            tlpJobDetails.Controls.Add(lblCustomer, 0, 0);
            tlpJobDetails.Controls.Add(lblConsignor, 0, 1);
            tlpJobDetails.Controls.Add(lblConsignee, 0, 2);
            tlpJobDetails.Location = new System.Drawing.Point(0, 56);
            tlpJobDetails.Name = "tlpJobDetails";
            tlpJobDetails.RowCount = 6;
            tlpJobDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpJobDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpJobDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpJobDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpJobDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpJobDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpJobDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpJobDetails.Size = new System.Drawing.Size(638, 158);
            tlpJobDetails.TabIndex = 0;
            // 
            // txtFreightCharges
            // 
            txtFreightCharges.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtFreightCharges.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            txtFreightCharges.Location = new System.Drawing.Point(546, 84);
            txtFreightCharges.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtFreightCharges.Name = "txtFreightCharges";
            txtFreightCharges.Properties.Appearance.Options.UseTextOptions = true;
            txtFreightCharges.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtFreightCharges.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            txtFreightCharges.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtFreightCharges.Properties.Mask.ShowPlaceHolders = false;
            txtFreightCharges.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMaskProvider.SetRegExMask(txtFreightCharges, "Decimal10Point2");
            txtFreightCharges.SelectAllOnEnter = false;
            txtFreightCharges.ShowPlaceHolders = false;
            txtFreightCharges.Size = new System.Drawing.Size(89, 20);
            txtFreightCharges.TabIndex = 22;
            txtFreightCharges.TextBehavior.CueBannerText = null;
            txtFreightCharges.UseMaskAsDisplayFormat = true;
            // 
            // txtGrossWeight
            // 
            txtGrossWeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtGrossWeight.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            txtGrossWeight.Location = new System.Drawing.Point(546, 57);
            txtGrossWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtGrossWeight.Name = "txtGrossWeight";
            txtGrossWeight.Properties.Appearance.Options.UseTextOptions = true;
            txtGrossWeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtGrossWeight.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            txtGrossWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtGrossWeight.Properties.Mask.ShowPlaceHolders = false;
            txtGrossWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMaskProvider.SetRegExMask(txtGrossWeight, "Decimal11Point3");
            txtGrossWeight.SelectAllOnEnter = false;
            txtGrossWeight.ShowPlaceHolders = false;
            txtGrossWeight.Size = new System.Drawing.Size(89, 20);
            txtGrossWeight.TabIndex = 18;
            txtGrossWeight.TextBehavior.CueBannerText = null;
            txtGrossWeight.UseMaskAsDisplayFormat = true;
            // 
            // beCurrency
            // 
            beCurrency.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            beCurrency.EditMask = "[A-Za-z]{3}";
            beCurrency.Location = new System.Drawing.Point(376, 84);
            beCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            beCurrency.Name = "beCurrency";
            beCurrency.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            beCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            beCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            beCurrency.Properties.Mask.ShowPlaceHolders = false;
            beCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMaskProvider.SetRegExMask(beCurrency, "CurrencyCode");
            beCurrency.ShowPlaceHolders = false;
            beCurrency.Size = new System.Drawing.Size(64, 20);
            beCurrency.TabIndex = 20;
            beCurrency.TextBehavior.CueBannerText = null;
            beCurrency.UseMaskAsDisplayFormat = true;
            // 
            // txtPackages
            // 
            txtPackages.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPackages.EditMask = "[0-9]{1,7}";
            txtPackages.Location = new System.Drawing.Point(376, 57);
            txtPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtPackages.Name = "txtPackages";
            txtPackages.Properties.Mask.EditMask = "[0-9]{1,7}";
            txtPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtPackages.Properties.Mask.ShowPlaceHolders = false;
            txtPackages.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMaskProvider.SetRegExMask(txtPackages, "Numeric1to7");
            txtPackages.SelectAllOnEnter = false;
            txtPackages.ShowPlaceHolders = false;
            txtPackages.Size = new System.Drawing.Size(64, 20);
            txtPackages.TabIndex = 16;
            txtPackages.TextBehavior.CueBannerText = null;
            txtPackages.UseMaskAsDisplayFormat = true;
            // 
            // elcOrigin
            // 
            elcOrigin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            elcOrigin.BackColor = System.Drawing.Color.Transparent;
            tlpJobDetails.SetColumnSpan(elcOrigin, 3);
            elcOrigin.CustomErrorText = null;
            elcOrigin.DataSource = null;
            elcOrigin.Location = new System.Drawing.Point(376, 3);
            elcOrigin.LookupDescriptor = "Ocean Port Code";
            elcOrigin.LookupQuery = null;
            elcOrigin.MaxLength = 5;
            elcOrigin.Name = "elcOrigin";
            elcOrigin.ReadOnly = false;
            elcOrigin.Size = new System.Drawing.Size(259, 20);
            elcOrigin.TabIndex = 12;
            // 
            // elcDestination
            // 
            elcDestination.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            elcDestination.BackColor = System.Drawing.Color.Transparent;
            tlpJobDetails.SetColumnSpan(elcDestination, 3);
            elcDestination.CustomErrorText = null;
            elcDestination.DataSource = null;
            elcDestination.Location = new System.Drawing.Point(376, 30);
            elcDestination.LookupDescriptor = "Ocean Port Code";
            elcDestination.LookupQuery = null;
            elcDestination.MaxLength = 5;
            elcDestination.Name = "elcDestination";
            elcDestination.ReadOnly = false;
            elcDestination.Size = new System.Drawing.Size(259, 20);
            elcDestination.TabIndex = 14;
            // 
            // accountCustomer
            // 
            accountCustomer.AddToCrmVisible = false;
            accountCustomer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            accountCustomer.Location = new System.Drawing.Point(78, 3);
            accountCustomer.Name = "accountCustomer";
            accountCustomer.ReadOnly = false;
            accountCustomer.ShowPopupAfterAccountSearchedFailure = false;
            accountCustomer.Size = new System.Drawing.Size(214, 21);
            accountCustomer.TabIndex = 4;
            // 
            // accountConsignor
            // 
            accountConsignor.AddToCrmVisible = false;
            accountConsignor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            accountConsignor.Location = new System.Drawing.Point(78, 30);
            accountConsignor.Name = "accountConsignor";
            accountConsignor.ReadOnly = false;
            accountConsignor.ShowPopupAfterAccountSearchedFailure = false;
            accountConsignor.Size = new System.Drawing.Size(214, 21);
            accountConsignor.TabIndex = 6;
            // 
            // accountConsignee
            // 
            accountConsignee.AddToCrmVisible = false;
            accountConsignee.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            accountConsignee.Location = new System.Drawing.Point(78, 57);
            accountConsignee.Name = "accountConsignee";
            accountConsignee.ReadOnly = false;
            accountConsignee.ShowPopupAfterAccountSearchedFailure = false;
            accountConsignee.Size = new System.Drawing.Size(214, 21);
            accountConsignee.TabIndex = 8;
            // 
            // txtUniqueConsignmentNumber
            // 
            txtUniqueConsignmentNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpJobDetails.SetColumnSpan(txtUniqueConsignmentNumber, 3);
            txtUniqueConsignmentNumber.EditMask = "[A-Z0-9]{1,35}";
            txtUniqueConsignmentNumber.Location = new System.Drawing.Point(376, 111);
            txtUniqueConsignmentNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtUniqueConsignmentNumber.Name = "txtUniqueConsignmentNumber";
            txtUniqueConsignmentNumber.Properties.Mask.EditMask = "[A-Z0-9]{1,35}";
            txtUniqueConsignmentNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtUniqueConsignmentNumber.Properties.Mask.ShowPlaceHolders = false;
            txtUniqueConsignmentNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMaskProvider.SetRegExMask(txtUniqueConsignmentNumber, "OceanUniqueConsignmentNumber");
            txtUniqueConsignmentNumber.SelectAllOnEnter = false;
            txtUniqueConsignmentNumber.ShowPlaceHolders = false;
            txtUniqueConsignmentNumber.Size = new System.Drawing.Size(259, 20);
            txtUniqueConsignmentNumber.TabIndex = 24;
            txtUniqueConsignmentNumber.TextBehavior.CueBannerText = null;
            txtUniqueConsignmentNumber.UseMaskAsDisplayFormat = true;
            // 
            // cbmJobDetails
            // 
            cbmJobDetails.BoundType = typeof(JobHeader);
            textConverter1.MaxLength = 280;
            numericRangeConverter1.FormatString = "n3";
            numericRangeConverter1.MaxValue = 99999999999.999D;
            numericRangeConverter1.MinValue = 0D;
            defaultConverter1.Editability = Editability.Never;
            defaultConverter2.Editability = Editability.Never;
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(edtGoodsDescription, typeof(JobHeader), "GoodsDescription", textConverter1));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(txtPackages, typeof(JobHeader), "Packages"));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(txtGrossWeight, typeof(JobHeader), "GrossWeight", numericRangeConverter1));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(txtFreightCharges, typeof(JobHeader), "FreightCharges"));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(txtUniqueConsignmentNumber, typeof(JobHeader), "UniqueConsignmentReference"));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(dblJobReference, typeof(JobHeader), "JobReference", defaultConverter1));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(dblJobType, typeof(JobHeader), "JobType.Description", defaultConverter2));
            // 
            // dblJobReference
            // 
            dblJobReference.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dblJobReference.EditValue = "JOB REFERENCE";
            dblJobReference.Location = new System.Drawing.Point(72, 5);
            dblJobReference.Margin = new Padding(0);
            dblJobReference.Name = "dblJobReference";
            dblJobReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            dblJobReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dblJobReference.Properties.Appearance.Options.UseBackColor = true;
            dblJobReference.Properties.Appearance.Options.UseFont = true;
            dblJobReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            dblJobReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            dblJobReference.Size = new System.Drawing.Size(214, 24);
            dblJobReference.TabIndex = 1;
            dblJobReference.TabStop = false;
            // 
            // dblJobType
            // 
            dblJobType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpReferences.SetColumnSpan(dblJobType, 2);
            dblJobType.EditValue = "JOB TYPE";
            dblJobType.Location = new System.Drawing.Point(434, 0);
            dblJobType.Margin = new Padding(0, 0, 3, 0);
            dblJobType.Name = "dblJobType";
            dblJobType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            dblJobType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dblJobType.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            dblJobType.Properties.Appearance.Options.UseBackColor = true;
            dblJobType.Properties.Appearance.Options.UseFont = true;
            dblJobType.Properties.Appearance.Options.UseForeColor = true;
            dblJobType.Properties.Appearance.Options.UseTextOptions = true;
            dblJobType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            dblJobType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            dblJobType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            dblJobType.Size = new System.Drawing.Size(190, 33);
            dblJobType.TabIndex = 2;
            dblJobType.TabStop = false;
            // 
            // pnlBorder
            // 
            pnlBorder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlBorder.BackColor = System.Drawing.Color.White;
            pnlBorder.BorderStyle = BorderStyle.FixedSingle;
            pnlBorder.Controls.Add(tlpReferences);
            pnlBorder.Location = new System.Drawing.Point(0, 0);
            pnlBorder.Name = "pnlBorder";
            pnlBorder.Size = new System.Drawing.Size(638, 50);
            pnlBorder.TabIndex = 26;
            // 
            // tlpReferences
            // 
            tlpReferences.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpReferences.ColumnCount = 7;
            tlpReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
            tlpReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tlpReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tlpReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 68F));
            tlpReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tlpReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tlpReferences.Controls.Add(lblReference, 0, 0);
            tlpReferences.Controls.Add(dblJobReference, 1, 0);
            tlpReferences.Controls.Add(dblJobType, 5, 0);
            tlpReferences.Location = new System.Drawing.Point(3, 7);
            tlpReferences.Margin = new Padding(0, 0, 3, 0);
            tlpReferences.Name = "tlpReferences";
            tlpReferences.RowCount = 1;
            tlpReferences.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpReferences.Size = new System.Drawing.Size(627, 34);
            tlpReferences.TabIndex = 0;
            // 
            // lblReference
            // 
            lblReference.Anchor = AnchorStyles.Right;
            lblReference.Location = new System.Drawing.Point(15, 10);
            lblReference.Name = "lblReference";
            lblReference.Size = new System.Drawing.Size(54, 13);
            lblReference.TabIndex = 0;
            lblReference.Text = "Reference:";
            // 
            // lblCustomer
            // 
            lblCustomer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCustomer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            lblCustomer.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            lblCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblCustomer.Cursor = Cursors.Hand;
            lblCustomer.Location = new System.Drawing.Point(3, 7);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Size = new System.Drawing.Size(69, 13);
            lblCustomer.TabIndex = 25;
            lblCustomer.Text = "Customer:";
            lblCustomer.Click += lblCustomer_Click;
            // 
            // lblConsignor
            // 
            lblConsignor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            lblConsignor.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            lblConsignor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblConsignor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblConsignor.Cursor = Cursors.Hand;
            lblConsignor.Location = new System.Drawing.Point(3, 34);
            lblConsignor.Name = "lblConsignor";
            lblConsignor.Size = new System.Drawing.Size(69, 13);
            lblConsignor.TabIndex = 26;
            lblConsignor.Text = "Consignor:";
            lblConsignor.Click += lblConsignor_Click;
            // 
            // lblConsignee
            // 
            lblConsignee.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            lblConsignee.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            lblConsignee.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblConsignee.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblConsignee.Cursor = Cursors.Hand;
            lblConsignee.Location = new System.Drawing.Point(3, 61);
            lblConsignee.Name = "lblConsignee";
            lblConsignee.Size = new System.Drawing.Size(69, 13);
            lblConsignee.TabIndex = 27;
            lblConsignee.Text = "Consignee:";
            lblConsignee.Click += lblConsignee_Click;
            // 
            // ImportOceanJobDetailView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlBorder);
            Controls.Add(tlpJobDetails);
            Name = "ImportOceanJobDetailView";
            Size = new System.Drawing.Size(638, 217);
            ((System.ComponentModel.ISupportInitialize)(edtGoodsDescription.Properties)).EndInit();
            tlpJobDetails.ResumeLayout(false);
            tlpJobDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtFreightCharges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(beCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtUniqueConsignmentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dblJobReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dblJobType.Properties)).EndInit();
            pnlBorder.ResumeLayout(false);
            tlpReferences.ResumeLayout(false);
            tlpReferences.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
