namespace CYRETIX.Sequoia.Client.Erts.DeliverGoods
{
  partial class DeliverConsignmentsView
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
        FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
        FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadWrite);
        FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.IdentificationReferenceType), FensaFen.UI.Editability.ReadWrite);
        FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
        FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
        FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
        FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
        FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
        FensaFen.UI.ListConverter listConverter2 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.Badge), FensaFen.UI.Editability.Optional);
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.btnDeliver = new DevExpress.XtraEditors.SimpleButton();
        this.tlpDelivery = new System.Windows.Forms.TableLayoutPanel();
        this.lblShed = new DevExpress.XtraEditors.LabelControl();
        this.lueShed = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblDeliveredBy = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
        this.txtDeliveredBy = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.lblDeliveredOn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
        this.dteDeliveredOn = new DevExpress.XtraEditors.DateEdit();
        this.cbmDelivery = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
        this.lblReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
        this.luePodIdentificationType = new DevExpress.XtraEditors.LookUpEdit();
        this.txtPodCompany = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.txtPodCollectionNote = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.txtPodVehicle = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.txtPodName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.txtPodIdentification = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.lblProofOfDelivery = new DevExpress.XtraEditors.LabelControl();
        this.tlpProofOfDelivery = new System.Windows.Forms.TableLayoutPanel();
        this.lblName = new System.Windows.Forms.Label();
        this.lblCollectionNoteReference = new System.Windows.Forms.Label();
        this.lblIdentity = new System.Windows.Forms.Label();
        this.lblCompany = new System.Windows.Forms.Label();
        this.lblVehicleRegistration = new System.Windows.Forms.Label();
        this.pnlReleaseInformation = new System.Windows.Forms.Panel();
        this.tlpConsignmentInfo = new System.Windows.Forms.TableLayoutPanel();
        this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
        this.txtSplitReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.txtAirWaybill = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.lblReleaseNoteReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
        this.txtReleaseNoteReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
        this.lblAirWaybill = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
        this.pnlConsignmentInfo = new DevExpress.XtraEditors.PanelControl();
        this.dtbDialogTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
        this.cbmReleaseNoteDetail = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
        this.tlpDelivery.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lueShed.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDeliveredBy.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteDeliveredOn.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteDeliveredOn.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbmDelivery)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luePodIdentificationType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodCompany.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodCollectionNote.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodVehicle.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodIdentification.Properties)).BeginInit();
        this.tlpProofOfDelivery.SuspendLayout();
        this.tlpConsignmentInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtSplitReference.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtAirWaybill.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtReleaseNoteReference.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlConsignmentInfo)).BeginInit();
        this.pnlConsignmentInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cbmReleaseNoteDetail)).BeginInit();
        this.SuspendLayout();
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.Location = new System.Drawing.Point(639, 325);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 7;
        this.btnCancel.Text = "Cancel";
        // 
        // btnDeliver
        // 
        this.btnDeliver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnDeliver.Location = new System.Drawing.Point(558, 325);
        this.btnDeliver.Name = "btnDeliver";
        this.btnDeliver.Size = new System.Drawing.Size(75, 23);
        this.btnDeliver.TabIndex = 6;
        this.btnDeliver.Text = "Deliver";
        // 
        // tlpDelivery
        // 
        this.tlpDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tlpDelivery.ColumnCount = 7;
        this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
        this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
        this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
        this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 172F));
        this.tlpDelivery.Controls.Add(this.lblShed, 0, 0);
        this.tlpDelivery.Controls.Add(this.lueShed, 1, 0);
        this.tlpDelivery.Controls.Add(this.lblDeliveredBy, 2, 0);
        this.tlpDelivery.Controls.Add(this.txtDeliveredBy, 3, 0);
        this.tlpDelivery.Controls.Add(this.lblDeliveredOn, 4, 0);
        this.tlpDelivery.Controls.Add(this.dteDeliveredOn, 5, 0);
        this.tlpDelivery.Location = new System.Drawing.Point(14, 58);
        this.tlpDelivery.Name = "tlpDelivery";
        this.tlpDelivery.RowCount = 1;
        this.tlpDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpDelivery.Size = new System.Drawing.Size(699, 28);
        this.tlpDelivery.TabIndex = 1;
        // 
        // lblShed
        // 
        this.lblShed.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblShed.Location = new System.Drawing.Point(35, 7);
        this.lblShed.Name = "lblShed";
        this.lblShed.Size = new System.Drawing.Size(28, 13);
        this.lblShed.TabIndex = 0;
        this.lblShed.Text = "Shed:";
        // 
        // lueShed
        // 
        this.lueShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.lueShed.Location = new System.Drawing.Point(69, 4);
        this.lueShed.Name = "lueShed";
        this.lueShed.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
        this.lueShed.Properties.AutoHeight = false;
        this.lueShed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lueShed.Properties.DropDownRows = 3;
        this.lueShed.Size = new System.Drawing.Size(94, 20);
        this.lueShed.TabIndex = 1;
        // 
        // lblDeliveredBy
        // 
        this.lblDeliveredBy.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblDeliveredBy.AutoSize = true;
        this.lblDeliveredBy.Location = new System.Drawing.Point(171, 7);
        this.lblDeliveredBy.Name = "lblDeliveredBy";
        this.lblDeliveredBy.Size = new System.Drawing.Size(70, 13);
        this.lblDeliveredBy.TabIndex = 2;
        this.lblDeliveredBy.Text = "Delivered By:";
        // 
        // txtDeliveredBy
        // 
        this.txtDeliveredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtDeliveredBy.EditMask = "";
        this.txtDeliveredBy.Location = new System.Drawing.Point(247, 4);
        this.txtDeliveredBy.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
        this.txtDeliveredBy.Name = "txtDeliveredBy";
        this.txtDeliveredBy.SelectAllOnEnter = true;
        this.txtDeliveredBy.ShowPlaceHolders = true;
        this.txtDeliveredBy.Size = new System.Drawing.Size(94, 20);
        this.txtDeliveredBy.TabIndex = 3;
        this.txtDeliveredBy.TabStop = false;
        this.txtDeliveredBy.TextBehavior.CueBannerText = null;
        this.txtDeliveredBy.TextBehavior.SelectAllOnEnter = true;
        this.txtDeliveredBy.UseMaskAsDisplayFormat = false;
        // 
        // lblDeliveredOn
        // 
        this.lblDeliveredOn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblDeliveredOn.AutoSize = true;
        this.lblDeliveredOn.Location = new System.Drawing.Point(352, 7);
        this.lblDeliveredOn.Name = "lblDeliveredOn";
        this.lblDeliveredOn.Size = new System.Drawing.Size(72, 13);
        this.lblDeliveredOn.TabIndex = 4;
        this.lblDeliveredOn.Text = "Delivered On:";
        // 
        // dteDeliveredOn
        // 
        this.dteDeliveredOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.dteDeliveredOn.EditValue = null;
        this.dteDeliveredOn.Location = new System.Drawing.Point(430, 4);
        this.dteDeliveredOn.Name = "dteDeliveredOn";
        this.dteDeliveredOn.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
        this.dteDeliveredOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dteDeliveredOn.Properties.DisplayFormat.FormatString = "G";
        this.dteDeliveredOn.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.dteDeliveredOn.Properties.EditFormat.FormatString = "G";
        this.dteDeliveredOn.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.dteDeliveredOn.Properties.Mask.EditMask = "G";
        this.dteDeliveredOn.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dteDeliveredOn.Size = new System.Drawing.Size(94, 20);
        this.dteDeliveredOn.TabIndex = 5;
        // 
        // cbmDelivery
        // 
        this.cbmDelivery.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery);
        defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
        defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
        dateConverter1.FormatString = "G";
        listConverter1.DisplayMember = "Name";
        listConverter1.ListSource = null;
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDeliveredBy, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "DeliveredByUser.FullName", defaultConverter1));
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "Reference", defaultConverter2));
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteDeliveredOn, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "DeliveredOn", dateConverter1));
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.luePodIdentificationType, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "ErtsProofOfDelivery.IdentificationReferenceType", listConverter1));
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPodCompany, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "ErtsProofOfDelivery.Company", defaultConverter3));
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPodCollectionNote, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "ErtsProofOfDelivery.CollectionNoteReference", defaultConverter4));
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPodVehicle, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "ErtsProofOfDelivery.VehicleRegistration", defaultConverter5));
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPodName, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "ErtsProofOfDelivery.Name", defaultConverter6));
        this.cbmDelivery.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPodIdentification, typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsDelivery), "ErtsProofOfDelivery.IdentificationReference", defaultConverter7));
        // 
        // lblReference
        // 
        this.lblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblReference.AutoSize = true;
        this.lblReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblReference.Location = new System.Drawing.Point(582, 57);
        this.lblReference.Name = "lblReference";
        this.lblReference.Size = new System.Drawing.Size(131, 29);
        this.lblReference.TabIndex = 2;
        this.lblReference.Text = "D10/B0021";
        // 
        // luePodIdentificationType
        // 
        this.luePodIdentificationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.luePodIdentificationType.Location = new System.Drawing.Point(64, 53);
        this.luePodIdentificationType.Name = "luePodIdentificationType";
        this.luePodIdentificationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luePodIdentificationType.Size = new System.Drawing.Size(244, 20);
        this.luePodIdentificationType.TabIndex = 9;
        // 
        // txtPodCompany
        // 
        this.txtPodCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtPodCompany.EditMask = "";
        this.txtPodCompany.Location = new System.Drawing.Point(64, 3);
        this.txtPodCompany.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
        this.txtPodCompany.Name = "txtPodCompany";
        this.txtPodCompany.SelectAllOnEnter = true;
        this.txtPodCompany.ShowPlaceHolders = true;
        this.txtPodCompany.Size = new System.Drawing.Size(244, 20);
        this.txtPodCompany.TabIndex = 1;
        this.txtPodCompany.TextBehavior.CueBannerText = null;
        this.txtPodCompany.TextBehavior.SelectAllOnEnter = true;
        this.txtPodCompany.UseMaskAsDisplayFormat = false;
        // 
        // txtPodCollectionNote
        // 
        this.txtPodCollectionNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtPodCollectionNote.EditMask = "";
        this.txtPodCollectionNote.Location = new System.Drawing.Point(472, 28);
        this.txtPodCollectionNote.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
        this.txtPodCollectionNote.Name = "txtPodCollectionNote";
        this.txtPodCollectionNote.SelectAllOnEnter = true;
        this.txtPodCollectionNote.ShowPlaceHolders = true;
        this.txtPodCollectionNote.Size = new System.Drawing.Size(129, 20);
        this.txtPodCollectionNote.TabIndex = 7;
        this.txtPodCollectionNote.TextBehavior.CueBannerText = null;
        this.txtPodCollectionNote.TextBehavior.SelectAllOnEnter = true;
        this.txtPodCollectionNote.UseMaskAsDisplayFormat = false;
        // 
        // txtPodVehicle
        // 
        this.txtPodVehicle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtPodVehicle.EditMask = "";
        this.txtPodVehicle.Location = new System.Drawing.Point(472, 3);
        this.txtPodVehicle.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
        this.txtPodVehicle.Name = "txtPodVehicle";
        this.txtPodVehicle.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtPodVehicle.SelectAllOnEnter = true;
        this.txtPodVehicle.ShowPlaceHolders = true;
        this.txtPodVehicle.Size = new System.Drawing.Size(129, 20);
        this.txtPodVehicle.TabIndex = 3;
        this.txtPodVehicle.TextBehavior.CueBannerText = null;
        this.txtPodVehicle.TextBehavior.SelectAllOnEnter = true;
        this.txtPodVehicle.UseMaskAsDisplayFormat = false;
        // 
        // txtPodName
        // 
        this.txtPodName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtPodName.EditMask = "";
        this.txtPodName.Location = new System.Drawing.Point(64, 28);
        this.txtPodName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
        this.txtPodName.Name = "txtPodName";
        this.txtPodName.SelectAllOnEnter = true;
        this.txtPodName.ShowPlaceHolders = true;
        this.txtPodName.Size = new System.Drawing.Size(244, 20);
        this.txtPodName.TabIndex = 5;
        this.txtPodName.TextBehavior.CueBannerText = null;
        this.txtPodName.TextBehavior.SelectAllOnEnter = true;
        this.txtPodName.UseMaskAsDisplayFormat = false;
        // 
        // txtPodIdentification
        // 
        this.txtPodIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtPodIdentification.EditMask = "";
        this.txtPodIdentification.Location = new System.Drawing.Point(314, 53);
        this.txtPodIdentification.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
        this.txtPodIdentification.Name = "txtPodIdentification";
        this.txtPodIdentification.SelectAllOnEnter = true;
        this.txtPodIdentification.ShowPlaceHolders = true;
        this.txtPodIdentification.Size = new System.Drawing.Size(152, 20);
        this.txtPodIdentification.TabIndex = 10;
        this.txtPodIdentification.TextBehavior.CueBannerText = null;
        this.txtPodIdentification.TextBehavior.SelectAllOnEnter = true;
        this.txtPodIdentification.UseMaskAsDisplayFormat = false;
        // 
        // lblProofOfDelivery
        // 
        this.lblProofOfDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.lblProofOfDelivery.Location = new System.Drawing.Point(14, 242);
        this.lblProofOfDelivery.Name = "lblProofOfDelivery";
        this.lblProofOfDelivery.Size = new System.Drawing.Size(87, 13);
        this.lblProofOfDelivery.TabIndex = 4;
        this.lblProofOfDelivery.Text = "Proof Of Delivery:";
        // 
        // tlpProofOfDelivery
        // 
        this.tlpProofOfDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tlpProofOfDelivery.ColumnCount = 4;
        this.tlpProofOfDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
        this.tlpProofOfDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
        this.tlpProofOfDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
        this.tlpProofOfDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
        this.tlpProofOfDelivery.Controls.Add(this.lblName, 0, 1);
        this.tlpProofOfDelivery.Controls.Add(this.lblCollectionNoteReference, 2, 1);
        this.tlpProofOfDelivery.Controls.Add(this.lblIdentity, 0, 2);
        this.tlpProofOfDelivery.Controls.Add(this.lblCompany, 0, 0);
        this.tlpProofOfDelivery.Controls.Add(this.lblVehicleRegistration, 2, 0);
        this.tlpProofOfDelivery.Controls.Add(this.txtPodName, 1, 1);
        this.tlpProofOfDelivery.Controls.Add(this.txtPodIdentification, 2, 2);
        this.tlpProofOfDelivery.Controls.Add(this.txtPodCompany, 1, 0);
        this.tlpProofOfDelivery.Controls.Add(this.txtPodVehicle, 3, 0);
        this.tlpProofOfDelivery.Controls.Add(this.txtPodCollectionNote, 3, 1);
        this.tlpProofOfDelivery.Controls.Add(this.luePodIdentificationType, 1, 2);
        this.tlpProofOfDelivery.Location = new System.Drawing.Point(104, 242);
        this.tlpProofOfDelivery.Name = "tlpProofOfDelivery";
        this.tlpProofOfDelivery.RowCount = 3;
        this.tlpProofOfDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tlpProofOfDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tlpProofOfDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tlpProofOfDelivery.Size = new System.Drawing.Size(604, 75);
        this.tlpProofOfDelivery.TabIndex = 5;
        this.tlpProofOfDelivery.TabStop = true;
        // 
        // lblName
        // 
        this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblName.Location = new System.Drawing.Point(3, 27);
        this.lblName.Name = "lblName";
        this.lblName.Size = new System.Drawing.Size(55, 20);
        this.lblName.TabIndex = 4;
        this.lblName.Text = "Name:";
        this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblCollectionNoteReference
        // 
        this.lblCollectionNoteReference.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblCollectionNoteReference.Location = new System.Drawing.Point(330, 27);
        this.lblCollectionNoteReference.Name = "lblCollectionNoteReference";
        this.lblCollectionNoteReference.Size = new System.Drawing.Size(136, 20);
        this.lblCollectionNoteReference.TabIndex = 6;
        this.lblCollectionNoteReference.Text = "Collection Note Reference:";
        this.lblCollectionNoteReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblIdentity
        // 
        this.lblIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblIdentity.Location = new System.Drawing.Point(3, 52);
        this.lblIdentity.Name = "lblIdentity";
        this.lblIdentity.Size = new System.Drawing.Size(55, 21);
        this.lblIdentity.TabIndex = 8;
        this.lblIdentity.Text = "ID:";
        this.lblIdentity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblCompany
        // 
        this.lblCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblCompany.Location = new System.Drawing.Point(3, 2);
        this.lblCompany.Name = "lblCompany";
        this.lblCompany.Size = new System.Drawing.Size(55, 20);
        this.lblCompany.TabIndex = 0;
        this.lblCompany.Text = "Company:";
        this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblVehicleRegistration
        // 
        this.lblVehicleRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblVehicleRegistration.Location = new System.Drawing.Point(351, 2);
        this.lblVehicleRegistration.Name = "lblVehicleRegistration";
        this.lblVehicleRegistration.Size = new System.Drawing.Size(115, 20);
        this.lblVehicleRegistration.TabIndex = 2;
        this.lblVehicleRegistration.Text = "Vehicle Registration:";
        this.lblVehicleRegistration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // pnlReleaseInformation
        // 
        this.pnlReleaseInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlReleaseInformation.Location = new System.Drawing.Point(5, 31);
        this.pnlReleaseInformation.Name = "pnlReleaseInformation";
        this.pnlReleaseInformation.Size = new System.Drawing.Size(688, 106);
        this.pnlReleaseInformation.TabIndex = 1;
        // 
        // tlpConsignmentInfo
        // 
        this.tlpConsignmentInfo.ColumnCount = 8;
        this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
        this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
        this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
        this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
        this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        this.tlpConsignmentInfo.Controls.Add(this.btnAdd, 7, 0);
        this.tlpConsignmentInfo.Controls.Add(this.txtSplitReference, 5, 0);
        this.tlpConsignmentInfo.Controls.Add(this.txtHouse, 4, 0);
        this.tlpConsignmentInfo.Controls.Add(this.txtAirWaybill, 3, 0);
        this.tlpConsignmentInfo.Controls.Add(this.lblReleaseNoteReference, 0, 0);
        this.tlpConsignmentInfo.Controls.Add(this.txtReleaseNoteReference, 1, 0);
        this.tlpConsignmentInfo.Controls.Add(this.lblAirWaybill, 2, 0);
        this.tlpConsignmentInfo.Location = new System.Drawing.Point(5, 1);
        this.tlpConsignmentInfo.Name = "tlpConsignmentInfo";
        this.tlpConsignmentInfo.RowCount = 1;
        this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpConsignmentInfo.Size = new System.Drawing.Size(691, 31);
        this.tlpConsignmentInfo.TabIndex = 0;
        this.tlpConsignmentInfo.TabStop = true;
        // 
        // btnAdd
        // 
        this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAdd.Location = new System.Drawing.Point(598, 4);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(90, 23);
        this.btnAdd.TabIndex = 6;
        this.btnAdd.Text = "Add";
        // 
        // txtSplitReference
        // 
        this.txtSplitReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtSplitReference.EditMask = "[0-9]{2}";
        this.txtSplitReference.Location = new System.Drawing.Point(551, 5);
        this.txtSplitReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtSplitReference.Name = "txtSplitReference";
        this.txtSplitReference.Properties.Mask.EditMask = "[0-9]{2}";
        this.txtSplitReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtSplitReference.Properties.Mask.ShowPlaceHolders = false;
        this.txtSplitReference.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.txtSplitReference.Properties.MaxLength = 2;
        this.txtSplitReference.SelectAllOnEnter = true;
        this.txtSplitReference.ShowPlaceHolders = false;
        this.txtSplitReference.Size = new System.Drawing.Size(31, 20);
        this.txtSplitReference.TabIndex = 5;
        this.txtSplitReference.TextBehavior.CueBannerText = null;
        this.txtSplitReference.TextBehavior.SelectAllOnEnter = true;
        this.txtSplitReference.UseMaskAsDisplayFormat = true;
        // 
        // txtHouse
        // 
        this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtHouse.EditMask = "[A-Z0-9]{8}";
        this.txtHouse.Location = new System.Drawing.Point(471, 5);
        this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtHouse.Name = "txtHouse";
        this.txtHouse.Properties.Mask.EditMask = "[A-Z0-9]{8}";
        this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtHouse.Properties.Mask.ShowPlaceHolders = false;
        this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.txtHouse.Properties.MaxLength = 8;
        this.txtHouse.SelectAllOnEnter = true;
        this.txtHouse.ShowPlaceHolders = false;
        this.txtHouse.Size = new System.Drawing.Size(74, 20);
        this.txtHouse.TabIndex = 4;
        this.txtHouse.TextBehavior.CueBannerText = null;
        this.txtHouse.TextBehavior.SelectAllOnEnter = true;
        this.txtHouse.UseMaskAsDisplayFormat = true;
        // 
        // txtAirWaybill
        // 
        this.txtAirWaybill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtAirWaybill.EditMask = "([A-Za-z]{3}|[0-9]{3})-[0-9]{8}";
        this.txtAirWaybill.Location = new System.Drawing.Point(354, 5);
        this.txtAirWaybill.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtAirWaybill.Name = "txtAirWaybill";
        this.txtAirWaybill.Properties.Mask.EditMask = "([A-Za-z]{3}|[0-9]{3})-[0-9]{8}";
        this.txtAirWaybill.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtAirWaybill.Properties.Mask.ShowPlaceHolders = false;
        this.txtAirWaybill.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.txtAirWaybill.Properties.MaxLength = 12;
        this.txtAirWaybill.SelectAllOnEnter = true;
        this.txtAirWaybill.ShowPlaceHolders = false;
        this.txtAirWaybill.Size = new System.Drawing.Size(111, 20);
        this.txtAirWaybill.TabIndex = 3;
        this.txtAirWaybill.TextBehavior.CueBannerText = null;
        this.txtAirWaybill.TextBehavior.SelectAllOnEnter = true;
        this.txtAirWaybill.UseMaskAsDisplayFormat = true;
        // 
        // lblReleaseNoteReference
        // 
        this.lblReleaseNoteReference.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblReleaseNoteReference.AutoSize = true;
        this.lblReleaseNoteReference.Location = new System.Drawing.Point(4, 9);
        this.lblReleaseNoteReference.Name = "lblReleaseNoteReference";
        this.lblReleaseNoteReference.Size = new System.Drawing.Size(128, 13);
        this.lblReleaseNoteReference.TabIndex = 0;
        this.lblReleaseNoteReference.Text = "Release Note Reference:";
        this.lblReleaseNoteReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtReleaseNoteReference
        // 
        this.txtReleaseNoteReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtReleaseNoteReference.EditMask = "[A-Z]{1}[0-9]{2}/[A-Z]{1}[0-9]{4}";
        this.txtReleaseNoteReference.Location = new System.Drawing.Point(138, 5);
        this.txtReleaseNoteReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtReleaseNoteReference.Name = "txtReleaseNoteReference";
        this.txtReleaseNoteReference.Properties.Mask.EditMask = "[A-Z]{1}[0-9]{2}/[A-Z]{1}[0-9]{4}";
        this.txtReleaseNoteReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtReleaseNoteReference.Properties.Mask.ShowPlaceHolders = false;
        this.txtReleaseNoteReference.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.txtReleaseNoteReference.Properties.MaxLength = 9;
        this.txtReleaseNoteReference.SelectAllOnEnter = true;
        this.txtReleaseNoteReference.ShowPlaceHolders = false;
        this.txtReleaseNoteReference.Size = new System.Drawing.Size(135, 20);
        this.txtReleaseNoteReference.TabIndex = 1;
        this.txtReleaseNoteReference.TextBehavior.CueBannerText = null;
        this.txtReleaseNoteReference.TextBehavior.SelectAllOnEnter = true;
        this.txtReleaseNoteReference.UseMaskAsDisplayFormat = true;
        // 
        // lblAirWaybill
        // 
        this.lblAirWaybill.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
        this.lblAirWaybill.AutoSize = true;
        this.lblAirWaybill.Location = new System.Drawing.Point(289, 9);
        this.lblAirWaybill.Name = "lblAirWaybill";
        this.lblAirWaybill.Size = new System.Drawing.Size(59, 13);
        this.lblAirWaybill.TabIndex = 2;
        this.lblAirWaybill.Text = "Air Waybill:";
        this.lblAirWaybill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // pnlConsignmentInfo
        // 
        this.pnlConsignmentInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlConsignmentInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.pnlConsignmentInfo.Controls.Add(this.pnlReleaseInformation);
        this.pnlConsignmentInfo.Controls.Add(this.tlpConsignmentInfo);
        this.pnlConsignmentInfo.Location = new System.Drawing.Point(14, 94);
        this.pnlConsignmentInfo.Name = "pnlConsignmentInfo";
        this.pnlConsignmentInfo.Size = new System.Drawing.Size(698, 142);
        this.pnlConsignmentInfo.TabIndex = 3;
        this.pnlConsignmentInfo.TabStop = true;
        // 
        // dtbDialogTitle
        // 
        this.dtbDialogTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
        this.dtbDialogTitle.Description = "Deliver multiple consignments from the QUANEBEX warehouse.";
        this.dtbDialogTitle.Dock = System.Windows.Forms.DockStyle.Top;
        this.dtbDialogTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dtbDialogTitle.Location = new System.Drawing.Point(0, 0);
        this.dtbDialogTitle.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        this.dtbDialogTitle.Name = "dtbDialogTitle";
        this.dtbDialogTitle.Size = new System.Drawing.Size(731, 51);
        this.dtbDialogTitle.TabIndex = 0;
        this.dtbDialogTitle.TabStop = false;
        this.dtbDialogTitle.Title = "Goods Out";
        // 
        // cbmReleaseNoteDetail
        // 
        this.cbmReleaseNoteDetail.BoundType = typeof(ReleaseNoteSearchData);
        listConverter2.Editability = FensaFen.UI.Editability.Optional;
        listConverter2.ListSource = null;
        this.cbmReleaseNoteDetail.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReleaseNoteReference, typeof(ReleaseNoteSearchData), "ReleaseNoteReference"));
        this.cbmReleaseNoteDetail.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAirWaybill, typeof(ReleaseNoteSearchData), "MasterAirWaybillNumber"));
        this.cbmReleaseNoteDetail.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(ReleaseNoteSearchData), "HouseAirWaybillNumber"));
        this.cbmReleaseNoteDetail.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSplitReference, typeof(ReleaseNoteSearchData), "SplitReferenceNumber"));
        this.cbmReleaseNoteDetail.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueShed, typeof(ReleaseNoteSearchData), "Shed", listConverter2));
        // 
        // DeliverConsignmentsView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpProofOfDelivery);
        this.Controls.Add(this.pnlConsignmentInfo);
        this.Controls.Add(this.lblReference);
        this.Controls.Add(this.lblProofOfDelivery);
        this.Controls.Add(this.tlpDelivery);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnDeliver);
        this.Controls.Add(this.dtbDialogTitle);
        this.Name = "DeliverConsignmentsView";
        this.Size = new System.Drawing.Size(731, 356);
        this.tlpDelivery.ResumeLayout(false);
        this.tlpDelivery.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lueShed.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDeliveredBy.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteDeliveredOn.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteDeliveredOn.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbmDelivery)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luePodIdentificationType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodCompany.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodCollectionNote.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodVehicle.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPodIdentification.Properties)).EndInit();
        this.tlpProofOfDelivery.ResumeLayout(false);
        this.tlpConsignmentInfo.ResumeLayout(false);
        this.tlpConsignmentInfo.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtSplitReference.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtAirWaybill.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtReleaseNoteReference.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlConsignmentInfo)).EndInit();
        this.pnlConsignmentInfo.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cbmReleaseNoteDetail)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDialogTitle;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnDeliver;
    private System.Windows.Forms.TableLayoutPanel tlpDelivery;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblDeliveredBy;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeliveredBy;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblDeliveredOn;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblReference;
    private FensaFen.UI.WinForms.ControlBindingManager cbmDelivery;
    private DevExpress.XtraEditors.LabelControl lblProofOfDelivery;
    private DevExpress.XtraEditors.DateEdit dteDeliveredOn;
    private System.Windows.Forms.TableLayoutPanel tlpProofOfDelivery;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.Label lblCollectionNoteReference;
    private System.Windows.Forms.Label lblIdentity;
    private System.Windows.Forms.Label lblCompany;
    private System.Windows.Forms.Label lblVehicleRegistration;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodName;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodIdentification;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodCompany;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodVehicle;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodCollectionNote;
    private DevExpress.XtraEditors.LookUpEdit luePodIdentificationType;
    private System.Windows.Forms.Panel pnlReleaseInformation;
    private System.Windows.Forms.TableLayoutPanel tlpConsignmentInfo;
    private DevExpress.XtraEditors.SimpleButton btnAdd;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSplitReference;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAirWaybill;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblReleaseNoteReference;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReleaseNoteReference;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblAirWaybill;
    private FensaFen.UI.WinForms.ControlBindingManager cbmReleaseNoteDetail;
    private DevExpress.XtraEditors.ComboBoxEdit lueShed;
    private DevExpress.XtraEditors.LabelControl lblShed;
    private DevExpress.XtraEditors.PanelControl pnlConsignmentInfo;
  }
}
