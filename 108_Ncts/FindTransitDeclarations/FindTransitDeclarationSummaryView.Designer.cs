using CYRETIX.Common;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations
{
    partial class FindTransitDeclarationSummaryView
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
            this.tlpTransitDeclarationFindSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocalReferenceNumber = new System.Windows.Forms.Label();
            this.txtLocalReferenceNumber = new System.Windows.Forms.TextBox();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.lblConsignee = new System.Windows.Forms.Label();
            this.txtConsignee = new System.Windows.Forms.TextBox();
            this.txtConsignor = new System.Windows.Forms.TextBox();
            this.lblDeclarationType = new System.Windows.Forms.Label();
            this.txtDeclarationType = new System.Windows.Forms.TextBox();
            this.lblProcedure = new System.Windows.Forms.Label();
            this.txtProcedure = new System.Windows.Forms.TextBox();
            this.lblDispatchCountry = new System.Windows.Forms.Label();
            this.txtDispatchCountry = new System.Windows.Forms.TextBox();
            this.lblPrincipal = new System.Windows.Forms.Label();
            this.txtPrincipal = new System.Windows.Forms.TextBox();
            this.lblDestinationCountry = new System.Windows.Forms.Label();
            this.txtDestinationCountry = new System.Windows.Forms.TextBox();
            this.txtCreatedOn = new System.Windows.Forms.TextBox();
            this.lblCreatedOn = new System.Windows.Forms.Label();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.lblMovementStatusDateTime = new System.Windows.Forms.Label();
            this.txtMovementStatusDateTime = new System.Windows.Forms.TextBox();
            this.txtMovementReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtMovementStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpTransitDeclarationFindSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtMovementReference.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtMovementStatus.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // tlpTransitDeclarationFindSummary
            // 
            this.tlpTransitDeclarationFindSummary.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tlpTransitDeclarationFindSummary.ColumnCount = 6;
            this.tlpTransitDeclarationFindSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpTransitDeclarationFindSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpTransitDeclarationFindSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpTransitDeclarationFindSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpTransitDeclarationFindSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpTransitDeclarationFindSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblLocalReferenceNumber, 0, 0);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtLocalReferenceNumber, 1, 0);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblConsignor, 0, 2);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblConsignee, 0, 4);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtConsignee, 1, 4);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtConsignor, 1, 2);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblDeclarationType, 2, 0);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtDeclarationType, 3, 0);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblProcedure, 2, 2);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtProcedure, 3, 2);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblDispatchCountry, 2, 4);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtDispatchCountry, 3, 4);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblPrincipal, 0, 6);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtPrincipal, 1, 6);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblDestinationCountry, 2, 5);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtDestinationCountry, 3, 5);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtCreatedOn, 5, 2);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblCreatedOn, 4, 2);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblCreatedBy, 4, 1);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtCreatedBy, 5, 1);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.lblMovementStatusDateTime, 4, 0);
            this.tlpTransitDeclarationFindSummary.Controls.Add(this.txtMovementStatusDateTime, 5, 0);
            this.tlpTransitDeclarationFindSummary.Location = new System.Drawing.Point(8, 40);
            this.tlpTransitDeclarationFindSummary.Name = "tlpTransitDeclarationFindSummary";
            this.tlpTransitDeclarationFindSummary.RowCount = 9;
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransitDeclarationFindSummary.Size = new System.Drawing.Size(924, 162);
            this.tlpTransitDeclarationFindSummary.TabIndex = 2;
            // 
            // lblLocalReferenceNumber
            // 
            this.lblLocalReferenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocalReferenceNumber.AutoSize = true;
            this.lblLocalReferenceNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocalReferenceNumber.Location = new System.Drawing.Point(34, 3);
            this.lblLocalReferenceNumber.Name = "lblLocalReferenceNumber";
            this.lblLocalReferenceNumber.Size = new System.Drawing.Size(32, 13);
            this.lblLocalReferenceNumber.TabIndex = 0;
            this.lblLocalReferenceNumber.Text = "LRN:";
            this.lblLocalReferenceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocalReferenceNumber
            // 
            this.txtLocalReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocalReferenceNumber.BackColor = System.Drawing.Color.White;
            this.txtLocalReferenceNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLocalReferenceNumber.Location = new System.Drawing.Point(72, 3);
            this.txtLocalReferenceNumber.Name = "txtLocalReferenceNumber";
            this.txtLocalReferenceNumber.ReadOnly = true;
            this.txtLocalReferenceNumber.Size = new System.Drawing.Size(195, 13);
            this.txtLocalReferenceNumber.TabIndex = 1;
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.AutoSize = true;
            this.lblConsignor.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsignor.Location = new System.Drawing.Point(9, 43);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(57, 13);
            this.lblConsignor.TabIndex = 1;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.AutoSize = true;
            this.lblConsignee.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsignee.Location = new System.Drawing.Point(6, 83);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(60, 13);
            this.lblConsignee.TabIndex = 3;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConsignee
            // 
            this.txtConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignee.BackColor = System.Drawing.Color.White;
            this.txtConsignee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsignee.Location = new System.Drawing.Point(72, 85);
            this.txtConsignee.Multiline = true;
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.ReadOnly = true;
            this.tlpTransitDeclarationFindSummary.SetRowSpan(this.txtConsignee, 2);
            this.txtConsignee.Size = new System.Drawing.Size(195, 30);
            this.txtConsignee.TabIndex = 4;
            // 
            // txtConsignor
            // 
            this.txtConsignor.BackColor = System.Drawing.Color.White;
            this.txtConsignor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsignor.Location = new System.Drawing.Point(72, 43);
            this.txtConsignor.Multiline = true;
            this.txtConsignor.Name = "txtConsignor";
            this.txtConsignor.ReadOnly = true;
            this.tlpTransitDeclarationFindSummary.SetRowSpan(this.txtConsignor, 2);
            this.txtConsignor.Size = new System.Drawing.Size(195, 33);
            this.txtConsignor.TabIndex = 2;
            // 
            // lblDeclarationType
            // 
            this.lblDeclarationType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarationType.AutoSize = true;
            this.lblDeclarationType.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDeclarationType.Location = new System.Drawing.Point(280, 3);
            this.lblDeclarationType.Name = "lblDeclarationType";
            this.lblDeclarationType.Size = new System.Drawing.Size(112, 13);
            this.lblDeclarationType.TabIndex = 7;
            this.lblDeclarationType.Text = "Declaration Type [01]:";
            this.lblDeclarationType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeclarationType
            // 
            this.txtDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeclarationType.BackColor = System.Drawing.Color.White;
            this.txtDeclarationType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDeclarationType.Location = new System.Drawing.Point(398, 3);
            this.txtDeclarationType.Name = "txtDeclarationType";
            this.txtDeclarationType.ReadOnly = true;
            this.txtDeclarationType.Size = new System.Drawing.Size(195, 13);
            this.txtDeclarationType.TabIndex = 8;
            // 
            // lblProcedure
            // 
            this.lblProcedure.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProcedure.AutoSize = true;
            this.lblProcedure.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblProcedure.Location = new System.Drawing.Point(333, 43);
            this.lblProcedure.Name = "lblProcedure";
            this.lblProcedure.Size = new System.Drawing.Size(59, 13);
            this.lblProcedure.TabIndex = 9;
            this.lblProcedure.Text = "Procedure:";
            this.lblProcedure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProcedure
            // 
            this.txtProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProcedure.BackColor = System.Drawing.Color.White;
            this.txtProcedure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProcedure.Location = new System.Drawing.Point(398, 43);
            this.txtProcedure.Name = "txtProcedure";
            this.txtProcedure.ReadOnly = true;
            this.txtProcedure.Size = new System.Drawing.Size(195, 13);
            this.txtProcedure.TabIndex = 10;
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDispatchCountry.AutoSize = true;
            this.lblDispatchCountry.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDispatchCountry.Location = new System.Drawing.Point(301, 83);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(91, 13);
            this.lblDispatchCountry.TabIndex = 11;
            this.lblDispatchCountry.Text = "Dispatch Country:";
            this.lblDispatchCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDispatchCountry
            // 
            this.txtDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDispatchCountry.BackColor = System.Drawing.Color.White;
            this.txtDispatchCountry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDispatchCountry.Location = new System.Drawing.Point(398, 83);
            this.txtDispatchCountry.Name = "txtDispatchCountry";
            this.txtDispatchCountry.ReadOnly = true;
            this.txtDispatchCountry.Size = new System.Drawing.Size(195, 13);
            this.txtDispatchCountry.TabIndex = 12;
            // 
            // lblPrincipal
            // 
            this.lblPrincipal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrincipal.AutoSize = true;
            this.lblPrincipal.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPrincipal.Location = new System.Drawing.Point(16, 123);
            this.lblPrincipal.Name = "lblPrincipal";
            this.lblPrincipal.Size = new System.Drawing.Size(50, 13);
            this.lblPrincipal.TabIndex = 5;
            this.lblPrincipal.Text = "Principal:";
            this.lblPrincipal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrincipal
            // 
            this.txtPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrincipal.BackColor = System.Drawing.Color.White;
            this.txtPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrincipal.Location = new System.Drawing.Point(72, 124);
            this.txtPrincipal.Multiline = true;
            this.txtPrincipal.Name = "txtPrincipal";
            this.txtPrincipal.ReadOnly = true;
            this.tlpTransitDeclarationFindSummary.SetRowSpan(this.txtPrincipal, 2);
            this.txtPrincipal.Size = new System.Drawing.Size(195, 32);
            this.txtPrincipal.TabIndex = 6;
            // 
            // lblDestinationCountry
            // 
            this.lblDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestinationCountry.AutoSize = true;
            this.lblDestinationCountry.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestinationCountry.Location = new System.Drawing.Point(290, 103);
            this.lblDestinationCountry.Name = "lblDestinationCountry";
            this.lblDestinationCountry.Size = new System.Drawing.Size(102, 13);
            this.lblDestinationCountry.TabIndex = 13;
            this.lblDestinationCountry.Text = "Destination Country:";
            this.lblDestinationCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDestinationCountry
            // 
            this.txtDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinationCountry.BackColor = System.Drawing.Color.White;
            this.txtDestinationCountry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDestinationCountry.Location = new System.Drawing.Point(398, 103);
            this.txtDestinationCountry.Name = "txtDestinationCountry";
            this.txtDestinationCountry.ReadOnly = true;
            this.txtDestinationCountry.Size = new System.Drawing.Size(195, 13);
            this.txtDestinationCountry.TabIndex = 14;
            // 
            // txtCreatedOn
            // 
            this.txtCreatedOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreatedOn.BackColor = System.Drawing.Color.White;
            this.txtCreatedOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCreatedOn.Location = new System.Drawing.Point(725, 43);
            this.txtCreatedOn.Name = "txtCreatedOn";
            this.txtCreatedOn.ReadOnly = true;
            this.txtCreatedOn.Size = new System.Drawing.Size(196, 13);
            this.txtCreatedOn.TabIndex = 20;
            // 
            // lblCreatedOn
            // 
            this.lblCreatedOn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreatedOn.AutoSize = true;
            this.lblCreatedOn.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCreatedOn.Location = new System.Drawing.Point(655, 43);
            this.lblCreatedOn.Name = "lblCreatedOn";
            this.lblCreatedOn.Size = new System.Drawing.Size(64, 13);
            this.lblCreatedOn.TabIndex = 19;
            this.lblCreatedOn.Text = "Created On:";
            this.lblCreatedOn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCreatedBy.Location = new System.Drawing.Point(657, 23);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(62, 13);
            this.lblCreatedBy.TabIndex = 17;
            this.lblCreatedBy.Text = "Created By:";
            this.lblCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreatedBy.BackColor = System.Drawing.Color.White;
            this.txtCreatedBy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCreatedBy.Location = new System.Drawing.Point(725, 3);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.ReadOnly = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(196, 13);
            this.txtCreatedBy.TabIndex = 18;
            // 
            // lblMovementStatusDateTime
            // 
            this.lblMovementStatusDateTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMovementStatusDateTime.AutoSize = true;
            this.lblMovementStatusDateTime.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMovementStatusDateTime.Location = new System.Drawing.Point(625, 3);
            this.lblMovementStatusDateTime.Name = "lblMovementStatusDateTime";
            this.lblMovementStatusDateTime.Size = new System.Drawing.Size(94, 13);
            this.lblMovementStatusDateTime.TabIndex = 15;
            this.lblMovementStatusDateTime.Text = "Status Date/Time:";
            this.lblMovementStatusDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMovementStatusDateTime
            // 
            this.txtMovementStatusDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMovementStatusDateTime.BackColor = System.Drawing.Color.White;
            this.txtMovementStatusDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMovementStatusDateTime.Location = new System.Drawing.Point(725, 3);
            this.txtMovementStatusDateTime.Name = "txtMovementStatusDateTime";
            this.txtMovementStatusDateTime.Size = new System.Drawing.Size(196, 13);
            this.txtMovementStatusDateTime.TabIndex = 16;
            // 
            // txtMovementReference
            // 
            this.txtMovementReference.EditMask = "";
            this.txtMovementReference.EditValue = "";
            this.txtMovementReference.Location = new System.Drawing.Point(8, 0);
            this.txtMovementReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMovementReference.Name = "txtMovementReference";
            this.txtMovementReference.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtMovementReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMovementReference.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtMovementReference.Properties.Appearance.Options.UseBackColor = true;
            this.txtMovementReference.Properties.Appearance.Options.UseFont = true;
            this.txtMovementReference.Properties.Appearance.Options.UseForeColor = true;
            this.txtMovementReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMovementReference.Properties.ReadOnly = true;
            this.txtMovementReference.SelectAllOnEnter = true;
            this.txtMovementReference.ShowPlaceHolders = true;
            this.txtMovementReference.Size = new System.Drawing.Size(299, 28);
            this.txtMovementReference.TabIndex = 0;
            this.txtMovementReference.TextBehavior.CueBannerText = null;
            this.txtMovementReference.TextBehavior.SelectAllOnEnter = true;
            this.txtMovementReference.UseMaskAsDisplayFormat = false;
            // 
            // txtMovementStatus
            // 
            this.txtMovementStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMovementStatus.EditMask = "";
            this.txtMovementStatus.EditValue = "";
            this.txtMovementStatus.Location = new System.Drawing.Point(270, 0);
            this.txtMovementStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMovementStatus.Name = "txtMovementStatus";
            this.txtMovementStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtMovementStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtMovementStatus.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtMovementStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtMovementStatus.Properties.Appearance.Options.UseFont = true;
            this.txtMovementStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtMovementStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMovementStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMovementStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMovementStatus.Properties.ReadOnly = true;
            this.txtMovementStatus.SelectAllOnEnter = true;
            this.txtMovementStatus.ShowPlaceHolders = true;
            this.txtMovementStatus.Size = new System.Drawing.Size(662, 33);
            this.txtMovementStatus.TabIndex = 1;
            this.txtMovementStatus.TextBehavior.CueBannerText = null;
            this.txtMovementStatus.TextBehavior.SelectAllOnEnter = true;
            this.txtMovementStatus.UseMaskAsDisplayFormat = false;
            // 
            // FindTransitDeclarationSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtMovementStatus);
            this.Controls.Add(this.txtMovementReference);
            this.Controls.Add(this.tlpTransitDeclarationFindSummary);
            this.Name = "FindTransitDeclarationSummaryView";
            this.Size = new System.Drawing.Size(940, 210);
            this.tlpTransitDeclarationFindSummary.ResumeLayout(false);
            this.tlpTransitDeclarationFindSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovementReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovementStatus.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpTransitDeclarationFindSummary;
        private System.Windows.Forms.Label lblLocalReferenceNumber;
        private System.Windows.Forms.TextBox txtLocalReferenceNumber;
        private System.Windows.Forms.Label lblConsignor;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.Label lblCreatedOn;
        private System.Windows.Forms.Label lblConsignee;
        private System.Windows.Forms.TextBox txtCreatedBy;
        private System.Windows.Forms.TextBox txtConsignee;
        private System.Windows.Forms.TextBox txtCreatedOn;
        private System.Windows.Forms.Label lblDeclarationType;
        private System.Windows.Forms.TextBox txtDeclarationType;
        private Controls.WinForms.CoreControls.TextboxCore txtMovementReference;
        private Controls.WinForms.CoreControls.TextboxCore txtMovementStatus;
        private System.Windows.Forms.Label lblProcedure;
        private System.Windows.Forms.TextBox txtProcedure;
        private System.Windows.Forms.Label lblDispatchCountry;
        private System.Windows.Forms.TextBox txtDispatchCountry;
        private System.Windows.Forms.Label lblPrincipal;
        private System.Windows.Forms.TextBox txtPrincipal;
        private System.Windows.Forms.Label lblDestinationCountry;
        private System.Windows.Forms.TextBox txtDestinationCountry;
        private System.Windows.Forms.TextBox txtConsignor;
        private System.Windows.Forms.Label lblMovementStatusDateTime;
        private System.Windows.Forms.TextBox txtMovementStatusDateTime;

    }
}
