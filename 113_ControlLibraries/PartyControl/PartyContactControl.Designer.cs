using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;

namespace CYRETIX.Sequoia.Controls.WinForms.PartyControl
{
    partial class PartyContactControl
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
            this.tlpDeclarationParty = new System.Windows.Forms.TableLayoutPanel();
            this.lblContact = new DevExpress.XtraEditors.LabelControl();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyType = new DevExpress.XtraEditors.LabelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnEori = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtContact = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPhoneNo = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtEmail = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblPhoneNo = new DevExpress.XtraEditors.LabelControl();
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpDeclarationParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpDeclarationParty
            // 
            this.tlpDeclarationParty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.ColumnCount = 5;
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpDeclarationParty.Controls.Add(this.lblContact, 0, 1);
            this.tlpDeclarationParty.Controls.Add(this.lblEmail, 0, 3);
            this.tlpDeclarationParty.Controls.Add(this.lblPartyType, 0, 0);
            this.tlpDeclarationParty.Controls.Add(this.btnClear, 4, 0);
            this.tlpDeclarationParty.Controls.Add(this.btnEori, 1, 0);
            this.tlpDeclarationParty.Controls.Add(this.txtContact, 1, 1);
            this.tlpDeclarationParty.Controls.Add(this.txtPhoneNo, 1, 2);
            this.tlpDeclarationParty.Controls.Add(this.txtEmail, 1, 3);
            this.tlpDeclarationParty.Controls.Add(this.txtName, 2, 0);
            this.tlpDeclarationParty.Controls.Add(this.lblPhoneNo, 0, 2);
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
            // lblContact
            // 
            this.lblContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContact.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblContact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblContact.Location = new System.Drawing.Point(3, 34);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(85, 13);
            this.lblContact.TabIndex = 3;
            this.lblContact.Text = "Contact:";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEmail.Location = new System.Drawing.Point(3, 88);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(85, 13);
            this.lblEmail.TabIndex = 7;
            this.lblEmail.Text = "Email:";
            // 
            // lblPartyType
            // 
            this.lblPartyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblPartyType.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPartyType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.btnClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnClear.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.clear;
            this.btnClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnClear.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.btnClear.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnClear.Location = new System.Drawing.Point(461, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(13, 20);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Clear";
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
            // txtContact
            // 
            this.txtContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtContact, 4);
            this.txtContact.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtContact.Location = new System.Drawing.Point(94, 30);
            this.txtContact.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtContact.Name = "txtContact";
            this.txtContact.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContact.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtContact.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtContact.Properties.Mask.ShowPlaceHolders = false;
            this.txtContact.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtContact.Properties.MaxLength = 70;
            this.txtContact.SelectAllOnEnter = true;
            this.txtContact.ShowPlaceHolders = false;
            this.txtContact.Size = new System.Drawing.Size(380, 20);
            this.txtContact.TabIndex = 4;
            this.txtContact.TextBehavior.CueBannerText = null;
            this.txtContact.TextBehavior.SelectAllOnEnter = true;
            this.txtContact.UseMaskAsDisplayFormat = true;
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtPhoneNo, 4);
            this.txtPhoneNo.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPhoneNo.Location = new System.Drawing.Point(94, 57);
            this.txtPhoneNo.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPhoneNo.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPhoneNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPhoneNo.Properties.Mask.ShowPlaceHolders = false;
            this.txtPhoneNo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPhoneNo.Properties.MaxLength = 35;
            this.regExMaskProvider.SetRegExMask(this.txtPhoneNo, "DeclarationPartyNameStreetCity");
            this.txtPhoneNo.SelectAllOnEnter = true;
            this.txtPhoneNo.ShowPlaceHolders = false;
            this.txtPhoneNo.Size = new System.Drawing.Size(380, 20);
            this.txtPhoneNo.TabIndex = 6;
            this.txtPhoneNo.TextBehavior.CueBannerText = null;
            this.txtPhoneNo.TextBehavior.SelectAllOnEnter = true;
            this.txtPhoneNo.UseMaskAsDisplayFormat = true;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtEmail, 4);
            this.txtEmail.EditMask = "[a-zA-Z0-9 _\\.,\\-\\(\\)\"/\'\\+:=\\?!&@%\\*;<>]{1,256}";
            this.txtEmail.Location = new System.Drawing.Point(94, 84);
            this.txtEmail.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.Mask.EditMask = "[a-zA-Z0-9 _\\.,\\-\\(\\)\"/\'\\+:=\\?!&@%\\*;<>]{1,256}";
            this.txtEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEmail.Properties.Mask.ShowPlaceHolders = false;
            this.txtEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEmail.Properties.MaxLength = 256;
            this.txtEmail.SelectAllOnEnter = true;
            this.txtEmail.ShowPlaceHolders = false;
            this.txtEmail.Size = new System.Drawing.Size(380, 20);
            this.txtEmail.TabIndex = 8;
            this.txtEmail.TextBehavior.CueBannerText = null;
            this.txtEmail.TextBehavior.SelectAllOnEnter = true;
            this.txtEmail.UseMaskAsDisplayFormat = true;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtName, 2);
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
            // lblPhoneNo
            // 
            this.lblPhoneNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhoneNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPhoneNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPhoneNo.Location = new System.Drawing.Point(3, 61);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(85, 13);
            this.lblPhoneNo.TabIndex = 12;
            this.lblPhoneNo.Text = "Phone No.:";
            // 
            // PartyContactControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDeclarationParty);
            this.Name = "PartyContactControl";
            this.Size = new System.Drawing.Size(477, 109);
            this.tlpDeclarationParty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationParty;
        private DevExpress.XtraEditors.LabelControl lblContact;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.LabelControl lblPartyType;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private RegExMaskExtenderProvider regExMaskProvider;
        private ButtonEditCore btnEori;
        private TextboxCore txtContact;
        private TextboxCore txtPhoneNo;
        private TextboxCore txtEmail;
        private TextboxCore txtName;
        private DevExpress.XtraEditors.LabelControl lblPhoneNo;
    }
}
