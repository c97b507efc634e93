using FensaFen.UI;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Core.FinaliseShipment
{
    partial class FinaliseShipmentEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar pnlTitle;
        private System.Windows.Forms.TableLayoutPanel tlpTransportDetails;
        private System.Windows.Forms.Label lblMucr;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Label lblShed;
        private System.Windows.Forms.Label lblTransportIdentity;
        private System.Windows.Forms.Label lblTransportNationality;
        private System.Windows.Forms.Label lblTransportMode;
        private DevExpress.XtraEditors.LookUpEdit lueTransportMode;
        private Controls.WinForms.EntityLookupControl elcTransportNationality;
        private Controls.WinForms.EntityLookupControl elcDestination;
        private Controls.WinForms.CoreControls.ButtonEditCore beShed;
        private Controls.WinForms.CoreControls.TextboxCore txtTransportIdentity;
        private Controls.WinForms.CoreControls.TextboxCore txtMucr;
        private System.Windows.Forms.Label lblDate;
        private DevExpress.XtraEditors.DateEdit dteDate;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnFinalise;
        private Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        private ControlBindingManager cbmShipment;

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
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.TransportMode), FensaFen.UI.Editability.ReadWrite);
            pnlTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            tlpTransportDetails = new System.Windows.Forms.TableLayoutPanel();
            lblMucr = new System.Windows.Forms.Label();
            lblDestination = new System.Windows.Forms.Label();
            lblShed = new System.Windows.Forms.Label();
            lblTransportIdentity = new System.Windows.Forms.Label();
            lblTransportNationality = new System.Windows.Forms.Label();
            lblTransportMode = new System.Windows.Forms.Label();
            lueTransportMode = new DevExpress.XtraEditors.LookUpEdit();
            elcTransportNationality = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            elcDestination = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            beShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            txtTransportIdentity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtMucr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            lblDate = new System.Windows.Forms.Label();
            dteDate = new DevExpress.XtraEditors.DateEdit();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnFinalise = new DevExpress.XtraEditors.SimpleButton();
            regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.cbmShipment = new ControlBindingManager(components);
            tlpTransportDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lueTransportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(beShed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTransportIdentity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtMucr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dteDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dteDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).BeginInit();
            base.SuspendLayout();
            // 
            // pnlTitle
            // 
            pnlTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            pnlTitle.Description = "Enter transport details for the finalisation process.";
            pnlTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlTitle.Location = new System.Drawing.Point(0, 0);
            pnlTitle.Margin = new System.Windows.Forms.Padding(4);
            pnlTitle.Name = "pnlTitle";
            pnlTitle.Size = new System.Drawing.Size(470, 50);
            pnlTitle.TabIndex = 0;
            pnlTitle.Title = "Finalising a Shipment";
            // 
            // tlpTransportDetails
            // 
            tlpTransportDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpTransportDetails.ColumnCount = 4;
            tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            tlpTransportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTransportDetails.Controls.Add(this.lblMucr, 0, 0);
            tlpTransportDetails.Controls.Add(this.lblDestination, 0, 1);
            tlpTransportDetails.Controls.Add(this.lblShed, 0, 2);
            tlpTransportDetails.Controls.Add(this.lblTransportIdentity, 0, 3);
            tlpTransportDetails.Controls.Add(this.lblTransportNationality, 0, 4);
            tlpTransportDetails.Controls.Add(this.lblTransportMode, 0, 5);
            tlpTransportDetails.Controls.Add(this.lueTransportMode, 1, 5);
            tlpTransportDetails.Controls.Add(this.elcTransportNationality, 1, 4);
            tlpTransportDetails.Controls.Add(this.elcDestination, 1, 1);
            tlpTransportDetails.Controls.Add(this.beShed, 1, 2);
            tlpTransportDetails.Controls.Add(this.txtTransportIdentity, 1, 3);
            tlpTransportDetails.Controls.Add(this.txtMucr, 1, 0);
            tlpTransportDetails.Controls.Add(this.lblDate, 2, 2);
            tlpTransportDetails.Controls.Add(this.dteDate, 3, 2);
            tlpTransportDetails.Location = new System.Drawing.Point(30, 60);
            tlpTransportDetails.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tlpTransportDetails.Name = "tlpTransportDetails";
            tlpTransportDetails.RowCount = 6;
            tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransportDetails.Size = new System.Drawing.Size(410, 162);
            tlpTransportDetails.TabIndex = 1;
            // 
            // lblMucr
            // 
            lblMucr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMucr.AutoSize = true;
            lblMucr.Location = new System.Drawing.Point(77, 7);
            lblMucr.Name = "lblMucr";
            lblMucr.Size = new System.Drawing.Size(40, 13);
            lblMucr.TabIndex = 0;
            lblMucr.Text = "MUCR:";
            // 
            // lblDestination
            // 
            lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDestination.AutoSize = true;
            lblDestination.Location = new System.Drawing.Point(36, 34);
            lblDestination.Name = "lblDestination";
            lblDestination.Size = new System.Drawing.Size(81, 13);
            lblDestination.TabIndex = 2;
            lblDestination.Text = "EC Destination:";
            // 
            // lblShed
            // 
            lblShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblShed.AutoSize = true;
            lblShed.Location = new System.Drawing.Point(82, 61);
            lblShed.Name = "lblShed";
            lblShed.Size = new System.Drawing.Size(35, 13);
            lblShed.TabIndex = 4;
            lblShed.Text = "Shed:";
            // 
            // lblTransportIdentity
            // 
            lblTransportIdentity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblTransportIdentity.AutoSize = true;
            lblTransportIdentity.Location = new System.Drawing.Point(45, 88);
            lblTransportIdentity.Name = "lblTransportIdentity";
            lblTransportIdentity.Size = new System.Drawing.Size(72, 13);
            lblTransportIdentity.TabIndex = 8;
            lblTransportIdentity.Text = "Transport ID:";
            // 
            // lblTransportNationality
            // 
            lblTransportNationality.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblTransportNationality.AutoSize = true;
            lblTransportNationality.Location = new System.Drawing.Point(5, 115);
            lblTransportNationality.Name = "lblTransportNationality";
            lblTransportNationality.Size = new System.Drawing.Size(112, 13);
            lblTransportNationality.TabIndex = 10;
            lblTransportNationality.Text = "Transport Nationality:";
            // 
            // lblTransportMode
            // 
            lblTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblTransportMode.AutoSize = true;
            lblTransportMode.Location = new System.Drawing.Point(30, 142);
            lblTransportMode.Name = "lblTransportMode";
            lblTransportMode.Size = new System.Drawing.Size(87, 13);
            lblTransportMode.TabIndex = 12;
            lblTransportMode.Text = "Transport Mode:";
            // 
            // lueTransportMode
            // 
            lueTransportMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tlpTransportDetails.SetColumnSpan(lueTransportMode, 3);
            lueTransportMode.Location = new System.Drawing.Point(123, 138);
            lueTransportMode.Name = "lueTransportMode";
            lueTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueTransportMode.Properties.ShowFooter = false;
            lueTransportMode.Size = new System.Drawing.Size(284, 20);
            lueTransportMode.TabIndex = 13;
            // 
            // elcTransportNationality
            // 
            elcTransportNationality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            elcTransportNationality.BackColor = System.Drawing.Color.Transparent;
            tlpTransportDetails.SetColumnSpan(elcTransportNationality, 3);
            elcTransportNationality.CustomErrorText = null;
            elcTransportNationality.DataSource = null;
            elcTransportNationality.Location = new System.Drawing.Point(123, 111);
            elcTransportNationality.LookupDescriptor = "ISO Country Code";
            elcTransportNationality.LookupQuery = null;
            elcTransportNationality.MaxLength = 2;
            elcTransportNationality.Name = "elcTransportNationality";
            elcTransportNationality.ReadOnly = false;
            elcTransportNationality.Size = new System.Drawing.Size(284, 20);
            elcTransportNationality.TabIndex = 11;
            // 
            // elcDestination
            // 
            elcDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            elcDestination.BackColor = System.Drawing.Color.Transparent;
            tlpTransportDetails.SetColumnSpan(elcDestination, 3);
            elcDestination.CustomErrorText = null;
            elcDestination.DataSource = null;
            elcDestination.Location = new System.Drawing.Point(123, 30);
            elcDestination.LookupDescriptor = "Empty";
            elcDestination.LookupQuery = null;
            elcDestination.MaxLength = 0;
            elcDestination.Name = "elcDestination";
            elcDestination.ReadOnly = false;
            elcDestination.Size = new System.Drawing.Size(284, 20);
            elcDestination.TabIndex = 3;
            elcDestination.Validated += new System.EventHandler(DestinationLocationValidated);
            // 
            // beShed
            // 
            beShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            beShed.EditMask = "[A-Za-z0-9]{3}";
            beShed.Location = new System.Drawing.Point(123, 57);
            beShed.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            beShed.Name = "beShed";
            beShed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            beShed.Properties.Mask.EditMask = "[A-Za-z0-9]{3}";
            beShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            beShed.Properties.Mask.ShowPlaceHolders = false;
            beShed.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExProvider.SetRegExMask(beShed, "ShedCode");
            beShed.ShowPlaceHolders = false;
            beShed.Size = new System.Drawing.Size(58, 20);
            beShed.TabIndex = 5;
            beShed.TextBehavior.CueBannerText = null;
            beShed.UseMaskAsDisplayFormat = true;
            // 
            // txtTransportIdentity
            // 
            txtTransportIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tlpTransportDetails.SetColumnSpan(txtTransportIdentity, 3);
            txtTransportIdentity.EditMask = "";
            txtTransportIdentity.Location = new System.Drawing.Point(123, 84);
            txtTransportIdentity.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            txtTransportIdentity.Name = "txtTransportIdentity";
            txtTransportIdentity.SelectAllOnEnter = false;
            txtTransportIdentity.ShowPlaceHolders = true;
            txtTransportIdentity.Size = new System.Drawing.Size(284, 20);
            txtTransportIdentity.TabIndex = 9;
            txtTransportIdentity.TextBehavior.CueBannerText = null;
            txtTransportIdentity.UseMaskAsDisplayFormat = false;
            // 
            // txtMucr
            // 
            txtMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tlpTransportDetails.SetColumnSpan(txtMucr, 3);
            txtMucr.EditMask = "(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))";
            txtMucr.Location = new System.Drawing.Point(123, 3);
            txtMucr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtMucr.Name = "txtMucr";
            txtMucr.Properties.Mask.EditMask = "(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))";
            txtMucr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtMucr.Properties.Mask.ShowPlaceHolders = false;
            txtMucr.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExProvider.SetRegExMask(txtMucr, "ExportMasterUcr");
            txtMucr.SelectAllOnEnter = false;
            txtMucr.ShowPlaceHolders = false;
            txtMucr.Size = new System.Drawing.Size(284, 20);
            txtMucr.TabIndex = 1;
            txtMucr.TextBehavior.CueBannerText = null;
            txtMucr.UseMaskAsDisplayFormat = true;
            // 
            // lblDate
            // 
            lblDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDate.AutoSize = true;
            lblDate.Location = new System.Drawing.Point(222, 61);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(34, 13);
            lblDate.TabIndex = 6;
            lblDate.Text = "Date:";
            // 
            // dteDate
            // 
            dteDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            dteDate.EditValue = null;
            dteDate.Location = new System.Drawing.Point(262, 57);
            dteDate.Name = "dteDate";
            dteDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dteDate.Properties.DisplayFormat.FormatString = "g";
            dteDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteDate.Properties.EditFormat.FormatString = "g";
            dteDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteDate.Properties.Mask.EditMask = "g";
            dteDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dteDate.Size = new System.Drawing.Size(145, 20);
            dteDate.TabIndex = 7;
            dteDate.DateTimeChanged += new System.EventHandler(OnDateTimeChanged);
            dteDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnDateTimeKeyUp);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.Location = new System.Drawing.Point(365, 228);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            // 
            // btnFinalise
            // 
            btnFinalise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnFinalise.Location = new System.Drawing.Point(284, 228);
            btnFinalise.Name = "btnFinalise";
            btnFinalise.Size = new System.Drawing.Size(75, 23);
            btnFinalise.TabIndex = 2;
            btnFinalise.Text = "Finalise";
            // 
            // cbmShipment
            // 
            this.cbmShipment.BoundType = typeof(FinaliseShipmentDestinationViewObject);
            dateConverter1.FormatString = "g";
            listConverter1.ListSource = null;
            this.cbmShipment.Descriptors.AddRange(new FensaFen.UI.WinForms.ControlBindingDescriptor[] {
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMucr, typeof(FinaliseShipmentDestinationViewObject), "MasterUcr"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTransportIdentity, typeof(FinaliseShipmentDestinationViewObject), "DeliveryTransportIdentity"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteDate, typeof(FinaliseShipmentDestinationViewObject), "DeliveryDestinationDate", dateConverter1),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueTransportMode, typeof(FinaliseShipmentDestinationViewObject), "DeliveryTransportMode", listConverter1)});
            // 
            // FinaliseShipmentEditor
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(btnFinalise);
            base.Controls.Add(btnCancel);
            base.Controls.Add(tlpTransportDetails);
            base.Controls.Add(pnlTitle);
            base.Name = "FinaliseShipmentEditor";
            base.Size = new System.Drawing.Size(470, 260);
            tlpTransportDetails.ResumeLayout(false);
            tlpTransportDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(lueTransportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(beShed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTransportIdentity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtMucr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        bool IFinaliseShipmentEditor.Validate()
        {
            return base.Validate();
        }
    }
}
