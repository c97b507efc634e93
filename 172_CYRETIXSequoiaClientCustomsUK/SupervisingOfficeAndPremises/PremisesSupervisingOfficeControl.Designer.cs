namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
    partial class PremisesSupervisingOfficeControl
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
            this.bsWarehouseSites = new System.Windows.Forms.BindingSource();
            this.lblPremises = new DevExpress.XtraEditors.LabelControl();
            this.lblPremisesId = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblPremisesCity = new DevExpress.XtraEditors.LabelControl();
            this.lblPremisesPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblPremisesName = new DevExpress.XtraEditors.LabelControl();
            this.bePremisesName = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPremisesCountry = new DevExpress.XtraEditors.LabelControl();
            this.bePremisesCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSupervisingOffice = new DevExpress.XtraEditors.LabelControl();
            this.lblSpoffName = new DevExpress.XtraEditors.LabelControl();
            this.lblSpoffStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblSpoffCity = new DevExpress.XtraEditors.LabelControl();
            this.lblSpoffPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSpoffCountry = new DevExpress.XtraEditors.LabelControl();
            this.lueWarehouseSite = new DevExpress.XtraEditors.LookUpEdit();
            this.lblWarehouseSite = new DevExpress.XtraEditors.LabelControl();
            this.cbmPremises = new FensaFen.UI.WinForms.ControlBindingManager();
            this.bePremisesId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtPremisesStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPremisesCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPremisesPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cbmSupervisingOffice = new FensaFen.UI.WinForms.ControlBindingManager();
            this.beSupervisingOfficeName = new DevExpress.XtraEditors.ButtonEdit();
            this.txtSpoffStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSpoffCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSpoffPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cbmWarehouseSite = new FensaFen.UI.WinForms.ControlBindingManager();
            this.beSpoffCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.tlpPremisesSpoff = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.btnClearSpoff = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.btnClear = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouseSites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePremisesName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePremisesCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmPremises)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePremisesId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPremisesStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPremisesCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPremisesPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmSupervisingOffice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSupervisingOfficeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpoffStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpoffCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpoffPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmWarehouseSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSpoffCountry.Properties)).BeginInit();
            this.tlpPremisesSpoff.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPremises
            // 
            this.lblPremises.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPremises.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPremises.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblPremises.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpPremisesSpoff.SetColumnSpan(this.lblPremises, 2);
            this.lblPremises.Location = new System.Drawing.Point(3, 6);
            this.lblPremises.Name = "lblPremises";
            this.lblPremises.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblPremises.Size = new System.Drawing.Size(81, 13);
            this.lblPremises.TabIndex = 0;
            this.lblPremises.Text = "Premises [44]";
            // 
            // lblPremisesId
            // 
            this.lblPremisesId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPremisesId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPremisesId.Location = new System.Drawing.Point(101, 6);
            this.lblPremisesId.Name = "lblPremisesId";
            this.lblPremisesId.Size = new System.Drawing.Size(38, 13);
            this.lblPremisesId.TabIndex = 1;
            this.lblPremisesId.Text = "ID [49]:";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblStreet.Location = new System.Drawing.Point(21, 89);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(34, 13);
            this.lblStreet.TabIndex = 7;
            this.lblStreet.Text = "Street:";
            // 
            // lblPremisesCity
            // 
            this.lblPremisesCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPremisesCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPremisesCity.Location = new System.Drawing.Point(32, 116);
            this.lblPremisesCity.Name = "lblPremisesCity";
            this.lblPremisesCity.Size = new System.Drawing.Size(23, 13);
            this.lblPremisesCity.TabIndex = 9;
            this.lblPremisesCity.Text = "City:";
            // 
            // lblPremisesPostCode
            // 
            this.lblPremisesPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPremisesPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPremisesPostCode.Location = new System.Drawing.Point(3, 144);
            this.lblPremisesPostCode.Name = "lblPremisesPostCode";
            this.lblPremisesPostCode.Size = new System.Drawing.Size(52, 13);
            this.lblPremisesPostCode.TabIndex = 11;
            this.lblPremisesPostCode.Text = "Post Code:";
            // 
            // lblPremisesName
            // 
            this.lblPremisesName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPremisesName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPremisesName.Location = new System.Drawing.Point(24, 62);
            this.lblPremisesName.Name = "lblPremisesName";
            this.lblPremisesName.Size = new System.Drawing.Size(31, 13);
            this.lblPremisesName.TabIndex = 5;
            this.lblPremisesName.Text = "Name:";
            // 
            // bePremisesName
            // 
            this.bePremisesName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.bePremisesName, 9);
            this.bePremisesName.Location = new System.Drawing.Point(61, 58);
            this.bePremisesName.Name = "bePremisesName";
            this.bePremisesName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePremisesName.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.bePremisesName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePremisesName.Properties.Mask.ShowPlaceHolders = false;
            this.bePremisesName.Size = new System.Drawing.Size(292, 20);
            this.bePremisesName.TabIndex = 6;
            this.bePremisesName.TabStop = false;
            // 
            // lblPremisesCountry
            // 
            this.lblPremisesCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPremisesCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpPremisesSpoff.SetColumnSpan(this.lblPremisesCountry, 3);
            this.lblPremisesCountry.Location = new System.Drawing.Point(243, 144);
            this.lblPremisesCountry.Name = "lblPremisesCountry";
            this.lblPremisesCountry.Size = new System.Drawing.Size(41, 13);
            this.lblPremisesCountry.TabIndex = 13;
            this.lblPremisesCountry.Text = "Country:";
            // 
            // bePremisesCountry
            // 
            this.bePremisesCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.bePremisesCountry, 2);
            this.bePremisesCountry.Location = new System.Drawing.Point(290, 140);
            this.bePremisesCountry.Name = "bePremisesCountry";
            this.bePremisesCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePremisesCountry.Size = new System.Drawing.Size(63, 20);
            this.bePremisesCountry.TabIndex = 14;
            this.bePremisesCountry.TabStop = false;
            // 
            // lblSupervisingOffice
            // 
            this.lblSupervisingOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupervisingOffice.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSupervisingOffice.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblSupervisingOffice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpPremisesSpoff.SetColumnSpan(this.lblSupervisingOffice, 3);
            this.lblSupervisingOffice.Location = new System.Drawing.Point(3, 168);
            this.lblSupervisingOffice.Name = "lblSupervisingOffice";
            this.lblSupervisingOffice.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblSupervisingOffice.Size = new System.Drawing.Size(136, 13);
            this.lblSupervisingOffice.TabIndex = 15;
            this.lblSupervisingOffice.Text = "Supervising Office [44]";
            // 
            // lblSpoffName
            // 
            this.lblSpoffName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpoffName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSpoffName.Location = new System.Drawing.Point(24, 191);
            this.lblSpoffName.Name = "lblSpoffName";
            this.lblSpoffName.Size = new System.Drawing.Size(31, 13);
            this.lblSpoffName.TabIndex = 16;
            this.lblSpoffName.Text = "Name:";
            // 
            // lblSpoffStreet
            // 
            this.lblSpoffStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpoffStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSpoffStreet.Location = new System.Drawing.Point(21, 217);
            this.lblSpoffStreet.Name = "lblSpoffStreet";
            this.lblSpoffStreet.Size = new System.Drawing.Size(34, 13);
            this.lblSpoffStreet.TabIndex = 18;
            this.lblSpoffStreet.Text = "Street:";
            // 
            // lblSpoffCity
            // 
            this.lblSpoffCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpoffCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSpoffCity.Location = new System.Drawing.Point(32, 243);
            this.lblSpoffCity.Name = "lblSpoffCity";
            this.lblSpoffCity.Size = new System.Drawing.Size(23, 13);
            this.lblSpoffCity.TabIndex = 20;
            this.lblSpoffCity.Text = "City:";
            // 
            // lblSpoffPostCode
            // 
            this.lblSpoffPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpoffPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSpoffPostCode.Location = new System.Drawing.Point(3, 273);
            this.lblSpoffPostCode.Name = "lblSpoffPostCode";
            this.lblSpoffPostCode.Size = new System.Drawing.Size(52, 13);
            this.lblSpoffPostCode.TabIndex = 22;
            this.lblSpoffPostCode.Text = "Post Code:";
            // 
            // lblSpoffCountry
            // 
            this.lblSpoffCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpoffCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpPremisesSpoff.SetColumnSpan(this.lblSpoffCountry, 4);
            this.lblSpoffCountry.Location = new System.Drawing.Point(241, 273);
            this.lblSpoffCountry.Name = "lblSpoffCountry";
            this.lblSpoffCountry.Size = new System.Drawing.Size(43, 13);
            this.lblSpoffCountry.TabIndex = 24;
            this.lblSpoffCountry.Text = "Country:";
            // 
            // lueWarehouseSite
            // 
            this.lueWarehouseSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.lueWarehouseSite, 7);
            this.lueWarehouseSite.Location = new System.Drawing.Point(145, 30);
            this.lueWarehouseSite.Name = "lueWarehouseSite";
            this.lueWarehouseSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueWarehouseSite.Properties.DropDownRows = 4;
            this.lueWarehouseSite.Properties.NullText = "";
            this.lueWarehouseSite.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.lueWarehouseSite.Properties.ShowFooter = false;
            this.lueWarehouseSite.Size = new System.Drawing.Size(208, 20);
            this.lueWarehouseSite.TabIndex = 4;
            // 
            // lblWarehouseSite
            // 
            this.lblWarehouseSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseSite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpPremisesSpoff.SetColumnSpan(this.lblWarehouseSite, 2);
            this.lblWarehouseSite.Location = new System.Drawing.Point(61, 33);
            this.lblWarehouseSite.Name = "lblWarehouseSite";
            this.lblWarehouseSite.Size = new System.Drawing.Size(78, 13);
            this.lblWarehouseSite.TabIndex = 3;
            this.lblWarehouseSite.Text = "Warehouse Site:";
            // 
            // cbmPremises
            // 
            this.cbmPremises.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.PremisesParty);
            this.cbmPremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.bePremisesId, typeof(CYRETIX.Sequoia.BusinessObjectModel.PremisesParty), "TradersIdentityNumber"));
            this.cbmPremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.bePremisesName, typeof(CYRETIX.Sequoia.BusinessObjectModel.PremisesParty), "Name"));
            this.cbmPremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPremisesStreet, typeof(CYRETIX.Sequoia.BusinessObjectModel.PremisesParty), "Street"));
            this.cbmPremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPremisesCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.PremisesParty), "City"));
            this.cbmPremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPremisesPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.PremisesParty), "PostCode"));
            // 
            // bePremisesId
            // 
            this.bePremisesId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.bePremisesId, 6);
            this.bePremisesId.EditMask = "[A-Z0-9]{1,17}";
            this.bePremisesId.Location = new System.Drawing.Point(145, 3);
            this.bePremisesId.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePremisesId.Name = "bePremisesId";
            this.bePremisesId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePremisesId.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.bePremisesId.Properties.Mask.EditMask = "[A-Z0-9]{1,17}";
            this.bePremisesId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePremisesId.Properties.Mask.ShowPlaceHolders = false;
            this.bePremisesId.ShowPlaceHolders = false;
            this.bePremisesId.Size = new System.Drawing.Size(165, 20);
            this.bePremisesId.TabIndex = 2;
            this.bePremisesId.TextBehavior.CueBannerText = null;
            this.bePremisesId.UseMaskAsDisplayFormat = false;
            this.bePremisesId.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingPremisesId);
            // 
            // txtPremisesStreet
            // 
            this.txtPremisesStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.txtPremisesStreet, 9);
            this.txtPremisesStreet.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPremisesStreet.Location = new System.Drawing.Point(61, 86);
            this.txtPremisesStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPremisesStreet.Name = "txtPremisesStreet";
            this.txtPremisesStreet.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPremisesStreet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPremisesStreet.Properties.Mask.ShowPlaceHolders = false;
            this.txtPremisesStreet.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtPremisesStreet, "DeclarationPartyNameStreetCity");
            this.txtPremisesStreet.SelectAllOnEnter = true;
            this.txtPremisesStreet.ShowPlaceHolders = false;
            this.txtPremisesStreet.Size = new System.Drawing.Size(292, 20);
            this.txtPremisesStreet.TabIndex = 8;
            this.txtPremisesStreet.TabStop = false;
            this.txtPremisesStreet.TextBehavior.CueBannerText = null;
            this.txtPremisesStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtPremisesStreet.UseMaskAsDisplayFormat = true;
            // 
            // txtPremisesCity
            // 
            this.txtPremisesCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.txtPremisesCity, 9);
            this.txtPremisesCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPremisesCity.Location = new System.Drawing.Point(61, 112);
            this.txtPremisesCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPremisesCity.Name = "txtPremisesCity";
            this.txtPremisesCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPremisesCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPremisesCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtPremisesCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtPremisesCity, "DeclarationPartyNameStreetCity");
            this.txtPremisesCity.SelectAllOnEnter = true;
            this.txtPremisesCity.ShowPlaceHolders = false;
            this.txtPremisesCity.Size = new System.Drawing.Size(292, 20);
            this.txtPremisesCity.TabIndex = 10;
            this.txtPremisesCity.TabStop = false;
            this.txtPremisesCity.TextBehavior.CueBannerText = null;
            this.txtPremisesCity.TextBehavior.SelectAllOnEnter = true;
            this.txtPremisesCity.UseMaskAsDisplayFormat = true;
            // 
            // txtPremisesPostCode
            // 
            this.txtPremisesPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.txtPremisesPostCode, 2);
            this.txtPremisesPostCode.EditMask = "[A-Z0-9 ]{0,9}";
            this.txtPremisesPostCode.Location = new System.Drawing.Point(61, 140);
            this.txtPremisesPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPremisesPostCode.Name = "txtPremisesPostCode";
            this.txtPremisesPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,9}";
            this.txtPremisesPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPremisesPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPremisesPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtPremisesPostCode, "AddressShortPostCode");
            this.txtPremisesPostCode.SelectAllOnEnter = true;
            this.txtPremisesPostCode.ShowPlaceHolders = false;
            this.txtPremisesPostCode.Size = new System.Drawing.Size(78, 20);
            this.txtPremisesPostCode.TabIndex = 12;
            this.txtPremisesPostCode.TabStop = false;
            this.txtPremisesPostCode.TextBehavior.CueBannerText = null;
            this.txtPremisesPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtPremisesPostCode.UseMaskAsDisplayFormat = true;
            // 
            // cbmSupervisingOffice
            // 
            this.cbmSupervisingOffice.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.QuasalixSupervisingOfficeParty);
            this.cbmSupervisingOffice.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beSupervisingOfficeName, typeof(CYRETIX.Sequoia.BusinessObjectModel.QuasalixSupervisingOfficeParty), "Name"));
            this.cbmSupervisingOffice.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSpoffStreet, typeof(CYRETIX.Sequoia.BusinessObjectModel.QuasalixSupervisingOfficeParty), "Street"));
            this.cbmSupervisingOffice.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSpoffCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.QuasalixSupervisingOfficeParty), "City"));
            this.cbmSupervisingOffice.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSpoffPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.QuasalixSupervisingOfficeParty), "PostCode"));
            // 
            // beSupervisingOfficeName
            // 
            this.beSupervisingOfficeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.beSupervisingOfficeName, 6);
            this.beSupervisingOfficeName.Location = new System.Drawing.Point(61, 188);
            this.beSupervisingOfficeName.Name = "beSupervisingOfficeName";
            this.beSupervisingOfficeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSupervisingOfficeName.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.beSupervisingOfficeName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beSupervisingOfficeName.Properties.Mask.ShowPlaceHolders = false;
            this.beSupervisingOfficeName.Size = new System.Drawing.Size(206, 20);
            this.beSupervisingOfficeName.TabIndex = 17;
            this.beSupervisingOfficeName.TabStop = false;
            // 
            // txtSpoffStreet
            // 
            this.txtSpoffStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.txtSpoffStreet, 9);
            this.txtSpoffStreet.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtSpoffStreet.Location = new System.Drawing.Point(61, 214);
            this.txtSpoffStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSpoffStreet.Name = "txtSpoffStreet";
            this.txtSpoffStreet.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtSpoffStreet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSpoffStreet.Properties.Mask.ShowPlaceHolders = false;
            this.txtSpoffStreet.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSpoffStreet.SelectAllOnEnter = true;
            this.txtSpoffStreet.ShowPlaceHolders = false;
            this.txtSpoffStreet.Size = new System.Drawing.Size(292, 20);
            this.txtSpoffStreet.TabIndex = 19;
            this.txtSpoffStreet.TabStop = false;
            this.txtSpoffStreet.TextBehavior.CueBannerText = null;
            this.txtSpoffStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtSpoffStreet.UseMaskAsDisplayFormat = true;
            // 
            // txtSpoffCity
            // 
            this.txtSpoffCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.txtSpoffCity, 9);
            this.txtSpoffCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtSpoffCity.Location = new System.Drawing.Point(61, 240);
            this.txtSpoffCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSpoffCity.Name = "txtSpoffCity";
            this.txtSpoffCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtSpoffCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSpoffCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtSpoffCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSpoffCity.SelectAllOnEnter = true;
            this.txtSpoffCity.ShowPlaceHolders = false;
            this.txtSpoffCity.Size = new System.Drawing.Size(292, 20);
            this.txtSpoffCity.TabIndex = 21;
            this.txtSpoffCity.TabStop = false;
            this.txtSpoffCity.TextBehavior.CueBannerText = null;
            this.txtSpoffCity.TextBehavior.SelectAllOnEnter = true;
            this.txtSpoffCity.UseMaskAsDisplayFormat = true;
            // 
            // txtSpoffPostCode
            // 
            this.txtSpoffPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.txtSpoffPostCode, 2);
            this.txtSpoffPostCode.EditMask = "[A-Z0-9 ]{0,9}";
            this.txtSpoffPostCode.Location = new System.Drawing.Point(61, 269);
            this.txtSpoffPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSpoffPostCode.Name = "txtSpoffPostCode";
            this.txtSpoffPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,9}";
            this.txtSpoffPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSpoffPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtSpoffPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtSpoffPostCode, "AddressShortPostCode");
            this.txtSpoffPostCode.SelectAllOnEnter = true;
            this.txtSpoffPostCode.ShowPlaceHolders = false;
            this.txtSpoffPostCode.Size = new System.Drawing.Size(78, 20);
            this.txtSpoffPostCode.TabIndex = 23;
            this.txtSpoffPostCode.TabStop = false;
            this.txtSpoffPostCode.TextBehavior.CueBannerText = null;
            this.txtSpoffPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtSpoffPostCode.UseMaskAsDisplayFormat = true;
            // 
            // cbmWarehouseSite
            // 
            this.cbmWarehouseSite.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
            // 
            // beSpoffCountry
            // 
            this.beSpoffCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.SetColumnSpan(this.beSpoffCountry, 2);
            this.beSpoffCountry.Location = new System.Drawing.Point(290, 269);
            this.beSpoffCountry.Name = "beSpoffCountry";
            this.beSpoffCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSpoffCountry.Size = new System.Drawing.Size(63, 20);
            this.beSpoffCountry.TabIndex = 25;
            this.beSpoffCountry.TabStop = false;
            // 
            // tlpPremisesSpoff
            // 
            this.tlpPremisesSpoff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPremisesSpoff.ColumnCount = 11;
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpPremisesSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpPremisesSpoff.Controls.Add(this.lblWarehouseSite, 1, 1);
            this.tlpPremisesSpoff.Controls.Add(this.btnAdd, 7, 7);
            this.tlpPremisesSpoff.Controls.Add(this.beSupervisingOfficeName, 1, 7);
            this.tlpPremisesSpoff.Controls.Add(this.btnClearSpoff, 9, 7);
            this.tlpPremisesSpoff.Controls.Add(this.btnClear, 9, 0);
            this.tlpPremisesSpoff.Controls.Add(this.bePremisesName, 1, 2);
            this.tlpPremisesSpoff.Controls.Add(this.txtPremisesStreet, 1, 3);
            this.tlpPremisesSpoff.Controls.Add(this.txtPremisesCity, 1, 4);
            this.tlpPremisesSpoff.Controls.Add(this.txtSpoffPostCode, 1, 10);
            this.tlpPremisesSpoff.Controls.Add(this.txtSpoffCity, 1, 9);
            this.tlpPremisesSpoff.Controls.Add(this.txtSpoffStreet, 1, 8);
            this.tlpPremisesSpoff.Controls.Add(this.txtPremisesPostCode, 1, 5);
            this.tlpPremisesSpoff.Controls.Add(this.lblSpoffCity, 0, 9);
            this.tlpPremisesSpoff.Controls.Add(this.lblPremises, 0, 0);
            this.tlpPremisesSpoff.Controls.Add(this.lblSpoffStreet, 0, 8);
            this.tlpPremisesSpoff.Controls.Add(this.lblSupervisingOffice, 0, 6);
            this.tlpPremisesSpoff.Controls.Add(this.lblPremisesPostCode, 0, 5);
            this.tlpPremisesSpoff.Controls.Add(this.lblSpoffName, 0, 7);
            this.tlpPremisesSpoff.Controls.Add(this.lblPremisesName, 0, 2);
            this.tlpPremisesSpoff.Controls.Add(this.lblStreet, 0, 3);
            this.tlpPremisesSpoff.Controls.Add(this.lblPremisesCity, 0, 4);
            this.tlpPremisesSpoff.Controls.Add(this.beSpoffCountry, 8, 10);
            this.tlpPremisesSpoff.Controls.Add(this.lblSpoffCountry, 4, 10);
            this.tlpPremisesSpoff.Controls.Add(this.lueWarehouseSite, 3, 1);
            this.tlpPremisesSpoff.Controls.Add(this.bePremisesId, 3, 0);
            this.tlpPremisesSpoff.Controls.Add(this.bePremisesCountry, 8, 5);
            this.tlpPremisesSpoff.Controls.Add(this.lblPremisesId, 2, 0);
            this.tlpPremisesSpoff.Controls.Add(this.lblPremisesCountry, 5, 5);
            this.tlpPremisesSpoff.Controls.Add(this.lblSpoffPostCode, 0, 10);
            this.tlpPremisesSpoff.Location = new System.Drawing.Point(0, 0);
            this.tlpPremisesSpoff.Name = "tlpPremisesSpoff";
            this.tlpPremisesSpoff.RowCount = 11;
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.2963F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.7037F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpPremisesSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPremisesSpoff.Size = new System.Drawing.Size(364, 296);
            this.tlpPremisesSpoff.TabIndex = 28;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.tlpPremisesSpoff.SetColumnSpan(this.btnAdd, 2);
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAdd.Location = new System.Drawing.Point(273, 188);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(37, 20);
            this.btnAdd.TabIndex = 29;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "Add";
            // 
            // btnClearSpoff
            // 
            this.btnClearSpoff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSpoff.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnClearSpoff.Appearance.Options.UseFont = true;
            this.btnClearSpoff.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnClearSpoff.Location = new System.Drawing.Point(316, 188);
            this.btnClearSpoff.Name = "btnClearSpoff";
            this.btnClearSpoff.Size = new System.Drawing.Size(37, 20);
            this.btnClearSpoff.TabIndex = 30;
            this.btnClearSpoff.TabStop = false;
            this.btnClearSpoff.Text = "Clear";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnClear.Location = new System.Drawing.Point(316, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(37, 19);
            this.btnClear.TabIndex = 27;
            this.btnClear.Text = "Clear";
            // 
            // PremisesSupervisingOfficeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpPremisesSpoff);
            this.Name = "PremisesSupervisingOfficeControl";
            this.Size = new System.Drawing.Size(364, 296);
            this.Enter += new System.EventHandler(this.OnControlEnter);
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouseSites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePremisesName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePremisesCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmPremises)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePremisesId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPremisesStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPremisesCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPremisesPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmSupervisingOffice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSupervisingOfficeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpoffStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpoffCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpoffPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmWarehouseSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSpoffCountry.Properties)).EndInit();
            this.tlpPremisesSpoff.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPremises;
        private DevExpress.XtraEditors.LabelControl lblPremisesId;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore bePremisesId;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.LabelControl lblPremisesCity;
        private DevExpress.XtraEditors.LabelControl lblPremisesPostCode;
        private DevExpress.XtraEditors.LabelControl lblPremisesName;
        private DevExpress.XtraEditors.ButtonEdit bePremisesName;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPremisesStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPremisesCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPremisesPostCode;
        private DevExpress.XtraEditors.LabelControl lblPremisesCountry;
        private DevExpress.XtraEditors.ButtonEdit bePremisesCountry;
        private DevExpress.XtraEditors.LabelControl lblSupervisingOffice;
        private DevExpress.XtraEditors.LabelControl lblSpoffName;
        private DevExpress.XtraEditors.LabelControl lblSpoffStreet;
        private DevExpress.XtraEditors.LabelControl lblSpoffCity;
        private DevExpress.XtraEditors.LabelControl lblSpoffPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSpoffStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSpoffCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSpoffPostCode;
        private DevExpress.XtraEditors.LabelControl lblSpoffCountry;
        private FensaFen.UI.WinForms.ControlBindingManager cbmPremises;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        private FensaFen.UI.WinForms.ControlBindingManager cbmSupervisingOffice;
        private DevExpress.XtraEditors.LookUpEdit lueWarehouseSite;
        private DevExpress.XtraEditors.LabelControl lblWarehouseSite;
        private FensaFen.UI.WinForms.ControlBindingManager cbmWarehouseSite;
        private System.Windows.Forms.BindingSource bsWarehouseSites;
        private DevExpress.XtraEditors.ButtonEdit beSupervisingOfficeName;
        private DevExpress.XtraEditors.ButtonEdit beSpoffCountry;
        private System.Windows.Forms.TableLayoutPanel tlpPremisesSpoff;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnAdd;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnClearSpoff;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnClear;
    }
}
