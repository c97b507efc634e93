namespace CYRETIX.Sequoia.Client.Erts.ProofOfDelivery
{
    partial class ProofOfDeliveryView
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
            this.tlpDelivery = new System.Windows.Forms.TableLayoutPanel();
            this.txtDeliveredOn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDeliveredBy = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.txtDeliveredBy = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDeliveredOn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.lblProofOfDelivery = new DevExpress.XtraEditors.LabelControl();
            this.tlpProofOfDelivery = new System.Windows.Forms.TableLayoutPanel();
            this.txtIdType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCollectionNoteReference = new System.Windows.Forms.Label();
            this.lblIdentity = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblVehicleRegistration = new System.Windows.Forms.Label();
            this.txtPodName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPodIdentification = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPodCompany = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPodVehicle = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPodCollectionNote = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveredOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveredBy.Properties)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.tlpProofOfDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodIdentification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodVehicle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodCollectionNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpDelivery
            // 
            this.tlpDelivery.BackColor = System.Drawing.Color.Transparent;
            this.tlpDelivery.ColumnCount = 5;
            this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tlpDelivery.Controls.Add(this.txtDeliveredOn, 3, 0);
            this.tlpDelivery.Controls.Add(this.lblDeliveredBy, 0, 0);
            this.tlpDelivery.Controls.Add(this.txtDeliveredBy, 1, 0);
            this.tlpDelivery.Controls.Add(this.lblDeliveredOn, 2, 0);
            this.tlpDelivery.Controls.Add(this.lblReference, 4, 0);
            this.tlpDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDelivery.Location = new System.Drawing.Point(0, 0);
            this.tlpDelivery.Name = "tlpDelivery";
            this.tlpDelivery.RowCount = 1;
            this.tlpDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDelivery.Size = new System.Drawing.Size(861, 42);
            this.tlpDelivery.TabIndex = 0;
            // 
            // txtDeliveredOn
            // 
            this.txtDeliveredOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeliveredOn.EditMask = "";
            this.txtDeliveredOn.Location = new System.Drawing.Point(460, 12);
            this.txtDeliveredOn.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDeliveredOn.Name = "txtDeliveredOn";
            this.txtDeliveredOn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtDeliveredOn.Properties.Appearance.Options.UseBackColor = true;
            this.txtDeliveredOn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDeliveredOn.Properties.ReadOnly = true;
            this.txtDeliveredOn.SelectAllOnEnter = true;
            this.txtDeliveredOn.ShowPlaceHolders = true;
            this.txtDeliveredOn.Size = new System.Drawing.Size(223, 18);
            this.txtDeliveredOn.TabIndex = 3;
            this.txtDeliveredOn.TabStop = false;
            this.txtDeliveredOn.TextBehavior.CueBannerText = null;
            this.txtDeliveredOn.TextBehavior.SelectAllOnEnter = true;
            this.txtDeliveredOn.UseMaskAsDisplayFormat = false;
            // 
            // lblDeliveredBy
            // 
            this.lblDeliveredBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeliveredBy.AutoSize = true;
            this.lblDeliveredBy.Location = new System.Drawing.Point(41, 14);
            this.lblDeliveredBy.Name = "lblDeliveredBy";
            this.lblDeliveredBy.Size = new System.Drawing.Size(70, 13);
            this.lblDeliveredBy.TabIndex = 0;
            this.lblDeliveredBy.Text = "Delivered By:";
            // 
            // txtDeliveredBy
            // 
            this.txtDeliveredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeliveredBy.EditMask = "";
            this.txtDeliveredBy.Location = new System.Drawing.Point(117, 12);
            this.txtDeliveredBy.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDeliveredBy.Name = "txtDeliveredBy";
            this.txtDeliveredBy.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtDeliveredBy.Properties.Appearance.Options.UseBackColor = true;
            this.txtDeliveredBy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDeliveredBy.Properties.ReadOnly = true;
            this.txtDeliveredBy.SelectAllOnEnter = true;
            this.txtDeliveredBy.ShowPlaceHolders = true;
            this.txtDeliveredBy.Size = new System.Drawing.Size(223, 18);
            this.txtDeliveredBy.TabIndex = 1;
            this.txtDeliveredBy.TabStop = false;
            this.txtDeliveredBy.TextBehavior.CueBannerText = null;
            this.txtDeliveredBy.TextBehavior.SelectAllOnEnter = true;
            this.txtDeliveredBy.UseMaskAsDisplayFormat = false;
            // 
            // lblDeliveredOn
            // 
            this.lblDeliveredOn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeliveredOn.AutoSize = true;
            this.lblDeliveredOn.Location = new System.Drawing.Point(382, 14);
            this.lblDeliveredOn.Name = "lblDeliveredOn";
            this.lblDeliveredOn.Size = new System.Drawing.Size(72, 13);
            this.lblDeliveredOn.TabIndex = 2;
            this.lblDeliveredOn.Text = "Delivered On:";
            // 
            // lblReference
            // 
            this.lblReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReference.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblReference.Location = new System.Drawing.Point(727, 0);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(131, 42);
            this.lblReference.TabIndex = 4;
            this.lblReference.Text = "D10/B0021";
            this.lblReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.tlpDelivery);
            this.pnlHeader.Location = new System.Drawing.Point(14, 31);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(863, 44);
            this.pnlHeader.TabIndex = 3;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.Location = new System.Drawing.Point(8, 83);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(878, 296);
            this.pnlGrid.TabIndex = 0;
            // 
            // lblProofOfDelivery
            // 
            this.lblProofOfDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProofOfDelivery.Location = new System.Drawing.Point(8, 387);
            this.lblProofOfDelivery.Name = "lblProofOfDelivery";
            this.lblProofOfDelivery.Size = new System.Drawing.Size(87, 13);
            this.lblProofOfDelivery.TabIndex = 1;
            this.lblProofOfDelivery.Text = "Proof Of Delivery:";
            // 
            // tlpProofOfDelivery
            // 
            this.tlpProofOfDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpProofOfDelivery.ColumnCount = 4;
            this.tlpProofOfDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tlpProofOfDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tlpProofOfDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tlpProofOfDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpProofOfDelivery.Controls.Add(this.txtIdType, 0, 2);
            this.tlpProofOfDelivery.Controls.Add(this.lblName, 0, 1);
            this.tlpProofOfDelivery.Controls.Add(this.lblCollectionNoteReference, 2, 1);
            this.tlpProofOfDelivery.Controls.Add(this.lblIdentity, 0, 2);
            this.tlpProofOfDelivery.Controls.Add(this.lblCompany, 0, 0);
            this.tlpProofOfDelivery.Controls.Add(this.lblVehicleRegistration, 2, 0);
            this.tlpProofOfDelivery.Controls.Add(this.txtPodName, 1, 1);
            this.tlpProofOfDelivery.Controls.Add(this.txtPodIdentification, 2, 2);
            this.tlpProofOfDelivery.Controls.Add(this.txtPodCompany, 1, 0);
            this.tlpProofOfDelivery.Controls.Add(this.txtPodVehicle, 3, 0);
            this.tlpProofOfDelivery.Controls.Add(this.txtPodCollectionNote, 3, 1);
            this.tlpProofOfDelivery.Location = new System.Drawing.Point(101, 387);
            this.tlpProofOfDelivery.Name = "tlpProofOfDelivery";
            this.tlpProofOfDelivery.RowCount = 3;
            this.tlpProofOfDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpProofOfDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpProofOfDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpProofOfDelivery.Size = new System.Drawing.Size(785, 75);
            this.tlpProofOfDelivery.TabIndex = 2;
            this.tlpProofOfDelivery.TabStop = true;
            // 
            // txtIdType
            // 
            this.txtIdType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIdType.EditMask = "";
            this.txtIdType.Location = new System.Drawing.Point(64, 53);
            this.txtIdType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtIdType.Name = "txtIdType";
            this.txtIdType.Properties.ReadOnly = true;
            this.txtIdType.SelectAllOnEnter = true;
            this.txtIdType.ShowPlaceHolders = true;
            this.txtIdType.Size = new System.Drawing.Size(361, 20);
            this.txtIdType.TabIndex = 5;
            this.txtIdType.TextBehavior.CueBannerText = null;
            this.txtIdType.TextBehavior.SelectAllOnEnter = true;
            this.txtIdType.UseMaskAsDisplayFormat = false;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Location = new System.Drawing.Point(3, 27);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(55, 20);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCollectionNoteReference
            // 
            this.lblCollectionNoteReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCollectionNoteReference.Location = new System.Drawing.Point(447, 27);
            this.lblCollectionNoteReference.Name = "lblCollectionNoteReference";
            this.lblCollectionNoteReference.Size = new System.Drawing.Size(136, 20);
            this.lblCollectionNoteReference.TabIndex = 8;
            this.lblCollectionNoteReference.Text = "Collection Note Reference:";
            this.lblCollectionNoteReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIdentity
            // 
            this.lblIdentity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIdentity.Location = new System.Drawing.Point(3, 52);
            this.lblIdentity.Name = "lblIdentity";
            this.lblIdentity.Size = new System.Drawing.Size(55, 21);
            this.lblIdentity.TabIndex = 4;
            this.lblIdentity.Text = "ID:";
            this.lblIdentity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCompany
            // 
            this.lblCompany.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCompany.Location = new System.Drawing.Point(3, 2);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(55, 20);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Company:";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVehicleRegistration
            // 
            this.lblVehicleRegistration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVehicleRegistration.Location = new System.Drawing.Point(468, 2);
            this.lblVehicleRegistration.Name = "lblVehicleRegistration";
            this.lblVehicleRegistration.Size = new System.Drawing.Size(115, 20);
            this.lblVehicleRegistration.TabIndex = 6;
            this.lblVehicleRegistration.Text = "Vehicle Registration:";
            this.lblVehicleRegistration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPodName
            // 
            this.txtPodName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPodName.EditMask = "";
            this.txtPodName.Location = new System.Drawing.Point(64, 28);
            this.txtPodName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtPodName.Name = "txtPodName";
            this.txtPodName.Properties.ReadOnly = true;
            this.txtPodName.SelectAllOnEnter = true;
            this.txtPodName.ShowPlaceHolders = true;
            this.txtPodName.Size = new System.Drawing.Size(361, 20);
            this.txtPodName.TabIndex = 3;
            this.txtPodName.TextBehavior.CueBannerText = null;
            this.txtPodName.TextBehavior.SelectAllOnEnter = true;
            this.txtPodName.UseMaskAsDisplayFormat = false;
            // 
            // txtPodIdentification
            // 
            this.txtPodIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPodIdentification.EditMask = "";
            this.txtPodIdentification.Location = new System.Drawing.Point(431, 53);
            this.txtPodIdentification.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtPodIdentification.Name = "txtPodIdentification";
            this.txtPodIdentification.Properties.ReadOnly = true;
            this.txtPodIdentification.SelectAllOnEnter = true;
            this.txtPodIdentification.ShowPlaceHolders = true;
            this.txtPodIdentification.Size = new System.Drawing.Size(152, 20);
            this.txtPodIdentification.TabIndex = 10;
            this.txtPodIdentification.TextBehavior.CueBannerText = null;
            this.txtPodIdentification.TextBehavior.SelectAllOnEnter = true;
            this.txtPodIdentification.UseMaskAsDisplayFormat = false;
            // 
            // txtPodCompany
            // 
            this.txtPodCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPodCompany.EditMask = "";
            this.txtPodCompany.Location = new System.Drawing.Point(64, 3);
            this.txtPodCompany.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtPodCompany.Name = "txtPodCompany";
            this.txtPodCompany.Properties.ReadOnly = true;
            this.txtPodCompany.SelectAllOnEnter = true;
            this.txtPodCompany.ShowPlaceHolders = true;
            this.txtPodCompany.Size = new System.Drawing.Size(361, 20);
            this.txtPodCompany.TabIndex = 1;
            this.txtPodCompany.TextBehavior.CueBannerText = null;
            this.txtPodCompany.TextBehavior.SelectAllOnEnter = true;
            this.txtPodCompany.UseMaskAsDisplayFormat = false;
            // 
            // txtPodVehicle
            // 
            this.txtPodVehicle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPodVehicle.EditMask = "";
            this.txtPodVehicle.Location = new System.Drawing.Point(589, 3);
            this.txtPodVehicle.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtPodVehicle.Name = "txtPodVehicle";
            this.txtPodVehicle.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPodVehicle.Properties.ReadOnly = true;
            this.txtPodVehicle.SelectAllOnEnter = true;
            this.txtPodVehicle.ShowPlaceHolders = true;
            this.txtPodVehicle.Size = new System.Drawing.Size(193, 20);
            this.txtPodVehicle.TabIndex = 7;
            this.txtPodVehicle.TextBehavior.CueBannerText = null;
            this.txtPodVehicle.TextBehavior.SelectAllOnEnter = true;
            this.txtPodVehicle.UseMaskAsDisplayFormat = false;
            // 
            // txtPodCollectionNote
            // 
            this.txtPodCollectionNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPodCollectionNote.EditMask = "";
            this.txtPodCollectionNote.Location = new System.Drawing.Point(589, 28);
            this.txtPodCollectionNote.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtPodCollectionNote.Name = "txtPodCollectionNote";
            this.txtPodCollectionNote.Properties.ReadOnly = true;
            this.txtPodCollectionNote.SelectAllOnEnter = true;
            this.txtPodCollectionNote.ShowPlaceHolders = true;
            this.txtPodCollectionNote.Size = new System.Drawing.Size(193, 20);
            this.txtPodCollectionNote.TabIndex = 9;
            this.txtPodCollectionNote.TextBehavior.CueBannerText = null;
            this.txtPodCollectionNote.TextBehavior.SelectAllOnEnter = true;
            this.txtPodCollectionNote.UseMaskAsDisplayFormat = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnClose});
            this.barManager1.MaxItemId = 1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // btnClose
            // 
            this.btnClose.Caption = "Close";
            this.btnClose.Id = 0;
            this.btnClose.Name = "btnClose";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(894, 23);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(894, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 470);
            this.barDockControlBottom.Size = new System.Drawing.Size(894, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 470);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(894, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 470);
            // 
            // ProofOfDeliveryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.tlpProofOfDelivery);
            this.Controls.Add(this.lblProofOfDelivery);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ProofOfDeliveryView";
            this.Size = new System.Drawing.Size(894, 470);
            this.tlpDelivery.ResumeLayout(false);
            this.tlpDelivery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveredOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveredBy.Properties)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.tlpProofOfDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtIdType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodIdentification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodVehicle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodCollectionNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDelivery;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblDeliveredBy;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeliveredBy;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblDeliveredOn;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeliveredOn;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblReference;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlGrid;
        private DevExpress.XtraEditors.LabelControl lblProofOfDelivery;
        private System.Windows.Forms.TableLayoutPanel tlpProofOfDelivery;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIdType;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCollectionNoteReference;
        private System.Windows.Forms.Label lblIdentity;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblVehicleRegistration;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodName;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodIdentification;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodCompany;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodVehicle;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPodCollectionNote;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnClose;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;



    }
}
