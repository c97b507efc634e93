/*
 * A WinForms control for editing air waybill settings held in a view object that comes from a
 * presenter. The constructor stores the presenter and builds the controls. SetBinding must then
 * run before editing: it attaches the binding source, fills seven lookup editors and registers
 * their bindings. The text and check editors are bound through descriptors built in
 * InitializeComponent. The picture box and the rich text editor sit outside the binding manager:
 * image edits are written straight into the view object, and trading conditions go through their
 * own property.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Configuration.PanelHost;
using DevExpress.XtraEditors.Controls;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
  public class AirWaybillConfigurationView : UserControl, IMmcHostedView
  {
    #region Fields

    /// <summary>
    /// Set once in the constructor and handed out through Presenter as the hosting interface.
    /// </summary>
    private readonly AirWaybillConfigurationPresenter m_Presenter;
    /// <summary>
    /// Assigned only in SetBinding; HouseImageChangedHandler reads it, so the handler is attached
    /// only after this field is set.
    /// </summary>
    private AirWaybillConfigurationViewObject m_ViewObject;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tlpConfiguration;
    private DevExpress.XtraEditors.TextEdit txtCurrencyCode;
    private DevExpress.XtraEditors.TextEdit txtCassAddress;
    private DevExpress.XtraEditors.TextEdit txtIataCode;
    private System.Windows.Forms.Label lblIataCode;
    private System.Windows.Forms.Label lblCass;
    private System.Windows.Forms.Label lblCurrency;
    private System.Windows.Forms.Label lblWeightValuationIndicator;
    private System.Windows.Forms.Label lblOtherChargesIndicator;
    private System.Windows.Forms.Label lblSignature;
    private DevExpress.XtraEditors.CheckEdit chkCarriage;
    private DevExpress.XtraEditors.CheckEdit chkCustoms;
    private DevExpress.XtraEditors.CheckEdit chkInsurance;
    private DevExpress.XtraEditors.TextEdit txtSignature;
    private DevExpress.XtraEditors.LookUpEdit lueWeightValuationIndicator;
    private FensaFen.UI.WinForms.ControlBindingManager cbmConfiguration;
    private DevExpress.XtraEditors.LookUpEdit lueAlsoNotify;
    private DevExpress.XtraEditors.LookUpEdit lueOtherServiceInfo;
    private DevExpress.XtraEditors.LookUpEdit lueAccountingInformation;
    private DevExpress.XtraEditors.LookUpEdit lueSpecialServiceRequest;
    private System.Windows.Forms.Label lblAlsoNotify;
    private System.Windows.Forms.Label lblOtherServiceRequest;
    private System.Windows.Forms.Label lblAccountingInformation;
    private System.Windows.Forms.Label lblSpecialService;
    private DevExpress.XtraEditors.LabelControl lblLogoDescription;
    private DevExpress.XtraEditors.PictureEdit picHouseImage;
    private DevExpress.XtraEditors.LookUpEdit lueOtherChargesIndicator;
    private DevExpress.XtraEditors.LookUpEdit lueDefaultSci;
    private System.Windows.Forms.Label lblDefaultSci;
    private DevExpress.XtraTab.XtraTabControl tabMain;
    private DevExpress.XtraTab.XtraTabPage tabTradingConditions2;
    private System.Windows.Forms.TableLayoutPanel tlpTradingConditions;
    private System.Windows.Forms.Label lblTradingConditions;
    private System.Windows.Forms.Label lblInformation;
    private RtfEditorControl rtfTradingConditions;
    private DevExpress.XtraTab.XtraTabPage tabImage2;

    #endregion

    #region Properties

    public IMmcHostedPresenter Presenter
    {
      get { return m_Presenter; }
    }

    /// <summary>
    /// Reads and writes the rich text editor directly, because the binding manager has no
    /// descriptor for it. Until a caller sets it, the editor holds the text loaded from resources
    /// in InitializeComponent.
    /// </summary>
    public string TradingConditions
    {
      get { return rtfTradingConditions.RtfText; }
      set { rtfTradingConditions.RtfText = value; }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// The presenter is stored before the controls are built; SetBinding must still be called
    /// afterwards to connect any data.
    /// </summary>
    public AirWaybillConfigurationView(AirWaybillConfigurationPresenter presenter)
    {
      m_Presenter = presenter;
      InitializeComponent();
    }

    #endregion

    #region Methods

    public void SetBinding(AirWaybillConfigurationViewObject viewObject)
    {
      m_ViewObject = viewObject;

      // Each call wraps the given view object in a new BindingSource, so the bound editors read
      // and write that object's properties.
      cbmConfiguration.BindingSource = new BindingSource { DataSource = viewObject };

      // Each lookup shows DisplayName and stores Indicator as its edit value. The two
      // prepaid/collect editors share one list, and the four location editors share another.
      SetupLookupEdit(lueWeightValuationIndicator, viewObject.PrePaidCollectionIndicators, Utilities.GetMemberName<PrepaidCollectIndicator>(x => x.DisplayName), Utilities.GetMemberName<PrepaidCollectIndicator>(x => x.Indicator), "Prepaid or Collect");
      SetupLookupEdit(lueOtherChargesIndicator, viewObject.PrePaidCollectionIndicators, Utilities.GetMemberName<PrepaidCollectIndicator>(x => x.DisplayName), Utilities.GetMemberName<PrepaidCollectIndicator>(x => x.Indicator), "Prepaid or Collect");
      SetupLookupEdit(lueAlsoNotify, viewObject.LocationIndicators, Utilities.GetMemberName<LocationIndicator>(x => x.DisplayName), Utilities.GetMemberName<LocationIndicator>(x => x.Indicator), "Default Display Setting");
      SetupLookupEdit(lueOtherServiceInfo, viewObject.LocationIndicators, Utilities.GetMemberName<LocationIndicator>(x => x.DisplayName), Utilities.GetMemberName<LocationIndicator>(x => x.Indicator), "Default Display Setting");
      SetupLookupEdit(lueAccountingInformation, viewObject.LocationIndicators, Utilities.GetMemberName<LocationIndicator>(x => x.DisplayName), Utilities.GetMemberName<LocationIndicator>(x => x.Indicator), "Default Display Setting");
      SetupLookupEdit(lueSpecialServiceRequest, viewObject.LocationIndicators, Utilities.GetMemberName<LocationIndicator>(x => x.DisplayName), Utilities.GetMemberName<LocationIndicator>(x => x.Indicator), "Default Display Setting");
      SetupLookupEdit(lueDefaultSci, viewObject.DefaultSciIndicators, Utilities.GetMemberName<DefaultSciIndicator>(x => x.DisplayName), Utilities.GetMemberName<DefaultSciIndicator>(x => x.Indicator), "Default Sci Setting");

      // These lookups are bound here rather than in the designer. Their property names come from
      // lambda expressions instead of the string literals the designer descriptors use.
      cbmConfiguration.Descriptors.Add(lueWeightValuationIndicator, Utilities.GetMemberName<AirWaybillConfigurationViewObject>(x => x.WeightValuationIndicator));
      cbmConfiguration.Descriptors.Add(lueOtherChargesIndicator, Utilities.GetMemberName<AirWaybillConfigurationViewObject>(x => x.OtherChargesIndicator));
      cbmConfiguration.Descriptors.Add(lueAlsoNotify, Utilities.GetMemberName<AirWaybillConfigurationViewObject>(x => x.AlsoNotifyDefault));
      cbmConfiguration.Descriptors.Add(lueOtherServiceInfo, Utilities.GetMemberName<AirWaybillConfigurationViewObject>(x => x.OtherServiceInfoDefault));
      cbmConfiguration.Descriptors.Add(lueAccountingInformation, Utilities.GetMemberName<AirWaybillConfigurationViewObject>(x => x.AccountingInformationDefault));
      cbmConfiguration.Descriptors.Add(lueSpecialServiceRequest, Utilities.GetMemberName<AirWaybillConfigurationViewObject>(x => x.SpecialServiceRequestDefault));
      cbmConfiguration.Descriptors.Add(lueDefaultSci, Utilities.GetMemberName<AirWaybillConfigurationViewObject>(x => x.DefaultSci));

      // The null test is on the byte data, but the image that is shown comes from HouseImage.
      if (m_ViewObject.HouseImageData != null)
      {
        picHouseImage.Image = m_ViewObject.HouseImage;
      }
      // Attached after the initial image is assigned, so loading the stored image does not run the
      // handler and rewrite the view object.
      picHouseImage.ImageChanged += HouseImageChangedHandler;
    }

    /// <summary>
    /// A cleared picture stores a null image and an empty, non-null byte array rather than a null
    /// array.
    /// </summary>
    private void HouseImageChangedHandler(object sender, EventArgs e)
    {
      if (picHouseImage.Image == null)
      {
        m_ViewObject.HouseImage = null;
        m_ViewObject.HouseImageData = new byte[0];
        return;
      }

      // The control's image is copied twice, first into logo and then into HouseImage, so the view
      // object never holds the control's own bitmap. HouseImage is then encoded as BMP in memory,
      // and those bytes become HouseImageData.
      var logo = new System.Drawing.Bitmap(picHouseImage.Image);
      using (var ms = new MemoryStream())
      {
        m_ViewObject.HouseImage = new System.Drawing.Bitmap(logo);
        m_ViewObject.HouseImage.Save(ms, ImageFormat.Bmp);
        m_ViewObject.HouseImageData = ms.ToArray();
      }
    }

    /// <summary>
    /// Sets the list, the shown property and the stored property, then adds one column for the
    /// shown property. For example, lueDefaultSci lists DisplayName under the caption "Default Sci
    /// Setting" and keeps Indicator as its value.
    /// </summary>
    private void SetupLookupEdit(DevExpress.XtraEditors.LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string valuePropertyName, string lookupColumnCaption)
    {
      lookUpEdit.Properties.DataSource = dataSource;
      lookUpEdit.Properties.DisplayMember = displayPropertyName;
      lookUpEdit.Properties.ValueMember = valuePropertyName;
      lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
    }

    /// <summary>
    /// The components container also holds cbmConfiguration, which was created with it, so
    /// disposing the container disposes the binding manager too.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Builds an 8-column, 14-row table with a tab control for trading conditions and the image.
    /// Input masks limit the IATA code to 7 digits, the CASS address to 4 digits and the currency
    /// to 3 capital letters. The signature accepts 1 to 52 capitals, digits, hyphens, dots or
    /// spaces. It also binds the text and check editors by property name.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirWaybillConfigurationView));
      this.tlpConfiguration = new System.Windows.Forms.TableLayoutPanel();
      this.txtIataCode = new DevExpress.XtraEditors.TextEdit();
      this.lblIataCode = new System.Windows.Forms.Label();
      this.lblWeightValuationIndicator = new System.Windows.Forms.Label();
      this.lblSignature = new System.Windows.Forms.Label();
      this.txtSignature = new DevExpress.XtraEditors.TextEdit();
      this.lueWeightValuationIndicator = new DevExpress.XtraEditors.LookUpEdit();
      this.lueAlsoNotify = new DevExpress.XtraEditors.LookUpEdit();
      this.lblAlsoNotify = new System.Windows.Forms.Label();
      this.lblOtherChargesIndicator = new System.Windows.Forms.Label();
      this.lueOtherChargesIndicator = new DevExpress.XtraEditors.LookUpEdit();
      this.chkCarriage = new DevExpress.XtraEditors.CheckEdit();
      this.chkInsurance = new DevExpress.XtraEditors.CheckEdit();
      this.lblOtherServiceRequest = new System.Windows.Forms.Label();
      this.lueOtherServiceInfo = new DevExpress.XtraEditors.LookUpEdit();
      this.lblAccountingInformation = new System.Windows.Forms.Label();
      this.lueAccountingInformation = new DevExpress.XtraEditors.LookUpEdit();
      this.lblSpecialService = new System.Windows.Forms.Label();
      this.lueSpecialServiceRequest = new DevExpress.XtraEditors.LookUpEdit();
      this.lblCass = new System.Windows.Forms.Label();
      this.txtCurrencyCode = new DevExpress.XtraEditors.TextEdit();
      this.txtCassAddress = new DevExpress.XtraEditors.TextEdit();
      this.lblCurrency = new System.Windows.Forms.Label();
      this.chkCustoms = new DevExpress.XtraEditors.CheckEdit();
      this.lueDefaultSci = new DevExpress.XtraEditors.LookUpEdit();
      this.lblDefaultSci = new System.Windows.Forms.Label();
      this.tabMain = new DevExpress.XtraTab.XtraTabControl();
      this.tabTradingConditions2 = new DevExpress.XtraTab.XtraTabPage();
      this.tlpTradingConditions = new System.Windows.Forms.TableLayoutPanel();
      this.lblTradingConditions = new System.Windows.Forms.Label();
      this.lblInformation = new System.Windows.Forms.Label();
      this.rtfTradingConditions = new RtfEditorControl();
      this.tabImage2 = new DevExpress.XtraTab.XtraTabPage();
      this.picHouseImage = new DevExpress.XtraEditors.PictureEdit();
      this.lblLogoDescription = new DevExpress.XtraEditors.LabelControl();
      this.cbmConfiguration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
      this.tlpConfiguration.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtIataCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSignature.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueWeightValuationIndicator.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueAlsoNotify.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueOtherChargesIndicator.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCarriage.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkInsurance.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueOtherServiceInfo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueAccountingInformation.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueSpecialServiceRequest.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCurrencyCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCassAddress.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCustoms.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueDefaultSci.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
      this.tabMain.SuspendLayout();
      this.tabTradingConditions2.SuspendLayout();
      this.tlpTradingConditions.SuspendLayout();
      this.tabImage2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picHouseImage.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbmConfiguration)).BeginInit();
      this.SuspendLayout();
      // 
      // tlpConfiguration
      // 
      this.tlpConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpConfiguration.ColumnCount = 8;
      this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
      this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpConfiguration.Controls.Add(this.txtIataCode, 1, 0);
      this.tlpConfiguration.Controls.Add(this.lblIataCode, 0, 0);
      this.tlpConfiguration.Controls.Add(this.lblWeightValuationIndicator, 0, 1);
      this.tlpConfiguration.Controls.Add(this.lblSignature, 0, 3);
      this.tlpConfiguration.Controls.Add(this.txtSignature, 1, 3);
      this.tlpConfiguration.Controls.Add(this.lueWeightValuationIndicator, 1, 1);
      this.tlpConfiguration.Controls.Add(this.lueAlsoNotify, 1, 4);
      this.tlpConfiguration.Controls.Add(this.lblAlsoNotify, 0, 4);
      this.tlpConfiguration.Controls.Add(this.lblOtherChargesIndicator, 2, 1);
      this.tlpConfiguration.Controls.Add(this.lueOtherChargesIndicator, 4, 1);
      this.tlpConfiguration.Controls.Add(this.chkCarriage, 0, 2);
      this.tlpConfiguration.Controls.Add(this.chkInsurance, 5, 2);
      this.tlpConfiguration.Controls.Add(this.lblOtherServiceRequest, 2, 4);
      this.tlpConfiguration.Controls.Add(this.lueOtherServiceInfo, 5, 4);
      this.tlpConfiguration.Controls.Add(this.lblAccountingInformation, 0, 5);
      this.tlpConfiguration.Controls.Add(this.lueAccountingInformation, 1, 5);
      this.tlpConfiguration.Controls.Add(this.lblSpecialService, 2, 5);
      this.tlpConfiguration.Controls.Add(this.lueSpecialServiceRequest, 5, 5);
      this.tlpConfiguration.Controls.Add(this.lblCass, 2, 0);
      this.tlpConfiguration.Controls.Add(this.txtCurrencyCode, 6, 0);
      this.tlpConfiguration.Controls.Add(this.txtCassAddress, 3, 0);
      this.tlpConfiguration.Controls.Add(this.lblCurrency, 4, 0);
      this.tlpConfiguration.Controls.Add(this.chkCustoms, 1, 2);
      this.tlpConfiguration.Controls.Add(this.lueDefaultSci, 6, 1);
      this.tlpConfiguration.Controls.Add(this.lblDefaultSci, 5, 1);
      this.tlpConfiguration.Controls.Add(this.tabMain, 0, 6);
      this.tlpConfiguration.Location = new System.Drawing.Point(8, 8);
      this.tlpConfiguration.Name = "tlpConfiguration";
      this.tlpConfiguration.RowCount = 14;
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpConfiguration.Size = new System.Drawing.Size(883, 509);
      this.tlpConfiguration.TabIndex = 0;
      // 
      // txtIataCode
      // 
      this.txtIataCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtIataCode.Location = new System.Drawing.Point(223, 3);
      this.txtIataCode.Name = "txtIataCode";
      this.txtIataCode.Properties.Mask.EditMask = "[0-9]{7}";
      this.txtIataCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtIataCode.Properties.Mask.ShowPlaceHolders = false;
      this.txtIataCode.Properties.MaxLength = 7;
      this.txtIataCode.Size = new System.Drawing.Size(94, 20);
      this.txtIataCode.TabIndex = 1;
      // 
      // lblIataCode
      // 
      this.lblIataCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblIataCode.AutoSize = true;
      this.lblIataCode.Location = new System.Drawing.Point(155, 7);
      this.lblIataCode.Name = "lblIataCode";
      this.lblIataCode.Size = new System.Drawing.Size(62, 13);
      this.lblIataCode.TabIndex = 0;
      this.lblIataCode.Text = "IATA Code:";
      // 
      // lblWeightValuationIndicator
      // 
      this.lblWeightValuationIndicator.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblWeightValuationIndicator.AutoSize = true;
      this.lblWeightValuationIndicator.Location = new System.Drawing.Point(4, 34);
      this.lblWeightValuationIndicator.Name = "lblWeightValuationIndicator";
      this.lblWeightValuationIndicator.Size = new System.Drawing.Size(213, 13);
      this.lblWeightValuationIndicator.TabIndex = 6;
      this.lblWeightValuationIndicator.Text = "Weight/Valuation Prepaid/Collect Indicator:";
      // 
      // lblSignature
      // 
      this.lblSignature.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblSignature.AutoSize = true;
      this.lblSignature.Location = new System.Drawing.Point(162, 88);
      this.lblSignature.Name = "lblSignature";
      this.lblSignature.Size = new System.Drawing.Size(55, 13);
      this.lblSignature.TabIndex = 13;
      this.lblSignature.Text = "Signature:";
      // 
      // txtSignature
      // 
      this.txtSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpConfiguration.SetColumnSpan(this.txtSignature, 6);
      this.txtSignature.Location = new System.Drawing.Point(223, 84);
      this.txtSignature.Name = "txtSignature";
      this.txtSignature.Properties.Mask.EditMask = "[A-Z0-9\\-\\. ]{1,52}";
      this.txtSignature.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtSignature.Properties.MaxLength = 52;
      this.txtSignature.Size = new System.Drawing.Size(634, 20);
      this.txtSignature.TabIndex = 14;
      // 
      // lueWeightValuationIndicator
      // 
      this.lueWeightValuationIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueWeightValuationIndicator.Location = new System.Drawing.Point(223, 30);
      this.lueWeightValuationIndicator.Name = "lueWeightValuationIndicator";
      this.lueWeightValuationIndicator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueWeightValuationIndicator.Properties.NullText = "";
      this.lueWeightValuationIndicator.Size = new System.Drawing.Size(94, 20);
      this.lueWeightValuationIndicator.TabIndex = 7;
      // 
      // lueAlsoNotify
      // 
      this.lueAlsoNotify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueAlsoNotify.Location = new System.Drawing.Point(223, 111);
      this.lueAlsoNotify.Name = "lueAlsoNotify";
      this.lueAlsoNotify.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueAlsoNotify.Properties.NullText = "";
      this.lueAlsoNotify.Size = new System.Drawing.Size(94, 20);
      this.lueAlsoNotify.TabIndex = 16;
      // 
      // lblAlsoNotify
      // 
      this.lblAlsoNotify.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblAlsoNotify.AutoSize = true;
      this.lblAlsoNotify.Location = new System.Drawing.Point(120, 115);
      this.lblAlsoNotify.Name = "lblAlsoNotify";
      this.lblAlsoNotify.Size = new System.Drawing.Size(97, 13);
      this.lblAlsoNotify.TabIndex = 15;
      this.lblAlsoNotify.Text = "Also Notify Default:";
      // 
      // lblOtherChargesIndicator
      // 
      this.lblOtherChargesIndicator.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblOtherChargesIndicator.AutoSize = true;
      this.tlpConfiguration.SetColumnSpan(this.lblOtherChargesIndicator, 2);
      this.lblOtherChargesIndicator.Location = new System.Drawing.Point(339, 34);
      this.lblOtherChargesIndicator.Name = "lblOtherChargesIndicator";
      this.lblOtherChargesIndicator.Size = new System.Drawing.Size(198, 13);
      this.lblOtherChargesIndicator.TabIndex = 8;
      this.lblOtherChargesIndicator.Text = "Other Charges Prepaid/Collect Indicator:";
      // 
      // lueOtherChargesIndicator
      // 
      this.lueOtherChargesIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueOtherChargesIndicator.Location = new System.Drawing.Point(543, 30);
      this.lueOtherChargesIndicator.Name = "lueOtherChargesIndicator";
      this.lueOtherChargesIndicator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueOtherChargesIndicator.Properties.NullText = "";
      this.lueOtherChargesIndicator.Size = new System.Drawing.Size(94, 20);
      this.lueOtherChargesIndicator.TabIndex = 9;
      // 
      // chkCarriage
      // 
      this.chkCarriage.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.chkCarriage.Location = new System.Drawing.Point(23, 58);
      this.chkCarriage.Name = "chkCarriage";
      this.chkCarriage.Properties.Caption = "Default Value for Carriage to 'NVD':";
      this.chkCarriage.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.chkCarriage.Size = new System.Drawing.Size(194, 19);
      this.chkCarriage.TabIndex = 10;
      // 
      // chkInsurance
      // 
      this.chkInsurance.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.tlpConfiguration.SetColumnSpan(this.chkInsurance, 2);
      this.chkInsurance.Location = new System.Drawing.Point(663, 58);
      this.chkInsurance.Name = "chkInsurance";
      this.chkInsurance.Properties.Caption = "Default Insurance Value to 'XXX':";
      this.chkInsurance.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.chkInsurance.Size = new System.Drawing.Size(194, 19);
      this.chkInsurance.TabIndex = 12;
      // 
      // lblOtherServiceRequest
      // 
      this.lblOtherServiceRequest.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblOtherServiceRequest.AutoSize = true;
      this.tlpConfiguration.SetColumnSpan(this.lblOtherServiceRequest, 3);
      this.lblOtherServiceRequest.Location = new System.Drawing.Point(482, 115);
      this.lblOtherServiceRequest.Name = "lblOtherServiceRequest";
      this.lblOtherServiceRequest.Size = new System.Drawing.Size(155, 13);
      this.lblOtherServiceRequest.TabIndex = 17;
      this.lblOtherServiceRequest.Text = "Other Service Request Default:";
      // 
      // lueOtherServiceInfo
      // 
      this.lueOtherServiceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueOtherServiceInfo.Location = new System.Drawing.Point(643, 111);
      this.lueOtherServiceInfo.Name = "lueOtherServiceInfo";
      this.lueOtherServiceInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueOtherServiceInfo.Properties.NullText = "";
      this.lueOtherServiceInfo.Size = new System.Drawing.Size(94, 20);
      this.lueOtherServiceInfo.TabIndex = 18;
      // 
      // lblAccountingInformation
      // 
      this.lblAccountingInformation.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblAccountingInformation.AutoSize = true;
      this.lblAccountingInformation.Location = new System.Drawing.Point(61, 142);
      this.lblAccountingInformation.Name = "lblAccountingInformation";
      this.lblAccountingInformation.Size = new System.Drawing.Size(156, 13);
      this.lblAccountingInformation.TabIndex = 19;
      this.lblAccountingInformation.Text = "Accounting Information Default:";
      // 
      // lueAccountingInformation
      // 
      this.lueAccountingInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueAccountingInformation.Location = new System.Drawing.Point(223, 138);
      this.lueAccountingInformation.Name = "lueAccountingInformation";
      this.lueAccountingInformation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueAccountingInformation.Properties.NullText = "";
      this.lueAccountingInformation.Size = new System.Drawing.Size(94, 20);
      this.lueAccountingInformation.TabIndex = 20;
      // 
      // lblSpecialService
      // 
      this.lblSpecialService.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblSpecialService.AutoSize = true;
      this.tlpConfiguration.SetColumnSpan(this.lblSpecialService, 3);
      this.lblSpecialService.Location = new System.Drawing.Point(473, 142);
      this.lblSpecialService.Name = "lblSpecialService";
      this.lblSpecialService.Size = new System.Drawing.Size(164, 13);
      this.lblSpecialService.TabIndex = 21;
      this.lblSpecialService.Text = "Special Service Request Default:";
      // 
      // lueSpecialServiceRequest
      // 
      this.lueSpecialServiceRequest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueSpecialServiceRequest.Location = new System.Drawing.Point(643, 138);
      this.lueSpecialServiceRequest.Name = "lueSpecialServiceRequest";
      this.lueSpecialServiceRequest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueSpecialServiceRequest.Properties.NullText = "";
      this.lueSpecialServiceRequest.Size = new System.Drawing.Size(94, 20);
      this.lueSpecialServiceRequest.TabIndex = 22;
      // 
      // lblCass
      // 
      this.lblCass.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblCass.AutoSize = true;
      this.lblCass.Location = new System.Drawing.Point(358, 7);
      this.lblCass.Name = "lblCass";
      this.lblCass.Size = new System.Drawing.Size(79, 13);
      this.lblCass.TabIndex = 2;
      this.lblCass.Text = "CASS Address:";
      // 
      // txtCurrencyCode
      // 
      this.txtCurrencyCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCurrencyCode.Location = new System.Drawing.Point(743, 3);
      this.txtCurrencyCode.Name = "txtCurrencyCode";
      this.txtCurrencyCode.Properties.Mask.EditMask = "[A-Z]{3}";
      this.txtCurrencyCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtCurrencyCode.Properties.Mask.ShowPlaceHolders = false;
      this.txtCurrencyCode.Properties.MaxLength = 3;
      this.txtCurrencyCode.Size = new System.Drawing.Size(114, 20);
      this.txtCurrencyCode.TabIndex = 5;
      // 
      // txtCassAddress
      // 
      this.txtCassAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCassAddress.Location = new System.Drawing.Point(443, 3);
      this.txtCassAddress.Name = "txtCassAddress";
      this.txtCassAddress.Properties.Mask.EditMask = "[0-9]{4}";
      this.txtCassAddress.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtCassAddress.Properties.Mask.ShowPlaceHolders = false;
      this.txtCassAddress.Properties.MaxLength = 4;
      this.txtCassAddress.Size = new System.Drawing.Size(94, 20);
      this.txtCassAddress.TabIndex = 3;
      // 
      // lblCurrency
      // 
      this.lblCurrency.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblCurrency.AutoSize = true;
      this.tlpConfiguration.SetColumnSpan(this.lblCurrency, 2);
      this.lblCurrency.Location = new System.Drawing.Point(620, 7);
      this.lblCurrency.Name = "lblCurrency";
      this.lblCurrency.Size = new System.Drawing.Size(117, 13);
      this.lblCurrency.TabIndex = 4;
      this.lblCurrency.Text = "Default Currency Code:";
      // 
      // chkCustoms
      // 
      this.chkCustoms.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.tlpConfiguration.SetColumnSpan(this.chkCustoms, 3);
      this.chkCustoms.Location = new System.Drawing.Point(343, 58);
      this.chkCustoms.Name = "chkCustoms";
      this.chkCustoms.Properties.Caption = "Default Customs Value to 'NCV':";
      this.chkCustoms.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.chkCustoms.Size = new System.Drawing.Size(194, 19);
      this.chkCustoms.TabIndex = 11;
      // 
      // lueDefaultSci
      // 
      this.lueDefaultSci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueDefaultSci.Location = new System.Drawing.Point(743, 30);
      this.lueDefaultSci.Name = "lueDefaultSci";
      this.lueDefaultSci.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueDefaultSci.Properties.NullText = "";
      this.lueDefaultSci.Size = new System.Drawing.Size(114, 20);
      this.lueDefaultSci.TabIndex = 27;
      // 
      // lblDefaultSci
      // 
      this.lblDefaultSci.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblDefaultSci.AutoSize = true;
      this.lblDefaultSci.Location = new System.Drawing.Point(645, 34);
      this.lblDefaultSci.Name = "label1";
      this.lblDefaultSci.Size = new System.Drawing.Size(92, 13);
      this.lblDefaultSci.TabIndex = 28;
      this.lblDefaultSci.Text = "Default Sci Value:";
      // 
      // tabMain
      // 
      this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpConfiguration.SetColumnSpan(this.tabMain, 8);
      this.tabMain.Location = new System.Drawing.Point(3, 165);
      this.tabMain.Name = "tabMain";
      this.tlpConfiguration.SetRowSpan(this.tabMain, 8);
      this.tabMain.SelectedTabPage = this.tabTradingConditions2;
      this.tabMain.Size = new System.Drawing.Size(877, 341);
      this.tabMain.TabIndex = 29;
      this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabTradingConditions2,
            this.tabImage2});
      // 
      // tabTradingConditions2
      // 
      this.tabTradingConditions2.Controls.Add(this.tlpTradingConditions);
      this.tabTradingConditions2.Name = "tabTradingConditions2";
      this.tabTradingConditions2.Size = new System.Drawing.Size(871, 315);
      this.tabTradingConditions2.Text = "Trading Conditions";
      // 
      // tlpTradingConditions
      // 
      this.tlpTradingConditions.ColumnCount = 2;
      this.tlpTradingConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
      this.tlpTradingConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
      this.tlpTradingConditions.Controls.Add(this.lblTradingConditions, 0, 0);
      this.tlpTradingConditions.Controls.Add(this.lblInformation, 1, 0);
      this.tlpTradingConditions.Controls.Add(this.rtfTradingConditions, 0, 1);
      this.tlpTradingConditions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpTradingConditions.Location = new System.Drawing.Point(0, 0);
      this.tlpTradingConditions.Name = "tlpTradingConditions";
      this.tlpTradingConditions.RowCount = 2;
      this.tlpTradingConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpTradingConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpTradingConditions.Size = new System.Drawing.Size(871, 315);
      this.tlpTradingConditions.TabIndex = 1;
      // 
      // lblTradingConditions
      // 
      this.lblTradingConditions.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblTradingConditions.AutoSize = true;
      this.lblTradingConditions.Location = new System.Drawing.Point(3, 7);
      this.lblTradingConditions.Name = "lblTradingConditions";
      this.lblTradingConditions.Size = new System.Drawing.Size(328, 13);
      this.lblTradingConditions.TabIndex = 23;
      this.lblTradingConditions.Text = "Trading Conditions to be printed on the reverse of House AirWaybills";
      // 
      // lblInformation
      // 
      this.lblInformation.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblInformation.AutoSize = true;
      this.lblInformation.Location = new System.Drawing.Point(351, 7);
      this.lblInformation.Name = "lblInformation";
      this.lblInformation.Size = new System.Drawing.Size(441, 13);
      this.lblInformation.TabIndex = 24;
      this.lblInformation.Text = "Please note: At the time of printing, the Trading Conditions will be resized to fit A4 size paper.";
      // 
      // rtfTradingConditions
      // 
      this.rtfTradingConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpTradingConditions.SetColumnSpan(this.rtfTradingConditions, 2);
      this.rtfTradingConditions.Location = new System.Drawing.Point(3, 30);
      this.rtfTradingConditions.MaxCharacters = 0;
      this.rtfTradingConditions.Name = "rtfTradingConditions";
      this.rtfTradingConditions.PlainText = "";
      this.rtfTradingConditions.RtfText = resources.GetString("rtfTradingConditions.RtfText");
      this.rtfTradingConditions.Size = new System.Drawing.Size(865, 282);
      this.rtfTradingConditions.TabIndex = 25;
      // 
      // tabImage2
      // 
      this.tabImage2.Controls.Add(this.picHouseImage);
      this.tabImage2.Controls.Add(this.lblLogoDescription);
      this.tabImage2.Name = "tabImage2";
      this.tabImage2.Size = new System.Drawing.Size(871, 315);
      this.tabImage2.Text = "Image";
      // 
      // picHouseImage
      // 
      this.picHouseImage.Location = new System.Drawing.Point(8, 27);
      this.picHouseImage.Name = "picHouseImage";
      this.picHouseImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.picHouseImage.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.picHouseImage.Size = new System.Drawing.Size(364, 97);
      this.picHouseImage.TabIndex = 1;
      // 
      // lblLogoDescription
      // 
      this.lblLogoDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
      this.lblLogoDescription.Location = new System.Drawing.Point(8, 8);
      this.lblLogoDescription.Name = "lblLogoDescription";
      this.lblLogoDescription.Size = new System.Drawing.Size(514, 13);
      this.lblLogoDescription.TabIndex = 0;
      this.lblLogoDescription.Text = "Please note maximum size of this image for the report is 9.65 cm wide by 2.57 cm high or in pixels 364 x 97";
      // 
      // cbmConfiguration
      // 
      this.cbmConfiguration.BoundType = typeof(AirWaybillConfigurationViewObject);
      this.cbmConfiguration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIataCode, typeof(AirWaybillConfigurationViewObject), "IataCode"));
      this.cbmConfiguration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCassAddress, typeof(AirWaybillConfigurationViewObject), "Cass"));
      this.cbmConfiguration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCurrencyCode, typeof(AirWaybillConfigurationViewObject), "DefaultCurrency"));
      this.cbmConfiguration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkCarriage, typeof(AirWaybillConfigurationViewObject), "NoDefaultValueForCarriage"));
      this.cbmConfiguration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkCustoms, typeof(AirWaybillConfigurationViewObject), "NoDefaultValueForCustoms"));
      this.cbmConfiguration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkInsurance, typeof(AirWaybillConfigurationViewObject), "NoDefaultValueForInsurance"));
      this.cbmConfiguration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSignature, typeof(AirWaybillConfigurationViewObject), "Signature"));
      // 
      // AirWaybillConfigurationView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tlpConfiguration);
      this.Name = "AirWaybillConfigurationView";
      this.Size = new System.Drawing.Size(897, 525);
      this.tlpConfiguration.ResumeLayout(false);
      this.tlpConfiguration.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtIataCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSignature.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueWeightValuationIndicator.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueAlsoNotify.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueOtherChargesIndicator.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCarriage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkInsurance.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueOtherServiceInfo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueAccountingInformation.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueSpecialServiceRequest.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCurrencyCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCassAddress.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCustoms.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueDefaultSci.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
      this.tabMain.ResumeLayout(false);
      this.tabTradingConditions2.ResumeLayout(false);
      this.tlpTradingConditions.ResumeLayout(false);
      this.tlpTradingConditions.PerformLayout();
      this.tabImage2.ResumeLayout(false);
      this.tabImage2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picHouseImage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbmConfiguration)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
