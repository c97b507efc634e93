namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    partial class JobMainSummaryView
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
            global::FensaFen.UI.DefaultConverter defaultConverter1 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter2 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter3 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter4 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter5 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DateConverter dateConverter1 = new global::FensaFen.UI.DateConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter6 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter7 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter8 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter9 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            global::FensaFen.UI.DefaultConverter defaultConverter10 = new global::FensaFen.UI.DefaultConverter(global::FensaFen.UI.Editability.ReadOnly);
            this.cbmJobSummary = new global::FensaFen.UI.WinForms.ControlBindingManager();
            this.txtJobTitle = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtJobType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPieces = new System.Windows.Forms.TextBox();
            this.txtGrossWeight = new System.Windows.Forms.TextBox();
            this.txtGoodsDescription = new System.Windows.Forms.TextBox();
            this.txtLocalCreation = new System.Windows.Forms.TextBox();
            this.txtShipmentRef = new System.Windows.Forms.TextBox();
            this.edtConsignee = new DevExpress.XtraEditors.MemoEdit();
            this.edtConsignor = new DevExpress.XtraEditors.MemoEdit();
            this.edtCustomer = new DevExpress.XtraEditors.MemoEdit();
            this.txtMucr = new System.Windows.Forms.TextBox();
            this.txtHouse = new System.Windows.Forms.TextBox();
            this.txtMaster = new System.Windows.Forms.TextBox();
            this.txtDucr = new System.Windows.Forms.TextBox();
            this.txtCtStatus = new System.Windows.Forms.TextBox();
            this.bsBindingSource = new System.Windows.Forms.BindingSource();
            this.lblConsignee = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.tlpReferences = new System.Windows.Forms.TableLayoutPanel();
            this.lblShipmentReference = new System.Windows.Forms.Label();
            this.lblMaster = new System.Windows.Forms.Label();
            this.lblHouse = new System.Windows.Forms.Label();
            this.lblVoyage = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtVoyage = new System.Windows.Forms.TextBox();
            this.lblLocalCreation = new System.Windows.Forms.Label();
            this.lblGoodsDescription = new System.Windows.Forms.Label();
            this.lblCtStatus = new System.Windows.Forms.Label();
            this.lblDucr = new System.Windows.Forms.Label();
            this.lblUcr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtOrigin = new System.Windows.Forms.TextBox();
            this.lblOrigin = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.lblPieces = new System.Windows.Forms.Label();
            this.txtVolume = new System.Windows.Forms.TextBox();
            this.lblGrossWeight = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConsignee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConsignor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBindingSource)).BeginInit();
            this.tlpReferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblVoyage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUcr.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmJobSummary
            // 
            this.cbmJobSummary.BoundType = typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject);
            defaultConverter1.Editability = global::FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = global::FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = global::FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = global::FensaFen.UI.Editability.ReadOnly;
            defaultConverter5.Editability = global::FensaFen.UI.Editability.ReadOnly;
            dateConverter1.Editability = global::FensaFen.UI.Editability.ReadOnly;
            dateConverter1.FormatString = "g";
            defaultConverter6.Editability = global::FensaFen.UI.Editability.ReadOnly;
            defaultConverter7.Editability = global::FensaFen.UI.Editability.ReadOnly;
            defaultConverter8.Editability = global::FensaFen.UI.Editability.ReadOnly;
            defaultConverter9.Editability = global::FensaFen.UI.Editability.ReadOnly;
            defaultConverter10.Editability = global::FensaFen.UI.Editability.ReadOnly;
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtJobTitle, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "JobReference", defaultConverter1));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtJobType, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "JobTypeDescription", defaultConverter2));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPieces, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "Packages", defaultConverter3));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossWeight, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "GrossWeight", defaultConverter4));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGoodsDescription, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "GoodsDescription", defaultConverter5));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLocalCreation, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "CreatedOn", dateConverter1));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtShipmentRef, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "ShipmentReference", defaultConverter6));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.edtConsignee, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "ConsigneeName", defaultConverter7));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.edtConsignor, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "ConsignorName", defaultConverter8));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.edtCustomer, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "CustomerName", defaultConverter9));
            this.cbmJobSummary.Descriptors.Add(new global::FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMucr, typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject), "ShipmentMasterUcr", defaultConverter10));
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.EditMask = "";
            this.txtJobTitle.EditValue = "";
            this.txtJobTitle.Location = new System.Drawing.Point(3, 5);
            this.txtJobTitle.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtJobTitle.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobTitle.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtJobTitle.Properties.Appearance.Options.UseBackColor = true;
            this.txtJobTitle.Properties.Appearance.Options.UseFont = true;
            this.txtJobTitle.Properties.Appearance.Options.UseForeColor = true;
            this.txtJobTitle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtJobTitle.SelectAllOnEnter = true;
            this.txtJobTitle.ShowPlaceHolders = true;
            this.txtJobTitle.Size = new System.Drawing.Size(379, 28);
            this.txtJobTitle.TabIndex = 0;
            this.txtJobTitle.TextBehavior.CueBannerText = null;
            this.txtJobTitle.TextBehavior.SelectAllOnEnter = true;
            this.txtJobTitle.UseMaskAsDisplayFormat = false;
            // 
            // txtJobType
            // 
            this.txtJobType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJobType.EditMask = "";
            this.txtJobType.EditValue = "";
            this.txtJobType.Location = new System.Drawing.Point(616, 3);
            this.txtJobType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtJobType.Name = "txtJobType";
            this.txtJobType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtJobType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtJobType.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtJobType.Properties.Appearance.Options.UseBackColor = true;
            this.txtJobType.Properties.Appearance.Options.UseFont = true;
            this.txtJobType.Properties.Appearance.Options.UseForeColor = true;
            this.txtJobType.Properties.Appearance.Options.UseTextOptions = true;
            this.txtJobType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtJobType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtJobType.SelectAllOnEnter = true;
            this.txtJobType.ShowPlaceHolders = true;
            this.txtJobType.Size = new System.Drawing.Size(368, 33);
            this.txtJobType.TabIndex = 1;
            this.txtJobType.TextBehavior.CueBannerText = null;
            this.txtJobType.TextBehavior.SelectAllOnEnter = true;
            this.txtJobType.UseMaskAsDisplayFormat = false;
            // 
            // txtPieces
            // 
            this.txtPieces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPieces.BackColor = System.Drawing.Color.White;
            this.txtPieces.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPieces.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPieces.Location = new System.Drawing.Point(366, 43);
            this.txtPieces.Name = "txtPieces";
            this.txtPieces.Size = new System.Drawing.Size(149, 14);
            this.txtPieces.TabIndex = 11;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrossWeight.BackColor = System.Drawing.Color.White;
            this.txtGrossWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGrossWeight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrossWeight.Location = new System.Drawing.Point(366, 63);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Size = new System.Drawing.Size(149, 14);
            this.txtGrossWeight.TabIndex = 13;
            // 
            // txtGoodsDescription
            // 
            this.txtGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodsDescription.BackColor = System.Drawing.Color.White;
            this.txtGoodsDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGoodsDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGoodsDescription.Location = new System.Drawing.Point(646, 3);
            this.txtGoodsDescription.Name = "txtGoodsDescription";
            this.txtGoodsDescription.Size = new System.Drawing.Size(160, 14);
            this.txtGoodsDescription.TabIndex = 16;
            // 
            // txtLocalCreation
            // 
            this.txtLocalCreation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocalCreation.BackColor = System.Drawing.Color.White;
            this.txtLocalCreation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLocalCreation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocalCreation.Location = new System.Drawing.Point(912, 83);
            this.txtLocalCreation.Name = "txtLocalCreation";
            this.txtLocalCreation.Size = new System.Drawing.Size(73, 14);
            this.txtLocalCreation.TabIndex = 32;
            // 
            // txtShipmentRef
            // 
            this.txtShipmentRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShipmentRef.BackColor = System.Drawing.Color.White;
            this.txtShipmentRef.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtShipmentRef.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShipmentRef.Location = new System.Drawing.Point(912, 3);
            this.txtShipmentRef.Name = "txtShipmentRef";
            this.txtShipmentRef.Size = new System.Drawing.Size(73, 14);
            this.txtShipmentRef.TabIndex = 24;
            // 
            // edtConsignee
            // 
            this.edtConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtConsignee.Location = new System.Drawing.Point(83, 83);
            this.edtConsignee.Name = "edtConsignee";
            this.edtConsignee.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.edtConsignee.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.Color.White;
            this.edtConsignee.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edtConsignee.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtConsignee.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpReferences.SetRowSpan(this.edtConsignee, 2);
            this.edtConsignee.Size = new System.Drawing.Size(149, 34);
            this.edtConsignee.TabIndex = 5;
            // 
            // edtConsignor
            // 
            this.edtConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtConsignor.Location = new System.Drawing.Point(83, 43);
            this.edtConsignor.Name = "edtConsignor";
            this.edtConsignor.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.edtConsignor.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.Color.White;
            this.edtConsignor.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edtConsignor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtConsignor.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpReferences.SetRowSpan(this.edtConsignor, 2);
            this.edtConsignor.Size = new System.Drawing.Size(149, 34);
            this.edtConsignor.TabIndex = 3;
            // 
            // edtCustomer
            // 
            this.edtCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCustomer.Location = new System.Drawing.Point(83, 3);
            this.edtCustomer.Name = "edtCustomer";
            this.edtCustomer.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.edtCustomer.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.Color.White;
            this.edtCustomer.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edtCustomer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtCustomer.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpReferences.SetRowSpan(this.edtCustomer, 2);
            this.edtCustomer.Size = new System.Drawing.Size(149, 34);
            this.edtCustomer.TabIndex = 1;
            // 
            // txtMucr
            // 
            this.txtMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMucr.BackColor = System.Drawing.Color.White;
            this.txtMucr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMucr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMucr.Location = new System.Drawing.Point(646, 63);
            this.txtMucr.Name = "txtMucr";
            this.txtMucr.Size = new System.Drawing.Size(160, 14);
            this.txtMucr.TabIndex = 22;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.BackColor = System.Drawing.Color.White;
            this.txtHouse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHouse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHouse.Location = new System.Drawing.Point(912, 43);
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Size = new System.Drawing.Size(73, 14);
            this.txtHouse.TabIndex = 28;
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.BackColor = System.Drawing.Color.White;
            this.txtMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMaster.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaster.Location = new System.Drawing.Point(912, 23);
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Size = new System.Drawing.Size(73, 14);
            this.txtMaster.TabIndex = 26;
            // 
            // txtDucr
            // 
            this.txtDucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDucr.BackColor = System.Drawing.Color.White;
            this.txtDucr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDucr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDucr.Location = new System.Drawing.Point(646, 43);
            this.txtDucr.Name = "txtDucr";
            this.txtDucr.Size = new System.Drawing.Size(160, 14);
            this.txtDucr.TabIndex = 20;
            // 
            // txtCtStatus
            // 
            this.txtCtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCtStatus.BackColor = System.Drawing.Color.White;
            this.txtCtStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCtStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCtStatus.Location = new System.Drawing.Point(646, 23);
            this.txtCtStatus.Name = "txtCtStatus";
            this.txtCtStatus.Size = new System.Drawing.Size(160, 14);
            this.txtCtStatus.TabIndex = 18;
            // 
            // bsBindingSource
            // 
            this.bsBindingSource.DataSource = typeof(CYRETIX.Sequoia.Client.Job.JobMainPage.JobListViewObject);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsignee.AutoSize = true;
            this.lblConsignee.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsignee.Location = new System.Drawing.Point(17, 83);
            this.lblConsignee.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(60, 13);
            this.lblConsignee.TabIndex = 4;
            this.lblConsignee.Text = "Consignee:";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCustomer.Location = new System.Drawing.Point(23, 3);
            this.lblCustomer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(54, 13);
            this.lblCustomer.TabIndex = 0;
            this.lblCustomer.Text = "Customer:";
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsignor.AutoSize = true;
            this.lblConsignor.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsignor.Location = new System.Drawing.Point(20, 43);
            this.lblConsignor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(57, 13);
            this.lblConsignor.TabIndex = 2;
            this.lblConsignor.Text = "Consignor:";
            // 
            // tlpReferences
            // 
            this.tlpReferences.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tlpReferences.ColumnCount = 8;
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlpReferences.Controls.Add(this.edtConsignee, 1, 4);
            this.tlpReferences.Controls.Add(this.lblConsignee, 0, 4);
            this.tlpReferences.Controls.Add(this.txtShipmentRef, 7, 0);
            this.tlpReferences.Controls.Add(this.edtConsignor, 1, 2);
            this.tlpReferences.Controls.Add(this.lblConsignor, 0, 2);
            this.tlpReferences.Controls.Add(this.lblCustomer, 0, 0);
            this.tlpReferences.Controls.Add(this.edtCustomer, 1, 0);
            this.tlpReferences.Controls.Add(this.txtMaster, 7, 1);
            this.tlpReferences.Controls.Add(this.lblShipmentReference, 6, 0);
            this.tlpReferences.Controls.Add(this.lblMaster, 6, 1);
            this.tlpReferences.Controls.Add(this.txtHouse, 7, 2);
            this.tlpReferences.Controls.Add(this.lblHouse, 6, 2);
            this.tlpReferences.Controls.Add(this.lblVoyage, 6, 3);
            this.tlpReferences.Controls.Add(this.txtVoyage, 7, 3);
            this.tlpReferences.Controls.Add(this.txtLocalCreation, 7, 4);
            this.tlpReferences.Controls.Add(this.lblLocalCreation, 6, 4);
            this.tlpReferences.Controls.Add(this.txtGoodsDescription, 5, 0);
            this.tlpReferences.Controls.Add(this.lblGoodsDescription, 4, 0);
            this.tlpReferences.Controls.Add(this.txtCtStatus, 5, 1);
            this.tlpReferences.Controls.Add(this.lblCtStatus, 4, 1);
            this.tlpReferences.Controls.Add(this.lblDucr, 4, 2);
            this.tlpReferences.Controls.Add(this.txtDucr, 5, 2);
            this.tlpReferences.Controls.Add(this.txtMucr, 5, 3);
            this.tlpReferences.Controls.Add(this.lblUcr, 4, 3);
            this.tlpReferences.Controls.Add(this.txtOrigin, 3, 0);
            this.tlpReferences.Controls.Add(this.lblOrigin, 2, 0);
            this.tlpReferences.Controls.Add(this.lblDestination, 2, 1);
            this.tlpReferences.Controls.Add(this.txtDestination, 3, 1);
            this.tlpReferences.Controls.Add(this.lblPieces, 2, 2);
            this.tlpReferences.Controls.Add(this.txtPieces, 3, 2);
            this.tlpReferences.Controls.Add(this.txtGrossWeight, 3, 3);
            this.tlpReferences.Controls.Add(this.txtVolume, 3, 4);
            this.tlpReferences.Controls.Add(this.lblGrossWeight, 2, 3);
            this.tlpReferences.Location = new System.Drawing.Point(3, 42);
            this.tlpReferences.Name = "tlpReferences";
            this.tlpReferences.RowCount = 7;
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpReferences.Size = new System.Drawing.Size(988, 124);
            this.tlpReferences.TabIndex = 2;
            // 
            // lblShipmentReference
            // 
            this.lblShipmentReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblShipmentReference.AutoSize = true;
            this.lblShipmentReference.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblShipmentReference.Location = new System.Drawing.Point(832, 3);
            this.lblShipmentReference.Name = "lblShipmentReference";
            this.lblShipmentReference.Size = new System.Drawing.Size(74, 13);
            this.lblShipmentReference.TabIndex = 23;
            this.lblShipmentReference.Text = "Shipment Ref:";
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaster.AutoSize = true;
            this.lblMaster.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMaster.Location = new System.Drawing.Point(864, 23);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(42, 13);
            this.lblMaster.TabIndex = 25;
            this.lblMaster.Text = "Master:";
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.AutoSize = true;
            this.lblHouse.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHouse.Location = new System.Drawing.Point(865, 43);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(41, 13);
            this.lblHouse.TabIndex = 27;
            this.lblHouse.Text = "House:";
            // 
            // lblVoyage
            // 
            this.lblVoyage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoyage.Location = new System.Drawing.Point(809, 61);
            this.lblVoyage.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblVoyage.Name = "lblVoyage";
            this.lblVoyage.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lblVoyage.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblVoyage.Properties.Appearance.Options.UseBackColor = true;
            this.lblVoyage.Properties.Appearance.Options.UseForeColor = true;
            this.lblVoyage.Properties.Appearance.Options.UseTextOptions = true;
            this.lblVoyage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVoyage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblVoyage.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblVoyage.Size = new System.Drawing.Size(95, 18);
            this.lblVoyage.TabIndex = 29;
            this.lblVoyage.TabStop = false;
            // 
            // txtVoyage
            // 
            this.txtVoyage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVoyage.BackColor = System.Drawing.Color.White;
            this.txtVoyage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVoyage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVoyage.Location = new System.Drawing.Point(912, 63);
            this.txtVoyage.Name = "txtVoyage";
            this.txtVoyage.Size = new System.Drawing.Size(73, 14);
            this.txtVoyage.TabIndex = 30;
            // 
            // lblLocalCreation
            // 
            this.lblLocalCreation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocalCreation.AutoSize = true;
            this.lblLocalCreation.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocalCreation.Location = new System.Drawing.Point(828, 83);
            this.lblLocalCreation.Name = "lblLocalCreation";
            this.lblLocalCreation.Size = new System.Drawing.Size(78, 13);
            this.lblLocalCreation.TabIndex = 31;
            this.lblLocalCreation.Text = "Local Creation:";
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription.AutoSize = true;
            this.lblGoodsDescription.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGoodsDescription.Location = new System.Drawing.Point(543, 3);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(97, 13);
            this.lblGoodsDescription.TabIndex = 15;
            this.lblGoodsDescription.Text = "Goods Description:";
            // 
            // lblCtStatus
            // 
            this.lblCtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblCtStatus.AutoSize = true;
            this.lblCtStatus.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCtStatus.Location = new System.Drawing.Point(583, 23);
            this.lblCtStatus.Name = "lblCtStatus";
            this.lblCtStatus.Size = new System.Drawing.Size(57, 13);
            this.lblCtStatus.TabIndex = 17;
            this.lblCtStatus.Text = "CT Status:";
            // 
            // lblDucr
            // 
            this.lblDucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDucr.AutoSize = true;
            this.lblDucr.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDucr.Location = new System.Drawing.Point(599, 43);
            this.lblDucr.Name = "lblDucr";
            this.lblDucr.Size = new System.Drawing.Size(41, 13);
            this.lblDucr.TabIndex = 19;
            this.lblDucr.Text = "DUCR:";
            // 
            // lblUcr
            // 
            this.lblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUcr.Location = new System.Drawing.Point(518, 61);
            this.lblUcr.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblUcr.Name = "lblUcr";
            this.lblUcr.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lblUcr.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblUcr.Properties.Appearance.Options.UseBackColor = true;
            this.lblUcr.Properties.Appearance.Options.UseForeColor = true;
            this.lblUcr.Properties.Appearance.Options.UseTextOptions = true;
            this.lblUcr.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUcr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblUcr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblUcr.Size = new System.Drawing.Size(120, 18);
            this.lblUcr.TabIndex = 21;
            this.lblUcr.TabStop = false;
            // 
            // txtOrigin
            // 
            this.txtOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrigin.BackColor = System.Drawing.Color.White;
            this.txtOrigin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOrigin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrigin.Location = new System.Drawing.Point(366, 3);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Size = new System.Drawing.Size(149, 14);
            this.txtOrigin.TabIndex = 7;
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrigin.AutoSize = true;
            this.lblOrigin.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOrigin.Location = new System.Drawing.Point(323, 3);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(37, 13);
            this.lblOrigin.TabIndex = 6;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestination.AutoSize = true;
            this.lblDestination.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Location = new System.Drawing.Point(297, 23);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(63, 13);
            this.lblDestination.TabIndex = 8;
            this.lblDestination.Text = "Destination:";
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestination.BackColor = System.Drawing.Color.White;
            this.txtDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDestination.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestination.Location = new System.Drawing.Point(366, 23);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(149, 14);
            this.txtDestination.TabIndex = 9;
            // 
            // lblPieces
            // 
            this.lblPieces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblPieces.AutoSize = true;
            this.lblPieces.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPieces.Location = new System.Drawing.Point(318, 43);
            this.lblPieces.Name = "lblPieces";
            this.lblPieces.Size = new System.Drawing.Size(42, 13);
            this.lblPieces.TabIndex = 10;
            this.lblPieces.Text = "Pieces:";
            // 
            // txtVolume
            // 
            this.txtVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVolume.BackColor = System.Drawing.Color.White;
            this.txtVolume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVolume.Location = new System.Drawing.Point(366, 83);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new System.Drawing.Size(149, 14);
            this.txtVolume.TabIndex = 14;
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeight.AutoSize = true;
            this.lblGrossWeight.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGrossWeight.Location = new System.Drawing.Point(251, 63);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(109, 13);
            this.lblGrossWeight.TabIndex = 12;
            this.lblGrossWeight.Text = "Gross Weight (GWT):";
            // 
            // JobMainSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpReferences);
            this.Controls.Add(this.txtJobTitle);
            this.Controls.Add(this.txtJobType);
            this.Name = "JobMainSummaryView";
            this.Size = new System.Drawing.Size(991, 169);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConsignee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConsignor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBindingSource)).EndInit();
            this.tlpReferences.ResumeLayout(false);
            this.tlpReferences.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblVoyage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUcr.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private global::FensaFen.UI.WinForms.ControlBindingManager cbmJobSummary;
        private System.Windows.Forms.BindingSource bsBindingSource;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtJobTitle;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtJobType;
        private System.Windows.Forms.TextBox txtPieces;
        private System.Windows.Forms.TextBox txtGrossWeight;
        private System.Windows.Forms.TextBox txtGoodsDescription;
        private System.Windows.Forms.TextBox txtLocalCreation;
        private System.Windows.Forms.TextBox txtMaster;
        private System.Windows.Forms.TextBox txtHouse;
        private System.Windows.Forms.TextBox txtShipmentRef;
        private System.Windows.Forms.TextBox txtDucr;
        private System.Windows.Forms.TextBox txtCtStatus;
        private System.Windows.Forms.TextBox txtMucr;
        private System.Windows.Forms.Label lblConsignee;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label lblConsignor;
        private DevExpress.XtraEditors.MemoEdit edtCustomer;
        private System.Windows.Forms.TableLayoutPanel tlpReferences;
        private DevExpress.XtraEditors.MemoEdit edtConsignee;
        private DevExpress.XtraEditors.MemoEdit edtConsignor;
        private System.Windows.Forms.Label lblShipmentReference;
        private System.Windows.Forms.Label lblMaster;
        private System.Windows.Forms.Label lblHouse;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel lblVoyage;
        private System.Windows.Forms.TextBox txtVoyage;
        private System.Windows.Forms.Label lblLocalCreation;
        private System.Windows.Forms.Label lblGoodsDescription;
        private System.Windows.Forms.Label lblCtStatus;
        private System.Windows.Forms.Label lblDucr;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel lblUcr;
        private System.Windows.Forms.TextBox txtOrigin;
        private System.Windows.Forms.Label lblOrigin;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.Label lblPieces;
        private System.Windows.Forms.TextBox txtVolume;
        private System.Windows.Forms.Label lblGrossWeight;
    }
}
