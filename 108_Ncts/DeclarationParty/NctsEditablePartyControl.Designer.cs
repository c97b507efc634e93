namespace CYRETIX.Sequoia.Client.Ncts.DeclarationParty
{
    partial class NctsEditablePartyControl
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
            this.tlpDeclarationParty = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddToCrm = new DevExpress.XtraEditors.SimpleButton();
            this.lblTin = new DevExpress.XtraEditors.LabelControl();
            this.btnTIN = new DevExpress.XtraEditors.ButtonEdit();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.btnName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.btnCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.txtStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblPartyType = new DevExpress.XtraEditors.LabelControl();
            this.cbmDeclarationParty = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpDeclarationParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationParty)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpDeclarationParty
            // 
            this.tlpDeclarationParty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.ColumnCount = 8;
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpDeclarationParty.Controls.Add(this.btnAddToCrm, 5, 5);
            this.tlpDeclarationParty.Controls.Add(this.lblTin, 2, 0);
            this.tlpDeclarationParty.Controls.Add(this.btnTIN, 3, 0);
            this.tlpDeclarationParty.Controls.Add(this.btnClear, 7, 0);
            this.tlpDeclarationParty.Controls.Add(this.lblName, 0, 1);
            this.tlpDeclarationParty.Controls.Add(this.lblStreet, 0, 2);
            this.tlpDeclarationParty.Controls.Add(this.lblCity, 0, 3);
            this.tlpDeclarationParty.Controls.Add(this.lblPostCode, 0, 4);
            this.tlpDeclarationParty.Controls.Add(this.lblCountry, 0, 5);
            this.tlpDeclarationParty.Controls.Add(this.btnName, 1, 1);
            this.tlpDeclarationParty.Controls.Add(this.btnCountry, 1, 5);
            this.tlpDeclarationParty.Controls.Add(this.txtStreet, 1, 2);
            this.tlpDeclarationParty.Controls.Add(this.txtCity, 1, 3);
            this.tlpDeclarationParty.Controls.Add(this.txtPostCode, 1, 4);
            this.tlpDeclarationParty.Controls.Add(this.lblPartyType, 0, 0);
            this.tlpDeclarationParty.Location = new System.Drawing.Point(6, 2);
            this.tlpDeclarationParty.Name = "tlpDeclarationParty";
            this.tlpDeclarationParty.RowCount = 6;
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationParty.Size = new System.Drawing.Size(301, 157);
            this.tlpDeclarationParty.TabIndex = 0;
            // 
            // btnAddToCrm
            // 
            this.btnAddToCrm.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddToCrm.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnAddToCrm.Appearance.Options.UseFont = true;
            this.tlpDeclarationParty.SetColumnSpan(this.btnAddToCrm, 3);
            this.btnAddToCrm.Location = new System.Drawing.Point(226, 133);
            this.btnAddToCrm.Name = "btnAddToCrm";
            this.btnAddToCrm.Size = new System.Drawing.Size(72, 20);
            this.btnAddToCrm.TabIndex = 14;
            this.btnAddToCrm.TabStop = false;
            this.btnAddToCrm.Text = "Add to CRM";
            // 
            // lblTin
            // 
            this.lblTin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTin.Location = new System.Drawing.Point(103, 6);
            this.lblTin.Name = "lblTin";
            this.lblTin.Size = new System.Drawing.Size(20, 13);
            this.lblTin.TabIndex = 1;
            this.lblTin.Text = "TIN:";
            // 
            // btnTIN
            // 
            this.btnTIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.btnTIN, 3);
            this.btnTIN.Location = new System.Drawing.Point(129, 3);
            this.btnTIN.Name = "btnTIN";
            this.btnTIN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnTIN.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btnTIN.Properties.Mask.EditMask = "[A-Z0-9]{1,17}";
            this.btnTIN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.regExMaskProvider.SetRegExMask(this.btnTIN, "AlphaNumericUpper17");
            this.btnTIN.Size = new System.Drawing.Size(127, 20);
            this.btnTIN.TabIndex = 2;
            this.btnTIN.Validated += new System.EventHandler(this.HandleTinControlValidated);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Location = new System.Drawing.Point(266, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(32, 20);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "Clear";
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblName.Location = new System.Drawing.Point(24, 32);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name:";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStreet.Location = new System.Drawing.Point(21, 58);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(34, 13);
            this.lblStreet.TabIndex = 5;
            this.lblStreet.Text = "Street:";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCity.Location = new System.Drawing.Point(32, 84);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 13);
            this.lblCity.TabIndex = 7;
            this.lblCity.Text = "City:";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPostCode.Location = new System.Drawing.Point(3, 110);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(52, 13);
            this.lblPostCode.TabIndex = 9;
            this.lblPostCode.Text = "Post Code:";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCountry.Location = new System.Drawing.Point(12, 137);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 11;
            this.lblCountry.Text = "Country:";
            // 
            // btnName
            // 
            this.btnName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.btnName, 7);
            this.btnName.EditMask = "[A-Z0-9 ]{0,35}";
            this.btnName.Location = new System.Drawing.Point(61, 29);
            this.btnName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnName.Name = "btnName";
            this.btnName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btnName.Properties.Mask.EditMask = "[A-Z0-9 ]{0,35}";
            this.btnName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnName.Properties.Mask.ShowPlaceHolders = false;
            this.btnName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.btnName, "AlphaNumericUpper35WithSpace");
            this.btnName.ShowPlaceHolders = false;
            this.btnName.Size = new System.Drawing.Size(237, 20);
            this.btnName.TabIndex = 4;
            this.btnName.TextBehavior.CueBannerText = null;
            this.btnName.UseMaskAsDisplayFormat = true;
            // 
            // btnCountry
            // 
            this.btnCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.btnCountry, 2);
            this.btnCountry.Location = new System.Drawing.Point(61, 133);
            this.btnCountry.Name = "btnCountry";
            this.btnCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btnCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.btnCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.regExMaskProvider.SetRegExMask(this.btnCountry, "AlphaUpper2");
            this.btnCountry.Size = new System.Drawing.Size(62, 20);
            this.btnCountry.TabIndex = 12;
            this.btnCountry.TabStop = false;
            // 
            // txtStreet
            // 
            this.txtStreet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtStreet, 7);
            this.txtStreet.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtStreet.Location = new System.Drawing.Point(61, 55);
            this.txtStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStreet.Properties.Mask.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtStreet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtStreet, "AlphaNumericUpper35WithSpace");
            this.txtStreet.SelectAllOnEnter = true;
            this.txtStreet.ShowPlaceHolders = false;
            this.txtStreet.Size = new System.Drawing.Size(237, 20);
            this.txtStreet.TabIndex = 6;
            this.txtStreet.TabStop = false;
            this.txtStreet.TextBehavior.CueBannerText = null;
            this.txtStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet.UseMaskAsDisplayFormat = true;
            this.txtStreet.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtCity, 7);
            this.txtCity.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtCity.Location = new System.Drawing.Point(61, 81);
            this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtCity, "AlphaNumericUpper35WithSpace");
            this.txtCity.SelectAllOnEnter = true;
            this.txtCity.ShowPlaceHolders = false;
            this.txtCity.Size = new System.Drawing.Size(237, 20);
            this.txtCity.TabIndex = 8;
            this.txtCity.TabStop = false;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.TextBehavior.SelectAllOnEnter = true;
            this.txtCity.UseMaskAsDisplayFormat = true;
            this.txtCity.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtPostCode, 3);
            this.txtPostCode.EditMask = "[A-Z0-9 ]{0,9}";
            this.txtPostCode.Location = new System.Drawing.Point(61, 107);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,9}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtPostCode, "AddressShortPostCode");
            this.txtPostCode.SelectAllOnEnter = true;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new System.Drawing.Size(97, 20);
            this.txtPostCode.TabIndex = 10;
            this.txtPostCode.TabStop = false;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            this.txtPostCode.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // lblPartyType
            // 
            this.lblPartyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblPartyType.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPartyType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpDeclarationParty.SetColumnSpan(this.lblPartyType, 2);
            this.lblPartyType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPartyType.Location = new System.Drawing.Point(3, 4);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new System.Drawing.Size(94, 18);
            this.lblPartyType.TabIndex = 15;
            this.lblPartyType.Text = "PartyType";
            this.lblPartyType.Click += new System.EventHandler(this.OnPartyTypeLabelClick);
            // 
            // cbmDeclarationParty
            // 
            this.cbmDeclarationParty.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails);
            this.cbmDeclarationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnTIN, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "TraderIdentityNumber"));
            this.cbmDeclarationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnName, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "Name"));
            this.cbmDeclarationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "Street"));
            this.cbmDeclarationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "City"));
            this.cbmDeclarationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "PostCode"));
            // 
            // NctsEditablePartyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDeclarationParty);
            this.Name = "NctsEditablePartyControl";
            this.Size = new System.Drawing.Size(313, 161);
            this.tlpDeclarationParty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationParty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationParty;
        private DevExpress.XtraEditors.LabelControl lblTin;
        private DevExpress.XtraEditors.ButtonEdit btnTIN;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore btnName;
        private DevExpress.XtraEditors.ButtonEdit btnCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDeclarationParty;
        private DevExpress.XtraEditors.SimpleButton btnAddToCrm;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private DevExpress.XtraEditors.LabelControl lblPartyType;
    }
}
