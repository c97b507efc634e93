using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl
{
    partial class AccountEditView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.PopupContainerEditCore popupAccount;
        private System.Windows.Forms.TableLayoutPanel tlpDisplay;
        private System.Windows.Forms.TableLayoutPanel tlpCustomer;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShortCode;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider repMasks;
        private DevExpress.XtraEditors.LabelControl lblAccountName;
        private DevExpress.XtraEditors.LabelControl lblShortCode;
        private DevExpress.XtraEditors.SimpleButton btnAddToCrm;
        private DevExpress.XtraEditors.LabelControl lblAccountRef;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAccountName;
        private DevExpress.XtraEditors.LabelControl lblTin;
        private DevExpress.XtraEditors.LabelControl lblMainPhone;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMainPhone;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAccountRef;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTin;
        private DevExpress.XtraEditors.LabelControl lblStreet1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        private DevExpress.XtraEditors.LabelControl lblStreet2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTown;
        private DevExpress.XtraEditors.LabelControl lblTown;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCounty;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCountryName;
        private DevExpress.XtraEditors.LabelControl lblCounty;
        private DevExpress.XtraEditors.LabelControl lblCountry;

        private DevExpress.XtraEditors.PopupContainerControl popupAccountDetail;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCountryCode;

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
            popupAccount = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.PopupContainerEditCore();
            popupAccountDetail = new DevExpress.XtraEditors.PopupContainerControl();
            tlpCustomer = new System.Windows.Forms.TableLayoutPanel();
            lblAccountName = new DevExpress.XtraEditors.LabelControl();
            lblShortCode = new DevExpress.XtraEditors.LabelControl();
            btnAddToCrm = new DevExpress.XtraEditors.SimpleButton();
            lblAccountRef = new DevExpress.XtraEditors.LabelControl();
            txtAccountName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtShortCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            lblTin = new DevExpress.XtraEditors.LabelControl();
            lblMainPhone = new DevExpress.XtraEditors.LabelControl();
            txtMainPhone = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtAccountRef = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtTin = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            lblStreet1 = new DevExpress.XtraEditors.LabelControl();
            txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            lblStreet2 = new DevExpress.XtraEditors.LabelControl();
            txtStreet2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtTown = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            lblTown = new DevExpress.XtraEditors.LabelControl();
            lblPostCode = new DevExpress.XtraEditors.LabelControl();
            txtCounty = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            beCountryName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            lblCounty = new DevExpress.XtraEditors.LabelControl();
            lblCountry = new DevExpress.XtraEditors.LabelControl();
            txtCountryCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            tlpDisplay = new System.Windows.Forms.TableLayoutPanel();
            repMasks = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(popupAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupAccountDetail)).BeginInit();
            popupAccountDetail.SuspendLayout();
            tlpCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtShortCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtMainPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtAccountRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtStreet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtCounty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(beCountryName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtCountryCode.Properties)).BeginInit();
            tlpDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupAccount
            // 
            popupAccount.Dock = DockStyle.Top;
            popupAccount.EditMask = "";
            popupAccount.EditValue = "";
            popupAccount.EnableDropdownOnDownArrowKey = false;
            popupAccount.Location = new System.Drawing.Point(0, 0);
            popupAccount.Margin = new System.Windows.Forms.Padding(0);
            popupAccount.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            popupAccount.Name = "popupAccount";
            popupAccount.Properties.ActionButtonIndex = 2;
            popupAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            popupAccount.Properties.PopupControl = popupAccountDetail;
            popupAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            popupAccount.Properties.ValidateOnEnterKey = true;
            popupAccount.ShowPlaceHolders = true;
            popupAccount.Size = new System.Drawing.Size(541, 21);
            popupAccount.TabIndex = 0;
            popupAccount.TextBehavior.CueBannerText = global::CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties.Resources.AccountEditHint;
            popupAccount.TextBehavior.SelectAllOnEnter = true;
            popupAccount.UseMaskAsDisplayFormat = false;
            popupAccount.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(PopupAccountCloseUp);
            popupAccount.KeyPress += OnPopupAccountKeyPress;
            // 
            // popupAccountDetail
            // 
            popupAccountDetail.Controls.Add(tlpCustomer);
            popupAccountDetail.Location = new System.Drawing.Point(25, 72);
            popupAccountDetail.Name = "popupAccountDetail";
            popupAccountDetail.Size = new System.Drawing.Size(424, 272);
            popupAccountDetail.TabIndex = 0;
            // 
            // tlpCustomer
            // 
            tlpCustomer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            tlpCustomer.ColumnCount = 6;
            tlpCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tlpCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            tlpCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            tlpCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            tlpCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            tlpCustomer.Controls.Add(lblAccountName, 0, 1);
            tlpCustomer.Controls.Add(lblShortCode, 0, 2);
            tlpCustomer.Controls.Add(btnAddToCrm, 5, 10);
            tlpCustomer.Controls.Add(lblAccountRef, 0, 9);
            tlpCustomer.Controls.Add(txtAccountName, 1, 1);
            tlpCustomer.Controls.Add(txtShortCode, 1, 2);
            tlpCustomer.Controls.Add(lblTin, 0, 3);
            tlpCustomer.Controls.Add(lblMainPhone, 0, 8);
            tlpCustomer.Controls.Add(txtMainPhone, 1, 8);
            tlpCustomer.Controls.Add(txtAccountRef, 1, 9);
            tlpCustomer.Controls.Add(txtTin, 1, 3);
            tlpCustomer.Controls.Add(lblStreet1, 0, 4);
            tlpCustomer.Controls.Add(txtStreet1, 1, 4);
            tlpCustomer.Controls.Add(txtPostCode, 1, 7);
            tlpCustomer.Controls.Add(lblStreet2, 0, 5);
            tlpCustomer.Controls.Add(txtStreet2, 1, 5);
            tlpCustomer.Controls.Add(txtTown, 1, 6);
            tlpCustomer.Controls.Add(lblTown, 0, 6);
            tlpCustomer.Controls.Add(lblPostCode, 0, 7);
            tlpCustomer.Controls.Add(txtCounty, 3, 6);
            tlpCustomer.Controls.Add(beCountryName, 4, 7);
            tlpCustomer.Controls.Add(lblCounty, 2, 6);
            tlpCustomer.Controls.Add(lblCountry, 2, 7);
            tlpCustomer.Controls.Add(txtCountryCode, 3, 7);
            tlpCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tlpCustomer.Location = new System.Drawing.Point(3, 3);
            tlpCustomer.Name = "tlpCustomer";
            tlpCustomer.RowCount = 11;
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpCustomer.Size = new System.Drawing.Size(418, 266);
            tlpCustomer.TabIndex = 0;
            // 
            // lblAccountName
            // 
            lblAccountName.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblAccountName.Appearance.Options.UseTextOptions = true;
            lblAccountName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblAccountName.Location = new System.Drawing.Point(4, 14);
            lblAccountName.Name = "lblAccountName";
            lblAccountName.Size = new System.Drawing.Size(73, 13);
            lblAccountName.TabIndex = 0;
            lblAccountName.Text = "Account Name:";
            // 
            // lblShortCode
            // 
            lblShortCode.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblShortCode.Appearance.Options.UseTextOptions = true;
            lblShortCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblShortCode.Location = new System.Drawing.Point(19, 39);
            lblShortCode.Name = "lblShortCode";
            lblShortCode.Size = new System.Drawing.Size(58, 13);
            lblShortCode.TabIndex = 2;
            lblShortCode.Text = "Short Code:";
            // 
            // btnAddToCrm
            // 
            btnAddToCrm.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            btnAddToCrm.Location = new System.Drawing.Point(332, 238);
            btnAddToCrm.Name = "btnAddToCrm";
            btnAddToCrm.Size = new System.Drawing.Size(83, 22);
            btnAddToCrm.TabIndex = 23;
            btnAddToCrm.Text = "Add to CRM";
            btnAddToCrm.Visible = false;
            // 
            // lblAccountRef
            // 
            lblAccountRef.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblAccountRef.Appearance.Options.UseTextOptions = true;
            lblAccountRef.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblAccountRef.Location = new System.Drawing.Point(14, 214);
            lblAccountRef.Name = "lblAccountRef";
            lblAccountRef.Size = new System.Drawing.Size(63, 13);
            lblAccountRef.TabIndex = 21;
            lblAccountRef.Text = "Account Ref:";
            // 
            // txtAccountName
            // 
            txtAccountName.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tlpCustomer.SetColumnSpan(txtAccountName, 5);
            txtAccountName.EditMask = "";
            txtAccountName.Location = new System.Drawing.Point(83, 11);
            txtAccountName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            txtAccountName.Name = "txtAccountName";
            txtAccountName.Properties.CharacterCasing = CharacterCasing.Upper;
            txtAccountName.Properties.MaxLength = 200;
            txtAccountName.SelectAllOnEnter = true;
            txtAccountName.ShowPlaceHolders = true;
            txtAccountName.Size = new System.Drawing.Size(332, 20);
            txtAccountName.TabIndex = 1;
            txtAccountName.TextBehavior.CueBannerText = null;
            txtAccountName.TextBehavior.SelectAllOnEnter = true;
            txtAccountName.UseMaskAsDisplayFormat = false;
            // 
            // txtShortCode
            // 
            txtShortCode.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tlpCustomer.SetColumnSpan(txtShortCode, 5);
            txtShortCode.EditMask = "[A-Z0-9_]{1,20}";
            txtShortCode.Location = new System.Drawing.Point(83, 36);
            txtShortCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtShortCode.Name = "txtShortCode";
            txtShortCode.Properties.Mask.EditMask = "[A-Z0-9_]{1,20}";
            txtShortCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtShortCode.Properties.Mask.ShowPlaceHolders = false;
            txtShortCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtShortCode.Properties.ReadOnly = true;
            repMasks.SetRegExMask(txtShortCode, "AccountShortCode");
            txtShortCode.SelectAllOnEnter = true;
            txtShortCode.ShowPlaceHolders = false;
            txtShortCode.Size = new System.Drawing.Size(332, 20);
            txtShortCode.TabIndex = 3;
            txtShortCode.TextBehavior.CueBannerText = null;
            txtShortCode.TextBehavior.SelectAllOnEnter = true;
            txtShortCode.UseMaskAsDisplayFormat = true;
            // 
            // lblTin
            // 
            lblTin.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblTin.Appearance.Options.UseTextOptions = true;
            lblTin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTin.Location = new System.Drawing.Point(56, 64);
            lblTin.Name = "lblTin";
            lblTin.Size = new System.Drawing.Size(21, 13);
            lblTin.TabIndex = 4;
            lblTin.Text = "TIN:";
            // 
            // lblMainPhone
            // 
            lblMainPhone.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblMainPhone.Appearance.Options.UseTextOptions = true;
            lblMainPhone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblMainPhone.Location = new System.Drawing.Point(18, 189);
            lblMainPhone.Name = "lblMainPhone";
            lblMainPhone.Size = new System.Drawing.Size(59, 13);
            lblMainPhone.TabIndex = 19;
            lblMainPhone.Text = "Main Phone:";
            // 
            // txtMainPhone
            // 
            txtMainPhone.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            txtMainPhone.EditMask = "";
            txtMainPhone.Location = new System.Drawing.Point(83, 186);
            txtMainPhone.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            txtMainPhone.Name = "txtMainPhone";
            txtMainPhone.SelectAllOnEnter = true;
            txtMainPhone.ShowPlaceHolders = true;
            txtMainPhone.Size = new System.Drawing.Size(121, 20);
            txtMainPhone.TabIndex = 20;
            txtMainPhone.TextBehavior.CueBannerText = null;
            txtMainPhone.TextBehavior.SelectAllOnEnter = true;
            txtMainPhone.UseMaskAsDisplayFormat = false;
            // 
            // txtAccountRef
            // 
            txtAccountRef.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tlpCustomer.SetColumnSpan(txtAccountRef, 5);
            txtAccountRef.EditMask = "";
            txtAccountRef.Location = new System.Drawing.Point(83, 211);
            txtAccountRef.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            txtAccountRef.Name = "txtAccountRef";
            txtAccountRef.Properties.MaxLength = 18;
            txtAccountRef.SelectAllOnEnter = true;
            txtAccountRef.ShowPlaceHolders = true;
            txtAccountRef.Size = new System.Drawing.Size(332, 20);
            txtAccountRef.TabIndex = 22;
            txtAccountRef.TextBehavior.CueBannerText = null;
            txtAccountRef.TextBehavior.SelectAllOnEnter = true;
            txtAccountRef.UseMaskAsDisplayFormat = false;
            // 
            // txtTin
            // 
            txtTin.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tlpCustomer.SetColumnSpan(txtTin, 5);
            txtTin.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            txtTin.Location = new System.Drawing.Point(83, 61);
            txtTin.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtTin.Name = "txtTin";
            txtTin.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            txtTin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtTin.Properties.Mask.ShowPlaceHolders = false;
            txtTin.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtTin.Properties.MaxLength = 200;
            repMasks.SetRegExMask(txtTin, "TradersIdentityNumber");
            txtTin.SelectAllOnEnter = true;
            txtTin.ShowPlaceHolders = false;
            txtTin.Size = new System.Drawing.Size(332, 20);
            txtTin.TabIndex = 5;
            txtTin.TextBehavior.CueBannerText = null;
            txtTin.TextBehavior.SelectAllOnEnter = true;
            txtTin.UseMaskAsDisplayFormat = true;
            // 
            // lblStreet1
            // 
            lblStreet1.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblStreet1.Appearance.Options.UseTextOptions = true;
            lblStreet1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblStreet1.Location = new System.Drawing.Point(34, 89);
            lblStreet1.Name = "lblStreet1";
            lblStreet1.Size = new System.Drawing.Size(43, 13);
            lblStreet1.TabIndex = 6;
            lblStreet1.Text = "Street 1:";
            // 
            // txtStreet1
            // 
            txtStreet1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tlpCustomer.SetColumnSpan(txtStreet1, 5);
            txtStreet1.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            txtStreet1.Location = new System.Drawing.Point(83, 86);
            txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtStreet1.Name = "txtStreet1";
            txtStreet1.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            txtStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtStreet1.Properties.Mask.ShowPlaceHolders = false;
            txtStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtStreet1.Properties.MaxLength = 50;
            repMasks.SetRegExMask(txtStreet1, "AddressDetails");
            txtStreet1.SelectAllOnEnter = true;
            txtStreet1.ShowPlaceHolders = false;
            txtStreet1.Size = new System.Drawing.Size(332, 20);
            txtStreet1.TabIndex = 7;
            txtStreet1.TextBehavior.CueBannerText = null;
            txtStreet1.TextBehavior.SelectAllOnEnter = true;
            txtStreet1.UseMaskAsDisplayFormat = true;
            // 
            // txtPostCode
            // 
            txtPostCode.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            txtPostCode.EditMask = "[A-Z0-9 ]{0,20}";
            txtPostCode.Location = new System.Drawing.Point(83, 161);
            txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtPostCode.Name = "txtPostCode";
            txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
            txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtPostCode.Properties.MaxLength = 20;
            repMasks.SetRegExMask(txtPostCode, "AddressPostCode");
            txtPostCode.SelectAllOnEnter = true;
            txtPostCode.ShowPlaceHolders = false;
            txtPostCode.Size = new System.Drawing.Size(121, 20);
            txtPostCode.TabIndex = 15;
            txtPostCode.TextBehavior.CueBannerText = null;
            txtPostCode.TextBehavior.SelectAllOnEnter = true;
            txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // lblStreet2
            // 
            lblStreet2.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblStreet2.Appearance.Options.UseTextOptions = true;
            lblStreet2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblStreet2.Location = new System.Drawing.Point(34, 114);
            lblStreet2.Name = "lblStreet2";
            lblStreet2.Size = new System.Drawing.Size(43, 13);
            lblStreet2.TabIndex = 8;
            lblStreet2.Text = "Street 2:";
            // 
            // txtStreet2
            // 
            txtStreet2.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tlpCustomer.SetColumnSpan(txtStreet2, 5);
            txtStreet2.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            txtStreet2.Location = new System.Drawing.Point(83, 111);
            txtStreet2.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtStreet2.Name = "txtStreet2";
            txtStreet2.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            txtStreet2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtStreet2.Properties.Mask.ShowPlaceHolders = false;
            txtStreet2.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtStreet2.Properties.MaxLength = 50;
            repMasks.SetRegExMask(txtStreet2, "AddressDetails");
            txtStreet2.SelectAllOnEnter = true;
            txtStreet2.ShowPlaceHolders = false;
            txtStreet2.Size = new System.Drawing.Size(332, 20);
            txtStreet2.TabIndex = 9;
            txtStreet2.TextBehavior.CueBannerText = null;
            txtStreet2.TextBehavior.SelectAllOnEnter = true;
            txtStreet2.UseMaskAsDisplayFormat = true;
            // 
            // txtTown
            // 
            txtTown.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            txtTown.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            txtTown.Location = new System.Drawing.Point(83, 136);
            txtTown.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtTown.Name = "txtTown";
            txtTown.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            txtTown.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtTown.Properties.Mask.ShowPlaceHolders = false;
            txtTown.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtTown.Properties.MaxLength = 50;
            repMasks.SetRegExMask(txtTown, "AddressDetails");
            txtTown.SelectAllOnEnter = true;
            txtTown.ShowPlaceHolders = false;
            txtTown.Size = new System.Drawing.Size(121, 20);
            txtTown.TabIndex = 11;
            txtTown.TextBehavior.CueBannerText = null;
            txtTown.TextBehavior.SelectAllOnEnter = true;
            txtTown.UseMaskAsDisplayFormat = true;
            // 
            // lblTown
            // 
            lblTown.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblTown.Appearance.Options.UseTextOptions = true;
            lblTown.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTown.Location = new System.Drawing.Point(47, 139);
            lblTown.Name = "lblTown";
            lblTown.Size = new System.Drawing.Size(30, 13);
            lblTown.TabIndex = 10;
            lblTown.Text = "Town:";
            // 
            // lblPostCode
            // 
            lblPostCode.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblPostCode.Appearance.Options.UseTextOptions = true;
            lblPostCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblPostCode.Location = new System.Drawing.Point(24, 164);
            lblPostCode.Name = "lblPostCode";
            lblPostCode.Size = new System.Drawing.Size(53, 13);
            lblPostCode.TabIndex = 14;
            lblPostCode.Text = "Post Code:";
            // 
            // txtCounty
            // 
            txtCounty.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tlpCustomer.SetColumnSpan(txtCounty, 3);
            txtCounty.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            txtCounty.Location = new System.Drawing.Point(258, 136);
            txtCounty.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtCounty.Name = "txtCounty";
            txtCounty.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            txtCounty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtCounty.Properties.Mask.ShowPlaceHolders = false;
            txtCounty.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtCounty.Properties.MaxLength = 50;
            repMasks.SetRegExMask(txtCounty, "AddressDetails");
            txtCounty.SelectAllOnEnter = true;
            txtCounty.ShowPlaceHolders = false;
            txtCounty.Size = new System.Drawing.Size(157, 20);
            txtCounty.TabIndex = 13;
            txtCounty.TextBehavior.CueBannerText = null;
            txtCounty.TextBehavior.SelectAllOnEnter = true;
            txtCounty.UseMaskAsDisplayFormat = true;
            // 
            // beCountryName
            // 
            beCountryName.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tlpCustomer.SetColumnSpan(beCountryName, 2);
            beCountryName.EditMask = "";
            beCountryName.Location = new System.Drawing.Point(295, 161);
            beCountryName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            beCountryName.Name = "beCountryName";
            beCountryName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            beCountryName.Properties.ReadOnly = true;
            beCountryName.ShowPlaceHolders = true;
            beCountryName.Size = new System.Drawing.Size(120, 20);
            beCountryName.TabIndex = 18;
            beCountryName.TabStop = false;
            beCountryName.TextBehavior.CueBannerText = null;
            beCountryName.UseMaskAsDisplayFormat = false;
            // 
            // lblCounty
            // 
            lblCounty.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblCounty.Appearance.Options.UseTextOptions = true;
            lblCounty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCounty.Location = new System.Drawing.Point(213, 139);
            lblCounty.Name = "lblCounty";
            lblCounty.Size = new System.Drawing.Size(39, 13);
            lblCounty.TabIndex = 12;
            lblCounty.Text = "County:";
            // 
            // lblCountry
            // 
            lblCountry.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            lblCountry.Appearance.Options.UseTextOptions = true;
            lblCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCountry.Location = new System.Drawing.Point(210, 164);
            lblCountry.Name = "lblCountry";
            lblCountry.Size = new System.Drawing.Size(43, 13);
            lblCountry.TabIndex = 16;
            lblCountry.Text = "Country:";
            // 
            // txtCountryCode
            // 
            txtCountryCode.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            txtCountryCode.EditMask = "[a-zA-Z]{2}";
            txtCountryCode.Location = new System.Drawing.Point(258, 161);
            txtCountryCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtCountryCode.Name = "txtCountryCode";
            txtCountryCode.Properties.CharacterCasing = CharacterCasing.Upper;
            txtCountryCode.Properties.Mask.EditMask = "[a-zA-Z]{2}";
            txtCountryCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtCountryCode.Properties.Mask.ShowPlaceHolders = false;
            txtCountryCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            repMasks.SetRegExMask(txtCountryCode, "CountryCode");
            txtCountryCode.SelectAllOnEnter = true;
            txtCountryCode.ShowPlaceHolders = false;
            txtCountryCode.Size = new System.Drawing.Size(31, 20);
            txtCountryCode.TabIndex = 17;
            txtCountryCode.TextBehavior.CueBannerText = null;
            txtCountryCode.TextBehavior.SelectAllOnEnter = true;
            txtCountryCode.UseMaskAsDisplayFormat = true;
            // 
            // tlpDisplay
            // 
            tlpDisplay.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            tlpDisplay.ColumnCount = 1;
            tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpDisplay.Controls.Add(popupAccount, 0, 0);
            tlpDisplay.Location = new System.Drawing.Point(0, 0);
            tlpDisplay.Margin = new System.Windows.Forms.Padding(0);
            tlpDisplay.Name = "tlpDisplay";
            tlpDisplay.RowCount = 1;
            tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpDisplay.Size = new System.Drawing.Size(541, 48);
            tlpDisplay.TabIndex = 1;
            // 
            // AccountEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(popupAccountDetail);
            this.Controls.Add(tlpDisplay);
            this.Name = "AccountEditView";
            this.Size = new System.Drawing.Size(541, 377);
            ((System.ComponentModel.ISupportInitialize)(popupAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupAccountDetail)).EndInit();
            popupAccountDetail.ResumeLayout(false);
            tlpCustomer.ResumeLayout(false);
            tlpCustomer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtShortCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtMainPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtAccountRef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtStreet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtCounty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(beCountryName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtCountryCode.Properties)).EndInit();
            tlpDisplay.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
