using System.Drawing;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill
{
    partial class AirwayBillWinformsHostingView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel pnlHost;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.BarButtonItem btnSaveAndClose;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarSubItem barOptions;
        private DevExpress.XtraBars.BarCheckItem barChkSendFwb;
        private DevExpress.XtraBars.BarSubItem barFwbData;
        private DevExpress.XtraBars.BarButtonItem btnShowShipperFwb;
        private DevExpress.XtraBars.BarButtonItem btnShowConsigneeFwb;
        private DevExpress.XtraBars.BarButtonItem btnShowAlsoNotifyFwb;
        private DevExpress.XtraBars.BarButtonItem btnShowAccountingInformationFwb;
        private DevExpress.XtraBars.BarButtonItem btnShowSpecialServiceRequestFwb;
        private DevExpress.XtraBars.BarButtonItem btnShowOtherServiceInformationFwb;
        private DevExpress.XtraBars.BarButtonItem btnBarcodeLabel;
        private DevExpress.XtraBars.BarButtonItem btnShowIssuingCarriersAgentDetail;
        private DevExpress.XtraBars.BarButtonItem btnConsignmentSecurityDeclaration;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnCreatePdf;
        

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://awbEditorView/");
            viewInfo.Add("info://caption", "Air Waybill");
            viewInfo.Add("info://requestedSize", new Size(850, 650));
            viewInfo.Add("info://minimumSize", new Size(850, 600));
            viewInfo.Add("info://showInTaskBar", true);

            return viewInfo;
        }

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
            components = new System.ComponentModel.Container();
            barManager = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            btnSaveAndClose = new DevExpress.XtraBars.BarButtonItem();
            btnPrint = new DevExpress.XtraBars.BarButtonItem();
            barFwbData = new DevExpress.XtraBars.BarSubItem();
            btnShowShipperFwb = new DevExpress.XtraBars.BarButtonItem();
            btnShowConsigneeFwb = new DevExpress.XtraBars.BarButtonItem();
            btnShowIssuingCarriersAgentDetail = new DevExpress.XtraBars.BarButtonItem();
            btnShowAlsoNotifyFwb = new DevExpress.XtraBars.BarButtonItem();
            btnShowAccountingInformationFwb = new DevExpress.XtraBars.BarButtonItem();
            btnShowSpecialServiceRequestFwb = new DevExpress.XtraBars.BarButtonItem();
            btnShowOtherServiceInformationFwb = new DevExpress.XtraBars.BarButtonItem();
            btnDelete = new DevExpress.XtraBars.BarButtonItem();
            btnBarcodeLabel = new DevExpress.XtraBars.BarButtonItem();
            btnConsignmentSecurityDeclaration = new DevExpress.XtraBars.BarButtonItem();
            barOptions = new DevExpress.XtraBars.BarSubItem();
            barChkSendFwb = new DevExpress.XtraBars.BarCheckItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            pnlHost = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            btnCreatePdf = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // barManager
            // 
            barManager.AllowCustomization = false;
            barManager.AllowQuickCustomization = false;
            barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnSaveAndClose, btnPrint, btnDelete, barOptions, barChkSendFwb, barFwbData, btnShowShipperFwb, btnShowConsigneeFwb, btnShowAlsoNotifyFwb, btnShowAccountingInformationFwb, btnShowSpecialServiceRequestFwb, btnShowOtherServiceInformationFwb, btnBarcodeLabel, btnShowIssuingCarriersAgentDetail, barButtonItem1, btnConsignmentSecurityDeclaration, btnCreatePdf });
            barManager.MainMenu = bar2;
            barManager.MaxItemId = 17;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnSaveAndClose), new DevExpress.XtraBars.LinkPersistInfo(btnPrint), new DevExpress.XtraBars.LinkPersistInfo(btnCreatePdf), new DevExpress.XtraBars.LinkPersistInfo(barFwbData), new DevExpress.XtraBars.LinkPersistInfo(btnDelete), new DevExpress.XtraBars.LinkPersistInfo(btnBarcodeLabel), new DevExpress.XtraBars.LinkPersistInfo(btnConsignmentSecurityDeclaration), new DevExpress.XtraBars.LinkPersistInfo(barOptions) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableClose = true;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.RotateWhenVertical = false;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // btnSaveAndClose
            // 
            btnSaveAndClose.Caption = "&Save && Close";
            btnSaveAndClose.Glyph = Properties.Resources.exportSaveImage;
            btnSaveAndClose.Id = 0;
            btnSaveAndClose.Name = "btnSaveAndClose";
            btnSaveAndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrint
            // 
            btnPrint.Caption = "&Print";
            btnPrint.Glyph = Properties.Resources.exportPrintImage;
            btnPrint.Id = 1;
            btnPrint.Name = "btnPrint";
            btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barFwbData
            // 
            barFwbData.Caption = "FWB Data";
            barFwbData.Glyph = Properties.Resources.page_magnify;
            barFwbData.Id = 5;
            barFwbData.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnShowShipperFwb), new DevExpress.XtraBars.LinkPersistInfo(btnShowConsigneeFwb), new DevExpress.XtraBars.LinkPersistInfo(btnShowIssuingCarriersAgentDetail), new DevExpress.XtraBars.LinkPersistInfo(btnShowAlsoNotifyFwb), new DevExpress.XtraBars.LinkPersistInfo(btnShowAccountingInformationFwb), new DevExpress.XtraBars.LinkPersistInfo(btnShowSpecialServiceRequestFwb), new DevExpress.XtraBars.LinkPersistInfo(btnShowOtherServiceInformationFwb) });
            barFwbData.Name = "barFwbData";
            barFwbData.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnShowShipperFwb
            // 
            btnShowShipperFwb.Caption = "Shipper's Name and Address";
            btnShowShipperFwb.Id = 6;
            btnShowShipperFwb.Name = "btnShowShipperFwb";
            // 
            // btnShowConsigneeFwb
            // 
            btnShowConsigneeFwb.Caption = "Consignee's Name and Address";
            btnShowConsigneeFwb.Id = 7;
            btnShowConsigneeFwb.Name = "btnShowConsigneeFwb";
            // 
            // btnShowIssuingCarriersAgentDetail
            // 
            btnShowIssuingCarriersAgentDetail.Caption = "Issuing Carrier's Agent Detail";
            btnShowIssuingCarriersAgentDetail.Id = 13;
            btnShowIssuingCarriersAgentDetail.Name = "btnShowIssuingCarriersAgentDetail";
            // 
            // btnShowAlsoNotifyFwb
            // 
            btnShowAlsoNotifyFwb.Caption = "Also Notify";
            btnShowAlsoNotifyFwb.Id = 8;
            btnShowAlsoNotifyFwb.Name = "btnShowAlsoNotifyFwb";
            // 
            // btnShowAccountingInformationFwb
            // 
            btnShowAccountingInformationFwb.Caption = "Accounting Information";
            btnShowAccountingInformationFwb.Id = 9;
            btnShowAccountingInformationFwb.Name = "btnShowAccountingInformationFwb";
            // 
            // btnShowSpecialServiceRequestFwb
            // 
            btnShowSpecialServiceRequestFwb.Caption = "Special Service Request";
            btnShowSpecialServiceRequestFwb.Id = 10;
            btnShowSpecialServiceRequestFwb.Name = "btnShowSpecialServiceRequestFwb";
            // 
            // btnShowOtherServiceInformationFwb
            // 
            btnShowOtherServiceInformationFwb.Caption = "Other Service Information";
            btnShowOtherServiceInformationFwb.Id = 11;
            btnShowOtherServiceInformationFwb.Name = "btnShowOtherServiceInformationFwb";
            // 
            // btnDelete
            // 
            btnDelete.Caption = "&Delete";
            btnDelete.Glyph = Properties.Resources.exportDeleteImage;
            btnDelete.Id = 2;
            btnDelete.Name = "btnDelete";
            btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnBarcodeLabel
            // 
            btnBarcodeLabel.Caption = "Barcode Label";
            btnBarcodeLabel.Glyph = Properties.Resources.BarCode;
            btnBarcodeLabel.Id = 12;
            btnBarcodeLabel.Name = "btnBarcodeLabel";
            btnBarcodeLabel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnConsignmentSecurityDeclaration
            // 
            btnConsignmentSecurityDeclaration.Caption = "Consignment Security Declaration";
            btnConsignmentSecurityDeclaration.Glyph = Properties.Resources.CSD;
            btnConsignmentSecurityDeclaration.Id = 15;
            btnConsignmentSecurityDeclaration.Name = "btnConsignmentSecurityDeclaration";
            btnConsignmentSecurityDeclaration.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barOptions
            // 
            barOptions.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barOptions.Glyph = Properties.Resources._3dots;
            barOptions.Id = 3;
            barOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barChkSendFwb) });
            barOptions.Name = "barOptions";
            barOptions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barChkSendFwb
            // 
            barChkSendFwb.Caption = "Send FWB Message to Carrier";
            barChkSendFwb.Id = 4;
            barChkSendFwb.Name = "barChkSendFwb";
            // 
            // barDockControlTop
            // 
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(991, 26);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 532);
            barDockControlBottom.Size = new System.Drawing.Size(991, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            barDockControlLeft.Size = new System.Drawing.Size(0, 506);
            // 
            // barDockControlRight
            // 
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(991, 26);
            barDockControlRight.Size = new System.Drawing.Size(0, 506);
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "barButtonItem1";
            barButtonItem1.Id = 14;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // pnlHost
            // 
            pnlHost.BackColor = System.Drawing.Color.White;
            pnlHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlHost.Location = new System.Drawing.Point(81, 7);
            pnlHost.Name = "pnlHost";
            pnlHost.Size = new System.Drawing.Size(829, 492);
            pnlHost.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 835F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(pnlHost, 1, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 26);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            tableLayoutPanel1.Size = new System.Drawing.Size(991, 506);
            tableLayoutPanel1.TabIndex = 10;
            // 
            // btnCreatePdf
            // 
            btnCreatePdf.Caption = "Create PDF";
            btnCreatePdf.Id = 16;
            btnCreatePdf.Name = "btnCreatePdf";
            // 
            // AirwayBillWinformsHostingView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            DoubleBuffered = true;
            Name = "AirwayBillWinformsHostingView";
            Size = new System.Drawing.Size(991, 532);
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion        
    }
}
