namespace CYRETIX.Sequoia.Client.Core.AgentEditor
{
    partial class AgentEditorView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            FensaFen.UI.ListConverter listConverter2 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider), FensaFen.UI.Editability.None);
            this.cntDialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.tbnNew = new DevExpress.XtraBars.BarButtonItem();
            this.tbnSave = new DevExpress.XtraBars.BarButtonItem();
            this.tbnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.cbmAgent = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lueCspType = new DevExpress.XtraEditors.LookUpEdit();
            this.txtStreet1 = new DevExpress.XtraEditors.TextEdit();
            this.txtStreet2 = new DevExpress.XtraEditors.TextEdit();
            this.txtStreet3 = new DevExpress.XtraEditors.TextEdit();
            this.txtState = new DevExpress.XtraEditors.TextEdit();
            this.txtCity = new DevExpress.XtraEditors.TextEdit();
            this.txtPostCode = new DevExpress.XtraEditors.TextEdit();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.txtWebsite = new DevExpress.XtraEditors.TextEdit();
            this.txtTelephone = new DevExpress.XtraEditors.TextEdit();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.chkDefaultStatus2 = new DevExpress.XtraEditors.CheckEdit();
            this.lblAirWaybillPrefix = new DevExpress.XtraEditors.LabelControl();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblFax = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSendFhl = new DevExpress.XtraEditors.LabelControl();
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblTelephone = new DevExpress.XtraEditors.LabelControl();
            this.tlpAgentDetail = new System.Windows.Forms.TableLayoutPanel();
            this.elcCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.lblWebsite = new DevExpress.XtraEditors.LabelControl();
            this.tlpAgentKey = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.beAirportCode = new DevExpress.XtraEditors.ButtonEdit();
            this.regexMasks = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAgent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCspType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebsite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultStatus2.Properties)).BeginInit();
            this.tlpAgentDetail.SuspendLayout();
            this.tlpAgentKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beAirportCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cntDialogTitleBar
            // 
            this.cntDialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.cntDialogTitleBar.Description = "Add, edit and delete Agent records.";
            this.cntDialogTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.cntDialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cntDialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.cntDialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.cntDialogTitleBar.Name = "cntDialogTitleBar";
            this.cntDialogTitleBar.Size = new System.Drawing.Size(547, 50);
            this.cntDialogTitleBar.TabIndex = 0;
            this.cntDialogTitleBar.Title = "Agents";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbnNew,
            this.tbnSave,
            this.tbnDelete});
            this.barManager.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Toolbar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(220, 198);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnDelete)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Toolbar";
            // 
            // tbnNew
            // 
            this.tbnNew.Caption = "New";
            this.tbnNew.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.NewIcon;
            this.tbnNew.Id = 0;
            this.tbnNew.Name = "tbnNew";
            this.tbnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnSave
            // 
            this.tbnSave.Caption = "Save";
            this.tbnSave.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.disk;
            this.tbnSave.Id = 1;
            this.tbnSave.Name = "tbnSave";
            this.tbnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDelete
            // 
            this.tbnDelete.Caption = "Delete";
            this.tbnDelete.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.bullet_cross;
            this.tbnDelete.Id = 2;
            this.tbnDelete.Name = "tbnDelete";
            this.tbnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 51);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(547, 26);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(547, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 399);
            this.barDockControlBottom.Size = new System.Drawing.Size(547, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 399);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(547, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 399);
            // 
            // cbmAgent
            // 
            this.cbmAgent.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent);
            listConverter2.ListSource = null;
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "Code"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtName, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "AgentName"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueCspType, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "CommunityServiceProvider", listConverter2));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet1, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "Street1"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "Street2"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet3, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "Street3"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtState, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "State"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "City"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "PostCode"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEmail, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "Email"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWebsite, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "Website"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTelephone, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "Telephone"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "Fax"));
            this.cbmAgent.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkDefaultStatus2, typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), "DefaultStatus2"));
            // 
            // txtCode
            // 
            this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCode.Location = new System.Drawing.Point(73, 6);
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.regexMasks.SetRegExMask(this.txtCode, "Alphanumeric3");
            this.txtCode.Size = new System.Drawing.Size(85, 20);
            this.txtCode.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAgentDetail.SetColumnSpan(this.txtName, 3);
            this.txtName.Location = new System.Drawing.Point(73, 3);
            this.txtName.Name = "txtName";
            this.regexMasks.SetRegExMask(this.txtName, "AlphaNumeric100WithSpaceAndHyphen");
            this.txtName.Size = new System.Drawing.Size(445, 20);
            this.txtName.TabIndex = 1;
            // 
            // lueCspType
            // 
            this.lueCspType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueCspType.Location = new System.Drawing.Point(437, 6);
            this.lueCspType.MenuManager = this.barManager;
            this.lueCspType.Name = "lueCspType";
            this.lueCspType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueCspType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lueCspType.Properties.ShowFooter = false;
            this.lueCspType.Properties.ShowHeader = false;
            this.lueCspType.Properties.ShowLines = false;
            this.lueCspType.Size = new System.Drawing.Size(88, 20);
            this.lueCspType.TabIndex = 5;
            // 
            // txtStreet1
            // 
            this.txtStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAgentDetail.SetColumnSpan(this.txtStreet1, 3);
            this.txtStreet1.Location = new System.Drawing.Point(73, 30);
            this.txtStreet1.Name = "txtStreet1";
            this.regexMasks.SetRegExMask(this.txtStreet1, "AddressDetails");
            this.txtStreet1.Size = new System.Drawing.Size(445, 20);
            this.txtStreet1.TabIndex = 3;
            // 
            // txtStreet2
            // 
            this.txtStreet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAgentDetail.SetColumnSpan(this.txtStreet2, 3);
            this.txtStreet2.Location = new System.Drawing.Point(73, 57);
            this.txtStreet2.Name = "txtStreet2";
            this.regexMasks.SetRegExMask(this.txtStreet2, "AddressDetails");
            this.txtStreet2.Size = new System.Drawing.Size(445, 20);
            this.txtStreet2.TabIndex = 4;
            // 
            // txtStreet3
            // 
            this.txtStreet3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAgentDetail.SetColumnSpan(this.txtStreet3, 3);
            this.txtStreet3.Location = new System.Drawing.Point(73, 84);
            this.txtStreet3.Name = "txtStreet3";
            this.regexMasks.SetRegExMask(this.txtStreet3, "AddressDetails");
            this.txtStreet3.Size = new System.Drawing.Size(445, 20);
            this.txtStreet3.TabIndex = 5;
            // 
            // txtState
            // 
            this.txtState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtState.Location = new System.Drawing.Point(333, 111);
            this.txtState.Name = "txtState";
            this.regexMasks.SetRegExMask(this.txtState, "AddressDetails");
            this.txtState.Size = new System.Drawing.Size(185, 20);
            this.txtState.TabIndex = 9;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCity.Location = new System.Drawing.Point(73, 111);
            this.txtCity.Name = "txtCity";
            this.regexMasks.SetRegExMask(this.txtCity, "AddressDetails");
            this.txtCity.Size = new System.Drawing.Size(184, 20);
            this.txtCity.TabIndex = 7;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostCode.Location = new System.Drawing.Point(73, 138);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(184, 20);
            this.txtPostCode.TabIndex = 11;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAgentDetail.SetColumnSpan(this.txtEmail, 3);
            this.txtEmail.Location = new System.Drawing.Point(73, 165);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(445, 20);
            this.txtEmail.TabIndex = 15;
            // 
            // txtWebsite
            // 
            this.txtWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAgentDetail.SetColumnSpan(this.txtWebsite, 3);
            this.txtWebsite.Location = new System.Drawing.Point(73, 193);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(445, 20);
            this.txtWebsite.TabIndex = 17;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelephone.Location = new System.Drawing.Point(73, 220);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(184, 20);
            this.txtTelephone.TabIndex = 19;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.Location = new System.Drawing.Point(333, 220);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(185, 20);
            this.txtFax.TabIndex = 21;
            // 
            // chkDefaultStatus2
            // 
            this.chkDefaultStatus2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.chkDefaultStatus2.EditValue = null;
            this.chkDefaultStatus2.Location = new System.Drawing.Point(73, 248);
            this.chkDefaultStatus2.Name = "chkDefaultStatus2";
            this.chkDefaultStatus2.Properties.Caption = "";
            this.chkDefaultStatus2.Size = new System.Drawing.Size(150, 19);
            this.chkDefaultStatus2.TabIndex = 23;
            // 
            // lblAirWaybillPrefix
            // 
            this.lblAirWaybillPrefix.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAirWaybillPrefix.Location = new System.Drawing.Point(184, 9);
            this.lblAirWaybillPrefix.Name = "lblAirWaybillPrefix";
            this.lblAirWaybillPrefix.Size = new System.Drawing.Size(65, 13);
            this.lblAirWaybillPrefix.TabIndex = 2;
            this.lblAirWaybillPrefix.Text = "Airport Code:";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.Location = new System.Drawing.Point(37, 115);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(30, 13);
            this.lblCity.TabIndex = 6;
            this.lblCity.Text = "Town:";
            // 
            // lblCode
            // 
            this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCode.Location = new System.Drawing.Point(6, 9);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(61, 13);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Agent Code:";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.Location = new System.Drawing.Point(284, 142);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 12;
            this.lblCountry.Text = "Country:";
            // 
            // lblFax
            // 
            this.lblFax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFax.Location = new System.Drawing.Point(305, 224);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(22, 13);
            this.lblFax.TabIndex = 20;
            this.lblFax.Text = "Fax:";
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Location = new System.Drawing.Point(36, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.Location = new System.Drawing.Point(6, 142);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(61, 13);
            this.lblPostCode.TabIndex = 10;
            this.lblPostCode.Text = "Postal Code:";
            // 
            // lblSendFhl
            // 
            this.lblSendFhl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSendFhl.Location = new System.Drawing.Point(9, 251);
            this.lblSendFhl.Name = "lblSendFhl";
            this.lblSendFhl.Size = new System.Drawing.Size(58, 13);
            this.lblSendFhl.TabIndex = 22;
            this.lblSendFhl.Text = "Default St2:";
            // 
            // lblState
            // 
            this.lblState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblState.Location = new System.Drawing.Point(288, 115);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(39, 13);
            this.lblState.TabIndex = 8;
            this.lblState.Text = "County:";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.Location = new System.Drawing.Point(24, 34);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(43, 13);
            this.lblStreet.TabIndex = 2;
            this.lblStreet.Text = "Address:";
            // 
            // lblTelephone
            // 
            this.lblTelephone.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTelephone.Location = new System.Drawing.Point(13, 224);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(54, 13);
            this.lblTelephone.TabIndex = 18;
            this.lblTelephone.Text = "Telephone:";
            // 
            // tlpAgentDetail
            // 
            this.tlpAgentDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAgentDetail.ColumnCount = 4;
            this.tlpAgentDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpAgentDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAgentDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpAgentDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.tlpAgentDetail.Controls.Add(this.lblName, 0, 0);
            this.tlpAgentDetail.Controls.Add(this.lblTelephone, 0, 8);
            this.tlpAgentDetail.Controls.Add(this.txtTelephone, 1, 8);
            this.tlpAgentDetail.Controls.Add(this.lblSendFhl, 0, 9);
            this.tlpAgentDetail.Controls.Add(this.chkDefaultStatus2, 1, 9);
            this.tlpAgentDetail.Controls.Add(this.txtStreet3, 1, 3);
            this.tlpAgentDetail.Controls.Add(this.txtStreet2, 1, 2);
            this.tlpAgentDetail.Controls.Add(this.txtState, 3, 4);
            this.tlpAgentDetail.Controls.Add(this.lblFax, 2, 8);
            this.tlpAgentDetail.Controls.Add(this.txtFax, 3, 8);
            this.tlpAgentDetail.Controls.Add(this.txtName, 1, 0);
            this.tlpAgentDetail.Controls.Add(this.lblState, 2, 4);
            this.tlpAgentDetail.Controls.Add(this.lblStreet, 0, 1);
            this.tlpAgentDetail.Controls.Add(this.txtPostCode, 1, 5);
            this.tlpAgentDetail.Controls.Add(this.txtStreet1, 1, 1);
            this.tlpAgentDetail.Controls.Add(this.lblPostCode, 0, 5);
            this.tlpAgentDetail.Controls.Add(this.lblCountry, 2, 5);
            this.tlpAgentDetail.Controls.Add(this.lblCity, 0, 4);
            this.tlpAgentDetail.Controls.Add(this.txtCity, 1, 4);
            this.tlpAgentDetail.Controls.Add(this.elcCountry, 3, 5);
            this.tlpAgentDetail.Controls.Add(this.lblEmail, 0, 6);
            this.tlpAgentDetail.Controls.Add(this.lblWebsite, 0, 7);
            this.tlpAgentDetail.Controls.Add(this.txtEmail, 1, 6);
            this.tlpAgentDetail.Controls.Add(this.txtWebsite, 1, 7);
            this.tlpAgentDetail.Location = new System.Drawing.Point(3, 119);
            this.tlpAgentDetail.Name = "tlpAgentDetail";
            this.tlpAgentDetail.RowCount = 11;
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAgentDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAgentDetail.Size = new System.Drawing.Size(521, 277);
            this.tlpAgentDetail.TabIndex = 2;
            // 
            // elcCountry
            // 
            this.elcCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcCountry.BackColor = System.Drawing.Color.Transparent;
            this.elcCountry.CustomErrorText = null;
            this.elcCountry.DataSource = null;
            this.elcCountry.Location = new System.Drawing.Point(333, 138);
            this.elcCountry.LookupDescriptor = "ISO Country Code";
            this.elcCountry.LookupQuery = null;
            this.elcCountry.MaxLength = 2;
            this.elcCountry.Name = "elcCountry";
            this.elcCountry.ReadOnly = false;
            this.elcCountry.Size = new System.Drawing.Size(185, 20);
            this.elcCountry.TabIndex = 13;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEmail.Location = new System.Drawing.Point(39, 169);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(28, 13);
            this.lblEmail.TabIndex = 14;
            this.lblEmail.Text = "Email:";
            // 
            // lblWebsite
            // 
            this.lblWebsite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWebsite.Location = new System.Drawing.Point(24, 196);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(43, 13);
            this.lblWebsite.TabIndex = 16;
            this.lblWebsite.Text = "Website:";
            // 
            // tlpAgentKey
            // 
            this.tlpAgentKey.ColumnCount = 6;
            this.tlpAgentKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpAgentKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.00001F));
            this.tlpAgentKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpAgentKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpAgentKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpAgentKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpAgentKey.Controls.Add(this.labelControl1, 4, 0);
            this.tlpAgentKey.Controls.Add(this.lblCode, 0, 0);
            this.tlpAgentKey.Controls.Add(this.txtCode, 1, 0);
            this.tlpAgentKey.Controls.Add(this.lblAirWaybillPrefix, 2, 0);
            this.tlpAgentKey.Controls.Add(this.beAirportCode, 3, 0);
            this.tlpAgentKey.Controls.Add(this.lueCspType, 5, 0);
            this.tlpAgentKey.Location = new System.Drawing.Point(3, 81);
            this.tlpAgentKey.Name = "tlpAgentKey";
            this.tlpAgentKey.RowCount = 1;
            this.tlpAgentKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAgentKey.Size = new System.Drawing.Size(528, 32);
            this.tlpAgentKey.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Location = new System.Drawing.Point(371, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Agent Type:";
            // 
            // beAirportCode
            // 
            this.beAirportCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beAirportCode.Location = new System.Drawing.Point(255, 6);
            this.beAirportCode.MenuManager = this.barManager;
            this.beAirportCode.Name = "beAirportCode";
            this.beAirportCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAirportCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beAirportCode.Properties.MaxLength = 3;
            this.regexMasks.SetRegExMask(this.beAirportCode, "IataPortCode");
            this.beAirportCode.Size = new System.Drawing.Size(85, 20);
            this.beAirportCode.TabIndex = 3;
            // 
            // AgentEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpAgentKey);
            this.Controls.Add(this.tlpAgentDetail);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.cntDialogTitleBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AgentEditorView";
            this.Size = new System.Drawing.Size(547, 399);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAgent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCspType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebsite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultStatus2.Properties)).EndInit();
            this.tlpAgentDetail.ResumeLayout(false);
            this.tlpAgentDetail.PerformLayout();
            this.tlpAgentKey.ResumeLayout(false);
            this.tlpAgentKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beAirportCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar cntDialogTitleBar;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem tbnNew;
        private DevExpress.XtraBars.BarButtonItem tbnSave;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarButtonItem tbnDelete;
        private FensaFen.UI.WinForms.ControlBindingManager cbmAgent;
        private DevExpress.XtraEditors.TextEdit txtStreet2;
        private DevExpress.XtraEditors.TextEdit txtStreet3;
        private DevExpress.XtraEditors.TextEdit txtTelephone;
        private DevExpress.XtraEditors.LabelControl lblTelephone;
        private DevExpress.XtraEditors.TextEdit txtStreet1;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.TextEdit txtState;
        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraEditors.CheckEdit chkDefaultStatus2;
        private DevExpress.XtraEditors.LabelControl lblSendFhl;
        private DevExpress.XtraEditors.TextEdit txtPostCode;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.LabelControl lblFax;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCity;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LabelControl lblAirWaybillPrefix;
        private System.Windows.Forms.TableLayoutPanel tlpAgentDetail;
        private System.Windows.Forms.TableLayoutPanel tlpAgentKey;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcCountry;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regexMasks;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.LabelControl lblWebsite;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.TextEdit txtWebsite;
        private DevExpress.XtraEditors.ButtonEdit beAirportCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lueCspType;
    }
}
