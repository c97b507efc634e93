namespace CYRETIX.Sequoia.Client.Export.FinaliseConsolidation
{
    partial class FinaliseConsolidationEditor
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
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter();
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter();
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter();
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.TransportMode));
            FensaFen.UI.DateConverter dateConverter3 = new FensaFen.UI.DateConverter();
            this.pnlTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlConsolidationSummary = new System.Windows.Forms.Panel();
            this.tlpSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblConsolRef = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblInternalRef = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblOrigin = new System.Windows.Forms.Label();
            this.txtConsolCategory = new System.Windows.Forms.TextBox();
            this.txtInternalRef = new System.Windows.Forms.TextBox();
            this.txtMaster = new System.Windows.Forms.TextBox();
            this.txtHouse = new System.Windows.Forms.TextBox();
            this.txtFlightVoyage = new System.Windows.Forms.TextBox();
            this.txtFlightVoyageDate = new System.Windows.Forms.TextBox();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.txtOrigin = new System.Windows.Forms.TextBox();
            this.lblMaster = new System.Windows.Forms.Label();
            this.lblHouse = new System.Windows.Forms.Label();
            this.lblFlightVoyage = new System.Windows.Forms.Label();
            this.txtConsolRef = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dblConsolType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblConsolStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblConsolStatusDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.cbmConsolidation = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtMasterUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTransportIdentity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lueTransportMode = new DevExpress.XtraEditors.LookUpEdit();
            this.dteDeliveryDate = new DevExpress.XtraEditors.DateEdit();
            this.elcDestinationLocation = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.pnlJobList = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinalise = new DevExpress.XtraEditors.SimpleButton();
            this.tlpTransportDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblMucr = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportShed = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportDate = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportIdentity = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportNationality = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportMode = new DevExpress.XtraEditors.LabelControl();
            this.beDestinationShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.elcTransportNationality = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.cbmDestinationLocation = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.pnlConsolidationSummary.SuspendLayout();
            this.tlpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsolRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolStatusDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsolidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportIdentity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeliveryDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeliveryDate.Properties)).BeginInit();
            this.tlpTransportDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationShed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDestinationLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.pnlTitle.Description = "Enter finalisation details and ensure all jobs are in an \'OK\' state to be finalis" +
                "ed.";
            this.pnlTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(700, 50);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.Title = "Finalising a Consolidation";
            // 
            // pnlConsolidationSummary
            // 
            this.pnlConsolidationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConsolidationSummary.BackColor = System.Drawing.Color.White;
            this.pnlConsolidationSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConsolidationSummary.Controls.Add(this.tlpSummary);
            this.pnlConsolidationSummary.Location = new System.Drawing.Point(30, 60);
            this.pnlConsolidationSummary.Name = "pnlConsolidationSummary";
            this.pnlConsolidationSummary.Size = new System.Drawing.Size(640, 126);
            this.pnlConsolidationSummary.TabIndex = 1;
            // 
            // tlpSummary
            // 
            this.tlpSummary.ColumnCount = 8;
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpSummary.Controls.Add(this.lblConsolRef, 0, 0);
            this.tlpSummary.Controls.Add(this.lblCategory, 0, 2);
            this.tlpSummary.Controls.Add(this.lblInternalRef, 0, 6);
            this.tlpSummary.Controls.Add(this.lblDate, 5, 8);
            this.tlpSummary.Controls.Add(this.lblDestination, 3, 7);
            this.tlpSummary.Controls.Add(this.lblOrigin, 3, 6);
            this.tlpSummary.Controls.Add(this.txtConsolCategory, 1, 2);
            this.tlpSummary.Controls.Add(this.txtInternalRef, 1, 6);
            this.tlpSummary.Controls.Add(this.txtMaster, 1, 7);
            this.tlpSummary.Controls.Add(this.txtHouse, 1, 8);
            this.tlpSummary.Controls.Add(this.txtFlightVoyage, 4, 8);
            this.tlpSummary.Controls.Add(this.txtFlightVoyageDate, 6, 8);
            this.tlpSummary.Controls.Add(this.txtDestination, 4, 7);
            this.tlpSummary.Controls.Add(this.txtOrigin, 4, 6);
            this.tlpSummary.Controls.Add(this.lblMaster, 0, 7);
            this.tlpSummary.Controls.Add(this.lblHouse, 0, 8);
            this.tlpSummary.Controls.Add(this.lblFlightVoyage, 3, 8);
            this.tlpSummary.Controls.Add(this.txtConsolRef, 1, 0);
            this.tlpSummary.Controls.Add(this.dblConsolType, 3, 0);
            this.tlpSummary.Controls.Add(this.dblConsolStatus, 3, 1);
            this.tlpSummary.Controls.Add(this.dblConsolStatusDate, 4, 4);
            this.tlpSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSummary.Location = new System.Drawing.Point(0, 0);
            this.tlpSummary.Name = "tlpSummary";
            this.tlpSummary.RowCount = 9;
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSummary.Size = new System.Drawing.Size(638, 124);
            this.tlpSummary.TabIndex = 0;
            // 
            // lblConsolRef
            // 
            this.lblConsolRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolRef.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsolRef.Location = new System.Drawing.Point(37, 5);
            this.lblConsolRef.Name = "lblConsolRef";
            this.lblConsolRef.Size = new System.Drawing.Size(100, 23);
            this.lblConsolRef.TabIndex = 0;
            this.lblConsolRef.Text = "Consolidation Ref:";
            this.lblConsolRef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCategory.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCategory.Location = new System.Drawing.Point(3, 41);
            this.lblCategory.Name = "lblCategory";
            this.tlpSummary.SetRowSpan(this.lblCategory, 4);
            this.lblCategory.Size = new System.Drawing.Size(134, 20);
            this.lblCategory.TabIndex = 3;
            this.lblCategory.Text = "Consolidation Category:";
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInternalRef
            // 
            this.lblInternalRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInternalRef.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblInternalRef.Location = new System.Drawing.Point(37, 64);
            this.lblInternalRef.Name = "lblInternalRef";
            this.lblInternalRef.Size = new System.Drawing.Size(100, 20);
            this.lblInternalRef.TabIndex = 6;
            this.lblInternalRef.Text = "Internal Ref:";
            this.lblInternalRef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDate.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDate.Location = new System.Drawing.Point(504, 104);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 20);
            this.lblDate.TabIndex = 19;
            this.lblDate.Text = "Date:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Location = new System.Drawing.Point(317, 84);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(94, 20);
            this.lblDestination.TabIndex = 15;
            this.lblDestination.Text = "Destination:";
            this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOrigin.Location = new System.Drawing.Point(317, 64);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(94, 20);
            this.lblOrigin.TabIndex = 13;
            this.lblOrigin.Text = "Origin:";
            this.lblOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConsolCategory
            // 
            this.txtConsolCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsolCategory.BackColor = System.Drawing.Color.White;
            this.txtConsolCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpSummary.SetColumnSpan(this.txtConsolCategory, 2);
            this.txtConsolCategory.Location = new System.Drawing.Point(143, 44);
            this.txtConsolCategory.Name = "txtConsolCategory";
            this.tlpSummary.SetRowSpan(this.txtConsolCategory, 4);
            this.txtConsolCategory.Size = new System.Drawing.Size(168, 14);
            this.txtConsolCategory.TabIndex = 4;
            this.txtConsolCategory.TabStop = false;
            // 
            // txtInternalRef
            // 
            this.txtInternalRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInternalRef.BackColor = System.Drawing.Color.White;
            this.txtInternalRef.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpSummary.SetColumnSpan(this.txtInternalRef, 2);
            this.txtInternalRef.Location = new System.Drawing.Point(143, 67);
            this.txtInternalRef.Name = "txtInternalRef";
            this.txtInternalRef.Size = new System.Drawing.Size(168, 14);
            this.txtInternalRef.TabIndex = 7;
            this.txtInternalRef.TabStop = false;
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.BackColor = System.Drawing.Color.White;
            this.txtMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpSummary.SetColumnSpan(this.txtMaster, 2);
            this.txtMaster.Location = new System.Drawing.Point(143, 87);
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Size = new System.Drawing.Size(168, 14);
            this.txtMaster.TabIndex = 9;
            this.txtMaster.TabStop = false;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.BackColor = System.Drawing.Color.White;
            this.txtHouse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpSummary.SetColumnSpan(this.txtHouse, 2);
            this.txtHouse.Location = new System.Drawing.Point(143, 107);
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Size = new System.Drawing.Size(168, 14);
            this.txtHouse.TabIndex = 11;
            this.txtHouse.TabStop = false;
            // 
            // txtFlightVoyage
            // 
            this.txtFlightVoyage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlightVoyage.BackColor = System.Drawing.Color.White;
            this.txtFlightVoyage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFlightVoyage.Location = new System.Drawing.Point(417, 107);
            this.txtFlightVoyage.Name = "txtFlightVoyage";
            this.txtFlightVoyage.Size = new System.Drawing.Size(81, 14);
            this.txtFlightVoyage.TabIndex = 18;
            this.txtFlightVoyage.TabStop = false;
            // 
            // txtFlightVoyageDate
            // 
            this.txtFlightVoyageDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlightVoyageDate.BackColor = System.Drawing.Color.White;
            this.txtFlightVoyageDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFlightVoyageDate.Location = new System.Drawing.Point(544, 107);
            this.txtFlightVoyageDate.Name = "txtFlightVoyageDate";
            this.txtFlightVoyageDate.Size = new System.Drawing.Size(81, 14);
            this.txtFlightVoyageDate.TabIndex = 20;
            this.txtFlightVoyageDate.TabStop = false;
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestination.BackColor = System.Drawing.Color.White;
            this.txtDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpSummary.SetColumnSpan(this.txtDestination, 3);
            this.txtDestination.Location = new System.Drawing.Point(417, 87);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(208, 14);
            this.txtDestination.TabIndex = 16;
            this.txtDestination.TabStop = false;
            // 
            // txtOrigin
            // 
            this.txtOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrigin.BackColor = System.Drawing.Color.White;
            this.txtOrigin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpSummary.SetColumnSpan(this.txtOrigin, 3);
            this.txtOrigin.Location = new System.Drawing.Point(417, 67);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Size = new System.Drawing.Size(208, 14);
            this.txtOrigin.TabIndex = 14;
            this.txtOrigin.TabStop = false;
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaster.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMaster.Location = new System.Drawing.Point(37, 84);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(100, 20);
            this.lblMaster.TabIndex = 8;
            this.lblMaster.Text = "Master:";
            this.lblMaster.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouse.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHouse.Location = new System.Drawing.Point(37, 104);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(100, 20);
            this.lblHouse.TabIndex = 10;
            this.lblHouse.Text = "House:";
            this.lblHouse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlightVoyage
            // 
            this.lblFlightVoyage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFlightVoyage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFlightVoyage.Location = new System.Drawing.Point(317, 104);
            this.lblFlightVoyage.Name = "lblFlightVoyage";
            this.lblFlightVoyage.Size = new System.Drawing.Size(94, 20);
            this.lblFlightVoyage.TabIndex = 17;
            this.lblFlightVoyage.Text = "Flight/Voyage";
            this.lblFlightVoyage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConsolRef
            // 
            this.txtConsolRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSummary.SetColumnSpan(this.txtConsolRef, 2);
            this.txtConsolRef.EditMask = "";
            this.txtConsolRef.EditValue = "C10/345678";
            this.txtConsolRef.Location = new System.Drawing.Point(143, 4);
            this.txtConsolRef.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsolRef.Name = "txtConsolRef";
            this.txtConsolRef.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtConsolRef.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtConsolRef.Properties.Appearance.Options.UseBackColor = true;
            this.txtConsolRef.Properties.Appearance.Options.UseFont = true;
            this.txtConsolRef.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsolRef.SelectAllOnEnter = false;
            this.txtConsolRef.ShowPlaceHolders = true;
            this.txtConsolRef.Size = new System.Drawing.Size(168, 24);
            this.txtConsolRef.TabIndex = 1;
            this.txtConsolRef.TabStop = false;
            this.txtConsolRef.TextBehavior.CueBannerText = null;
            this.txtConsolRef.UseMaskAsDisplayFormat = false;
            // 
            // dblConsolType
            // 
            this.dblConsolType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSummary.SetColumnSpan(this.dblConsolType, 4);
            this.dblConsolType.EditValue = "Air Export Consolidation";
            this.dblConsolType.Location = new System.Drawing.Point(314, 0);
            this.dblConsolType.Margin = new System.Windows.Forms.Padding(0);
            this.dblConsolType.Name = "dblConsolType";
            this.dblConsolType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblConsolType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.dblConsolType.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.dblConsolType.Properties.Appearance.Options.UseBackColor = true;
            this.dblConsolType.Properties.Appearance.Options.UseFont = true;
            this.dblConsolType.Properties.Appearance.Options.UseForeColor = true;
            this.dblConsolType.Properties.Appearance.Options.UseTextOptions = true;
            this.dblConsolType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dblConsolType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblConsolType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblConsolType.Size = new System.Drawing.Size(314, 33);
            this.dblConsolType.TabIndex = 2;
            this.dblConsolType.TabStop = false;
            // 
            // dblConsolStatus
            // 
            this.dblConsolStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSummary.SetColumnSpan(this.dblConsolStatus, 4);
            this.dblConsolStatus.EditValue = "Consolidation Created";
            this.dblConsolStatus.Location = new System.Drawing.Point(314, 33);
            this.dblConsolStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblConsolStatus.Name = "dblConsolStatus";
            this.dblConsolStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblConsolStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.dblConsolStatus.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblConsolStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblConsolStatus.Properties.Appearance.Options.UseFont = true;
            this.dblConsolStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblConsolStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblConsolStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dblConsolStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblConsolStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlpSummary.SetRowSpan(this.dblConsolStatus, 3);
            this.dblConsolStatus.Size = new System.Drawing.Size(314, 18);
            this.dblConsolStatus.TabIndex = 5;
            this.dblConsolStatus.TabStop = false;
            // 
            // dblConsolStatusDate
            // 
            this.dblConsolStatusDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSummary.SetColumnSpan(this.dblConsolStatusDate, 3);
            this.dblConsolStatusDate.EditValue = "24/08/2010 12:35";
            this.dblConsolStatusDate.Location = new System.Drawing.Point(414, 51);
            this.dblConsolStatusDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblConsolStatusDate.Name = "dblConsolStatusDate";
            this.dblConsolStatusDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblConsolStatusDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.5F);
            this.dblConsolStatusDate.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblConsolStatusDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblConsolStatusDate.Properties.Appearance.Options.UseFont = true;
            this.dblConsolStatusDate.Properties.Appearance.Options.UseForeColor = true;
            this.dblConsolStatusDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dblConsolStatusDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dblConsolStatusDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblConsolStatusDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlpSummary.SetRowSpan(this.dblConsolStatusDate, 2);
            this.dblConsolStatusDate.Size = new System.Drawing.Size(214, 15);
            this.dblConsolStatusDate.TabIndex = 12;
            this.dblConsolStatusDate.TabStop = false;
            // 
            // cbmConsolidation
            // 
            this.cbmConsolidation.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation);
            defaultConverter1.Editability = FensaFen.UI.Editability.Read;
            defaultConverter2.Editability = FensaFen.UI.Editability.Read;
            defaultConverter3.Editability = FensaFen.UI.Editability.Read;
            defaultConverter4.Editability = FensaFen.UI.Editability.Read;
            defaultConverter5.Editability = FensaFen.UI.Editability.Read;
            defaultConverter6.Editability = FensaFen.UI.Editability.Read;
            dateConverter1.Editability = FensaFen.UI.Editability.Read;
            defaultConverter7.Editability = FensaFen.UI.Editability.Read;
            dateConverter2.Editability = FensaFen.UI.Editability.Read;
            dateConverter2.FormatString = "g";
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsolRef, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "ConsolidationReference", defaultConverter1));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsolCategory, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "ConsolidationCategory.Description", defaultConverter2));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInternalRef, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "InternalReference", defaultConverter3));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "MasterDocument", defaultConverter4));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "HouseDocument", defaultConverter5));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightVoyage, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "TransportIdentity", defaultConverter6));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightVoyageDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "DepartureDate", dateConverter1));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblConsolStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "ConsolidationState.Description", defaultConverter7));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblConsolStatusDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "ConsolidationStateDateTime", dateConverter2));
            // 
            // txtMasterUcr
            // 
            this.txtMasterUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransportDetails.SetColumnSpan(this.txtMasterUcr, 3);
            this.txtMasterUcr.EditMask = "(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z]{3}|[0-9]{3})([A-Z0-9\\-\\(\\)]{0,2" +
                "7})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))";
            this.txtMasterUcr.Location = new System.Drawing.Point(83, 3);
            this.txtMasterUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMasterUcr.Name = "txtMasterUcr";
            this.txtMasterUcr.Properties.Mask.EditMask = "(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z]{3}|[0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})" +
                "|(GB/[A-Z0-9\\-\\(\\)]{1,32}))";
            this.txtMasterUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMasterUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtMasterUcr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtMasterUcr, "ExportMasterUcr");
            this.txtMasterUcr.SelectAllOnEnter = false;
            this.txtMasterUcr.ShowPlaceHolders = false;
            this.txtMasterUcr.Size = new System.Drawing.Size(265, 20);
            this.txtMasterUcr.TabIndex = 3;
            this.txtMasterUcr.TextBehavior.CueBannerText = null;
            this.txtMasterUcr.UseMaskAsDisplayFormat = true;
            // 
            // txtTransportIdentity
            // 
            this.txtTransportIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportIdentity.EditMask = "";
            this.txtTransportIdentity.Location = new System.Drawing.Point(474, 3);
            this.txtTransportIdentity.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTransportIdentity.Name = "txtTransportIdentity";
            this.txtTransportIdentity.SelectAllOnEnter = false;
            this.txtTransportIdentity.ShowPlaceHolders = true;
            this.txtTransportIdentity.Size = new System.Drawing.Size(162, 20);
            this.txtTransportIdentity.TabIndex = 11;
            this.txtTransportIdentity.TextBehavior.CueBannerText = null;
            this.txtTransportIdentity.UseMaskAsDisplayFormat = false;
            // 
            // lueTransportMode
            // 
            this.lueTransportMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueTransportMode.Location = new System.Drawing.Point(474, 57);
            this.lueTransportMode.Name = "lueTransportMode";
            this.lueTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTransportMode.Properties.ShowFooter = false;
            this.lueTransportMode.Size = new System.Drawing.Size(162, 20);
            this.lueTransportMode.TabIndex = 15;
            // 
            // dteDeliveryDate
            // 
            this.dteDeliveryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteDeliveryDate.EditValue = null;
            this.dteDeliveryDate.Location = new System.Drawing.Point(243, 57);
            this.dteDeliveryDate.Name = "dteDeliveryDate";
            this.dteDeliveryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDeliveryDate.Properties.DisplayFormat.FormatString = "g";
            this.dteDeliveryDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteDeliveryDate.Properties.EditFormat.FormatString = "g";
            this.dteDeliveryDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteDeliveryDate.Properties.Mask.EditMask = "g";
            this.dteDeliveryDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDeliveryDate.Size = new System.Drawing.Size(105, 20);
            this.dteDeliveryDate.TabIndex = 9;
            // 
            // elcDestinationLocation
            // 
            this.elcDestinationLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestinationLocation.BackColor = System.Drawing.Color.Transparent;
            this.tlpTransportDetails.SetColumnSpan(this.elcDestinationLocation, 3);
            this.elcDestinationLocation.CustomErrorText = null;
            this.elcDestinationLocation.DataSource = null;
            this.elcDestinationLocation.Location = new System.Drawing.Point(83, 30);
            this.elcDestinationLocation.LookupDescriptor = "Empty";
            this.elcDestinationLocation.LookupQuery = null;
            this.elcDestinationLocation.MaxLength = 0;
            this.elcDestinationLocation.Name = "elcDestinationLocation";
            this.elcDestinationLocation.ReadOnly = false;
            this.elcDestinationLocation.Size = new System.Drawing.Size(265, 20);
            this.elcDestinationLocation.TabIndex = 5;
            this.elcDestinationLocation.Validated += new System.EventHandler(this.DestinationLocationValidated);
            // 
            // pnlJobList
            // 
            this.pnlJobList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlJobList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlJobList.Location = new System.Drawing.Point(31, 279);
            this.pnlJobList.Name = "pnlJobList";
            this.pnlJobList.Size = new System.Drawing.Size(639, 141);
            this.pnlJobList.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(594, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnFinalise
            // 
            this.btnFinalise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinalise.Location = new System.Drawing.Point(513, 425);
            this.btnFinalise.Name = "btnFinalise";
            this.btnFinalise.Size = new System.Drawing.Size(75, 23);
            this.btnFinalise.TabIndex = 3;
            this.btnFinalise.Text = "Finalise";
            // 
            // tlpTransportDetails
            // 
            this.tlpTransportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransportDetails.ColumnCount = 6;
            this.tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpTransportDetails.Controls.Add(this.lblMucr, 0, 0);
            this.tlpTransportDetails.Controls.Add(this.lblTransportDestination, 0, 1);
            this.tlpTransportDetails.Controls.Add(this.lblTransportShed, 0, 2);
            this.tlpTransportDetails.Controls.Add(this.lblTransportDate, 2, 2);
            this.tlpTransportDetails.Controls.Add(this.lblTransportIdentity, 4, 0);
            this.tlpTransportDetails.Controls.Add(this.lblTransportNationality, 4, 1);
            this.tlpTransportDetails.Controls.Add(this.lblTransportMode, 4, 2);
            this.tlpTransportDetails.Controls.Add(this.txtMasterUcr, 1, 0);
            this.tlpTransportDetails.Controls.Add(this.elcDestinationLocation, 1, 1);
            this.tlpTransportDetails.Controls.Add(this.beDestinationShed, 1, 2);
            this.tlpTransportDetails.Controls.Add(this.txtTransportIdentity, 5, 0);
            this.tlpTransportDetails.Controls.Add(this.elcTransportNationality, 5, 1);
            this.tlpTransportDetails.Controls.Add(this.lueTransportMode, 5, 2);
            this.tlpTransportDetails.Controls.Add(this.dteDeliveryDate, 3, 2);
            this.tlpTransportDetails.Location = new System.Drawing.Point(31, 192);
            this.tlpTransportDetails.Name = "tlpTransportDetails";
            this.tlpTransportDetails.RowCount = 3;
            this.tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransportDetails.Size = new System.Drawing.Size(639, 81);
            this.tlpTransportDetails.TabIndex = 1;
            // 
            // lblMucr
            // 
            this.lblMucr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMucr.Location = new System.Drawing.Point(44, 7);
            this.lblMucr.Name = "lblMucr";
            this.lblMucr.Size = new System.Drawing.Size(33, 13);
            this.lblMucr.TabIndex = 2;
            this.lblMucr.Text = "MUCR:";
            // 
            // lblTransportDestination
            // 
            this.lblTransportDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportDestination.Location = new System.Drawing.Point(3, 34);
            this.lblTransportDestination.Name = "lblTransportDestination";
            this.lblTransportDestination.Size = new System.Drawing.Size(74, 13);
            this.lblTransportDestination.TabIndex = 4;
            this.lblTransportDestination.Text = "EC Destination:";
            // 
            // lblTransportShed
            // 
            this.lblTransportShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportShed.Location = new System.Drawing.Point(49, 61);
            this.lblTransportShed.Name = "lblTransportShed";
            this.lblTransportShed.Size = new System.Drawing.Size(28, 13);
            this.lblTransportShed.TabIndex = 6;
            this.lblTransportShed.Text = "Shed:";
            // 
            // lblTransportDate
            // 
            this.lblTransportDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportDate.Location = new System.Drawing.Point(210, 61);
            this.lblTransportDate.Name = "lblTransportDate";
            this.lblTransportDate.Size = new System.Drawing.Size(27, 13);
            this.lblTransportDate.TabIndex = 8;
            this.lblTransportDate.Text = "Date:";
            // 
            // lblTransportIdentity
            // 
            this.lblTransportIdentity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportIdentity.Location = new System.Drawing.Point(403, 7);
            this.lblTransportIdentity.Name = "lblTransportIdentity";
            this.lblTransportIdentity.Size = new System.Drawing.Size(65, 13);
            this.lblTransportIdentity.TabIndex = 10;
            this.lblTransportIdentity.Text = "Transport ID:";
            // 
            // lblTransportNationality
            // 
            this.lblTransportNationality.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportNationality.Location = new System.Drawing.Point(363, 34);
            this.lblTransportNationality.Name = "lblTransportNationality";
            this.lblTransportNationality.Size = new System.Drawing.Size(105, 13);
            this.lblTransportNationality.TabIndex = 12;
            this.lblTransportNationality.Text = "Transport Nationality:";
            // 
            // lblTransportMode
            // 
            this.lblTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportMode.Location = new System.Drawing.Point(388, 61);
            this.lblTransportMode.Name = "lblTransportMode";
            this.lblTransportMode.Size = new System.Drawing.Size(80, 13);
            this.lblTransportMode.TabIndex = 14;
            this.lblTransportMode.Text = "Transport Mode:";
            // 
            // beDestinationShed
            // 
            this.beDestinationShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDestinationShed.EditMask = "[A-Za-z0-9]{3}";
            this.beDestinationShed.Location = new System.Drawing.Point(83, 57);
            this.beDestinationShed.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDestinationShed.Name = "beDestinationShed";
            this.beDestinationShed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationShed.Properties.Mask.EditMask = "[A-Za-z0-9]{3}";
            this.beDestinationShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDestinationShed.Properties.Mask.ShowPlaceHolders = false;
            this.beDestinationShed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.beDestinationShed, "ShedCode");
            this.beDestinationShed.ShowPlaceHolders = false;
            this.beDestinationShed.Size = new System.Drawing.Size(114, 20);
            this.beDestinationShed.TabIndex = 7;
            this.beDestinationShed.TextBehavior.CueBannerText = null;
            this.beDestinationShed.UseMaskAsDisplayFormat = true;
            // 
            // elcTransportNationality
            // 
            this.elcTransportNationality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcTransportNationality.BackColor = System.Drawing.Color.Transparent;
            this.elcTransportNationality.CustomErrorText = null;
            this.elcTransportNationality.DataSource = null;
            this.elcTransportNationality.Location = new System.Drawing.Point(474, 30);
            this.elcTransportNationality.LookupDescriptor = "ISO Country Code";
            this.elcTransportNationality.LookupQuery = null;
            this.elcTransportNationality.MaxLength = 2;
            this.elcTransportNationality.Name = "elcTransportNationality";
            this.elcTransportNationality.ReadOnly = false;
            this.elcTransportNationality.Size = new System.Drawing.Size(162, 20);
            this.elcTransportNationality.TabIndex = 13;
            // 
            // cbmDestinationLocation
            // 
            this.cbmDestinationLocation.BoundType = typeof(FinaliseConsolidationDestinationViewObject);
            listConverter1.ListSource = ((System.Windows.Forms.BindingSource)(null));
            dateConverter3.FormatString = "g";
            this.cbmDestinationLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueTransportMode, typeof(FinaliseConsolidationDestinationViewObject), "DeliveryTransportMode", listConverter1));
            this.cbmDestinationLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMasterUcr, typeof(FinaliseConsolidationDestinationViewObject), "MasterUcr"));
            this.cbmDestinationLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTransportIdentity, typeof(FinaliseConsolidationDestinationViewObject), "DeliveryTransportIdentity"));
            this.cbmDestinationLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteDeliveryDate, typeof(FinaliseConsolidationDestinationViewObject), "DeliveryDestinationDate", dateConverter3));
            // 
            // FinaliseConsolidationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpTransportDetails);
            this.Controls.Add(this.btnFinalise);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlJobList);
            this.Controls.Add(this.pnlConsolidationSummary);
            this.Controls.Add(this.pnlTitle);
            this.Name = "FinaliseConsolidationEditor";
            this.Size = new System.Drawing.Size(700, 456);
            this.pnlConsolidationSummary.ResumeLayout(false);
            this.tlpSummary.ResumeLayout(false);
            this.tlpSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsolRef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolStatusDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsolidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportIdentity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeliveryDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeliveryDate.Properties)).EndInit();
            this.tlpTransportDetails.ResumeLayout(false);
            this.tlpTransportDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationShed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDestinationLocation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.WinForms.DialogTitleBar pnlTitle;
        private System.Windows.Forms.Panel pnlConsolidationSummary;
        private System.Windows.Forms.TableLayoutPanel tlpSummary;
        private System.Windows.Forms.Label lblConsolRef;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblInternalRef;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Label lblOrigin;
        private System.Windows.Forms.TextBox txtConsolCategory;
        private System.Windows.Forms.TextBox txtInternalRef;
        private System.Windows.Forms.TextBox txtMaster;
        private System.Windows.Forms.TextBox txtHouse;
        private System.Windows.Forms.TextBox txtFlightVoyage;
        private System.Windows.Forms.TextBox txtFlightVoyageDate;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.TextBox txtOrigin;
        private System.Windows.Forms.Label lblMaster;
        private System.Windows.Forms.Label lblHouse;
        private System.Windows.Forms.Label lblFlightVoyage;
        private Controls.WinForms.CoreControls.TextboxCore txtConsolRef;
        private Controls.WinForms.DataBoundLabel dblConsolType;
        private Controls.WinForms.DataBoundLabel dblConsolStatus;
        private Controls.WinForms.DataBoundLabel dblConsolStatusDate;
        private FensaFen.UI.WinForms.ControlBindingManager cbmConsolidation;
        private System.Windows.Forms.Panel pnlJobList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnFinalise;
        private System.Windows.Forms.TableLayoutPanel tlpTransportDetails;
        private DevExpress.XtraEditors.LabelControl lblMucr;
        private DevExpress.XtraEditors.LabelControl lblTransportDestination;
        private DevExpress.XtraEditors.LabelControl lblTransportShed;
        private DevExpress.XtraEditors.LabelControl lblTransportDate;
        private DevExpress.XtraEditors.LabelControl lblTransportIdentity;
        private DevExpress.XtraEditors.LabelControl lblTransportNationality;
        private DevExpress.XtraEditors.LabelControl lblTransportMode;
        private Controls.WinForms.CoreControls.TextboxCore txtMasterUcr;
        private Controls.WinForms.EntityLookupControl elcDestinationLocation;
        private Controls.WinForms.CoreControls.ButtonEditCore beDestinationShed;
        private Controls.WinForms.CoreControls.TextboxCore txtTransportIdentity;
        private Controls.WinForms.EntityLookupControl elcTransportNationality;
        private DevExpress.XtraEditors.LookUpEdit lueTransportMode;
        private Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        private DevExpress.XtraEditors.DateEdit dteDeliveryDate;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDestinationLocation;
    }
}
