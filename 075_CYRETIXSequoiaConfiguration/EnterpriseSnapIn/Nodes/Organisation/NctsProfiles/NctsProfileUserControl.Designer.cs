namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles
{
    partial class NctsProfileUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.SecurityObjectModel.ProcedureType), FensaFen.UI.Editability.Read);
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bsProcedureTypes = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAddGuarantee = new System.Windows.Forms.Button();
            this.bsGuaranteeGrid = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cbmNctsProfile = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtAuthorisationNumber = new System.Windows.Forms.MaskedTextBox();
            this.txtCustomsOffice = new System.Windows.Forms.MaskedTextBox();
            this.chkAuthorisedConsignor = new System.Windows.Forms.CheckBox();
            this.chkAuthorisedConsignee = new System.Windows.Forms.CheckBox();
            this.txtRepresentativeName = new System.Windows.Forms.MaskedTextBox();
            this.txtRepresentativeCapacity = new System.Windows.Forms.MaskedTextBox();
            this.txtAgreedLocation = new System.Windows.Forms.MaskedTextBox();
            this.txtAgreedLocationCode = new System.Windows.Forms.MaskedTextBox();
            this.txtCustomsSubPlace = new System.Windows.Forms.MaskedTextBox();
            this.txtAuthorisedGoodsLocationCode = new System.Windows.Forms.MaskedTextBox();
            this.numResultsDays = new System.Windows.Forms.NumericUpDown();
            this.txtPackageKind = new System.Windows.Forms.MaskedTextBox();
            this.txtPackageMarks = new System.Windows.Forms.MaskedTextBox();
            this.txtSenderTin = new System.Windows.Forms.TextBox();
            this.txtDeclarationPlace = new System.Windows.Forms.MaskedTextBox();
            this.chkTransitArrivalsOnly = new System.Windows.Forms.CheckBox();
            this.txtDefaultPrinciple = new System.Windows.Forms.MaskedTextBox();
            this.txtAuthorisedCosignorName = new DevExpress.XtraEditors.TextEdit();
            this.txtBusinessAuthNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtNextSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtEndSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtBusinessContinuityGuaranteeReference = new DevExpress.XtraEditors.TextEdit();
            this.cboDefaultProcedure = new System.Windows.Forms.ComboBox();
            this.txtGuaranteeReference = new System.Windows.Forms.MaskedTextBox();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.ProfileInformation = new DevExpress.XtraTab.XtraTabPage();
            this.grpGuarantees = new System.Windows.Forms.GroupBox();
            this.grdGuarantees = new System.Windows.Forms.DataGridView();
            this.guaranteeTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accessCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ecValidatityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nonEcValidityLimitationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtGuaranteeType = new System.Windows.Forms.MaskedTextBox();
            this.txtGuaranteeAccessCode = new System.Windows.Forms.MaskedTextBox();
            this.txtGuaranteeValidityLimitNonEc = new System.Windows.Forms.MaskedTextBox();
            this.cboGuaranteeValidityLimitEc = new System.Windows.Forms.ComboBox();
            this.lblDefaultPrinciple = new System.Windows.Forms.Label();
            this.lblPackageKind = new System.Windows.Forms.Label();
            this.lblPackageMarks = new System.Windows.Forms.Label();
            this.lblResultsDays = new System.Windows.Forms.Label();
            this.grpCustomsLocations = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCustomsSubPlace = new System.Windows.Forms.Label();
            this.lblRepresentativeName = new System.Windows.Forms.Label();
            this.lblRepresentativeCapacity = new System.Windows.Forms.Label();
            this.grpGoodsLocations = new System.Windows.Forms.GroupBox();
            this.lblAgreedLocation = new System.Windows.Forms.Label();
            this.lblAgreedLocationCode = new System.Windows.Forms.Label();
            this.grpAuthorisations = new System.Windows.Forms.GroupBox();
            this.lblAuthorisedGoodsLocationCode = new System.Windows.Forms.Label();
            this.tlpProfileInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lblAccountingSystem = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblTransitAuthorsied = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tabAccountingSystem = new DevExpress.XtraTab.XtraTabPage();
            this.tlpFallbackControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblBusinessNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblNextSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblGuaranteeType = new DevExpress.XtraEditors.LabelControl();
            this.lblEndSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboGuaranteeType = new System.Windows.Forms.ComboBox();
            this.lblGuaranteeReference = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new System.Windows.Forms.Button();
            this.bsGuaranteeTypes = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsProcedureTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGuaranteeGrid)).BeginInit();
            this.cmsGridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numResultsDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorisedCosignorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusinessAuthNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusinessContinuityGuaranteeReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.ProfileInformation.SuspendLayout();
            this.grpGuarantees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGuarantees)).BeginInit();
            this.grpCustomsLocations.SuspendLayout();
            this.grpGoodsLocations.SuspendLayout();
            this.grpAuthorisations.SuspendLayout();
            this.tlpProfileInformation.SuspendLayout();
            this.tabAccountingSystem.SuspendLayout();
            this.tlpFallbackControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsGuaranteeTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddGuarantee
            // 
            this.btnAddGuarantee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGuarantee.Image = global::CYRETIX.Sequoia.Configuration.Properties.Resources.imgAdd;
            this.btnAddGuarantee.Location = new System.Drawing.Point(839, 125);
            this.btnAddGuarantee.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddGuarantee.Name = "btnAddGuarantee";
            this.btnAddGuarantee.Size = new System.Drawing.Size(32, 30);
            this.btnAddGuarantee.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnAddGuarantee, "Add this guarantee to profile");
            this.btnAddGuarantee.UseVisualStyleBackColor = true;
            this.btnAddGuarantee.Click += new System.EventHandler(this.AddGuaranteeClickHandler);
            // 
            // bsGuaranteeGrid
            // 
            this.bsGuaranteeGrid.DataSource = typeof(CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles.NctsProfileGuaranteeViewObject);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(122, 24);
            this.toolStripMenuItem1.Text = "Delete";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.GridToolStripMenuClickHandler);
            // 
            // cmsGridContextMenu
            // 
            this.cmsGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.cmsGridContextMenu.Name = "contextMenuStrip1";
            this.cmsGridContextMenu.Size = new System.Drawing.Size(123, 28);
            // 
            // cbmNctsProfile
            // 
            this.cbmNctsProfile.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile);
            listConverter1.ListSource = null;
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "ProfileDescription"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAuthorisationNumber, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "AuthorisationNumber"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsOffice, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "CustomsOfficeCode"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAuthorisedConsignor, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "AuthorisedConsignor"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAuthorisedConsignee, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "AuthorisedConsignee"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRepresentativeName, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "RepresentativeName"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRepresentativeCapacity, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "RepresentativeCapacity"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgreedLocation, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "AgreedLocationOfGoods"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgreedLocationCode, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "AgreedLocationOfGoodsCode"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsSubPlace, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "CustomsSubPlace"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAuthorisedGoodsLocationCode, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "AuthorisedGoodsLocationCode"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.numResultsDays, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "ResultsDays"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackageKind, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "DefaultPackageKind"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackageMarks, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "DefaultPackageMarks"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSenderTin, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "SenderTin"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDeclarationPlace, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "DeclarationPlace"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkTransitArrivalsOnly, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "TransitArrivalsOnly"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDefaultPrinciple, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "DefaultPrincipleShortCode"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAuthorisedCosignorName, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "AuthorisedConsignorName"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtBusinessAuthNumber, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "BusinessContinuityAuthorisationNumber"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNextSerialNumber, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "NextSerialNumber"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEndSerialNumber, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "EndSerialNumber"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtBusinessContinuityGuaranteeReference, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "GuaranteeReference"));
            this.cbmNctsProfile.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboDefaultProcedure, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsProfile), "ProcedureType", listConverter1));
            // 
            // txtDescription
            // 
            this.tlpProfileInformation.SetColumnSpan(this.txtDescription, 3);
            this.txtDescription.Location = new System.Drawing.Point(149, 37);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(4);
            this.txtDescription.MaxLength = 35;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(233, 22);
            this.txtDescription.TabIndex = 4;
            // 
            // txtAuthorisationNumber
            // 
            this.txtAuthorisationNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuthorisationNumber.HidePromptOnLeave = true;
            this.txtAuthorisationNumber.Location = new System.Drawing.Point(640, 70);
            this.txtAuthorisationNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtAuthorisationNumber.Mask = ">CCCCCCCCCCCCCCC";
            this.txtAuthorisationNumber.Name = "txtAuthorisationNumber";
            this.txtAuthorisationNumber.PromptChar = ' ';
            this.txtAuthorisationNumber.RejectInputOnFirstFailure = true;
            this.txtAuthorisationNumber.Size = new System.Drawing.Size(215, 22);
            this.txtAuthorisationNumber.TabIndex = 10;
            // 
            // txtCustomsOffice
            // 
            this.tlpProfileInformation.SetColumnSpan(this.txtCustomsOffice, 3);
            this.txtCustomsOffice.HidePromptOnLeave = true;
            this.txtCustomsOffice.Location = new System.Drawing.Point(149, 70);
            this.txtCustomsOffice.Margin = new System.Windows.Forms.Padding(4);
            this.txtCustomsOffice.Mask = ">AAAAAAAA";
            this.txtCustomsOffice.Name = "txtCustomsOffice";
            this.txtCustomsOffice.PromptChar = ' ';
            this.txtCustomsOffice.RejectInputOnFirstFailure = true;
            this.txtCustomsOffice.Size = new System.Drawing.Size(232, 22);
            this.txtCustomsOffice.TabIndex = 8;
            // 
            // chkAuthorisedConsignor
            // 
            this.chkAuthorisedConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAuthorisedConsignor.AutoSize = true;
            this.chkAuthorisedConsignor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAuthorisedConsignor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAuthorisedConsignor.Location = new System.Drawing.Point(8, 60);
            this.chkAuthorisedConsignor.Margin = new System.Windows.Forms.Padding(4);
            this.chkAuthorisedConsignor.Name = "chkAuthorisedConsignor";
            this.chkAuthorisedConsignor.Size = new System.Drawing.Size(166, 21);
            this.chkAuthorisedConsignor.TabIndex = 2;
            this.chkAuthorisedConsignor.Text = "Authorised Consignor";
            this.chkAuthorisedConsignor.UseVisualStyleBackColor = true;
            // 
            // chkAuthorisedConsignee
            // 
            this.chkAuthorisedConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAuthorisedConsignee.AutoSize = true;
            this.chkAuthorisedConsignee.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAuthorisedConsignee.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAuthorisedConsignee.Location = new System.Drawing.Point(213, 60);
            this.chkAuthorisedConsignee.Margin = new System.Windows.Forms.Padding(4);
            this.chkAuthorisedConsignee.Name = "chkAuthorisedConsignee";
            this.chkAuthorisedConsignee.Size = new System.Drawing.Size(169, 21);
            this.chkAuthorisedConsignee.TabIndex = 3;
            this.chkAuthorisedConsignee.Text = "Authorised Consignee";
            this.chkAuthorisedConsignee.UseVisualStyleBackColor = true;
            // 
            // txtRepresentativeName
            // 
            this.txtRepresentativeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRepresentativeName.HidePromptOnLeave = true;
            this.txtRepresentativeName.Location = new System.Drawing.Point(157, 55);
            this.txtRepresentativeName.Margin = new System.Windows.Forms.Padding(4);
            this.txtRepresentativeName.Mask = ">aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            this.txtRepresentativeName.Name = "txtRepresentativeName";
            this.txtRepresentativeName.PromptChar = ' ';
            this.txtRepresentativeName.RejectInputOnFirstFailure = true;
            this.txtRepresentativeName.Size = new System.Drawing.Size(320, 22);
            this.txtRepresentativeName.TabIndex = 3;
            // 
            // txtRepresentativeCapacity
            // 
            this.txtRepresentativeCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRepresentativeCapacity.HidePromptOnLeave = true;
            this.txtRepresentativeCapacity.Location = new System.Drawing.Point(177, 87);
            this.txtRepresentativeCapacity.Margin = new System.Windows.Forms.Padding(4);
            this.txtRepresentativeCapacity.Mask = ">aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            this.txtRepresentativeCapacity.Name = "txtRepresentativeCapacity";
            this.txtRepresentativeCapacity.PromptChar = ' ';
            this.txtRepresentativeCapacity.RejectInputOnFirstFailure = true;
            this.txtRepresentativeCapacity.Size = new System.Drawing.Size(300, 22);
            this.txtRepresentativeCapacity.TabIndex = 5;
            // 
            // txtAgreedLocation
            // 
            this.txtAgreedLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAgreedLocation.HidePromptOnLeave = true;
            this.txtAgreedLocation.Location = new System.Drawing.Point(187, 25);
            this.txtAgreedLocation.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgreedLocation.Mask = ">aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            this.txtAgreedLocation.Name = "txtAgreedLocation";
            this.txtAgreedLocation.PromptChar = ' ';
            this.txtAgreedLocation.RejectInputOnFirstFailure = true;
            this.txtAgreedLocation.Size = new System.Drawing.Size(272, 22);
            this.txtAgreedLocation.TabIndex = 1;
            // 
            // txtAgreedLocationCode
            // 
            this.txtAgreedLocationCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAgreedLocationCode.HidePromptOnLeave = true;
            this.txtAgreedLocationCode.Location = new System.Drawing.Point(224, 55);
            this.txtAgreedLocationCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgreedLocationCode.Mask = ">aaaaaaaaaaaaaaaaa";
            this.txtAgreedLocationCode.Name = "txtAgreedLocationCode";
            this.txtAgreedLocationCode.PromptChar = ' ';
            this.txtAgreedLocationCode.RejectInputOnFirstFailure = true;
            this.txtAgreedLocationCode.Size = new System.Drawing.Size(235, 22);
            this.txtAgreedLocationCode.TabIndex = 3;
            // 
            // txtCustomsSubPlace
            // 
            this.txtCustomsSubPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomsSubPlace.HidePromptOnLeave = true;
            this.txtCustomsSubPlace.Location = new System.Drawing.Point(147, 23);
            this.txtCustomsSubPlace.Margin = new System.Windows.Forms.Padding(4);
            this.txtCustomsSubPlace.Mask = ">aaaaaaaaaaaaaaaaa";
            this.txtCustomsSubPlace.Name = "txtCustomsSubPlace";
            this.txtCustomsSubPlace.PromptChar = ' ';
            this.txtCustomsSubPlace.RejectInputOnFirstFailure = true;
            this.txtCustomsSubPlace.Size = new System.Drawing.Size(331, 22);
            this.txtCustomsSubPlace.TabIndex = 1;
            // 
            // txtAuthorisedGoodsLocationCode
            // 
            this.txtAuthorisedGoodsLocationCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuthorisedGoodsLocationCode.HidePromptOnLeave = true;
            this.txtAuthorisedGoodsLocationCode.Location = new System.Drawing.Point(228, 23);
            this.txtAuthorisedGoodsLocationCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtAuthorisedGoodsLocationCode.Name = "txtAuthorisedGoodsLocationCode";
            this.txtAuthorisedGoodsLocationCode.PromptChar = ' ';
            this.txtAuthorisedGoodsLocationCode.RejectInputOnFirstFailure = true;
            this.txtAuthorisedGoodsLocationCode.Size = new System.Drawing.Size(155, 22);
            this.txtAuthorisedGoodsLocationCode.TabIndex = 1;
            // 
            // numResultsDays
            // 
            this.numResultsDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numResultsDays.Location = new System.Drawing.Point(604, 225);
            this.numResultsDays.Margin = new System.Windows.Forms.Padding(4);
            this.numResultsDays.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numResultsDays.Name = "numResultsDays";
            this.numResultsDays.Size = new System.Drawing.Size(76, 22);
            this.numResultsDays.TabIndex = 5;
            this.numResultsDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNumericUpDownKeyPress);
            // 
            // txtPackageKind
            // 
            this.txtPackageKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageKind.HidePromptOnLeave = true;
            this.txtPackageKind.Location = new System.Drawing.Point(671, 256);
            this.txtPackageKind.Margin = new System.Windows.Forms.Padding(4);
            this.txtPackageKind.Mask = ">aa";
            this.txtPackageKind.Name = "txtPackageKind";
            this.txtPackageKind.PromptChar = ' ';
            this.txtPackageKind.RejectInputOnFirstFailure = true;
            this.txtPackageKind.Size = new System.Drawing.Size(60, 22);
            this.txtPackageKind.TabIndex = 7;
            this.txtPackageKind.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtPackageMarks
            // 
            this.txtPackageMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageMarks.HidePromptOnLeave = true;
            this.txtPackageMarks.Location = new System.Drawing.Point(671, 288);
            this.txtPackageMarks.Margin = new System.Windows.Forms.Padding(4);
            this.txtPackageMarks.Mask = ">aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            this.txtPackageMarks.Name = "txtPackageMarks";
            this.txtPackageMarks.PromptChar = ' ';
            this.txtPackageMarks.RejectInputOnFirstFailure = true;
            this.txtPackageMarks.Size = new System.Drawing.Size(197, 22);
            this.txtPackageMarks.TabIndex = 9;
            // 
            // txtSenderTin
            // 
            this.txtSenderTin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSenderTin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSenderTin.Location = new System.Drawing.Point(640, 37);
            this.txtSenderTin.Margin = new System.Windows.Forms.Padding(4);
            this.txtSenderTin.MaxLength = 17;
            this.txtSenderTin.Name = "txtSenderTin";
            this.txtSenderTin.Size = new System.Drawing.Size(215, 22);
            this.txtSenderTin.TabIndex = 6;
            this.txtSenderTin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnSendTinKeyPress);
            // 
            // txtDeclarationPlace
            // 
            this.txtDeclarationPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeclarationPlace.HidePromptOnLeave = true;
            this.txtDeclarationPlace.Location = new System.Drawing.Point(137, 121);
            this.txtDeclarationPlace.Margin = new System.Windows.Forms.Padding(4);
            this.txtDeclarationPlace.Mask = ">aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            this.txtDeclarationPlace.Name = "txtDeclarationPlace";
            this.txtDeclarationPlace.PromptChar = ' ';
            this.txtDeclarationPlace.RejectInputOnFirstFailure = true;
            this.txtDeclarationPlace.Size = new System.Drawing.Size(341, 22);
            this.txtDeclarationPlace.TabIndex = 7;
            // 
            // chkTransitArrivalsOnly
            // 
            this.chkTransitArrivalsOnly.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkTransitArrivalsOnly.AutoSize = true;
            this.chkTransitArrivalsOnly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTransitArrivalsOnly.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkTransitArrivalsOnly.Location = new System.Drawing.Point(667, 6);
            this.chkTransitArrivalsOnly.Margin = new System.Windows.Forms.Padding(4);
            this.chkTransitArrivalsOnly.Name = "chkTransitArrivalsOnly";
            this.chkTransitArrivalsOnly.Size = new System.Drawing.Size(158, 21);
            this.chkTransitArrivalsOnly.TabIndex = 2;
            this.chkTransitArrivalsOnly.Text = "Transit Arrivals Only";
            this.chkTransitArrivalsOnly.UseVisualStyleBackColor = true;
            // 
            // txtDefaultPrinciple
            // 
            this.txtDefaultPrinciple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultPrinciple.HidePromptOnLeave = true;
            this.txtDefaultPrinciple.Location = new System.Drawing.Point(671, 320);
            this.txtDefaultPrinciple.Margin = new System.Windows.Forms.Padding(4);
            this.txtDefaultPrinciple.Mask = ">aaaaaaaaaaaaaaaaaaaa";
            this.txtDefaultPrinciple.Name = "txtDefaultPrinciple";
            this.txtDefaultPrinciple.PromptChar = ' ';
            this.txtDefaultPrinciple.RejectInputOnFirstFailure = true;
            this.txtDefaultPrinciple.Size = new System.Drawing.Size(197, 22);
            this.txtDefaultPrinciple.TabIndex = 11;
            // 
            // txtAuthorisedCosignorName
            // 
            this.tlpFallbackControls.SetColumnSpan(this.txtAuthorisedCosignorName, 4);
            this.txtAuthorisedCosignorName.Location = new System.Drawing.Point(194, 4);
            this.txtAuthorisedCosignorName.Margin = new System.Windows.Forms.Padding(4);
            this.txtAuthorisedCosignorName.Name = "txtAuthorisedCosignorName";
            this.txtAuthorisedCosignorName.Properties.MaxLength = 35;
            this.txtAuthorisedCosignorName.Size = new System.Drawing.Size(281, 22);
            this.txtAuthorisedCosignorName.TabIndex = 1;
            // 
            // txtBusinessAuthNumber
            // 
            this.tlpFallbackControls.SetColumnSpan(this.txtBusinessAuthNumber, 4);
            this.txtBusinessAuthNumber.Location = new System.Drawing.Point(231, 37);
            this.txtBusinessAuthNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtBusinessAuthNumber.Name = "txtBusinessAuthNumber";
            this.txtBusinessAuthNumber.Properties.Mask.EditMask = "[A-Z0-9]{0,35}";
            this.txtBusinessAuthNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBusinessAuthNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtBusinessAuthNumber.Size = new System.Drawing.Size(244, 22);
            this.txtBusinessAuthNumber.TabIndex = 3;
            // 
            // txtNextSerialNumber
            // 
            this.tlpFallbackControls.SetColumnSpan(this.txtNextSerialNumber, 3);
            this.txtNextSerialNumber.Location = new System.Drawing.Point(161, 70);
            this.txtNextSerialNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtNextSerialNumber.Name = "txtNextSerialNumber";
            this.txtNextSerialNumber.Properties.Mask.EditMask = "[0-9]{0,8}";
            this.txtNextSerialNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNextSerialNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtNextSerialNumber.Properties.MaxLength = 8;
            this.txtNextSerialNumber.Size = new System.Drawing.Size(151, 22);
            this.txtNextSerialNumber.TabIndex = 5;
            // 
            // txtEndSerialNumber
            // 
            this.txtEndSerialNumber.Location = new System.Drawing.Point(483, 70);
            this.txtEndSerialNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtEndSerialNumber.Name = "txtEndSerialNumber";
            this.txtEndSerialNumber.Properties.Mask.EditMask = "[0-9]{0,8}";
            this.txtEndSerialNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEndSerialNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtEndSerialNumber.Properties.MaxLength = 8;
            this.txtEndSerialNumber.Size = new System.Drawing.Size(152, 22);
            this.txtEndSerialNumber.TabIndex = 7;
            // 
            // txtBusinessContinuityGuaranteeReference
            // 
            this.tlpFallbackControls.SetColumnSpan(this.txtBusinessContinuityGuaranteeReference, 6);
            this.txtBusinessContinuityGuaranteeReference.Location = new System.Drawing.Point(161, 136);
            this.txtBusinessContinuityGuaranteeReference.Margin = new System.Windows.Forms.Padding(4);
            this.txtBusinessContinuityGuaranteeReference.Name = "txtBusinessContinuityGuaranteeReference";
            this.txtBusinessContinuityGuaranteeReference.Properties.Mask.EditMask = "[A-Z0-9]{0,24}";
            this.txtBusinessContinuityGuaranteeReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBusinessContinuityGuaranteeReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtBusinessContinuityGuaranteeReference.Properties.MaxLength = 24;
            this.txtBusinessContinuityGuaranteeReference.Size = new System.Drawing.Size(475, 22);
            this.txtBusinessContinuityGuaranteeReference.TabIndex = 11;
            // 
            // cboDefaultProcedure
            // 
            this.cboDefaultProcedure.BackColor = System.Drawing.Color.White;
            this.tlpProfileInformation.SetColumnSpan(this.cboDefaultProcedure, 3);
            this.cboDefaultProcedure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefaultProcedure.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDefaultProcedure.Location = new System.Drawing.Point(149, 4);
            this.cboDefaultProcedure.Margin = new System.Windows.Forms.Padding(4);
            this.cboDefaultProcedure.Name = "cboDefaultProcedure";
            this.cboDefaultProcedure.Size = new System.Drawing.Size(233, 24);
            this.cboDefaultProcedure.TabIndex = 1;
            // 
            // txtGuaranteeReference
            // 
            this.txtGuaranteeReference.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtGuaranteeReference.HidePromptOnLeave = true;
            this.txtGuaranteeReference.Location = new System.Drawing.Point(100, 126);
            this.txtGuaranteeReference.Margin = new System.Windows.Forms.Padding(4);
            this.txtGuaranteeReference.Mask = ">AAAAAAAAAAAAAAAAAAAAAAAA";
            this.txtGuaranteeReference.Name = "txtGuaranteeReference";
            this.txtGuaranteeReference.PromptChar = ' ';
            this.txtGuaranteeReference.RejectInputOnFirstFailure = true;
            this.txtGuaranteeReference.Size = new System.Drawing.Size(127, 22);
            this.txtGuaranteeReference.TabIndex = 2;
            // 
            // tabMain
            // 
            this.tabMain.Location = new System.Drawing.Point(9, 47);
            this.tabMain.Margin = new System.Windows.Forms.Padding(4);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.ProfileInformation;
            this.tabMain.Size = new System.Drawing.Size(895, 543);
            this.tabMain.TabIndex = 0;
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ProfileInformation,
            this.tabAccountingSystem});
            // 
            // ProfileInformation
            // 
            this.ProfileInformation.Controls.Add(this.grpGuarantees);
            this.ProfileInformation.Controls.Add(this.txtDefaultPrinciple);
            this.ProfileInformation.Controls.Add(this.lblDefaultPrinciple);
            this.ProfileInformation.Controls.Add(this.lblPackageKind);
            this.ProfileInformation.Controls.Add(this.lblPackageMarks);
            this.ProfileInformation.Controls.Add(this.lblResultsDays);
            this.ProfileInformation.Controls.Add(this.txtPackageMarks);
            this.ProfileInformation.Controls.Add(this.txtPackageKind);
            this.ProfileInformation.Controls.Add(this.numResultsDays);
            this.ProfileInformation.Controls.Add(this.grpCustomsLocations);
            this.ProfileInformation.Controls.Add(this.grpGoodsLocations);
            this.ProfileInformation.Controls.Add(this.grpAuthorisations);
            this.ProfileInformation.Controls.Add(this.tlpProfileInformation);
            this.ProfileInformation.Margin = new System.Windows.Forms.Padding(4);
            this.ProfileInformation.Name = "ProfileInformation";
            this.ProfileInformation.Size = new System.Drawing.Size(889, 514);
            this.ProfileInformation.Text = "Profile Information";
            // 
            // grpGuarantees
            // 
            this.grpGuarantees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGuarantees.Controls.Add(this.btnAddGuarantee);
            this.grpGuarantees.Controls.Add(this.grdGuarantees);
            this.grpGuarantees.Controls.Add(this.txtGuaranteeType);
            this.grpGuarantees.Controls.Add(this.txtGuaranteeAccessCode);
            this.grpGuarantees.Controls.Add(this.txtGuaranteeValidityLimitNonEc);
            this.grpGuarantees.Controls.Add(this.cboGuaranteeValidityLimitEc);
            this.grpGuarantees.Controls.Add(this.txtGuaranteeReference);
            this.grpGuarantees.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpGuarantees.Location = new System.Drawing.Point(0, 356);
            this.grpGuarantees.Margin = new System.Windows.Forms.Padding(4);
            this.grpGuarantees.Name = "grpGuarantees";
            this.grpGuarantees.Padding = new System.Windows.Forms.Padding(4);
            this.grpGuarantees.Size = new System.Drawing.Size(885, 159);
            this.grpGuarantees.TabIndex = 12;
            this.grpGuarantees.TabStop = false;
            this.grpGuarantees.Text = "Guarantees";
            // 
            // grdGuarantees
            // 
            this.grdGuarantees.AllowUserToAddRows = false;
            this.grdGuarantees.AllowUserToDeleteRows = false;
            this.grdGuarantees.AllowUserToResizeColumns = false;
            this.grdGuarantees.AllowUserToResizeRows = false;
            this.grdGuarantees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdGuarantees.AutoGenerateColumns = false;
            this.grdGuarantees.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.grdGuarantees.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdGuarantees.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdGuarantees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdGuarantees.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.guaranteeTypeDataGridViewTextBoxColumn,
            this.referenceNumberDataGridViewTextBoxColumn,
            this.accessCodeDataGridViewTextBoxColumn,
            this.ecValidatityDataGridViewTextBoxColumn,
            this.nonEcValidityLimitationDataGridViewTextBoxColumn});
            this.grdGuarantees.ContextMenuStrip = this.cmsGridContextMenu;
            this.grdGuarantees.DataSource = this.bsGuaranteeGrid;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdGuarantees.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdGuarantees.GridColor = System.Drawing.SystemColors.ControlLight;
            this.grdGuarantees.Location = new System.Drawing.Point(13, 23);
            this.grdGuarantees.Margin = new System.Windows.Forms.Padding(4);
            this.grdGuarantees.MultiSelect = false;
            this.grdGuarantees.Name = "grdGuarantees";
            this.grdGuarantees.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdGuarantees.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdGuarantees.RowHeadersVisible = false;
            this.grdGuarantees.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdGuarantees.ShowEditingIcon = false;
            this.grdGuarantees.Size = new System.Drawing.Size(857, 94);
            this.grdGuarantees.TabIndex = 7;
            // 
            // guaranteeTypeDataGridViewTextBoxColumn
            // 
            this.guaranteeTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.guaranteeTypeDataGridViewTextBoxColumn.DataPropertyName = "GuaranteeType";
            this.guaranteeTypeDataGridViewTextBoxColumn.HeaderText = "Type";
            this.guaranteeTypeDataGridViewTextBoxColumn.Name = "guaranteeTypeDataGridViewTextBoxColumn";
            this.guaranteeTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.guaranteeTypeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.guaranteeTypeDataGridViewTextBoxColumn.Width = 65;
            // 
            // referenceNumberDataGridViewTextBoxColumn
            // 
            this.referenceNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.referenceNumberDataGridViewTextBoxColumn.DataPropertyName = "ReferenceNumber";
            this.referenceNumberDataGridViewTextBoxColumn.HeaderText = "Reference Number";
            this.referenceNumberDataGridViewTextBoxColumn.Name = "referenceNumberDataGridViewTextBoxColumn";
            this.referenceNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.referenceNumberDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.referenceNumberDataGridViewTextBoxColumn.Width = 140;
            // 
            // accessCodeDataGridViewTextBoxColumn
            // 
            this.accessCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.accessCodeDataGridViewTextBoxColumn.DataPropertyName = "AccessCode";
            this.accessCodeDataGridViewTextBoxColumn.HeaderText = "Access Code";
            this.accessCodeDataGridViewTextBoxColumn.Name = "accessCodeDataGridViewTextBoxColumn";
            this.accessCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.accessCodeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.accessCodeDataGridViewTextBoxColumn.Width = 105;
            // 
            // ecValidatityDataGridViewTextBoxColumn
            // 
            this.ecValidatityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.ecValidatityDataGridViewTextBoxColumn.DataPropertyName = "EcValidatity";
            this.ecValidatityDataGridViewTextBoxColumn.HeaderText = "Validity Limitation EC";
            this.ecValidatityDataGridViewTextBoxColumn.Name = "ecValidatityDataGridViewTextBoxColumn";
            this.ecValidatityDataGridViewTextBoxColumn.ReadOnly = true;
            this.ecValidatityDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ecValidatityDataGridViewTextBoxColumn.Width = 105;
            // 
            // nonEcValidityLimitationDataGridViewTextBoxColumn
            // 
            this.nonEcValidityLimitationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nonEcValidityLimitationDataGridViewTextBoxColumn.DataPropertyName = "NonEcValidityLimitation";
            this.nonEcValidityLimitationDataGridViewTextBoxColumn.HeaderText = "Validity Limitation Non-EC";
            this.nonEcValidityLimitationDataGridViewTextBoxColumn.Name = "nonEcValidityLimitationDataGridViewTextBoxColumn";
            this.nonEcValidityLimitationDataGridViewTextBoxColumn.ReadOnly = true;
            this.nonEcValidityLimitationDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtGuaranteeType
            // 
            this.txtGuaranteeType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtGuaranteeType.HidePromptOnLeave = true;
            this.txtGuaranteeType.Location = new System.Drawing.Point(17, 126);
            this.txtGuaranteeType.Margin = new System.Windows.Forms.Padding(4);
            this.txtGuaranteeType.Mask = ">A";
            this.txtGuaranteeType.Name = "txtGuaranteeType";
            this.txtGuaranteeType.PromptChar = ' ';
            this.txtGuaranteeType.RejectInputOnFirstFailure = true;
            this.txtGuaranteeType.Size = new System.Drawing.Size(73, 22);
            this.txtGuaranteeType.TabIndex = 1;
            // 
            // txtGuaranteeAccessCode
            // 
            this.txtGuaranteeAccessCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtGuaranteeAccessCode.HidePromptOnLeave = true;
            this.txtGuaranteeAccessCode.Location = new System.Drawing.Point(236, 126);
            this.txtGuaranteeAccessCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtGuaranteeAccessCode.Mask = ">AAAA";
            this.txtGuaranteeAccessCode.Name = "txtGuaranteeAccessCode";
            this.txtGuaranteeAccessCode.PromptChar = ' ';
            this.txtGuaranteeAccessCode.RejectInputOnFirstFailure = true;
            this.txtGuaranteeAccessCode.Size = new System.Drawing.Size(104, 22);
            this.txtGuaranteeAccessCode.TabIndex = 3;
            // 
            // txtGuaranteeValidityLimitNonEc
            // 
            this.txtGuaranteeValidityLimitNonEc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtGuaranteeValidityLimitNonEc.HidePromptOnLeave = true;
            this.txtGuaranteeValidityLimitNonEc.Location = new System.Drawing.Point(483, 126);
            this.txtGuaranteeValidityLimitNonEc.Margin = new System.Windows.Forms.Padding(4);
            this.txtGuaranteeValidityLimitNonEc.Mask = ">CC,CC,CC,CC,CC";
            this.txtGuaranteeValidityLimitNonEc.Name = "txtGuaranteeValidityLimitNonEc";
            this.txtGuaranteeValidityLimitNonEc.PromptChar = ' ';
            this.txtGuaranteeValidityLimitNonEc.RejectInputOnFirstFailure = true;
            this.txtGuaranteeValidityLimitNonEc.Size = new System.Drawing.Size(325, 22);
            this.txtGuaranteeValidityLimitNonEc.TabIndex = 5;
            // 
            // cboGuaranteeValidityLimitEc
            // 
            this.cboGuaranteeValidityLimitEc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cboGuaranteeValidityLimitEc.BackColor = System.Drawing.SystemColors.Control;
            this.cboGuaranteeValidityLimitEc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGuaranteeValidityLimitEc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboGuaranteeValidityLimitEc.FormattingEnabled = true;
            this.cboGuaranteeValidityLimitEc.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboGuaranteeValidityLimitEc.Location = new System.Drawing.Point(349, 126);
            this.cboGuaranteeValidityLimitEc.Margin = new System.Windows.Forms.Padding(4);
            this.cboGuaranteeValidityLimitEc.Name = "cboGuaranteeValidityLimitEc";
            this.cboGuaranteeValidityLimitEc.Size = new System.Drawing.Size(121, 24);
            this.cboGuaranteeValidityLimitEc.TabIndex = 4;
            // 
            // lblDefaultPrinciple
            // 
            this.lblDefaultPrinciple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDefaultPrinciple.AutoSize = true;
            this.lblDefaultPrinciple.Location = new System.Drawing.Point(504, 325);
            this.lblDefaultPrinciple.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDefaultPrinciple.Name = "lblDefaultPrinciple";
            this.lblDefaultPrinciple.Size = new System.Drawing.Size(139, 17);
            this.lblDefaultPrinciple.TabIndex = 10;
            this.lblDefaultPrinciple.Text = "Default Principle [50]";
            // 
            // lblPackageKind
            // 
            this.lblPackageKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackageKind.AutoSize = true;
            this.lblPackageKind.Location = new System.Drawing.Point(504, 261);
            this.lblPackageKind.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPackageKind.Name = "lblPackageKind";
            this.lblPackageKind.Size = new System.Drawing.Size(144, 17);
            this.lblPackageKind.TabIndex = 6;
            this.lblPackageKind.Text = "Default Package Kind";
            // 
            // lblPackageMarks
            // 
            this.lblPackageMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackageMarks.AutoSize = true;
            this.lblPackageMarks.Location = new System.Drawing.Point(504, 293);
            this.lblPackageMarks.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPackageMarks.Name = "lblPackageMarks";
            this.lblPackageMarks.Size = new System.Drawing.Size(154, 17);
            this.lblPackageMarks.TabIndex = 8;
            this.lblPackageMarks.Text = "Default Package Marks";
            // 
            // lblResultsDays
            // 
            this.lblResultsDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResultsDays.AutoSize = true;
            this.lblResultsDays.Location = new System.Drawing.Point(504, 228);
            this.lblResultsDays.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResultsDays.Name = "lblResultsDays";
            this.lblResultsDays.Size = new System.Drawing.Size(91, 17);
            this.lblResultsDays.TabIndex = 4;
            this.lblResultsDays.Text = "Results Days";
            // 
            // grpCustomsLocations
            // 
            this.grpCustomsLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCustomsLocations.Controls.Add(this.txtDeclarationPlace);
            this.grpCustomsLocations.Controls.Add(this.label2);
            this.grpCustomsLocations.Controls.Add(this.txtCustomsSubPlace);
            this.grpCustomsLocations.Controls.Add(this.lblCustomsSubPlace);
            this.grpCustomsLocations.Controls.Add(this.txtRepresentativeName);
            this.grpCustomsLocations.Controls.Add(this.lblRepresentativeName);
            this.grpCustomsLocations.Controls.Add(this.txtRepresentativeCapacity);
            this.grpCustomsLocations.Controls.Add(this.lblRepresentativeCapacity);
            this.grpCustomsLocations.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpCustomsLocations.Location = new System.Drawing.Point(4, 203);
            this.grpCustomsLocations.Margin = new System.Windows.Forms.Padding(4);
            this.grpCustomsLocations.Name = "grpCustomsLocations";
            this.grpCustomsLocations.Padding = new System.Windows.Forms.Padding(4);
            this.grpCustomsLocations.Size = new System.Drawing.Size(488, 158);
            this.grpCustomsLocations.TabIndex = 3;
            this.grpCustomsLocations.TabStop = false;
            this.grpCustomsLocations.Text = "Customs Locations";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(8, 126);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "Declaration Place";
            // 
            // lblCustomsSubPlace
            // 
            this.lblCustomsSubPlace.AutoSize = true;
            this.lblCustomsSubPlace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCustomsSubPlace.Location = new System.Drawing.Point(7, 28);
            this.lblCustomsSubPlace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCustomsSubPlace.Name = "lblCustomsSubPlace";
            this.lblCustomsSubPlace.Size = new System.Drawing.Size(130, 17);
            this.lblCustomsSubPlace.TabIndex = 0;
            this.lblCustomsSubPlace.Text = "Customs Sub Place";
            // 
            // lblRepresentativeName
            // 
            this.lblRepresentativeName.AutoSize = true;
            this.lblRepresentativeName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRepresentativeName.Location = new System.Drawing.Point(7, 60);
            this.lblRepresentativeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRepresentativeName.Name = "lblRepresentativeName";
            this.lblRepresentativeName.Size = new System.Drawing.Size(145, 17);
            this.lblRepresentativeName.TabIndex = 2;
            this.lblRepresentativeName.Text = "Representative Name";
            // 
            // lblRepresentativeCapacity
            // 
            this.lblRepresentativeCapacity.AutoSize = true;
            this.lblRepresentativeCapacity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRepresentativeCapacity.Location = new System.Drawing.Point(7, 92);
            this.lblRepresentativeCapacity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRepresentativeCapacity.Name = "lblRepresentativeCapacity";
            this.lblRepresentativeCapacity.Size = new System.Drawing.Size(162, 17);
            this.lblRepresentativeCapacity.TabIndex = 4;
            this.lblRepresentativeCapacity.Text = "Representative Capacity";
            // 
            // grpGoodsLocations
            // 
            this.grpGoodsLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGoodsLocations.Controls.Add(this.txtAgreedLocation);
            this.grpGoodsLocations.Controls.Add(this.lblAgreedLocation);
            this.grpGoodsLocations.Controls.Add(this.lblAgreedLocationCode);
            this.grpGoodsLocations.Controls.Add(this.txtAgreedLocationCode);
            this.grpGoodsLocations.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpGoodsLocations.Location = new System.Drawing.Point(399, 108);
            this.grpGoodsLocations.Margin = new System.Windows.Forms.Padding(4);
            this.grpGoodsLocations.Name = "grpGoodsLocations";
            this.grpGoodsLocations.Padding = new System.Windows.Forms.Padding(4);
            this.grpGoodsLocations.Size = new System.Drawing.Size(484, 92);
            this.grpGoodsLocations.TabIndex = 2;
            this.grpGoodsLocations.TabStop = false;
            this.grpGoodsLocations.Text = "Goods Locations";
            // 
            // lblAgreedLocation
            // 
            this.lblAgreedLocation.AutoSize = true;
            this.lblAgreedLocation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAgreedLocation.Location = new System.Drawing.Point(4, 30);
            this.lblAgreedLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgreedLocation.Name = "lblAgreedLocation";
            this.lblAgreedLocation.Size = new System.Drawing.Size(174, 17);
            this.lblAgreedLocation.TabIndex = 0;
            this.lblAgreedLocation.Text = "Agreed Location of Goods";
            // 
            // lblAgreedLocationCode
            // 
            this.lblAgreedLocationCode.AutoSize = true;
            this.lblAgreedLocationCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAgreedLocationCode.Location = new System.Drawing.Point(4, 60);
            this.lblAgreedLocationCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgreedLocationCode.Name = "lblAgreedLocationCode";
            this.lblAgreedLocationCode.Size = new System.Drawing.Size(211, 17);
            this.lblAgreedLocationCode.TabIndex = 2;
            this.lblAgreedLocationCode.Text = "Agreed Location of Goods Code";
            // 
            // grpAuthorisations
            // 
            this.grpAuthorisations.Controls.Add(this.chkAuthorisedConsignor);
            this.grpAuthorisations.Controls.Add(this.chkAuthorisedConsignee);
            this.grpAuthorisations.Controls.Add(this.txtAuthorisedGoodsLocationCode);
            this.grpAuthorisations.Controls.Add(this.lblAuthorisedGoodsLocationCode);
            this.grpAuthorisations.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpAuthorisations.Location = new System.Drawing.Point(4, 108);
            this.grpAuthorisations.Margin = new System.Windows.Forms.Padding(4);
            this.grpAuthorisations.Name = "grpAuthorisations";
            this.grpAuthorisations.Padding = new System.Windows.Forms.Padding(4);
            this.grpAuthorisations.Size = new System.Drawing.Size(393, 92);
            this.grpAuthorisations.TabIndex = 1;
            this.grpAuthorisations.TabStop = false;
            this.grpAuthorisations.Text = "Authorisations";
            // 
            // lblAuthorisedGoodsLocationCode
            // 
            this.lblAuthorisedGoodsLocationCode.AutoSize = true;
            this.lblAuthorisedGoodsLocationCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAuthorisedGoodsLocationCode.Location = new System.Drawing.Point(8, 28);
            this.lblAuthorisedGoodsLocationCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAuthorisedGoodsLocationCode.Name = "lblAuthorisedGoodsLocationCode";
            this.lblAuthorisedGoodsLocationCode.Size = new System.Drawing.Size(217, 17);
            this.lblAuthorisedGoodsLocationCode.TabIndex = 0;
            this.lblAuthorisedGoodsLocationCode.Text = "Authorised Goods Location Code";
            // 
            // tlpProfileInformation
            // 
            this.tlpProfileInformation.ColumnCount = 7;
            this.tlpProfileInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpProfileInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpProfileInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tlpProfileInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProfileInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 244F));
            this.tlpProfileInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tlpProfileInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpProfileInformation.Controls.Add(this.lblAccountingSystem, 0, 0);
            this.tlpProfileInformation.Controls.Add(this.lblDescription, 0, 1);
            this.tlpProfileInformation.Controls.Add(this.lblTransitAuthorsied, 4, 1);
            this.tlpProfileInformation.Controls.Add(this.txtSenderTin, 5, 1);
            this.tlpProfileInformation.Controls.Add(this.txtAuthorisationNumber, 5, 2);
            this.tlpProfileInformation.Controls.Add(this.labelControl1, 4, 2);
            this.tlpProfileInformation.Controls.Add(this.labelControl2, 0, 2);
            this.tlpProfileInformation.Controls.Add(this.txtDescription, 1, 1);
            this.tlpProfileInformation.Controls.Add(this.txtCustomsOffice, 1, 2);
            this.tlpProfileInformation.Controls.Add(this.cboDefaultProcedure, 1, 0);
            this.tlpProfileInformation.Controls.Add(this.chkTransitArrivalsOnly, 5, 0);
            this.tlpProfileInformation.Location = new System.Drawing.Point(4, 5);
            this.tlpProfileInformation.Margin = new System.Windows.Forms.Padding(4);
            this.tlpProfileInformation.Name = "tlpProfileInformation";
            this.tlpProfileInformation.RowCount = 3;
            this.tlpProfileInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpProfileInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpProfileInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpProfileInformation.Size = new System.Drawing.Size(879, 100);
            this.tlpProfileInformation.TabIndex = 0;
            // 
            // lblAccountingSystem
            // 
            this.lblAccountingSystem.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountingSystem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAccountingSystem.Location = new System.Drawing.Point(39, 8);
            this.lblAccountingSystem.Margin = new System.Windows.Forms.Padding(4);
            this.lblAccountingSystem.Name = "lblAccountingSystem";
            this.lblAccountingSystem.Size = new System.Drawing.Size(102, 16);
            this.lblAccountingSystem.TabIndex = 0;
            this.lblAccountingSystem.Text = "Default Procedure";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDescription.Location = new System.Drawing.Point(78, 41);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(4);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 16);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description";
            // 
            // lblTransitAuthorsied
            // 
            this.lblTransitAuthorsied.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransitAuthorsied.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTransitAuthorsied.Location = new System.Drawing.Point(468, 41);
            this.lblTransitAuthorsied.Margin = new System.Windows.Forms.Padding(4);
            this.lblTransitAuthorsied.Name = "lblTransitAuthorsied";
            this.lblTransitAuthorsied.Size = new System.Drawing.Size(162, 16);
            this.lblTransitAuthorsied.TabIndex = 5;
            this.lblTransitAuthorsied.Text = "Transit Authorsied TIN/EORI";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(506, 75);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(124, 16);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Authorisation Number";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Location = new System.Drawing.Point(22, 75);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(119, 16);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Customs Office Code";
            // 
            // tabAccountingSystem
            // 
            this.tabAccountingSystem.Controls.Add(this.tlpFallbackControls);
            this.tabAccountingSystem.Margin = new System.Windows.Forms.Padding(4);
            this.tabAccountingSystem.Name = "tabAccountingSystem";
            this.tabAccountingSystem.Size = new System.Drawing.Size(889, 540);
            this.tabAccountingSystem.Text = "Business Continuity";
            // 
            // tlpFallbackControls
            // 
            this.tlpFallbackControls.ColumnCount = 8;
            this.tlpFallbackControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tlpFallbackControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpFallbackControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpFallbackControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tlpFallbackControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tlpFallbackControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tlpFallbackControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFallbackControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tlpFallbackControls.Controls.Add(this.lblBusinessNumber, 0, 1);
            this.tlpFallbackControls.Controls.Add(this.lblNextSerialNumber, 0, 2);
            this.tlpFallbackControls.Controls.Add(this.lblGuaranteeType, 0, 3);
            this.tlpFallbackControls.Controls.Add(this.lblEndSerialNumber, 5, 2);
            this.tlpFallbackControls.Controls.Add(this.labelControl3, 0, 0);
            this.tlpFallbackControls.Controls.Add(this.cboGuaranteeType, 1, 3);
            this.tlpFallbackControls.Controls.Add(this.lblGuaranteeReference, 0, 4);
            this.tlpFallbackControls.Controls.Add(this.txtAuthorisedCosignorName, 2, 0);
            this.tlpFallbackControls.Controls.Add(this.txtBusinessAuthNumber, 3, 1);
            this.tlpFallbackControls.Controls.Add(this.txtNextSerialNumber, 1, 2);
            this.tlpFallbackControls.Controls.Add(this.txtEndSerialNumber, 6, 2);
            this.tlpFallbackControls.Controls.Add(this.txtBusinessContinuityGuaranteeReference, 1, 4);
            this.tlpFallbackControls.Location = new System.Drawing.Point(11, 10);
            this.tlpFallbackControls.Margin = new System.Windows.Forms.Padding(4);
            this.tlpFallbackControls.Name = "tlpFallbackControls";
            this.tlpFallbackControls.RowCount = 5;
            this.tlpFallbackControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpFallbackControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpFallbackControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpFallbackControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpFallbackControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpFallbackControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpFallbackControls.Size = new System.Drawing.Size(865, 166);
            this.tlpFallbackControls.TabIndex = 0;
            // 
            // lblBusinessNumber
            // 
            this.lblBusinessNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBusinessNumber.Location = new System.Drawing.Point(4, 41);
            this.lblBusinessNumber.Margin = new System.Windows.Forms.Padding(4);
            this.lblBusinessNumber.Name = "lblBusinessNumber";
            this.lblBusinessNumber.Size = new System.Drawing.Size(193, 16);
            this.lblBusinessNumber.TabIndex = 2;
            this.lblBusinessNumber.Text = "Business Continuity Auth Number:";
            // 
            // lblNextSerialNumber
            // 
            this.lblNextSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNextSerialNumber.Location = new System.Drawing.Point(63, 74);
            this.lblNextSerialNumber.Margin = new System.Windows.Forms.Padding(4);
            this.lblNextSerialNumber.Name = "lblNextSerialNumber";
            this.lblNextSerialNumber.Size = new System.Drawing.Size(90, 16);
            this.lblNextSerialNumber.TabIndex = 4;
            this.lblNextSerialNumber.Text = "Next Serial No.:";
            // 
            // lblGuaranteeType
            // 
            this.lblGuaranteeType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGuaranteeType.Location = new System.Drawing.Point(57, 107);
            this.lblGuaranteeType.Margin = new System.Windows.Forms.Padding(4);
            this.lblGuaranteeType.Name = "lblGuaranteeType";
            this.lblGuaranteeType.Size = new System.Drawing.Size(96, 16);
            this.lblGuaranteeType.TabIndex = 8;
            this.lblGuaranteeType.Text = "Guarantee Type:";
            // 
            // lblEndSerialNumber
            // 
            this.lblEndSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEndSerialNumber.Location = new System.Drawing.Point(389, 74);
            this.lblEndSerialNumber.Margin = new System.Windows.Forms.Padding(4);
            this.lblEndSerialNumber.Name = "lblEndSerialNumber";
            this.lblEndSerialNumber.Size = new System.Drawing.Size(86, 16);
            this.lblEndSerialNumber.TabIndex = 6;
            this.lblEndSerialNumber.Text = "End Serial No.:";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(4, 8);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(164, 16);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Authorised Consignor Name:";
            // 
            // cboGuaranteeType
            // 
            this.cboGuaranteeType.BackColor = System.Drawing.Color.White;
            this.tlpFallbackControls.SetColumnSpan(this.cboGuaranteeType, 6);
            this.cboGuaranteeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGuaranteeType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboGuaranteeType.Location = new System.Drawing.Point(161, 103);
            this.cboGuaranteeType.Margin = new System.Windows.Forms.Padding(4);
            this.cboGuaranteeType.Name = "cboGuaranteeType";
            this.cboGuaranteeType.Size = new System.Drawing.Size(473, 24);
            this.cboGuaranteeType.TabIndex = 9;
            this.cboGuaranteeType.SelectedValueChanged += new System.EventHandler(this.OnSelectedGuaranteeTypeComboBoxValueChanged);
            // 
            // lblGuaranteeReference
            // 
            this.lblGuaranteeReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGuaranteeReference.Location = new System.Drawing.Point(27, 141);
            this.lblGuaranteeReference.Margin = new System.Windows.Forms.Padding(4);
            this.lblGuaranteeReference.Name = "lblGuaranteeReference";
            this.lblGuaranteeReference.Size = new System.Drawing.Size(126, 16);
            this.lblGuaranteeReference.TabIndex = 10;
            this.lblGuaranteeReference.Text = "Guarantee Reference:";
            // 
            // btnSave
            // 
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Image = global::CYRETIX.Sequoia.Configuration.Properties.Resources.imgSave;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(11, 10);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.SaveButtonClickHandler);
            // 
            // NctsProfileUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "NctsProfileUserControl";
            this.Size = new System.Drawing.Size(913, 624);
            this.Tag = "NCTS Profile Details";
            ((System.ComponentModel.ISupportInitialize)(this.bsProcedureTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGuaranteeGrid)).EndInit();
            this.cmsGridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numResultsDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorisedCosignorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusinessAuthNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusinessContinuityGuaranteeReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.ProfileInformation.ResumeLayout(false);
            this.ProfileInformation.PerformLayout();
            this.grpGuarantees.ResumeLayout(false);
            this.grpGuarantees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGuarantees)).EndInit();
            this.grpCustomsLocations.ResumeLayout(false);
            this.grpCustomsLocations.PerformLayout();
            this.grpGoodsLocations.ResumeLayout(false);
            this.grpGoodsLocations.PerformLayout();
            this.grpAuthorisations.ResumeLayout(false);
            this.grpAuthorisations.PerformLayout();
            this.tlpProfileInformation.ResumeLayout(false);
            this.tlpProfileInformation.PerformLayout();
            this.tabAccountingSystem.ResumeLayout(false);
            this.tlpFallbackControls.ResumeLayout(false);
            this.tlpFallbackControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsGuaranteeTypes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsProcedureTypes;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.BindingSource bsGuaranteeGrid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip cmsGridContextMenu;
        private FensaFen.UI.WinForms.ControlBindingManager cbmNctsProfile;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabAccountingSystem;
        private DevExpress.XtraTab.XtraTabPage ProfileInformation;
        private System.Windows.Forms.MaskedTextBox txtDefaultPrinciple;
        private System.Windows.Forms.Label lblDefaultPrinciple;
        private System.Windows.Forms.Label lblPackageKind;
        private System.Windows.Forms.Label lblPackageMarks;
        private System.Windows.Forms.Label lblResultsDays;
        private System.Windows.Forms.MaskedTextBox txtPackageMarks;
        private System.Windows.Forms.MaskedTextBox txtPackageKind;
        private System.Windows.Forms.NumericUpDown numResultsDays;
        private System.Windows.Forms.GroupBox grpCustomsLocations;
        private System.Windows.Forms.MaskedTextBox txtDeclarationPlace;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtCustomsSubPlace;
        private System.Windows.Forms.Label lblCustomsSubPlace;
        private System.Windows.Forms.MaskedTextBox txtRepresentativeName;
        private System.Windows.Forms.Label lblRepresentativeName;
        private System.Windows.Forms.MaskedTextBox txtRepresentativeCapacity;
        private System.Windows.Forms.Label lblRepresentativeCapacity;
        private System.Windows.Forms.GroupBox grpGoodsLocations;
        private System.Windows.Forms.MaskedTextBox txtAgreedLocation;
        private System.Windows.Forms.Label lblAgreedLocation;
        private System.Windows.Forms.Label lblAgreedLocationCode;
        private System.Windows.Forms.MaskedTextBox txtAgreedLocationCode;
        private System.Windows.Forms.GroupBox grpAuthorisations;
        private System.Windows.Forms.CheckBox chkAuthorisedConsignor;
        private System.Windows.Forms.CheckBox chkAuthorisedConsignee;
        private System.Windows.Forms.MaskedTextBox txtAuthorisedGoodsLocationCode;
        private System.Windows.Forms.Label lblAuthorisedGoodsLocationCode;
        private System.Windows.Forms.TableLayoutPanel tlpProfileInformation;
        private DevExpress.XtraEditors.LabelControl lblAccountingSystem;
        private System.Windows.Forms.CheckBox chkTransitArrivalsOnly;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblTransitAuthorsied;
        private System.Windows.Forms.TextBox txtSenderTin;
        private System.Windows.Forms.MaskedTextBox txtAuthorisationNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.MaskedTextBox txtCustomsOffice;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpGuarantees;
        private System.Windows.Forms.MaskedTextBox txtGuaranteeType;
        private System.Windows.Forms.MaskedTextBox txtGuaranteeAccessCode;
        private System.Windows.Forms.MaskedTextBox txtGuaranteeValidityLimitNonEc;
        private System.Windows.Forms.ComboBox cboGuaranteeValidityLimitEc;
        private System.Windows.Forms.ComboBox cboDefaultProcedure;
        private System.Windows.Forms.TableLayoutPanel tlpFallbackControls;
        private DevExpress.XtraEditors.LabelControl lblBusinessNumber;
        private DevExpress.XtraEditors.LabelControl lblNextSerialNumber;
        private DevExpress.XtraEditors.LabelControl lblEndSerialNumber;
        private DevExpress.XtraEditors.LabelControl lblGuaranteeReference;
        private DevExpress.XtraEditors.LabelControl lblGuaranteeType;
        private System.Windows.Forms.ComboBox cboGuaranteeType;
        private System.Windows.Forms.MaskedTextBox txtGuaranteeReference;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource bsGuaranteeTypes;
        private DevExpress.XtraEditors.TextEdit txtAuthorisedCosignorName;
        private DevExpress.XtraEditors.TextEdit txtBusinessAuthNumber;
        private DevExpress.XtraEditors.TextEdit txtNextSerialNumber;
        private DevExpress.XtraEditors.TextEdit txtEndSerialNumber;
        private DevExpress.XtraEditors.TextEdit txtBusinessContinuityGuaranteeReference;
        private System.Windows.Forms.DataGridView grdGuarantees;
        private System.Windows.Forms.DataGridViewTextBoxColumn guaranteeTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accessCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ecValidatityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nonEcValidityLimitationDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btnAddGuarantee;

    }
}
