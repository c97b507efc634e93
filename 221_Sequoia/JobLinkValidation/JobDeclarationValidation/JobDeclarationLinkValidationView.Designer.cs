namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    partial class JobDeclarationLinkValidationView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter10 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter11 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter12 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter13 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter14 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter15 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter16 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter17 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DefaultConverter defaultConverter18 = new FensaFen.UI.DefaultConverter();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtConsigneeJobPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsigneeJobTown = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsigneeJobStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsigneeJobName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJobPieces = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignorJobPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignorJobTown = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignorJobStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignorJobName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConsigneeDeclPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsigneeDeclTown = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsigneeDeclStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsigneeDeclName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDeclPieces = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignorDeclPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignorDeclTown = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignorDeclStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConsignorDeclName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.bsDiscrepancies = new System.Windows.Forms.BindingSource(this.components);
            this.cbmDiscrepancies = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.dialogTitleBar1 = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeJobPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeJobTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeJobStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeJobName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobPieces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorJobPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorJobTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorJobStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorJobName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeDeclPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeDeclTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeDeclStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeDeclName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclPieces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorDeclPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorDeclTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorDeclStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorDeclName.Properties)).BeginInit();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDiscrepancies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDiscrepancies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrompt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrompt.Location = new System.Drawing.Point(17, 372);
            this.lblPrompt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(148, 14);
            this.lblPrompt.TabIndex = 4;
            this.lblPrompt.Text = "Do you wish to continue?";
            // 
            // txtConsigneeJobPostCode
            // 
            this.txtConsigneeJobPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsigneeJobPostCode.EditMask = "";
            this.txtConsigneeJobPostCode.Location = new System.Drawing.Point(74, 182);
            this.txtConsigneeJobPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsigneeJobPostCode.Name = "txtConsigneeJobPostCode";
            this.txtConsigneeJobPostCode.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsigneeJobPostCode.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeJobPostCode.Properties.AutoHeight = false;
            this.txtConsigneeJobPostCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsigneeJobPostCode.SelectAllOnEnter = true;
            this.txtConsigneeJobPostCode.ShowPlaceHolders = true;
            this.txtConsigneeJobPostCode.Size = new System.Drawing.Size(168, 22);
            this.txtConsigneeJobPostCode.TabIndex = 18;
            this.txtConsigneeJobPostCode.TabStop = false;
            this.txtConsigneeJobPostCode.TextBehavior.CueBannerText = null;
            this.txtConsigneeJobPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtConsigneeJobPostCode.UseMaskAsDisplayFormat = false;
            // 
            // txtConsigneeJobTown
            // 
            this.txtConsigneeJobTown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsigneeJobTown.EditMask = "";
            this.txtConsigneeJobTown.Location = new System.Drawing.Point(74, 162);
            this.txtConsigneeJobTown.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsigneeJobTown.Name = "txtConsigneeJobTown";
            this.txtConsigneeJobTown.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsigneeJobTown.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeJobTown.Properties.AutoHeight = false;
            this.txtConsigneeJobTown.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsigneeJobTown.SelectAllOnEnter = true;
            this.txtConsigneeJobTown.ShowPlaceHolders = true;
            this.txtConsigneeJobTown.Size = new System.Drawing.Size(168, 22);
            this.txtConsigneeJobTown.TabIndex = 17;
            this.txtConsigneeJobTown.TabStop = false;
            this.txtConsigneeJobTown.TextBehavior.CueBannerText = null;
            this.txtConsigneeJobTown.TextBehavior.SelectAllOnEnter = true;
            this.txtConsigneeJobTown.UseMaskAsDisplayFormat = false;
            // 
            // txtConsigneeJobStreet
            // 
            this.txtConsigneeJobStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsigneeJobStreet.EditMask = "";
            this.txtConsigneeJobStreet.Location = new System.Drawing.Point(74, 142);
            this.txtConsigneeJobStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsigneeJobStreet.Name = "txtConsigneeJobStreet";
            this.txtConsigneeJobStreet.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsigneeJobStreet.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeJobStreet.Properties.AutoHeight = false;
            this.txtConsigneeJobStreet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsigneeJobStreet.SelectAllOnEnter = true;
            this.txtConsigneeJobStreet.ShowPlaceHolders = true;
            this.txtConsigneeJobStreet.Size = new System.Drawing.Size(168, 22);
            this.txtConsigneeJobStreet.TabIndex = 16;
            this.txtConsigneeJobStreet.TabStop = false;
            this.txtConsigneeJobStreet.TextBehavior.CueBannerText = null;
            this.txtConsigneeJobStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtConsigneeJobStreet.UseMaskAsDisplayFormat = false;
            // 
            // txtConsigneeJobName
            // 
            this.txtConsigneeJobName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsigneeJobName.EditMask = "";
            this.txtConsigneeJobName.Location = new System.Drawing.Point(74, 122);
            this.txtConsigneeJobName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsigneeJobName.Name = "txtConsigneeJobName";
            this.txtConsigneeJobName.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsigneeJobName.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeJobName.Properties.AutoHeight = false;
            this.txtConsigneeJobName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsigneeJobName.SelectAllOnEnter = true;
            this.txtConsigneeJobName.ShowPlaceHolders = true;
            this.txtConsigneeJobName.Size = new System.Drawing.Size(168, 22);
            this.txtConsigneeJobName.TabIndex = 14;
            this.txtConsigneeJobName.TabStop = false;
            this.txtConsigneeJobName.TextBehavior.CueBannerText = null;
            this.txtConsigneeJobName.TextBehavior.SelectAllOnEnter = true;
            this.txtConsigneeJobName.UseMaskAsDisplayFormat = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(7, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Consignee:";
            // 
            // txtJobPieces
            // 
            this.txtJobPieces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJobPieces.EditMask = "";
            this.txtJobPieces.Location = new System.Drawing.Point(74, 213);
            this.txtJobPieces.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtJobPieces.Name = "txtJobPieces";
            this.txtJobPieces.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtJobPieces.Properties.Appearance.Options.UseFont = true;
            this.txtJobPieces.Properties.AutoHeight = false;
            this.txtJobPieces.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtJobPieces.SelectAllOnEnter = true;
            this.txtJobPieces.ShowPlaceHolders = true;
            this.txtJobPieces.Size = new System.Drawing.Size(168, 22);
            this.txtJobPieces.TabIndex = 13;
            this.txtJobPieces.TabStop = false;
            this.txtJobPieces.TextBehavior.CueBannerText = null;
            this.txtJobPieces.TextBehavior.SelectAllOnEnter = true;
            this.txtJobPieces.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignorJobPostCode
            // 
            this.txtConsignorJobPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignorJobPostCode.EditMask = "";
            this.txtConsignorJobPostCode.Location = new System.Drawing.Point(74, 90);
            this.txtConsignorJobPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignorJobPostCode.Name = "txtConsignorJobPostCode";
            this.txtConsignorJobPostCode.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsignorJobPostCode.Properties.Appearance.Options.UseFont = true;
            this.txtConsignorJobPostCode.Properties.AutoHeight = false;
            this.txtConsignorJobPostCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignorJobPostCode.SelectAllOnEnter = true;
            this.txtConsignorJobPostCode.ShowPlaceHolders = true;
            this.txtConsignorJobPostCode.Size = new System.Drawing.Size(168, 22);
            this.txtConsignorJobPostCode.TabIndex = 12;
            this.txtConsignorJobPostCode.TabStop = false;
            this.txtConsignorJobPostCode.TextBehavior.CueBannerText = null;
            this.txtConsignorJobPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignorJobPostCode.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignorJobTown
            // 
            this.txtConsignorJobTown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignorJobTown.EditMask = "";
            this.txtConsignorJobTown.Location = new System.Drawing.Point(74, 70);
            this.txtConsignorJobTown.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignorJobTown.Name = "txtConsignorJobTown";
            this.txtConsignorJobTown.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsignorJobTown.Properties.Appearance.Options.UseFont = true;
            this.txtConsignorJobTown.Properties.AutoHeight = false;
            this.txtConsignorJobTown.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignorJobTown.SelectAllOnEnter = true;
            this.txtConsignorJobTown.ShowPlaceHolders = true;
            this.txtConsignorJobTown.Size = new System.Drawing.Size(168, 22);
            this.txtConsignorJobTown.TabIndex = 11;
            this.txtConsignorJobTown.TabStop = false;
            this.txtConsignorJobTown.TextBehavior.CueBannerText = null;
            this.txtConsignorJobTown.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignorJobTown.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignorJobStreet
            // 
            this.txtConsignorJobStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignorJobStreet.EditMask = "";
            this.txtConsignorJobStreet.Location = new System.Drawing.Point(74, 50);
            this.txtConsignorJobStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignorJobStreet.Name = "txtConsignorJobStreet";
            this.txtConsignorJobStreet.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsignorJobStreet.Properties.Appearance.Options.UseFont = true;
            this.txtConsignorJobStreet.Properties.AutoHeight = false;
            this.txtConsignorJobStreet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignorJobStreet.SelectAllOnEnter = true;
            this.txtConsignorJobStreet.ShowPlaceHolders = true;
            this.txtConsignorJobStreet.Size = new System.Drawing.Size(168, 22);
            this.txtConsignorJobStreet.TabIndex = 10;
            this.txtConsignorJobStreet.TabStop = false;
            this.txtConsignorJobStreet.TextBehavior.CueBannerText = null;
            this.txtConsignorJobStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignorJobStreet.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignorJobName
            // 
            this.txtConsignorJobName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignorJobName.EditMask = "";
            this.txtConsignorJobName.Location = new System.Drawing.Point(74, 30);
            this.txtConsignorJobName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignorJobName.Name = "txtConsignorJobName";
            this.txtConsignorJobName.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsignorJobName.Properties.Appearance.Options.UseFont = true;
            this.txtConsignorJobName.Properties.AutoHeight = false;
            this.txtConsignorJobName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignorJobName.SelectAllOnEnter = true;
            this.txtConsignorJobName.ShowPlaceHolders = true;
            this.txtConsignorJobName.Size = new System.Drawing.Size(168, 22);
            this.txtConsignorJobName.TabIndex = 7;
            this.txtConsignorJobName.TabStop = false;
            this.txtConsignorJobName.TextBehavior.CueBannerText = null;
            this.txtConsignorJobName.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignorJobName.UseMaskAsDisplayFormat = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(25, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Pieces:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(10, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Consignor:";
            // 
            // txtConsigneeDeclPostCode
            // 
            this.txtConsigneeDeclPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsigneeDeclPostCode.EditMask = "";
            this.txtConsigneeDeclPostCode.EditValue = "";
            this.txtConsigneeDeclPostCode.Location = new System.Drawing.Point(74, 182);
            this.txtConsigneeDeclPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsigneeDeclPostCode.Name = "txtConsigneeDeclPostCode";
            this.txtConsigneeDeclPostCode.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsigneeDeclPostCode.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeDeclPostCode.Properties.AutoHeight = false;
            this.txtConsigneeDeclPostCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsigneeDeclPostCode.SelectAllOnEnter = true;
            this.txtConsigneeDeclPostCode.ShowPlaceHolders = true;
            this.txtConsigneeDeclPostCode.Size = new System.Drawing.Size(168, 22);
            this.txtConsigneeDeclPostCode.TabIndex = 23;
            this.txtConsigneeDeclPostCode.TabStop = false;
            this.txtConsigneeDeclPostCode.TextBehavior.CueBannerText = null;
            this.txtConsigneeDeclPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtConsigneeDeclPostCode.UseMaskAsDisplayFormat = false;
            // 
            // txtConsigneeDeclTown
            // 
            this.txtConsigneeDeclTown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsigneeDeclTown.EditMask = "";
            this.txtConsigneeDeclTown.EditValue = "";
            this.txtConsigneeDeclTown.Location = new System.Drawing.Point(74, 162);
            this.txtConsigneeDeclTown.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsigneeDeclTown.Name = "txtConsigneeDeclTown";
            this.txtConsigneeDeclTown.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsigneeDeclTown.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeDeclTown.Properties.AutoHeight = false;
            this.txtConsigneeDeclTown.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsigneeDeclTown.SelectAllOnEnter = true;
            this.txtConsigneeDeclTown.ShowPlaceHolders = true;
            this.txtConsigneeDeclTown.Size = new System.Drawing.Size(168, 22);
            this.txtConsigneeDeclTown.TabIndex = 22;
            this.txtConsigneeDeclTown.TabStop = false;
            this.txtConsigneeDeclTown.TextBehavior.CueBannerText = null;
            this.txtConsigneeDeclTown.TextBehavior.SelectAllOnEnter = true;
            this.txtConsigneeDeclTown.UseMaskAsDisplayFormat = false;
            // 
            // txtConsigneeDeclStreet
            // 
            this.txtConsigneeDeclStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsigneeDeclStreet.EditMask = "";
            this.txtConsigneeDeclStreet.EditValue = "";
            this.txtConsigneeDeclStreet.Location = new System.Drawing.Point(74, 142);
            this.txtConsigneeDeclStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsigneeDeclStreet.Name = "txtConsigneeDeclStreet";
            this.txtConsigneeDeclStreet.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsigneeDeclStreet.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeDeclStreet.Properties.AutoHeight = false;
            this.txtConsigneeDeclStreet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsigneeDeclStreet.SelectAllOnEnter = true;
            this.txtConsigneeDeclStreet.ShowPlaceHolders = true;
            this.txtConsigneeDeclStreet.Size = new System.Drawing.Size(168, 22);
            this.txtConsigneeDeclStreet.TabIndex = 21;
            this.txtConsigneeDeclStreet.TabStop = false;
            this.txtConsigneeDeclStreet.TextBehavior.CueBannerText = null;
            this.txtConsigneeDeclStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtConsigneeDeclStreet.UseMaskAsDisplayFormat = false;
            // 
            // txtConsigneeDeclName
            // 
            this.txtConsigneeDeclName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsigneeDeclName.EditMask = "";
            this.txtConsigneeDeclName.EditValue = "";
            this.txtConsigneeDeclName.Location = new System.Drawing.Point(74, 122);
            this.txtConsigneeDeclName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsigneeDeclName.Name = "txtConsigneeDeclName";
            this.txtConsigneeDeclName.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsigneeDeclName.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeDeclName.Properties.AutoHeight = false;
            this.txtConsigneeDeclName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsigneeDeclName.SelectAllOnEnter = true;
            this.txtConsigneeDeclName.ShowPlaceHolders = true;
            this.txtConsigneeDeclName.Size = new System.Drawing.Size(168, 22);
            this.txtConsigneeDeclName.TabIndex = 20;
            this.txtConsigneeDeclName.TabStop = false;
            this.txtConsigneeDeclName.TextBehavior.CueBannerText = null;
            this.txtConsigneeDeclName.TextBehavior.SelectAllOnEnter = true;
            this.txtConsigneeDeclName.UseMaskAsDisplayFormat = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(12, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Consignee:";
            // 
            // txtDeclPieces
            // 
            this.txtDeclPieces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeclPieces.EditMask = "";
            this.txtDeclPieces.EditValue = "";
            this.txtDeclPieces.Location = new System.Drawing.Point(74, 213);
            this.txtDeclPieces.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDeclPieces.Name = "txtDeclPieces";
            this.txtDeclPieces.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtDeclPieces.Properties.Appearance.Options.UseFont = true;
            this.txtDeclPieces.Properties.AutoHeight = false;
            this.txtDeclPieces.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDeclPieces.SelectAllOnEnter = true;
            this.txtDeclPieces.ShowPlaceHolders = true;
            this.txtDeclPieces.Size = new System.Drawing.Size(168, 22);
            this.txtDeclPieces.TabIndex = 18;
            this.txtDeclPieces.TabStop = false;
            this.txtDeclPieces.TextBehavior.CueBannerText = null;
            this.txtDeclPieces.TextBehavior.SelectAllOnEnter = true;
            this.txtDeclPieces.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignorDeclPostCode
            // 
            this.txtConsignorDeclPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignorDeclPostCode.EditMask = "";
            this.txtConsignorDeclPostCode.EditValue = "";
            this.txtConsignorDeclPostCode.Location = new System.Drawing.Point(74, 90);
            this.txtConsignorDeclPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignorDeclPostCode.Name = "txtConsignorDeclPostCode";
            this.txtConsignorDeclPostCode.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsignorDeclPostCode.Properties.Appearance.Options.UseFont = true;
            this.txtConsignorDeclPostCode.Properties.AutoHeight = false;
            this.txtConsignorDeclPostCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignorDeclPostCode.SelectAllOnEnter = true;
            this.txtConsignorDeclPostCode.ShowPlaceHolders = true;
            this.txtConsignorDeclPostCode.Size = new System.Drawing.Size(168, 22);
            this.txtConsignorDeclPostCode.TabIndex = 17;
            this.txtConsignorDeclPostCode.TabStop = false;
            this.txtConsignorDeclPostCode.TextBehavior.CueBannerText = null;
            this.txtConsignorDeclPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignorDeclPostCode.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignorDeclTown
            // 
            this.txtConsignorDeclTown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignorDeclTown.EditMask = "";
            this.txtConsignorDeclTown.EditValue = "";
            this.txtConsignorDeclTown.Location = new System.Drawing.Point(74, 70);
            this.txtConsignorDeclTown.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignorDeclTown.Name = "txtConsignorDeclTown";
            this.txtConsignorDeclTown.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsignorDeclTown.Properties.Appearance.Options.UseFont = true;
            this.txtConsignorDeclTown.Properties.AutoHeight = false;
            this.txtConsignorDeclTown.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignorDeclTown.SelectAllOnEnter = true;
            this.txtConsignorDeclTown.ShowPlaceHolders = true;
            this.txtConsignorDeclTown.Size = new System.Drawing.Size(168, 22);
            this.txtConsignorDeclTown.TabIndex = 16;
            this.txtConsignorDeclTown.TabStop = false;
            this.txtConsignorDeclTown.TextBehavior.CueBannerText = null;
            this.txtConsignorDeclTown.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignorDeclTown.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignorDeclStreet
            // 
            this.txtConsignorDeclStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignorDeclStreet.EditMask = "";
            this.txtConsignorDeclStreet.EditValue = "";
            this.txtConsignorDeclStreet.Location = new System.Drawing.Point(74, 50);
            this.txtConsignorDeclStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignorDeclStreet.Name = "txtConsignorDeclStreet";
            this.txtConsignorDeclStreet.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsignorDeclStreet.Properties.Appearance.Options.UseFont = true;
            this.txtConsignorDeclStreet.Properties.AutoHeight = false;
            this.txtConsignorDeclStreet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignorDeclStreet.SelectAllOnEnter = true;
            this.txtConsignorDeclStreet.ShowPlaceHolders = true;
            this.txtConsignorDeclStreet.Size = new System.Drawing.Size(168, 22);
            this.txtConsignorDeclStreet.TabIndex = 15;
            this.txtConsignorDeclStreet.TabStop = false;
            this.txtConsignorDeclStreet.TextBehavior.CueBannerText = null;
            this.txtConsignorDeclStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignorDeclStreet.UseMaskAsDisplayFormat = false;
            // 
            // txtConsignorDeclName
            // 
            this.txtConsignorDeclName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignorDeclName.EditMask = "";
            this.txtConsignorDeclName.EditValue = "";
            this.txtConsignorDeclName.Location = new System.Drawing.Point(74, 30);
            this.txtConsignorDeclName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignorDeclName.Name = "txtConsignorDeclName";
            this.txtConsignorDeclName.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtConsignorDeclName.Properties.Appearance.Options.UseFont = true;
            this.txtConsignorDeclName.Properties.AutoHeight = false;
            this.txtConsignorDeclName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignorDeclName.SelectAllOnEnter = true;
            this.txtConsignorDeclName.ShowPlaceHolders = true;
            this.txtConsignorDeclName.Size = new System.Drawing.Size(168, 22);
            this.txtConsignorDeclName.TabIndex = 14;
            this.txtConsignorDeclName.TabStop = false;
            this.txtConsignorDeclName.TextBehavior.CueBannerText = null;
            this.txtConsignorDeclName.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignorDeclName.UseMaskAsDisplayFormat = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(30, 216);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Pieces:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(10, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Consignor:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(469, 385);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "No";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(387, 385);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Yes";
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.groupControl1, 2, 0);
            this.tlpMain.Controls.Add(this.groupControl2, 0, 0);
            this.tlpMain.Location = new System.Drawing.Point(10, 114);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(538, 252);
            this.tlpMain.TabIndex = 9;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtConsigneeDeclPostCode);
            this.groupControl1.Controls.Add(this.txtConsignorDeclTown);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.txtConsigneeDeclTown);
            this.groupControl1.Controls.Add(this.txtConsignorDeclName);
            this.groupControl1.Controls.Add(this.txtConsignorDeclStreet);
            this.groupControl1.Controls.Add(this.txtConsigneeDeclStreet);
            this.groupControl1.Controls.Add(this.txtConsignorDeclPostCode);
            this.groupControl1.Controls.Add(this.txtDeclPieces);
            this.groupControl1.Controls.Add(this.txtConsigneeDeclName);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(279, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(256, 246);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Declaration";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.txtConsignorJobName);
            this.groupControl2.Controls.Add(this.txtConsigneeJobPostCode);
            this.groupControl2.Controls.Add(this.txtConsignorJobStreet);
            this.groupControl2.Controls.Add(this.label2);
            this.groupControl2.Controls.Add(this.txtConsigneeJobTown);
            this.groupControl2.Controls.Add(this.txtConsignorJobTown);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Controls.Add(this.txtConsigneeJobStreet);
            this.groupControl2.Controls.Add(this.txtConsignorJobPostCode);
            this.groupControl2.Controls.Add(this.txtJobPieces);
            this.groupControl2.Controls.Add(this.txtConsigneeJobName);
            this.groupControl2.Controls.Add(this.label5);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(255, 246);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Job";
            // 
            // bsDiscrepancies
            // 
            this.bsDiscrepancies.DataSource = typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies);
            // 
            // cbmDiscrepancies
            // 
            this.cbmDiscrepancies.BindingSource = this.bsDiscrepancies;
            this.cbmDiscrepancies.BoundType = typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter5.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter6.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter7.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter8.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter9.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter10.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter11.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter12.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter13.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter14.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter15.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter16.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter17.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter18.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignorJobName, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobHeaderConsignorName", defaultConverter1));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignorJobStreet, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobHeaderConsignorPrimaryAddressStreet1", defaultConverter2));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignorJobPostCode, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobHeaderConsignorPrimaryAddressPostCode", defaultConverter3));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtJobPieces, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobHeaderPackages", defaultConverter4));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignorDeclName, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationConsignorPartyName", defaultConverter5));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignorDeclStreet, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationConsignorPrimaryAddressStreet1", defaultConverter6));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignorDeclPostCode, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationConsignorPrimaryAddressPostCode", defaultConverter7));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDeclPieces, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationTotalPackages", defaultConverter8));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignorJobTown, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobCityStateConsignor", defaultConverter9));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignorDeclTown, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationCityStateConsignor", defaultConverter10));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsigneeJobName, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobHeaderConsigneeName", defaultConverter11));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsigneeJobStreet, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobHeaderConsigneePrimaryAddressStreet1", defaultConverter12));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsigneeJobPostCode, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobHeaderConsigneePrimaryAddressPostCode", defaultConverter13));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsigneeDeclName, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationConsigneePartyName", defaultConverter14));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsigneeDeclStreet, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationConsigneePrimaryAddressStreet1", defaultConverter15));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsigneeDeclPostCode, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationConsigneePrimaryAddressPostCode", defaultConverter16));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsigneeJobTown, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "JobCityStateConsignee", defaultConverter17));
            this.cbmDiscrepancies.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsigneeDeclTown, typeof(CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation.IDiscrepancies), "DeclarationCityStateConsignee", defaultConverter18));
            // 
            // dialogTitleBar1
            // 
            this.dialogTitleBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dialogTitleBar1.Description = "There is a discrepency between the Job and Declaration being linked.";
            this.dialogTitleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogTitleBar1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dialogTitleBar1.Location = new System.Drawing.Point(0, 0);
            this.dialogTitleBar1.Margin = new System.Windows.Forms.Padding(4);
            this.dialogTitleBar1.Name = "dialogTitleBar1";
            this.dialogTitleBar1.Size = new System.Drawing.Size(560, 50);
            this.dialogTitleBar1.TabIndex = 10;
            this.dialogTitleBar1.Title = "Job\\Declaration Mismatch";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.panel1);
            this.panelControl1.Location = new System.Drawing.Point(20, 55);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(526, 53);
            this.panelControl1.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 49);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.Remember;
            this.pictureBox1.Location = new System.Drawing.Point(10, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(43, 50);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(63, 10);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(453, 39);
            this.label7.TabIndex = 3;
            this.label7.Text = "You are attempting to link a Job to a Declaration which has different consignment" +
    " information. Discrepancies are highlighted in bold.";
            // 
            // JobDeclarationLinkValidationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.dialogTitleBar1);
            this.Controls.Add(this.tlpMain);
            this.Name = "JobDeclarationLinkValidationView";
            this.Size = new System.Drawing.Size(560, 418);
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeJobPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeJobTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeJobStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeJobName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobPieces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorJobPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorJobTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorJobStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorJobName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeDeclPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeDeclTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeDeclStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeDeclName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclPieces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorDeclPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorDeclTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorDeclStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignorDeclName.Properties)).EndInit();
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDiscrepancies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDiscrepancies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtJobPieces;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignorJobPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignorJobTown;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignorJobStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignorJobName;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeclPieces;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignorDeclPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignorDeclTown;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignorDeclStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignorDeclName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.BindingSource bsDiscrepancies;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDiscrepancies;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsigneeDeclPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsigneeDeclTown;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsigneeDeclStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsigneeDeclName;
        private System.Windows.Forms.Label label6;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsigneeJobPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsigneeJobTown;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsigneeJobStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsigneeJobName;
        private System.Windows.Forms.Label label5;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dialogTitleBar1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label7;
    }
}
