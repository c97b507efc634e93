/*
 * A user control for editing the value build-up part of a Declaration: airport of loading, freight
 * apportionment, six currency lookups and seven amounts. InitializeComponent lays out the grid,
 * sets input masks and registers binding descriptors for the seven amount text boxes.
 * SetBindingSource then attaches the data source to the shared binding manager and adds
 * descriptors for the lookup editors and the combo. Setting Presenter wires each lookup editor to
 * a presenter command. HostClosed disposes the binding manager and unbinds those editors from both
 * command binders.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.ValueBuildupEditor
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
    using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
    using DevExpress.XtraEditors;
    using FensaFen.UI;
    using FensaFen.UI.WinForms;

    /// <summary>
    /// IValue Build Up View
    /// </summary>
    public class ValueBuildUpView : UserControl, IValueBuildUpView, INotifyWindowClosed
    {
        #region fields

        /// <summary>
        /// The Presenter.
        /// </summary>
        private IValueBuildUpPresenter m_Presenter;

        private IContainer components;
        private TableLayoutPanel tlpValueBuildUp;
        private LabelControl lblDiscountPercent;
        private LabelControl lblCurrency;
        private LabelControl lblVatAdjustment;
        private LabelControl lblAirportOfLoading;
        private LabelControl lblAirTransportCosts;
        private LabelControl lblInsurance;
        private LabelControl lblFreightApportionment;
        private LabelControl lblFreightCharges;
        private LabelControl lblAllowableDiscount;
        private LabelControl lblPercent;
        private LabelControl lblAmount;
        private Panel pnlUnderscore;
        private LabelControl lblOtherCharges;
        private ButtonEditCore beAirportOfLoading;
        /// <summary>
        /// Holds the items "" and "1" with typing disabled; FreightApportionmentKeyPress lets the
        /// space bar reset it to the empty item.
        /// </summary>
        private ComboBoxEdit cboFreightApportionment;
        private ButtonEditCore beFreightCurrency;
        private ButtonEditCore beDiscountCurrency;
        private ButtonEditCore beInsurance;
        private ButtonEditCore beOtherCharges;
        private ButtonEditCore beVatCurrency;
        private TextboxCore txtAirTransportCosts;
        /// <summary>
        /// Attaches a named regex mask, such as "CurrencyCode" or "AllowableDiscount", to each
        /// masked editor in InitializeComponent.
        /// </summary>
        private RegExMaskExtenderProvider repMaskProvider;
        /// <summary>
        /// Despite its name, this box is bound to SadHeader.ValueBuildup.FreightChargeAmount and
        /// uses the amount mask, not a currency mask.
        /// </summary>
        private TextboxCore txtFreightCurrency;
        private TextboxCore txtDiscountAmount;
        /// <summary>
        /// Bound through a double? converter capped at 999.99, while every other amount box uses
        /// decimal? capped at 9999999999.99.
        /// </summary>
        private TextboxCore txtDiscountPercentage;
        private TextboxCore txtInsurance;
        private TextboxCore txtOtherCharges;
        private TextboxCore txtVatAmount;
        private LabelControl labelControl1;
        /// <summary>
        /// Shared by both binding phases: InitializeComponent adds seven amount descriptors and
        /// SetCustomBindings adds seven more, so a fully set-up view binds fourteen controls
        /// through this manager.
        /// </summary>
        private ControlBindingManager cbmValueBuildUp;

        #endregion

        #region ctor.

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ValueBuildUpView"/> class.
        /// </summary>
        public ValueBuildUpView()
        {
            this.InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IValueBuildUpPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                // The command bindings are made as soon as the presenter is assigned, so assigning
                // null throws a NullReferenceException inside BindCommandHandlers when the
                // presenter's commands are read.
                m_Presenter = value;
                this.OnPresenterSet();
            }
        }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        /// <param name="persistenceController">The persistence controller.</param>
        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            // The amount descriptors already exist from InitializeComponent, so assigning the
            // source here serves them as well as the descriptors added on the next line.
            cbmValueBuildUp.BindingSource = bindingSource;
            // The persistence controller is needed only by the airport and currency converters,
            // which is why these descriptors are built here and not in InitializeComponent.
            this.SetCustomBindings(persistenceController);
        }

        /// <summary>
        /// Set read only status on controls
        /// </summary>
        /// <param name="locked">locked status</param>
        public void SetReadOnlyStatusOnControls(bool locked)
        {
        }

        private void OnPresenterSet()
        {
            this.BindCommandHandlers();
        }

        private void BindCommandHandlers()
        {
            // Each lambda ignores its argument and reads the editor's Text when the binder
            // evaluates it, not when Bind is called. The command therefore gets whatever the user
            // has typed at that moment, for example "EUR" in beDiscountCurrency.
            ButtonEditButtonClickedCommandBinder.Bind(this.Presenter.LookupAirportOfLoadingCommand, this.beAirportOfLoading, b => this.beAirportOfLoading.Text);
            ButtonEditButtonClickedCommandBinder.Bind(this.Presenter.LookupAllowableChargeCurrencyCommand, this.beDiscountCurrency, b => this.beDiscountCurrency.Text);
            ButtonEditButtonClickedCommandBinder.Bind(this.Presenter.LookupFreightChargeCurrencyCommand, this.beFreightCurrency, b => this.beFreightCurrency.Text);
            ButtonEditButtonClickedCommandBinder.Bind(this.Presenter.LookupInsuranceCurrencyCommand, this.beInsurance, b => this.beInsurance.Text);
            ButtonEditButtonClickedCommandBinder.Bind(this.Presenter.LookupOtherChargeCurrencyCommand, this.beOtherCharges, b => this.beOtherCharges.Text);
            ButtonEditButtonClickedCommandBinder.Bind(this.Presenter.LookupVatAdjustmentCurrencyCommand, this.beVatCurrency, b => this.beVatCurrency.Text);

            // The same six commands are bound a second time through the key-press binder, so a
            // lookup can start from the editor's button or from the keyboard, and both paths pass
            // the same text.
            ButtonEditLookupKeyPressCommandBinder.Bind(this.Presenter.LookupAirportOfLoadingCommand, this.beAirportOfLoading, b => this.beAirportOfLoading.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(this.Presenter.LookupAllowableChargeCurrencyCommand, this.beDiscountCurrency, b => this.beDiscountCurrency.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(this.Presenter.LookupFreightChargeCurrencyCommand, this.beFreightCurrency, b => this.beFreightCurrency.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(this.Presenter.LookupInsuranceCurrencyCommand, this.beInsurance, b => this.beInsurance.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(this.Presenter.LookupOtherChargeCurrencyCommand, this.beOtherCharges, b => this.beOtherCharges.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(this.Presenter.LookupVatAdjustmentCurrencyCommand, this.beVatCurrency, b => this.beVatCurrency.Text);
        }

        private void SetCustomBindings(IPersistenceController persistenceController)
        {
            // These descriptors use typed property paths from EntityPropertyDescriptors, while the
            // amount descriptors in InitializeComponent use literal path strings such as
            // "SadHeader.ValueBuildup.AirTransportCosts".
            var declarationPropertyDescriptor = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.Declaration;

            // The airport code uses its own port-code converter, unlike the five currency editors
            // below.
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.beAirportOfLoading, typeof (Declaration), declarationPropertyDescriptor.SadHeader.ValueBuildup.AirportOfLoading.PropertyPath,
                                                                              new AirTransportZonePortCodeDataConverter(persistenceController)
                                                                              {
                                                                                  Editability = Editability.Optional
                                                                              }));

            // Each currency editor gets its own CurrencyDataConverter instance, all marked
            // Optional, so an empty currency field is allowed.
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.beDiscountCurrency, typeof (Declaration), declarationPropertyDescriptor.SadHeader.ValueBuildup.DiscountCurr.PropertyPath,
                                                                             new CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters.CurrencyDataConverter(persistenceController)
                                                                              {
                                                                                  Editability = Editability.Optional
                                                                              }));

            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.beFreightCurrency, typeof (Declaration), declarationPropertyDescriptor.SadHeader.ValueBuildup.FreightChargeCurr.PropertyPath,
                                                                             new CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters.CurrencyDataConverter(persistenceController)
                                                                              {
                                                                                  Editability = Editability.Optional
                                                                              }));

            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.beInsurance, typeof (Declaration), declarationPropertyDescriptor.SadHeader.ValueBuildup.InsuranceCurr.PropertyPath,
                                                                             new CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters.CurrencyDataConverter(persistenceController)
                                                                              {
                                                                                  Editability = Editability.Optional
                                                                              }));

            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.beOtherCharges, typeof (Declaration), declarationPropertyDescriptor.SadHeader.ValueBuildup.OtherChargesCurr.PropertyPath,
                                                                             new CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters.CurrencyDataConverter(persistenceController)
                                                                              {
                                                                                  Editability = Editability.Optional
                                                                              }));

            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.beVatCurrency, typeof (Declaration), declarationPropertyDescriptor.SadHeader.ValueBuildup.VatValueAdjustmentCurr.PropertyPath,
                                                                             new CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters.CurrencyDataConverter(persistenceController)
                                                                              {
                                                                                  Editability = Editability.Optional
                                                                              }));

            // Only this converter is built without the persistence controller.
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.cboFreightApportionment, typeof (Declaration), declarationPropertyDescriptor.SadHeader.ValueBuildup.FreightApportionmentCode.PropertyPath,
                                                                              new FreightApportionmentDataConverter
                                                                              {
                                                                                  Editability = Editability.Optional
                                                                              }));
        }

        /// <summary>
        /// Clear text on Freight Apportionment combobox if spacebar is pressed
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event args</param>
        private void FreightApportionmentKeyPress(object sender, KeyPressEventArgs e)
        {
            // Item 0 is the "" entry, so a space clears the selection. For example, with "1"
            // selected, pressing space sets SelectedIndex to 0 and the text becomes empty.
            if (e.KeyChar == ' ')
            {
                this.cboFreightApportionment.SelectedIndex = 0;
                // Marking the key as handled keeps the space from reaching the editor after the
                // selection has been reset.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        public void HostClosed()
        {
            // Disposing the manager releases the descriptors added in both binding phases before
            // the command handlers are detached.
            this.cbmValueBuildUp.Dispose();

            // This undoes the button-click bindings made in BindCommandHandlers, one for each of
            // the six lookup editors.
            ButtonEditButtonClickedCommandBinder.Unbind(this.beAirportOfLoading);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beDiscountCurrency);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beFreightCurrency);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beInsurance);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beOtherCharges);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beVatCurrency);

            // This undoes the key-press bindings, so both binders together release all twelve
            // bindings made when the presenter was set.
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beAirportOfLoading);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beDiscountCurrency);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beFreightCurrency);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beInsurance);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beOtherCharges);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beVatCurrency);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The binding manager is disposed in
            // HostClosed instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a 9-column, 9-row grid: a 20px header row, a 2px row for the underline panel,
        /// then seven 26px data rows. The two 50% columns share whatever width the fixed columns
        /// leave. Currency masks accept three letters, which are shown in upper case. Amount masks
        /// allow up to ten integer digits and two decimals, matching the converters' range of 0 to
        /// 9999999999.99 and their n2 format, so "1234.5" is shown as 1,234.50 in cultures that use
        /// a comma as the group separator. The percent mask allows up to three integer digits,
        /// matching its 999.99 cap. The BeginInit and EndInit calls bracket all the property setup.
        /// </summary>
        private void InitializeComponent()
        {
            NumericRangeConverter airTransportCostsConverter = new NumericRangeConverter(typeof(decimal?), Editability.Optional);
            NumericRangeConverter freightChargeConverter = new NumericRangeConverter(typeof(decimal?), Editability.Optional);
            NumericRangeConverter discountAmountConverter = new NumericRangeConverter(typeof(decimal?), Editability.Optional);
            NumericRangeConverter discountPercentConverter = new NumericRangeConverter(typeof(double?), Editability.Optional);
            NumericRangeConverter insuranceConverter = new NumericRangeConverter(typeof(decimal?), Editability.Optional);
            NumericRangeConverter otherChargesConverter = new NumericRangeConverter(typeof(decimal?), Editability.Optional);
            NumericRangeConverter vatAdjustmentConverter = new NumericRangeConverter(typeof(decimal?), Editability.Optional);
            this.tlpValueBuildUp = new TableLayoutPanel();
            this.lblDiscountPercent = new LabelControl();
            this.lblCurrency = new LabelControl();
            this.lblVatAdjustment = new LabelControl();
            this.lblAirportOfLoading = new LabelControl();
            this.lblAirTransportCosts = new LabelControl();
            this.lblInsurance = new LabelControl();
            this.lblFreightApportionment = new LabelControl();
            this.lblFreightCharges = new LabelControl();
            this.lblAllowableDiscount = new LabelControl();
            this.lblPercent = new LabelControl();
            this.lblAmount = new LabelControl();
            this.pnlUnderscore = new Panel();
            this.lblOtherCharges = new LabelControl();
            this.beAirportOfLoading = new ButtonEditCore();
            this.cboFreightApportionment = new ComboBoxEdit();
            this.beFreightCurrency = new ButtonEditCore();
            this.beDiscountCurrency = new ButtonEditCore();
            this.beInsurance = new ButtonEditCore();
            this.beOtherCharges = new ButtonEditCore();
            this.beVatCurrency = new ButtonEditCore();
            this.txtAirTransportCosts = new TextboxCore();
            this.txtFreightCurrency = new TextboxCore();
            this.txtDiscountAmount = new TextboxCore();
            this.txtDiscountPercentage = new TextboxCore();
            this.txtInsurance = new TextboxCore();
            this.txtOtherCharges = new TextboxCore();
            this.txtVatAmount = new TextboxCore();
            this.labelControl1 = new LabelControl();
            this.cbmValueBuildUp = new ControlBindingManager();
            this.repMaskProvider = new RegExMaskExtenderProvider();
            this.tlpValueBuildUp.SuspendLayout();
            ((ISupportInitialize)(this.beAirportOfLoading.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboFreightApportionment.Properties)).BeginInit();
            ((ISupportInitialize)(this.beFreightCurrency.Properties)).BeginInit();
            ((ISupportInitialize)(this.beDiscountCurrency.Properties)).BeginInit();
            ((ISupportInitialize)(this.beInsurance.Properties)).BeginInit();
            ((ISupportInitialize)(this.beOtherCharges.Properties)).BeginInit();
            ((ISupportInitialize)(this.beVatCurrency.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAirTransportCosts.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtFreightCurrency.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDiscountAmount.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDiscountPercentage.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtInsurance.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtOtherCharges.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtVatAmount.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbmValueBuildUp)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpValueBuildUp
            // 
            this.tlpValueBuildUp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpValueBuildUp.ColumnCount = 9;
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 62F));
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6F));
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F));
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 61F));
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6F));
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6F));
            this.tlpValueBuildUp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpValueBuildUp.Controls.Add(this.lblDiscountPercent, 4, 5);
            this.tlpValueBuildUp.Controls.Add(this.lblCurrency, 4, 0);
            this.tlpValueBuildUp.Controls.Add(this.lblVatAdjustment, 3, 8);
            this.tlpValueBuildUp.Controls.Add(this.lblAirportOfLoading, 0, 2);
            this.tlpValueBuildUp.Controls.Add(this.lblAirTransportCosts, 3, 2);
            this.tlpValueBuildUp.Controls.Add(this.lblInsurance, 3, 6);
            this.tlpValueBuildUp.Controls.Add(this.lblFreightApportionment, 0, 4);
            this.tlpValueBuildUp.Controls.Add(this.lblFreightCharges, 3, 3);
            this.tlpValueBuildUp.Controls.Add(this.lblAllowableDiscount, 3, 4);
            this.tlpValueBuildUp.Controls.Add(this.lblPercent, 8, 5);
            this.tlpValueBuildUp.Controls.Add(this.lblAmount, 6, 0);
            this.tlpValueBuildUp.Controls.Add(this.pnlUnderscore, 4, 1);
            this.tlpValueBuildUp.Controls.Add(this.lblOtherCharges, 1, 7);
            this.tlpValueBuildUp.Controls.Add(this.beAirportOfLoading, 1, 2);
            this.tlpValueBuildUp.Controls.Add(this.cboFreightApportionment, 1, 4);
            this.tlpValueBuildUp.Controls.Add(this.beFreightCurrency, 4, 3);
            this.tlpValueBuildUp.Controls.Add(this.beDiscountCurrency, 4, 4);
            this.tlpValueBuildUp.Controls.Add(this.beInsurance, 4, 6);
            this.tlpValueBuildUp.Controls.Add(this.beOtherCharges, 4, 7);
            this.tlpValueBuildUp.Controls.Add(this.beVatCurrency, 4, 8);
            this.tlpValueBuildUp.Controls.Add(this.txtAirTransportCosts, 6, 2);
            this.tlpValueBuildUp.Controls.Add(this.txtFreightCurrency, 6, 3);
            this.tlpValueBuildUp.Controls.Add(this.txtDiscountAmount, 6, 4);
            this.tlpValueBuildUp.Controls.Add(this.txtDiscountPercentage, 6, 5);
            this.tlpValueBuildUp.Controls.Add(this.txtInsurance, 6, 6);
            this.tlpValueBuildUp.Controls.Add(this.txtOtherCharges, 6, 7);
            this.tlpValueBuildUp.Controls.Add(this.txtVatAmount, 6, 8);
            this.tlpValueBuildUp.Location = new Point(6, 26);
            this.tlpValueBuildUp.Name = "tlpValueBuildUp";
            this.tlpValueBuildUp.RowCount = 9;
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpValueBuildUp.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpValueBuildUp.Size = new Size(499, 204);
            this.tlpValueBuildUp.TabIndex = 1;
            // 
            // lblDiscountPercent
            // 
            this.lblDiscountPercent.Anchor = AnchorStyles.Right;
            this.lblDiscountPercent.Appearance.ForeColor = Color.Black;
            this.lblDiscountPercent.Appearance.Options.UseForeColor = true;
            this.lblDiscountPercent.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblDiscountPercent.Location = new Point(414, 106);
            this.lblDiscountPercent.Margin = new Padding(0);
            this.lblDiscountPercent.Name = "lblDiscountPercent";
            this.lblDiscountPercent.Size = new Size(10, 13);
            this.lblDiscountPercent.TabIndex = 15;
            this.lblDiscountPercent.Text = "or";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = AnchorStyles.Right;
            this.lblCurrency.Appearance.ForeColor = Color.Black;
            this.lblCurrency.Appearance.Options.UseForeColor = true;
            this.lblCurrency.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblCurrency.Location = new Point(380, 3);
            this.lblCurrency.Margin = new Padding(0);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new Size(44, 13);
            this.lblCurrency.TabIndex = 4;
            this.lblCurrency.Text = "Currency";
            // 
            // lblVatAdjustment
            // 
            this.lblVatAdjustment.Anchor = AnchorStyles.Right;
            this.lblVatAdjustment.Appearance.ForeColor = Color.Black;
            this.lblVatAdjustment.Appearance.Options.UseForeColor = true;
            this.lblVatAdjustment.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblVatAdjustment.Location = new Point(213, 184);
            this.lblVatAdjustment.Margin = new Padding(0);
            this.lblVatAdjustment.Name = "lblVatAdjustment";
            this.lblVatAdjustment.Size = new Size(150, 13);
            this.lblVatAdjustment.TabIndex = 24;
            this.lblVatAdjustment.Text = "Adjustment for VAT value [68]:";
            // 
            // lblAirportOfLoading
            // 
            this.lblAirportOfLoading.Anchor = AnchorStyles.Right;
            this.lblAirportOfLoading.Appearance.ForeColor = Color.Black;
            this.lblAirportOfLoading.Appearance.Options.UseForeColor = true;
            this.lblAirportOfLoading.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblAirportOfLoading.Location = new Point(17, 28);
            this.lblAirportOfLoading.Margin = new Padding(0);
            this.lblAirportOfLoading.Name = "lblAirportOfLoading";
            this.lblAirportOfLoading.Size = new Size(113, 13);
            this.lblAirportOfLoading.TabIndex = 0;
            this.lblAirportOfLoading.Text = "Airport of Loading [61]:";
            // 
            // lblAirTransportCosts
            // 
            this.lblAirTransportCosts.Anchor = AnchorStyles.Right;
            this.lblAirTransportCosts.Appearance.ForeColor = Color.Black;
            this.lblAirTransportCosts.Appearance.Options.UseForeColor = true;
            this.lblAirTransportCosts.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblAirTransportCosts.Location = new Point(243, 28);
            this.lblAirTransportCosts.Margin = new Padding(0);
            this.lblAirTransportCosts.Name = "lblAirTransportCosts";
            this.lblAirTransportCosts.Size = new Size(120, 13);
            this.lblAirTransportCosts.TabIndex = 6;
            this.lblAirTransportCosts.Text = "Air Transport Costs [62]:";
            // 
            // lblInsurance
            // 
            this.lblInsurance.Anchor = AnchorStyles.Right;
            this.lblInsurance.Appearance.ForeColor = Color.Black;
            this.lblInsurance.Appearance.Options.UseForeColor = true;
            this.lblInsurance.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblInsurance.Location = new Point(288, 132);
            this.lblInsurance.Margin = new Padding(0);
            this.lblInsurance.Name = "lblInsurance";
            this.lblInsurance.Size = new Size(75, 13);
            this.lblInsurance.TabIndex = 18;
            this.lblInsurance.Text = "Insurance [66]:";
            // 
            // lblFreightApportionment
            // 
            this.lblFreightApportionment.Anchor = AnchorStyles.Right;
            this.lblFreightApportionment.Appearance.ForeColor = Color.Black;
            this.lblFreightApportionment.Appearance.Options.UseForeColor = true;
            this.lblFreightApportionment.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblFreightApportionment.Location = new Point(9, 80);
            this.lblFreightApportionment.Margin = new Padding(0);
            this.lblFreightApportionment.Name = "lblFreightApportionment";
            this.lblFreightApportionment.Size = new Size(121, 13);
            this.lblFreightApportionment.TabIndex = 2;
            this.lblFreightApportionment.Text = "Frgt Apportionment [64]:";
            // 
            // lblFreightCharges
            // 
            this.lblFreightCharges.Anchor = AnchorStyles.Right;
            this.lblFreightCharges.Appearance.ForeColor = Color.Black;
            this.lblFreightCharges.Appearance.Options.UseForeColor = true;
            this.lblFreightCharges.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblFreightCharges.Location = new Point(232, 54);
            this.lblFreightCharges.Margin = new Padding(0);
            this.lblFreightCharges.Name = "lblFreightCharges";
            this.lblFreightCharges.Size = new Size(131, 13);
            this.lblFreightCharges.TabIndex = 9;
            this.lblFreightCharges.Text = "AWB/Freight Charges [63]:";
            // 
            // lblAllowableDiscount
            // 
            this.lblAllowableDiscount.Anchor = AnchorStyles.Right;
            this.lblAllowableDiscount.Appearance.ForeColor = Color.Black;
            this.lblAllowableDiscount.Appearance.Options.UseForeColor = true;
            this.lblAllowableDiscount.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblAllowableDiscount.Location = new Point(247, 80);
            this.lblAllowableDiscount.Margin = new Padding(0);
            this.lblAllowableDiscount.Name = "lblAllowableDiscount";
            this.lblAllowableDiscount.Size = new Size(116, 13);
            this.lblAllowableDiscount.TabIndex = 12;
            this.lblAllowableDiscount.Text = "Allowable Discount [65]:";
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = AnchorStyles.Left;
            this.lblPercent.Appearance.ForeColor = Color.Black;
            this.lblPercent.Appearance.Options.UseForeColor = true;
            this.lblPercent.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblPercent.Location = new Point(467, 106);
            this.lblPercent.Margin = new Padding(0);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new Size(11, 13);
            this.lblPercent.TabIndex = 17;
            this.lblPercent.Text = "%";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = AnchorStyles.Right;
            this.lblAmount.Appearance.ForeColor = Color.Black;
            this.lblAmount.Appearance.Options.UseForeColor = true;
            this.lblAmount.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.tlpValueBuildUp.SetColumnSpan(this.lblAmount, 3);
            this.lblAmount.Location = new Point(462, 3);
            this.lblAmount.Margin = new Padding(0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(37, 13);
            this.lblAmount.TabIndex = 5;
            this.lblAmount.Text = "Amount";
            // 
            // pnlUnderscore
            // 
            this.pnlUnderscore.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.pnlUnderscore.BorderStyle = BorderStyle.FixedSingle;
            this.tlpValueBuildUp.SetColumnSpan(this.pnlUnderscore, 5);
            this.pnlUnderscore.Location = new Point(366, 23);
            this.pnlUnderscore.Name = "pnlUnderscore";
            this.pnlUnderscore.Size = new Size(130, 1);
            this.pnlUnderscore.TabIndex = 7;
            // 
            // lblOtherCharges
            // 
            this.lblOtherCharges.Anchor = AnchorStyles.Right;
            this.lblOtherCharges.Appearance.ForeColor = Color.Black;
            this.lblOtherCharges.Appearance.Options.UseForeColor = true;
            this.lblOtherCharges.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.tlpValueBuildUp.SetColumnSpan(this.lblOtherCharges, 3);
            this.lblOtherCharges.Location = new Point(208, 158);
            this.lblOtherCharges.Margin = new Padding(0);
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Size = new Size(155, 13);
            this.lblOtherCharges.TabIndex = 21;
            this.lblOtherCharges.Text = "Other Charges/Deductions [67]:";
            // 
            // beAirportOfLoading
            // 
            this.beAirportOfLoading.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beAirportOfLoading.EditMask = "[9A-Z]{3}";
            this.beAirportOfLoading.Location = new Point(133, 25);
            this.beAirportOfLoading.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAirportOfLoading.Name = "beAirportOfLoading";
            this.beAirportOfLoading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAirportOfLoading.Properties.CharacterCasing = CharacterCasing.Upper;
            this.beAirportOfLoading.Properties.Mask.EditMask = "[9A-Z]{3}";
            this.beAirportOfLoading.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAirportOfLoading.Properties.Mask.ShowPlaceHolders = false;
            this.beAirportOfLoading.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.beAirportOfLoading, "AirportOfLoading");
            this.beAirportOfLoading.ShowPlaceHolders = false;
            this.beAirportOfLoading.Size = new Size(56, 20);
            this.beAirportOfLoading.TabIndex = 1;
            this.beAirportOfLoading.UseMaskAsDisplayFormat = true;
            // 
            // cboFreightApportionment
            // 
            this.cboFreightApportionment.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cboFreightApportionment.Location = new Point(133, 77);
            this.cboFreightApportionment.Name = "cboFreightApportionment";
            this.cboFreightApportionment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFreightApportionment.Properties.Items.AddRange(new object[] {
            "",
            "1"});
            this.cboFreightApportionment.Properties.MaxLength = 1;
            this.cboFreightApportionment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboFreightApportionment.Size = new Size(56, 20);
            this.cboFreightApportionment.TabIndex = 3;
            this.cboFreightApportionment.KeyPress += new KeyPressEventHandler(this.FreightApportionmentKeyPress);
            // 
            // beFreightCurrency
            // 
            this.beFreightCurrency.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beFreightCurrency.EditMask = "[A-Za-z]{3}";
            this.beFreightCurrency.Location = new Point(366, 51);
            this.beFreightCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beFreightCurrency.Name = "beFreightCurrency";
            this.beFreightCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beFreightCurrency.Properties.CharacterCasing = CharacterCasing.Upper;
            this.beFreightCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beFreightCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beFreightCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beFreightCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.beFreightCurrency, "CurrencyCode");
            this.beFreightCurrency.ShowPlaceHolders = false;
            this.beFreightCurrency.Size = new Size(55, 20);
            this.beFreightCurrency.TabIndex = 10;
            this.beFreightCurrency.UseMaskAsDisplayFormat = true;
            // 
            // beDiscountCurrency
            // 
            this.beDiscountCurrency.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beDiscountCurrency.EditMask = "[A-Za-z]{3}";
            this.beDiscountCurrency.Location = new Point(366, 77);
            this.beDiscountCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDiscountCurrency.Name = "beDiscountCurrency";
            this.beDiscountCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDiscountCurrency.Properties.CharacterCasing = CharacterCasing.Upper;
            this.beDiscountCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beDiscountCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDiscountCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beDiscountCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.beDiscountCurrency, "CurrencyCode");
            this.beDiscountCurrency.ShowPlaceHolders = false;
            this.beDiscountCurrency.Size = new Size(55, 20);
            this.beDiscountCurrency.TabIndex = 13;
            this.beDiscountCurrency.UseMaskAsDisplayFormat = true;
            // 
            // beInsurance
            // 
            this.beInsurance.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beInsurance.EditMask = "[A-Za-z]{3}";
            this.beInsurance.Location = new Point(366, 129);
            this.beInsurance.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beInsurance.Name = "beInsurance";
            this.beInsurance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beInsurance.Properties.CharacterCasing = CharacterCasing.Upper;
            this.beInsurance.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beInsurance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beInsurance.Properties.Mask.ShowPlaceHolders = false;
            this.beInsurance.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.beInsurance, "CurrencyCode");
            this.beInsurance.ShowPlaceHolders = false;
            this.beInsurance.Size = new Size(55, 20);
            this.beInsurance.TabIndex = 19;
            this.beInsurance.UseMaskAsDisplayFormat = true;
            // 
            // beOtherCharges
            // 
            this.beOtherCharges.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beOtherCharges.EditMask = "[A-Za-z]{3}";
            this.beOtherCharges.Location = new Point(366, 155);
            this.beOtherCharges.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beOtherCharges.Name = "beOtherCharges";
            this.beOtherCharges.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beOtherCharges.Properties.CharacterCasing = CharacterCasing.Upper;
            this.beOtherCharges.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beOtherCharges.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beOtherCharges.Properties.Mask.ShowPlaceHolders = false;
            this.beOtherCharges.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.beOtherCharges, "CurrencyCode");
            this.beOtherCharges.ShowPlaceHolders = false;
            this.beOtherCharges.Size = new Size(55, 20);
            this.beOtherCharges.TabIndex = 22;
            this.beOtherCharges.UseMaskAsDisplayFormat = true;
            // 
            // beVatCurrency
            // 
            this.beVatCurrency.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.beVatCurrency.EditMask = "[A-Za-z]{3}";
            this.beVatCurrency.Location = new Point(366, 181);
            this.beVatCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beVatCurrency.Name = "beVatCurrency";
            this.beVatCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beVatCurrency.Properties.CharacterCasing = CharacterCasing.Upper;
            this.beVatCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beVatCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beVatCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beVatCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.beVatCurrency, "CurrencyCode");
            this.beVatCurrency.ShowPlaceHolders = false;
            this.beVatCurrency.Size = new Size(55, 20);
            this.beVatCurrency.TabIndex = 25;
            this.beVatCurrency.UseMaskAsDisplayFormat = true;
            // 
            // txtAirTransportCosts
            // 
            this.txtAirTransportCosts.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpValueBuildUp.SetColumnSpan(this.txtAirTransportCosts, 3);
            this.txtAirTransportCosts.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtAirTransportCosts.Location = new Point(433, 25);
            this.txtAirTransportCosts.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAirTransportCosts.Name = "txtAirTransportCosts";
            this.txtAirTransportCosts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAirTransportCosts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAirTransportCosts.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtAirTransportCosts.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAirTransportCosts.Properties.Mask.ShowPlaceHolders = false;
            this.txtAirTransportCosts.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.txtAirTransportCosts, "AirTransportCosts");
            this.txtAirTransportCosts.SelectAllOnEnter = true;
            this.txtAirTransportCosts.ShowPlaceHolders = false;
            this.txtAirTransportCosts.Size = new Size(63, 20);
            this.txtAirTransportCosts.TabIndex = 8;
            this.txtAirTransportCosts.UseMaskAsDisplayFormat = true;
            // 
            // txtFreightCurrency
            // 
            this.txtFreightCurrency.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpValueBuildUp.SetColumnSpan(this.txtFreightCurrency, 3);
            this.txtFreightCurrency.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtFreightCurrency.Location = new Point(433, 51);
            this.txtFreightCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFreightCurrency.Name = "txtFreightCurrency";
            this.txtFreightCurrency.Properties.Appearance.Options.UseTextOptions = true;
            this.txtFreightCurrency.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtFreightCurrency.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtFreightCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFreightCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.txtFreightCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.txtFreightCurrency, "AirwaybillFreightCharges");
            this.txtFreightCurrency.SelectAllOnEnter = true;
            this.txtFreightCurrency.ShowPlaceHolders = false;
            this.txtFreightCurrency.Size = new Size(63, 20);
            this.txtFreightCurrency.TabIndex = 11;
            this.txtFreightCurrency.UseMaskAsDisplayFormat = true;
            // 
            // txtDiscountAmount
            // 
            this.txtDiscountAmount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpValueBuildUp.SetColumnSpan(this.txtDiscountAmount, 3);
            this.txtDiscountAmount.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtDiscountAmount.Location = new Point(433, 77);
            this.txtDiscountAmount.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDiscountAmount.Name = "txtDiscountAmount";
            this.txtDiscountAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiscountAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscountAmount.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtDiscountAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDiscountAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtDiscountAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.txtDiscountAmount, "AllowableDiscount");
            this.txtDiscountAmount.SelectAllOnEnter = true;
            this.txtDiscountAmount.ShowPlaceHolders = false;
            this.txtDiscountAmount.Size = new Size(63, 20);
            this.txtDiscountAmount.TabIndex = 14;
            this.txtDiscountAmount.UseMaskAsDisplayFormat = true;
            // 
            // txtDiscountPercentage
            // 
            this.txtDiscountPercentage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDiscountPercentage.EditMask = "\\d{0,3}(\\.\\d{1,2})?";
            this.txtDiscountPercentage.Location = new Point(433, 103);
            this.txtDiscountPercentage.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDiscountPercentage.Name = "txtDiscountPercentage";
            this.txtDiscountPercentage.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiscountPercentage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscountPercentage.Properties.Mask.EditMask = "\\d{0,3}(\\.\\d{1,2})?";
            this.txtDiscountPercentage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDiscountPercentage.Properties.Mask.ShowPlaceHolders = false;
            this.txtDiscountPercentage.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.txtDiscountPercentage, "AllowableDiscountPercent");
            this.txtDiscountPercentage.SelectAllOnEnter = true;
            this.txtDiscountPercentage.ShowPlaceHolders = false;
            this.txtDiscountPercentage.Size = new Size(25, 20);
            this.txtDiscountPercentage.TabIndex = 16;
            this.txtDiscountPercentage.UseMaskAsDisplayFormat = true;
            // 
            // txtInsurance
            // 
            this.txtInsurance.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpValueBuildUp.SetColumnSpan(this.txtInsurance, 3);
            this.txtInsurance.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtInsurance.Location = new Point(433, 129);
            this.txtInsurance.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInsurance.Name = "txtInsurance";
            this.txtInsurance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInsurance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInsurance.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtInsurance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInsurance.Properties.Mask.ShowPlaceHolders = false;
            this.txtInsurance.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.txtInsurance, "InsuranceAmount");
            this.txtInsurance.SelectAllOnEnter = true;
            this.txtInsurance.ShowPlaceHolders = false;
            this.txtInsurance.Size = new Size(63, 20);
            this.txtInsurance.TabIndex = 20;
            this.txtInsurance.UseMaskAsDisplayFormat = true;
            // 
            // txtOtherCharges
            // 
            this.txtOtherCharges.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpValueBuildUp.SetColumnSpan(this.txtOtherCharges, 3);
            this.txtOtherCharges.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtOtherCharges.Location = new Point(433, 155);
            this.txtOtherCharges.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOtherCharges.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOtherCharges.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtOtherCharges.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOtherCharges.Properties.Mask.ShowPlaceHolders = false;
            this.txtOtherCharges.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.txtOtherCharges, "OtherChargesDeductions");
            this.txtOtherCharges.SelectAllOnEnter = true;
            this.txtOtherCharges.ShowPlaceHolders = false;
            this.txtOtherCharges.Size = new Size(63, 20);
            this.txtOtherCharges.TabIndex = 23;
            this.txtOtherCharges.UseMaskAsDisplayFormat = true;
            // 
            // txtVatAmount
            // 
            this.txtVatAmount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tlpValueBuildUp.SetColumnSpan(this.txtVatAmount, 3);
            this.txtVatAmount.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtVatAmount.Location = new Point(433, 181);
            this.txtVatAmount.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatAmount.Name = "txtVatAmount";
            this.txtVatAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVatAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVatAmount.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtVatAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtVatAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMaskProvider.SetRegExMask(this.txtVatAmount, "AdjustmentForVat");
            this.txtVatAmount.SelectAllOnEnter = true;
            this.txtVatAmount.ShowPlaceHolders = false;
            this.txtVatAmount.Size = new Size(63, 20);
            this.txtVatAmount.TabIndex = 26;
            this.txtVatAmount.UseMaskAsDisplayFormat = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.labelControl1.Appearance.ForeColor = Color.FromArgb(60, 96, 193);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new Point(215, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(81, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Value Build-Up";
            // 
            // cbmValueBuildUp
            // 
            this.cbmValueBuildUp.BoundType = typeof(Declaration);
            airTransportCostsConverter.FormatString = "n2";
            airTransportCostsConverter.MaxValue = 9999999999.99m;
            airTransportCostsConverter.MinValue = 0m;
            freightChargeConverter.FormatString = "n2";
            freightChargeConverter.MaxValue = 9999999999.99m;
            freightChargeConverter.MinValue = 0m;
            discountAmountConverter.FormatString = "n2";
            discountAmountConverter.MaxValue = 9999999999.99m;
            discountAmountConverter.MinValue = 0m;
            discountPercentConverter.FormatString = "n2";
            discountPercentConverter.MaxValue = 999.99;
            discountPercentConverter.MinValue = 0d;
            insuranceConverter.FormatString = "n2";
            insuranceConverter.MaxValue = 9999999999.99m;
            insuranceConverter.MinValue = 0m;
            otherChargesConverter.FormatString = "n2";
            otherChargesConverter.MaxValue = 9999999999.99m;
            otherChargesConverter.MinValue = 0m;
            vatAdjustmentConverter.FormatString = "n2";
            vatAdjustmentConverter.MaxValue = 9999999999.99m;
            vatAdjustmentConverter.MinValue = 0m;
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.txtAirTransportCosts, typeof(Declaration), "SadHeader.ValueBuildup.AirTransportCosts", airTransportCostsConverter));
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.txtFreightCurrency, typeof(Declaration), "SadHeader.ValueBuildup.FreightChargeAmount", freightChargeConverter));
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.txtDiscountAmount, typeof(Declaration), "SadHeader.ValueBuildup.DiscountAmount", discountAmountConverter));
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.txtDiscountPercentage, typeof(Declaration), "SadHeader.ValueBuildup.DiscountPercent", discountPercentConverter));
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.txtInsurance, typeof(Declaration), "SadHeader.ValueBuildup.InsuranceAmount", insuranceConverter));
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.txtOtherCharges, typeof(Declaration), "SadHeader.ValueBuildup.OtherChargesDeductionsAmount", otherChargesConverter));
            this.cbmValueBuildUp.Descriptors.Add(new ControlBindingDescriptor(this.txtVatAmount, typeof(Declaration), "SadHeader.ValueBuildup.VatValueAdjustmentAmount", vatAdjustmentConverter));
            // 
            // ValueBuildUpView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tlpValueBuildUp);
            this.Name = "ValueBuildUpView";
            this.Size = new Size(511, 240);
            this.tlpValueBuildUp.ResumeLayout(false);
            ((ISupportInitialize)(this.beAirportOfLoading.Properties)).EndInit();
            ((ISupportInitialize)(this.cboFreightApportionment.Properties)).EndInit();
            ((ISupportInitialize)(this.beFreightCurrency.Properties)).EndInit();
            ((ISupportInitialize)(this.beDiscountCurrency.Properties)).EndInit();
            ((ISupportInitialize)(this.beInsurance.Properties)).EndInit();
            ((ISupportInitialize)(this.beOtherCharges.Properties)).EndInit();
            ((ISupportInitialize)(this.beVatCurrency.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAirTransportCosts.Properties)).EndInit();
            ((ISupportInitialize)(this.txtFreightCurrency.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDiscountAmount.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDiscountPercentage.Properties)).EndInit();
            ((ISupportInitialize)(this.txtInsurance.Properties)).EndInit();
            ((ISupportInitialize)(this.txtOtherCharges.Properties)).EndInit();
            ((ISupportInitialize)(this.txtVatAmount.Properties)).EndInit();
            ((ISupportInitialize)(this.cbmValueBuildUp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
