namespace CYRETIX.Sequoia.Controls.WinForms.PartyControl {
    partial class PartyControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tlpDeclarationParty = new System.Windows.Forms.TableLayoutPanel();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyType = new DevExpress.XtraEditors.LabelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.beCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.btnEori = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.btnAddToCrm = new DevExpress.XtraEditors.SimpleButton();
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpDeclarationParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpDeclarationParty
            // 
            this.tlpDeclarationParty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.ColumnCount = 6;
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpDeclarationParty.Controls.Add(this.lblStreet, 0, 1);
            this.tlpDeclarationParty.Controls.Add(this.lblCity, 0, 2);
            this.tlpDeclarationParty.Controls.Add(this.lblPostCode, 0, 3);
            this.tlpDeclarationParty.Controls.Add(this.lblPartyType, 0, 0);
            this.tlpDeclarationParty.Controls.Add(this.btnClear, 5, 0);
            this.tlpDeclarationParty.Controls.Add(this.beCountry, 3, 3);
            this.tlpDeclarationParty.Controls.Add(this.btnEori, 1, 0);
            this.tlpDeclarationParty.Controls.Add(this.txtStreet, 1, 1);
            this.tlpDeclarationParty.Controls.Add(this.txtCity, 1, 2);
            this.tlpDeclarationParty.Controls.Add(this.txtPostCode, 1, 3);
            this.tlpDeclarationParty.Controls.Add(this.txtName, 2, 0);
            this.tlpDeclarationParty.Controls.Add(this.lblCountry, 2, 3);
            this.tlpDeclarationParty.Controls.Add(this.btnAddToCrm, 4, 3);
            this.tlpDeclarationParty.Location = new System.Drawing.Point(0, 0);
            this.tlpDeclarationParty.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDeclarationParty.Name = "tlpDeclarationParty";
            this.tlpDeclarationParty.RowCount = 5;
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationParty.Size = new System.Drawing.Size(477, 108);
            this.tlpDeclarationParty.TabIndex = 0;
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblStreet.Location = new System.Drawing.Point(54, 34);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(34, 13);
            this.lblStreet.TabIndex = 3;
            this.lblStreet.Text = "Street:";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCity.Location = new System.Drawing.Point(65, 61);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 13);
            this.lblCity.TabIndex = 5;
            this.lblCity.Text = "City:";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPostCode.Location = new System.Drawing.Point(36, 88);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(52, 13);
            this.lblPostCode.TabIndex = 7;
            this.lblPostCode.Text = "Post Code:";
            // 
            // lblPartyType
            // 
            this.lblPartyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyType.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPartyType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPartyType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPartyType.Location = new System.Drawing.Point(3, 4);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new System.Drawing.Size(85, 18);
            this.lblPartyType.TabIndex = 0;
            this.lblPartyType.Text = "Declarant [14]";
            this.lblPartyType.Click += new System.EventHandler(this.OnPartyClick);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnClear.Appearance.Options.UseBackColor = true;
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClear.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.clear;
            this.btnClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnClear.Location = new System.Drawing.Point(461, 3);
            this.btnClear.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnClear.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(13, 20);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "Clear";
            // 
            // beCountry
            // 
            this.beCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCountry.Location = new System.Drawing.Point(345, 84);
            this.beCountry.Name = "beCountry";
            this.beCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCountry.Properties.Mask.ShowPlaceHolders = false;
            this.regExMaskProvider.SetRegExMask(this.beCountry, "CountryCode");
            this.beCountry.Size = new System.Drawing.Size(48, 20);
            this.beCountry.TabIndex = 10;
            // 
            // btnEori
            // 
            this.btnEori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEori.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.btnEori.EditValue = "GB123456789000";
            this.btnEori.Location = new System.Drawing.Point(94, 3);
            this.btnEori.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnEori.Name = "btnEori";
            this.btnEori.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.btnEori.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEori.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btnEori.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.btnEori.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnEori.Properties.Mask.ShowPlaceHolders = false;
            this.btnEori.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.btnEori, "TradersIdentityNumber");
            this.btnEori.ShowPlaceHolders = false;
            this.btnEori.Size = new System.Drawing.Size(135, 20);
            this.btnEori.TabIndex = 1;
            this.btnEori.TextBehavior.CueBannerText = null;
            this.btnEori.UseMaskAsDisplayFormat = true;
            this.btnEori.Validating += new System.ComponentModel.CancelEventHandler(this.OnEoriValidating);
            // 
            // txtStreet
            // 
            this.txtStreet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtStreet, 5);
            this.txtStreet.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtStreet.Location = new System.Drawing.Point(94, 30);
            this.txtStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStreet.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtStreet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet.Properties.MaxLength = 70;
            this.txtStreet.SelectAllOnEnter = true;
            this.txtStreet.ShowPlaceHolders = false;
            this.txtStreet.Size = new System.Drawing.Size(380, 20);
            this.txtStreet.TabIndex = 4;
            this.txtStreet.TextBehavior.CueBannerText = null;
            this.txtStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet.UseMaskAsDisplayFormat = true;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtCity, 5);
            this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCity.Location = new System.Drawing.Point(94, 57);
            this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCity.Properties.MaxLength = 35;
            this.regExMaskProvider.SetRegExMask(this.txtCity, "DeclarationPartyNameStreetCity");
            this.txtCity.SelectAllOnEnter = true;
            this.txtCity.ShowPlaceHolders = false;
            this.txtCity.Size = new System.Drawing.Size(380, 20);
            this.txtCity.TabIndex = 6;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.TextBehavior.SelectAllOnEnter = true;
            this.txtCity.UseMaskAsDisplayFormat = true;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostCode.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,9}";
            this.txtPostCode.Location = new System.Drawing.Point(94, 84);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{0,9}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostCode.Properties.MaxLength = 9;
            this.txtPostCode.SelectAllOnEnter = true;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new System.Drawing.Size(135, 20);
            this.txtPostCode.TabIndex = 8;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtName, 3);
            this.txtName.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtName.Location = new System.Drawing.Point(235, 3);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtName.Properties.MaxLength = 70;
            this.txtName.SelectAllOnEnter = true;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(220, 20);
            this.txtName.TabIndex = 2;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.TextBehavior.SelectAllOnEnter = true;
            this.txtName.UseMaskAsDisplayFormat = true;
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.OnNameValidating);
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCountry.Location = new System.Drawing.Point(235, 88);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(104, 13);
            this.lblCountry.TabIndex = 9;
            this.lblCountry.Text = "Country:";
            // 
            // btnAddToCrm
            // 
            this.btnAddToCrm.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddToCrm.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnAddToCrm.Appearance.Options.UseFont = true;
            this.tlpDeclarationParty.SetColumnSpan(this.btnAddToCrm, 2);
            this.btnAddToCrm.Location = new System.Drawing.Point(402, 84);
            this.btnAddToCrm.Name = "btnAddToCrm";
            this.btnAddToCrm.Size = new System.Drawing.Size(72, 20);
            this.btnAddToCrm.TabIndex = 11;
            this.btnAddToCrm.Text = "Add to CRM";
            this.btnAddToCrm.Visible = false;
            // 
            // PartyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDeclarationParty);
            this.Name = "PartyControl";
            this.Size = new System.Drawing.Size(477, 109);
            this.tlpDeclarationParty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationParty;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.ButtonEdit beCountry;
        private DevExpress.XtraEditors.LabelControl lblPartyType;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore btnEori;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private DevExpress.XtraEditors.SimpleButton btnAddToCrm;



    }
}
