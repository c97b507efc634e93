/*
 * Turns one house bill of lading label request into a sheet of labels printed two across on A4.
 * SetupReport builds a list of rows, optionally starting with blank rows so printing can begin
 * part-way into a sheet. It then repeats one mapped label row for every label and copy, and binds
 * the list as the report's data source. The Detail band draws each row, and a formatting rule
 * hides the label's fields on rows flagged blank. EndPrint lets callers learn when printing
 * finishes.
 */
namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabelReport
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using DevExpress.XtraPrinting;

    public class HouseBillOfLadingLabelReport : DevExpress.XtraReports.UI.XtraReport, IHouseBillOfLadingLabelReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel txtTotalPieces;
        private DevExpress.XtraReports.UI.XRLabel txtDestination;
        private DevExpress.XtraReports.UI.XRLabel txtMasterBillOfLadingNo;
        private DevExpress.XtraReports.UI.XRLabel lblConsignee;
        private DevExpress.XtraReports.UI.XRLabel lblTotalPieces;
        private DevExpress.XtraReports.UI.XRLabel lblDestination;
        private DevExpress.XtraReports.UI.XRLabel lblMasterBillOfLading;
        private DevExpress.XtraReports.UI.XRLine xrLine9;
        private DevExpress.XtraReports.UI.XRLine xrLine8;
        private DevExpress.XtraReports.UI.XRLine xrLine7;
        private DevExpress.XtraReports.UI.XRLine xrLine6;
        private DevExpress.XtraReports.UI.XRLine xrLine5;
        /// <summary>
        /// Hides each control it is attached to when the current row's BlankLabel is true;
        /// lblBlankLabel does not carry it, so it stays on blank rows.
        /// </summary>
        private DevExpress.XtraReports.UI.FormattingRule BlankLabelRule;
        private DevExpress.XtraReports.UI.XRLine xrLine10;
        private DevExpress.XtraReports.UI.XRLabel txtConsignee;
        private DevExpress.XtraReports.UI.XRLabel lblBillOfLadingNo;
        private DevExpress.XtraReports.UI.XRLabel txtTotalWeight;
        private DevExpress.XtraReports.UI.XRLabel txtOrigin;
        private DevExpress.XtraReports.UI.XRLabel lblTotalWeight;
        private DevExpress.XtraReports.UI.XRLabel lblOrigin;
        private DevExpress.XtraReports.UI.XRLabel txtHouseBillOfLadingNo;
        private DevExpress.XtraReports.UI.XRPictureBox picImage;
        private DevExpress.XtraReports.UI.XRLabel lblBlankLabel;
        private System.Windows.Forms.BindingSource bindingSource1;

        public HouseBillOfLadingLabelReport()
        {
            InitializeComponent();
        }

        public void SetupReport(IHouseBillOfLadingLabel houseBillOfLadingLabel)
        {
            var houseBillOfLadingLabels = new List<HouseBillOfLadingLabelReportDataSource>();


            // Blank rows take up label positions before the first real label. The Detail band
            // fills its two columns across then down, so StartPosition 2 fills the top row with
            // blanks and the first label starts the next row. Values above 3 add no blanks, and
            // zero or negative values add none either.
            if (houseBillOfLadingLabel.StartPosition <= 3)
                for (var i = 0; i < houseBillOfLadingLabel.StartPosition; i++)
                {
                    houseBillOfLadingLabels.Add(new HouseBillOfLadingLabelReportDataSource { BlankLabel = true });
                }


            var label = MapBarcodeLabelToDataSource(houseBillOfLadingLabel);
            // Every repeated row is the same object, so all printed labels show the same data; for
            // example, 2 labels times 3 copies gives 6 rows.
            var totalLabels = houseBillOfLadingLabel.NumberOfLabels * houseBillOfLadingLabel.NumberOfCopies;

            for (var i = 0; i < totalLabels; i++)
            {
                houseBillOfLadingLabels.Add(label);
            }

            // Replaces bindingSource1, which only supplies the row type for the designer's
            // bindings.
            this.DataSource = houseBillOfLadingLabels;
        }

        private HouseBillOfLadingLabelReportDataSource MapBarcodeLabelToDataSource(IHouseBillOfLadingLabel houseBillOfLadingLabel)
        {
            var reportDataSource = new HouseBillOfLadingLabelReportDataSource
                                       {
                                           Consignee = houseBillOfLadingLabel.Consignee,
                                           Destination = houseBillOfLadingLabel.Destination,
                                           Origin = houseBillOfLadingLabel.Origin,
                                           MasterBillOfLadingNumber = houseBillOfLadingLabel.MasterBillOfLadingNumber,
                                           HouseBillOfLadingNumber = houseBillOfLadingLabel.HouseBillOfLadingNumber,
                                           TotalPieces = (houseBillOfLadingLabel.TotalNumberOfPieces == null) ? "0" : houseBillOfLadingLabel.TotalNumberOfPieces.Value.ToString(),
                                           BlankLabel = false,
                                           Image = GetBitmapFromBytes(houseBillOfLadingLabel.LabelImage)
                                       };


            // The custom format "#.0" keeps one decimal and drops a leading zero: 12.34 becomes
            // "12.3" and 0.5 becomes ".5".
            reportDataSource.TotalWeight = houseBillOfLadingLabel.TotalWeight == null ? "0.0" : houseBillOfLadingLabel.TotalWeight.Value.ToString("#.0");
            return reportDataSource;
        }

        private Bitmap GetBitmapFromBytes(byte[] houseImage)
        {
            if (houseImage == null || houseImage.Length == 0)
            {
                // A null image leaves the picture box empty for this row.
                return null;
            }

            using (var imageStream = new MemoryStream(houseImage))
            {
                var image = new Bitmap(imageStream);
                // Copying the decoded bitmap detaches it from the stream, because a GDI+ bitmap
                // loaded from a stream needs that stream open for its lifetime, and the using
                // block closes it.
                return new Bitmap(image);
            }
        }

        /// <summary>
        /// Forwards subscriptions to the printing system, so handlers run when it finishes printing
        /// this report.
        /// </summary>
        public event EventHandler EndPrint
        {
            add { PrintingSystem.EndPrint += value; }
            remove { PrintingSystem.EndPrint -= value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Report Designer generated code

        /// <summary>
        /// Lays out one label at 254 dpi in tenths of a millimetre. The Detail band is 1394 high,
        /// and the page's printable height is 2969 minus margins of 94 and 84, which is 2791. That
        /// fits two label rows, or four labels per sheet.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblBlankLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.picImage = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BlankLabelRule = new DevExpress.XtraReports.UI.FormattingRule();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.txtTotalWeight = new DevExpress.XtraReports.UI.XRLabel();
            this.txtOrigin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalWeight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOrigin = new DevExpress.XtraReports.UI.XRLabel();
            this.txtHouseBillOfLadingNo = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBillOfLadingNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine10 = new DevExpress.XtraReports.UI.XRLine();
            this.txtConsignee = new DevExpress.XtraReports.UI.XRLabel();
            this.txtTotalPieces = new DevExpress.XtraReports.UI.XRLabel();
            this.txtDestination = new DevExpress.XtraReports.UI.XRLabel();
            this.lblConsignee = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalPieces = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDestination = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMasterBillOfLading = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine9 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine8 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine7 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine6 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine5 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.txtMasterBillOfLadingNo = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblBlankLabel,
            this.picImage,
            this.txtTotalWeight,
            this.txtOrigin,
            this.lblTotalWeight,
            this.lblOrigin,
            this.txtHouseBillOfLadingNo,
            this.lblBillOfLadingNo,
            this.xrLine10,
            this.txtConsignee,
            this.txtTotalPieces,
            this.txtDestination,
            this.lblConsignee,
            this.lblTotalPieces,
            this.lblDestination,
            this.lblMasterBillOfLading,
            this.xrLine9,
            this.xrLine8,
            this.xrLine7,
            this.xrLine6,
            this.xrLine5,
            this.xrLine4,
            this.xrLine3,
            this.xrLine2,
            this.xrLine1,
            this.txtMasterBillOfLadingNo});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 1394F;
            this.Detail.MultiColumn.ColumnCount = 2;
            this.Detail.MultiColumn.ColumnSpacing = 67F;
            this.Detail.MultiColumn.Layout = DevExpress.XtraPrinting.ColumnLayout.AcrossThenDown;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.StylePriority.UseTextAlignment = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblBlankLabel
            // 
            this.lblBlankLabel.Dpi = 254F;
            this.lblBlankLabel.LocationFloat = new DevExpress.Utils.PointFloat(563.5625F, 962.5001F);
            this.lblBlankLabel.Name = "lblBlankLabel";
            this.lblBlankLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBlankLabel.SizeF = new System.Drawing.SizeF(235.4792F, 42.54492F);
            this.lblBlankLabel.Text = " ";
            // 
            // picImage
            // 
            this.picImage.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "Image")});
            this.picImage.Dpi = 254F;
            this.picImage.FormattingRules.Add(this.BlankLabelRule);
            this.picImage.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 62.50001F);
            this.picImage.Name = "picImage";
            this.picImage.SizeF = new System.Drawing.SizeF(940.9999F, 295F);
            // 
            // BlankLabelRule
            // 
            this.BlankLabelRule.Condition = "[BlankLabel]";
            this.BlankLabelRule.DataSource = this.bindingSource1;
            this.BlankLabelRule.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.BlankLabelRule.Name = "BlankLabelRule";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(HouseBillOfLadingLabelReportDataSource);
            // 
            // txtTotalWeight
            // 
            this.txtTotalWeight.CanGrow = false;
            this.txtTotalWeight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalWeight")});
            this.txtTotalWeight.Dpi = 254F;
            this.txtTotalWeight.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.txtTotalWeight.FormattingRules.Add(this.BlankLabelRule);
            this.txtTotalWeight.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 855.0449F);
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.txtTotalWeight.SizeF = new System.Drawing.SizeF(464.6798F, 102.4551F);
            this.txtTotalWeight.StylePriority.UseFont = false;
            this.txtTotalWeight.StylePriority.UseTextAlignment = false;
            this.txtTotalWeight.Text = "txtTotalWeight";
            this.txtTotalWeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // txtOrigin
            // 
            this.txtOrigin.CanGrow = false;
            this.txtOrigin.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Origin")});
            this.txtOrigin.Dpi = 254F;
            this.txtOrigin.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.txtOrigin.FormattingRules.Add(this.BlankLabelRule);
            this.txtOrigin.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 855.045F);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.txtOrigin.SizeF = new System.Drawing.SizeF(470F, 102.455F);
            this.txtOrigin.StylePriority.UseFont = false;
            this.txtOrigin.StylePriority.UseTextAlignment = false;
            this.txtOrigin.Text = "txtOrigin";
            this.txtOrigin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblTotalWeight
            // 
            this.lblTotalWeight.CanGrow = false;
            this.lblTotalWeight.Dpi = 254F;
            this.lblTotalWeight.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTotalWeight.FormattingRules.Add(this.BlankLabelRule);
            this.lblTotalWeight.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 812.5001F);
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.lblTotalWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalWeight.SizeF = new System.Drawing.SizeF(427.0815F, 42.54504F);
            this.lblTotalWeight.StylePriority.UseFont = false;
            this.lblTotalWeight.Text = "Total Weight (Kg)";
            // 
            // lblOrigin
            // 
            this.lblOrigin.CanGrow = false;
            this.lblOrigin.Dpi = 254F;
            this.lblOrigin.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblOrigin.FormattingRules.Add(this.BlankLabelRule);
            this.lblOrigin.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 812.5001F);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblOrigin.SizeF = new System.Drawing.SizeF(340.651F, 42.54504F);
            this.lblOrigin.StylePriority.UseFont = false;
            this.lblOrigin.Text = "Origin";
            // 
            // txtHouseBillOfLadingNo
            // 
            this.txtHouseBillOfLadingNo.CanGrow = false;
            this.txtHouseBillOfLadingNo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseBillOfLadingNumber")});
            this.txtHouseBillOfLadingNo.Dpi = 254F;
            this.txtHouseBillOfLadingNo.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.txtHouseBillOfLadingNo.FormattingRules.Add(this.BlankLabelRule);
            this.txtHouseBillOfLadingNo.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 555.045F);
            this.txtHouseBillOfLadingNo.Name = "txtHouseBillOfLadingNo";
            this.txtHouseBillOfLadingNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.txtHouseBillOfLadingNo.SizeF = new System.Drawing.SizeF(943.4999F, 102.455F);
            this.txtHouseBillOfLadingNo.StylePriority.UseFont = false;
            this.txtHouseBillOfLadingNo.StylePriority.UseTextAlignment = false;
            this.txtHouseBillOfLadingNo.Text = "txtHouseBillOfLadingNo";
            this.txtHouseBillOfLadingNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblBillOfLadingNo
            // 
            this.lblBillOfLadingNo.CanGrow = false;
            this.lblBillOfLadingNo.Dpi = 254F;
            this.lblBillOfLadingNo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblBillOfLadingNo.FormattingRules.Add(this.BlankLabelRule);
            this.lblBillOfLadingNo.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 512.5F);
            this.lblBillOfLadingNo.Name = "lblBillOfLadingNo";
            this.lblBillOfLadingNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBillOfLadingNo.SizeF = new System.Drawing.SizeF(340.651F, 42.54504F);
            this.lblBillOfLadingNo.StylePriority.UseFont = false;
            this.lblBillOfLadingNo.Text = "House Bill Of Lading No.";
            // 
            // xrLine10
            // 
            this.xrLine10.Dpi = 254F;
            this.xrLine10.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine10.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 957.5F);
            this.xrLine10.Name = "xrLine10";
            this.xrLine10.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // txtConsignee
            // 
            this.txtConsignee.CanGrow = false;
            this.txtConsignee.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Consignee")});
            this.txtConsignee.Dpi = 254F;
            this.txtConsignee.Font = new System.Drawing.Font("Arial", 13F);
            this.txtConsignee.FormattingRules.Add(this.BlankLabelRule);
            this.txtConsignee.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 1005.045F);
            this.txtConsignee.Multiline = true;
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.txtConsignee.SizeF = new System.Drawing.SizeF(943.5F, 332.455F);
            this.txtConsignee.StylePriority.UseFont = false;
            this.txtConsignee.StylePriority.UseTextAlignment = false;
            this.txtConsignee.Text = "txtConsignee";
            this.txtConsignee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.txtConsignee.WordWrap = false;
            // 
            // txtTotalPieces
            // 
            this.txtTotalPieces.CanGrow = false;
            this.txtTotalPieces.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalPieces")});
            this.txtTotalPieces.Dpi = 254F;
            this.txtTotalPieces.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.txtTotalPieces.FormattingRules.Add(this.BlankLabelRule);
            this.txtTotalPieces.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 705.0452F);
            this.txtTotalPieces.Name = "txtTotalPieces";
            this.txtTotalPieces.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.txtTotalPieces.SizeF = new System.Drawing.SizeF(464.68F, 102.455F);
            this.txtTotalPieces.StylePriority.UseFont = false;
            this.txtTotalPieces.StylePriority.UseTextAlignment = false;
            this.txtTotalPieces.Text = "txtTotalPieces";
            this.txtTotalPieces.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // txtDestination
            // 
            this.txtDestination.CanGrow = false;
            this.txtDestination.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Destination")});
            this.txtDestination.Dpi = 254F;
            this.txtDestination.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.txtDestination.FormattingRules.Add(this.BlankLabelRule);
            this.txtDestination.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 705.045F);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.txtDestination.SizeF = new System.Drawing.SizeF(470F, 102.455F);
            this.txtDestination.StylePriority.UseFont = false;
            this.txtDestination.StylePriority.UseTextAlignment = false;
            this.txtDestination.Text = "txtDestination";
            this.txtDestination.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblConsignee
            // 
            this.lblConsignee.CanGrow = false;
            this.lblConsignee.Dpi = 254F;
            this.lblConsignee.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblConsignee.FormattingRules.Add(this.BlankLabelRule);
            this.lblConsignee.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 962.5001F);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblConsignee.SizeF = new System.Drawing.SizeF(437.6649F, 42.54498F);
            this.lblConsignee.StylePriority.UseFont = false;
            this.lblConsignee.Text = "Consignee";
            // 
            // lblTotalPieces
            // 
            this.lblTotalPieces.CanGrow = false;
            this.lblTotalPieces.Dpi = 254F;
            this.lblTotalPieces.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTotalPieces.FormattingRules.Add(this.BlankLabelRule);
            this.lblTotalPieces.LocationFloat = new DevExpress.Utils.PointFloat(483.8201F, 662.5001F);
            this.lblTotalPieces.Name = "lblTotalPieces";
            this.lblTotalPieces.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalPieces.SizeF = new System.Drawing.SizeF(427.0815F, 42.54504F);
            this.lblTotalPieces.StylePriority.UseFont = false;
            this.lblTotalPieces.Text = "Total No. of Pieces";
            // 
            // lblDestination
            // 
            this.lblDestination.CanGrow = false;
            this.lblDestination.Dpi = 254F;
            this.lblDestination.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblDestination.FormattingRules.Add(this.BlankLabelRule);
            this.lblDestination.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 662.5F);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblDestination.SizeF = new System.Drawing.SizeF(340.651F, 42.54504F);
            this.lblDestination.StylePriority.UseFont = false;
            this.lblDestination.Text = "Destination";
            // 
            // lblMasterBillOfLading
            // 
            this.lblMasterBillOfLading.CanGrow = false;
            this.lblMasterBillOfLading.Dpi = 254F;
            this.lblMasterBillOfLading.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblMasterBillOfLading.ForeColor = System.Drawing.Color.White;
            this.lblMasterBillOfLading.FormattingRules.Add(this.BlankLabelRule);
            this.lblMasterBillOfLading.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 362.5F);
            this.lblMasterBillOfLading.Name = "lblMasterBillOfLading";
            this.lblMasterBillOfLading.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblMasterBillOfLading.SizeF = new System.Drawing.SizeF(470F, 42.54504F);
            this.lblMasterBillOfLading.StylePriority.UseFont = false;
            this.lblMasterBillOfLading.StylePriority.UseForeColor = false;
            this.lblMasterBillOfLading.Text = "Master Bill of Lading No.";
            // 
            // xrLine9
            // 
            this.xrLine9.Dpi = 254F;
            this.xrLine9.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine9.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine9.LocationFloat = new DevExpress.Utils.PointFloat(475F, 660F);
            this.xrLine9.Name = "xrLine9";
            this.xrLine9.SizeF = new System.Drawing.SizeF(8.82F, 300F);
            // 
            // xrLine8
            // 
            this.xrLine8.Dpi = 254F;
            this.xrLine8.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine8.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 807.5F);
            this.xrLine8.Name = "xrLine8";
            this.xrLine8.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // xrLine7
            // 
            this.xrLine7.Dpi = 254F;
            this.xrLine7.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine7.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 657.5F);
            this.xrLine7.Name = "xrLine7";
            this.xrLine7.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // xrLine6
            // 
            this.xrLine6.Dpi = 254F;
            this.xrLine6.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine6.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 507.5F);
            this.xrLine6.Name = "xrLine6";
            this.xrLine6.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // xrLine5
            // 
            this.xrLine5.Dpi = 254F;
            this.xrLine5.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine5.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 357.5F);
            this.xrLine5.Name = "xrLine5";
            this.xrLine5.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // xrLine4
            // 
            this.xrLine4.Dpi = 254F;
            this.xrLine4.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 57.5F);
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // xrLine3
            // 
            this.xrLine3.Dpi = 254F;
            this.xrLine3.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 1337.5F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // xrLine2
            // 
            this.xrLine2.Dpi = 254F;
            this.xrLine2.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine2.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(948.5F, 60F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(5F, 1280F);
            // 
            // xrLine1
            // 
            this.xrLine1.Dpi = 254F;
            this.xrLine1.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine1.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(5F, 1280F);
            // 
            // txtMasterBillOfLadingNo
            // 
            this.txtMasterBillOfLadingNo.BackColor = System.Drawing.Color.Black;
            this.txtMasterBillOfLadingNo.CanGrow = false;
            this.txtMasterBillOfLadingNo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MasterBillOfLadingNumber")});
            this.txtMasterBillOfLadingNo.Dpi = 254F;
            this.txtMasterBillOfLadingNo.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.txtMasterBillOfLadingNo.ForeColor = System.Drawing.Color.White;
            this.txtMasterBillOfLadingNo.FormattingRules.Add(this.BlankLabelRule);
            this.txtMasterBillOfLadingNo.LocationFloat = new DevExpress.Utils.PointFloat(2.500025F, 357.5F);
            this.txtMasterBillOfLadingNo.Name = "txtMasterBillOfLadingNo";
            this.txtMasterBillOfLadingNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.txtMasterBillOfLadingNo.SizeF = new System.Drawing.SizeF(951F, 155F);
            this.txtMasterBillOfLadingNo.StylePriority.UseBackColor = false;
            this.txtMasterBillOfLadingNo.StylePriority.UseFont = false;
            this.txtMasterBillOfLadingNo.StylePriority.UseForeColor = false;
            this.txtMasterBillOfLadingNo.StylePriority.UseTextAlignment = false;
            this.txtMasterBillOfLadingNo.Text = "txtMasterBillOfLadingNo";
            this.txtMasterBillOfLadingNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 94F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 84F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // HouseBillOfLadingLabelReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.DataSource = this.bindingSource1;
            this.Dpi = 254F;
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.BlankLabelRule});
            this.Margins = new System.Drawing.Printing.Margins(74, 51, 94, 84);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 31.75F;
            this.SnapToGrid = false;
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        /// <summary>
        /// Explicit interface members expose the base preview methods through
        /// IHouseBillOfLadingLabelReport.
        /// </summary>
        void IHouseBillOfLadingLabelReport.ShowPreview()
        {
            base.ShowPreview();
        }

        void IHouseBillOfLadingLabelReport.ClosePreview()
        {
            base.ClosePreview();
        }

        #endregion
    }
}
