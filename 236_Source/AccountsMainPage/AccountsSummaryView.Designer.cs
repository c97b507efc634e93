namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    partial class AccountsSummaryView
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
            this.tlpConsignmentInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.lblRelationshipType = new System.Windows.Forms.Label();
            this.lblAccountStatus = new System.Windows.Forms.Label();
            this.lblPrimaryAddress = new System.Windows.Forms.Label();
            this.txtAccountType = new System.Windows.Forms.TextBox();
            this.txtRelationshipType = new System.Windows.Forms.TextBox();
            this.txtAccountStatus = new System.Windows.Forms.TextBox();
            this.lblPrimaryContact = new System.Windows.Forms.Label();
            this.lblJobTitle = new System.Windows.Forms.Label();
            this.lblContactTelephone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblTelephoneNumber = new System.Windows.Forms.Label();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtPrimaryContact = new System.Windows.Forms.TextBox();
            this.txtJobTitle = new System.Windows.Forms.TextBox();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.txtMainTelephone = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.edtPrimaryAddress = new DevExpress.XtraEditors.MemoEdit();
            this.hypEmail = new DevExpress.XtraEditors.HyperLinkEdit();
            this.txtAccountName = new DevExpress.XtraEditors.TextEdit();
            this.tlpHeaderDetails = new System.Windows.Forms.TableLayoutPanel();
            this.txtConsignmentCategory = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cbmAccountsSummary = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.tlpConsignmentInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrimaryAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
            this.tlpHeaderDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignmentCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAccountsSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpConsignmentInfo
            // 
            this.tlpConsignmentInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsignmentInfo.BackColor = System.Drawing.Color.Transparent;
            this.tlpConsignmentInfo.ColumnCount = 5;
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpConsignmentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlpConsignmentInfo.Controls.Add(this.lblAccountType, 0, 0);
            this.tlpConsignmentInfo.Controls.Add(this.lblRelationshipType, 0, 1);
            this.tlpConsignmentInfo.Controls.Add(this.lblAccountStatus, 0, 2);
            this.tlpConsignmentInfo.Controls.Add(this.lblPrimaryAddress, 0, 3);
            this.tlpConsignmentInfo.Controls.Add(this.txtAccountType, 1, 0);
            this.tlpConsignmentInfo.Controls.Add(this.txtRelationshipType, 1, 1);
            this.tlpConsignmentInfo.Controls.Add(this.txtAccountStatus, 1, 2);
            this.tlpConsignmentInfo.Controls.Add(this.lblPrimaryContact, 3, 0);
            this.tlpConsignmentInfo.Controls.Add(this.lblJobTitle, 3, 1);
            this.tlpConsignmentInfo.Controls.Add(this.lblContactTelephone, 3, 2);
            this.tlpConsignmentInfo.Controls.Add(this.lblEmail, 3, 3);
            this.tlpConsignmentInfo.Controls.Add(this.lblTelephoneNumber, 3, 5);
            this.tlpConsignmentInfo.Controls.Add(this.lblFax, 3, 6);
            this.tlpConsignmentInfo.Controls.Add(this.txtPrimaryContact, 4, 0);
            this.tlpConsignmentInfo.Controls.Add(this.txtJobTitle, 4, 1);
            this.tlpConsignmentInfo.Controls.Add(this.txtTelephone, 4, 2);
            this.tlpConsignmentInfo.Controls.Add(this.txtMainTelephone, 4, 5);
            this.tlpConsignmentInfo.Controls.Add(this.txtFax, 4, 6);
            this.tlpConsignmentInfo.Controls.Add(this.edtPrimaryAddress, 1, 3);
            this.tlpConsignmentInfo.Controls.Add(this.hypEmail, 4, 3);
            this.tlpConsignmentInfo.Location = new System.Drawing.Point(8, 52);
            this.tlpConsignmentInfo.Name = "tlpConsignmentInfo";
            this.tlpConsignmentInfo.RowCount = 8;
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConsignmentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpConsignmentInfo.Size = new System.Drawing.Size(759, 161);
            this.tlpConsignmentInfo.TabIndex = 1;
            // 
            // lblAccountType
            // 
            this.lblAccountType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblAccountType.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblAccountType.Location = new System.Drawing.Point(3, 2);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Size = new System.Drawing.Size(114, 16);
            this.lblAccountType.TabIndex = 0;
            this.lblAccountType.Text = "Account Type:";
            this.lblAccountType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRelationshipType
            // 
            this.lblRelationshipType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblRelationshipType.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblRelationshipType.Location = new System.Drawing.Point(3, 22);
            this.lblRelationshipType.Name = "lblRelationshipType";
            this.lblRelationshipType.Size = new System.Drawing.Size(114, 16);
            this.lblRelationshipType.TabIndex = 2;
            this.lblRelationshipType.Text = "Relationship Type:";
            this.lblRelationshipType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAccountStatus
            // 
            this.lblAccountStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblAccountStatus.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblAccountStatus.Location = new System.Drawing.Point(3, 42);
            this.lblAccountStatus.Name = "lblAccountStatus";
            this.lblAccountStatus.Size = new System.Drawing.Size(114, 16);
            this.lblAccountStatus.TabIndex = 4;
            this.lblAccountStatus.Text = "Account Status:";
            this.lblAccountStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrimaryAddress
            // 
            this.lblPrimaryAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblPrimaryAddress.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPrimaryAddress.Location = new System.Drawing.Point(3, 62);
            this.lblPrimaryAddress.Name = "lblPrimaryAddress";
            this.lblPrimaryAddress.Size = new System.Drawing.Size(114, 16);
            this.lblPrimaryAddress.TabIndex = 6;
            this.lblPrimaryAddress.Text = "Primary Address:";
            this.lblPrimaryAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAccountType
            // 
            this.txtAccountType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountType.BackColor = System.Drawing.Color.White;
            this.txtAccountType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccountType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountType.Location = new System.Drawing.Point(123, 3);
            this.txtAccountType.Name = "txtAccountType";
            this.txtAccountType.Size = new System.Drawing.Size(276, 14);
            this.txtAccountType.TabIndex = 1;
            // 
            // txtRelationshipType
            // 
            this.txtRelationshipType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRelationshipType.BackColor = System.Drawing.Color.White;
            this.txtRelationshipType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRelationshipType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRelationshipType.Location = new System.Drawing.Point(123, 23);
            this.txtRelationshipType.Name = "txtRelationshipType";
            this.txtRelationshipType.Size = new System.Drawing.Size(276, 14);
            this.txtRelationshipType.TabIndex = 3;
            // 
            // txtAccountStatus
            // 
            this.txtAccountStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountStatus.BackColor = System.Drawing.Color.White;
            this.txtAccountStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccountStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountStatus.Location = new System.Drawing.Point(123, 43);
            this.txtAccountStatus.Name = "txtAccountStatus";
            this.txtAccountStatus.Size = new System.Drawing.Size(276, 14);
            this.txtAccountStatus.TabIndex = 5;
            // 
            // lblPrimaryContact
            // 
            this.lblPrimaryContact.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblPrimaryContact.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPrimaryContact.Location = new System.Drawing.Point(430, 2);
            this.lblPrimaryContact.Name = "lblPrimaryContact";
            this.lblPrimaryContact.Size = new System.Drawing.Size(94, 16);
            this.lblPrimaryContact.TabIndex = 8;
            this.lblPrimaryContact.Text = "Primary Contact:";
            this.lblPrimaryContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJobTitle
            // 
            this.lblJobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblJobTitle.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblJobTitle.Location = new System.Drawing.Point(430, 22);
            this.lblJobTitle.Name = "lblJobTitle";
            this.lblJobTitle.Size = new System.Drawing.Size(94, 16);
            this.lblJobTitle.TabIndex = 10;
            this.lblJobTitle.Text = "Job Title:";
            this.lblJobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblContactTelephone
            // 
            this.lblContactTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblContactTelephone.AutoSize = true;
            this.lblContactTelephone.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblContactTelephone.Location = new System.Drawing.Point(427, 43);
            this.lblContactTelephone.Name = "lblContactTelephone";
            this.lblContactTelephone.Size = new System.Drawing.Size(97, 13);
            this.lblContactTelephone.TabIndex = 12;
            this.lblContactTelephone.Text = "Contact telephone:";
            this.lblContactTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblEmail.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblEmail.Location = new System.Drawing.Point(430, 62);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(94, 16);
            this.lblEmail.TabIndex = 14;
            this.lblEmail.Text = "Email:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTelephoneNumber
            // 
            this.lblTelephoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblTelephoneNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTelephoneNumber.Location = new System.Drawing.Point(430, 87);
            this.lblTelephoneNumber.Name = "lblTelephoneNumber";
            this.lblTelephoneNumber.Size = new System.Drawing.Size(94, 16);
            this.lblTelephoneNumber.TabIndex = 16;
            this.lblTelephoneNumber.Text = "Main Telephone:";
            this.lblTelephoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFax
            // 
            this.lblFax.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblFax.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFax.Location = new System.Drawing.Point(430, 107);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(94, 16);
            this.lblFax.TabIndex = 18;
            this.lblFax.Text = "Fax:";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrimaryContact
            // 
            this.txtPrimaryContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrimaryContact.BackColor = System.Drawing.Color.White;
            this.txtPrimaryContact.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrimaryContact.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrimaryContact.Location = new System.Drawing.Point(530, 3);
            this.txtPrimaryContact.Name = "txtPrimaryContact";
            this.txtPrimaryContact.Size = new System.Drawing.Size(226, 14);
            this.txtPrimaryContact.TabIndex = 9;
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJobTitle.BackColor = System.Drawing.Color.White;
            this.txtJobTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJobTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobTitle.Location = new System.Drawing.Point(530, 23);
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.Size = new System.Drawing.Size(226, 14);
            this.txtJobTitle.TabIndex = 11;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelephone.BackColor = System.Drawing.Color.White;
            this.txtTelephone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTelephone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelephone.Location = new System.Drawing.Point(530, 43);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(226, 14);
            this.txtTelephone.TabIndex = 13;
            // 
            // txtMainTelephone
            // 
            this.txtMainTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMainTelephone.BackColor = System.Drawing.Color.White;
            this.txtMainTelephone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMainTelephone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMainTelephone.Location = new System.Drawing.Point(530, 88);
            this.txtMainTelephone.Name = "txtMainTelephone";
            this.txtMainTelephone.Size = new System.Drawing.Size(226, 14);
            this.txtMainTelephone.TabIndex = 17;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.BackColor = System.Drawing.Color.White;
            this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFax.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.Location = new System.Drawing.Point(530, 108);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(226, 14);
            this.txtFax.TabIndex = 19;
            // 
            // edtPrimaryAddress
            // 
            this.edtPrimaryAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edtPrimaryAddress.EditValue = "";
            this.edtPrimaryAddress.Location = new System.Drawing.Point(123, 63);
            this.edtPrimaryAddress.Name = "edtPrimaryAddress";
            this.edtPrimaryAddress.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtPrimaryAddress.Properties.Appearance.Options.UseFont = true;
            this.edtPrimaryAddress.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.edtPrimaryAddress.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.edtPrimaryAddress.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edtPrimaryAddress.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edtPrimaryAddress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtPrimaryAddress.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpConsignmentInfo.SetRowSpan(this.edtPrimaryAddress, 5);
            this.edtPrimaryAddress.Size = new System.Drawing.Size(276, 95);
            this.edtPrimaryAddress.TabIndex = 7;
            // 
            // hypEmail
            // 
            this.hypEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hypEmail.Location = new System.Drawing.Point(530, 61);
            this.hypEmail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.hypEmail.Name = "hypEmail";
            this.hypEmail.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hypEmail.Properties.Appearance.Options.UseFont = true;
            this.hypEmail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypEmail.Size = new System.Drawing.Size(226, 17);
            this.hypEmail.TabIndex = 15;
            // 
            // txtAccountName
            // 
            this.txtAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountName.EditValue = "";
            this.txtAccountName.Location = new System.Drawing.Point(0, 9);
            this.txtAccountName.Margin = new System.Windows.Forms.Padding(0);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAccountName.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountName.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAccountName.Properties.Appearance.Options.UseBackColor = true;
            this.txtAccountName.Properties.Appearance.Options.UseFont = true;
            this.txtAccountName.Properties.Appearance.Options.UseForeColor = true;
            this.txtAccountName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtAccountName.Size = new System.Drawing.Size(609, 28);
            this.txtAccountName.TabIndex = 0;
            // 
            // tlpHeaderDetails
            // 
            this.tlpHeaderDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderDetails.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderDetails.ColumnCount = 2;
            this.tlpHeaderDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeaderDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpHeaderDetails.Controls.Add(this.txtAccountName, 0, 0);
            this.tlpHeaderDetails.Controls.Add(this.txtConsignmentCategory, 1, 0);
            this.tlpHeaderDetails.Location = new System.Drawing.Point(8, -4);
            this.tlpHeaderDetails.Name = "tlpHeaderDetails";
            this.tlpHeaderDetails.RowCount = 1;
            this.tlpHeaderDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpHeaderDetails.Size = new System.Drawing.Size(759, 46);
            this.tlpHeaderDetails.TabIndex = 0;
            // 
            // txtConsignmentCategory
            // 
            this.txtConsignmentCategory.Anchor = (System.Windows.Forms.AnchorStyles.Top);
            this.txtConsignmentCategory.EditMask = "";
            this.txtConsignmentCategory.EditValue = "Account ";
            this.txtConsignmentCategory.Location = new System.Drawing.Point(620, 3);
            this.txtConsignmentCategory.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignmentCategory.Name = "txtConsignmentCategory";
            this.txtConsignmentCategory.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtConsignmentCategory.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtConsignmentCategory.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtConsignmentCategory.Properties.Appearance.Options.UseBackColor = true;
            this.txtConsignmentCategory.Properties.Appearance.Options.UseFont = true;
            this.txtConsignmentCategory.Properties.Appearance.Options.UseForeColor = true;
            this.txtConsignmentCategory.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsignmentCategory.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsignmentCategory.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignmentCategory.SelectAllOnEnter = true;
            this.txtConsignmentCategory.ShowPlaceHolders = true;
            this.txtConsignmentCategory.Size = new System.Drawing.Size(127, 33);
            this.txtConsignmentCategory.TabIndex = 1;
            this.txtConsignmentCategory.TextBehavior.CueBannerText = null;
            this.txtConsignmentCategory.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignmentCategory.UseMaskAsDisplayFormat = false;
            // 
            // cbmAccountsSummary
            // 
            this.cbmAccountsSummary.BoundType = typeof(CYRETIX.Sequoia.Client.Crm.AccountsMainPage.CrmListViewObject);
            this.cbmAccountsSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAccountName, typeof(CYRETIX.Sequoia.Client.Crm.AccountsMainPage.CrmListViewObject), "Name"));
            this.cbmAccountsSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMainTelephone, typeof(CYRETIX.Sequoia.Client.Crm.AccountsMainPage.CrmListViewObject), "MainPhone"));
            this.cbmAccountsSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.Client.Crm.AccountsMainPage.CrmListViewObject), "Fax"));
            // 
            // AccountsSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpHeaderDetails);
            this.Controls.Add(this.tlpConsignmentInfo);
            this.Name = "AccountsSummaryView";
            this.Size = new System.Drawing.Size(775, 198);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.tlpConsignmentInfo.ResumeLayout(false);
            this.tlpConsignmentInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrimaryAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
            this.tlpHeaderDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignmentCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAccountsSummary)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpConsignmentInfo;
        private System.Windows.Forms.Label lblAccountType;
        private System.Windows.Forms.Label lblRelationshipType;
        private System.Windows.Forms.Label lblAccountStatus;
        private System.Windows.Forms.Label lblPrimaryAddress;
        private System.Windows.Forms.TextBox txtAccountType;
        private System.Windows.Forms.TextBox txtRelationshipType;
        private System.Windows.Forms.TextBox txtAccountStatus;
        private FensaFen.UI.WinForms.ControlBindingManager cbmAccountsSummary;

        private System.Windows.Forms.Label lblTelephoneNumber;
        private System.Windows.Forms.Label lblPrimaryContact;
        private System.Windows.Forms.Label lblJobTitle;
        private System.Windows.Forms.Label lblContactTelephone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtPrimaryContact;
        private System.Windows.Forms.TextBox txtJobTitle;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.TextBox txtMainTelephone;
        private DevExpress.XtraEditors.MemoEdit edtPrimaryAddress;
        private DevExpress.XtraEditors.TextEdit txtAccountName;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderDetails;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignmentCategory;
        private DevExpress.XtraEditors.HyperLinkEdit hypEmail;
    }
}
