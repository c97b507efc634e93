/*
 * Prints a house bill of lading label as a DevExpress report on a custom page 1050 by 1280 tenths
 * of a millimetre. The constructor lays out a single Detail band whose controls are bound by field
 * name to HouseBillOfLadingLabelReportDataSource. SetupReport must be called before previewing: it
 * maps the service label to one data source row and repeats that row once per label to print. A
 * formatting rule hides the bound controls, lines and captions for rows flagged BlankLabel. The
 * interface members forward preview calls and the EndPrint subscription to the underlying report
 * and its printing system.
 */
namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabelReport
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.IO;

    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

    /// <summary>
    /// Represents the report for printing the bill of lading zebra label
    /// </summary>
    public class ZebraHouseBillOfLadingLabelReport : DevExpress.XtraReports.UI.XtraReport, IHouseBillOfLadingLabelReport
    {
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRLine xrLine4;
        private XRLine xrLine3;
        private XRLine xrLine2;
        private XRLine xrLine1;
        private XRLabel txtTotalPieces;
        private XRLabel txtDestination;
        private XRLabel txtMasterBillOfLadingNo;
        private XRLabel lblConsignee;
        private XRLabel lblTotalPieces;
        private XRLabel lblDestination;
        private XRLabel lblMasterBillOfLading;
        private XRLine xrLine9;
        private XRLine xrLine8;
        private XRLine xrLine7;
        private XRLine xrLine6;
        private XRLine xrLine5;
        /// <summary>
        /// Hides every control it is attached to when the row's BlankLabel is true; lblBlankLabel
        /// does not carry it, so a blank row still takes up a Detail band.
        /// </summary>
        private FormattingRule BlankLabelRule;
        private XRLine xrLine10;
        private XRLabel txtConsignee;
        private XRLabel lblBillOfLadingNo;
        private XRLabel txtTotalWeight;
        private XRLabel txtOrigin;
        private XRLabel lblTotalWeight;
        private XRLabel lblOrigin;
        private XRLabel txtHouseBillOfLadingNo;
        private XRPictureBox picImage;
        private XRLabel lblBlankLabel;
        /// <summary>
        /// Typed to the data source class so the bindings and the BlankLabel rule resolve their
        /// field names before SetupReport supplies real rows.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Creates the report and lays out its controls
        /// </summary>
        public ZebraHouseBillOfLadingLabelReport()
        {
            // Sets DataSource to bindingSource1 until SetupReport replaces it.
            InitializeComponent();
        }

        /// <summary>
        /// Semi-constructor, creating an instance for the specified bill of lading label data
        /// </summary>
        /// <param name="houseBillOfLadingLabel">The data to print in the label report</param>
        public void SetupReport(IHouseBillOfLadingLabel houseBillOfLadingLabel)
        {
            //Create a list for the number of times to print the label.
            IList<HouseBillOfLadingLabelReportDataSource> reportDataSource = new List<HouseBillOfLadingLabelReportDataSource>();
            // One row prints one label, so 2 copies of 3 labels gives 6 rows; if either count is
            // zero or negative the loop adds nothing and the list stays empty.
            int numberOfCopies = houseBillOfLadingLabel.NumberOfCopies * houseBillOfLadingLabel.NumberOfLabels;
            HouseBillOfLadingLabelReportDataSource labelReportDataSource = MapBarcodeLabelToDataSource(houseBillOfLadingLabel);
            for (int i = 0; i < numberOfCopies; i++)
            {
                // The same instance is added each time, so all rows share one object and one
                // Bitmap.
                reportDataSource.Add(labelReportDataSource);
            }
            // Replaces the design-time binding source set in InitializeComponent.
            this.DataSource = reportDataSource;
        }

        /// <summary>
        /// This method handles mapping the bill of lading label returned from the service layer to the 
        /// datasource contract that the report uses.
        /// </summary>
        /// <param name="houseBillOfLadingLabel">The service layer bill of lading label.</param>
        /// <returns>The data source row for the report.</returns>
        private HouseBillOfLadingLabelReportDataSource MapBarcodeLabelToDataSource(IHouseBillOfLadingLabel houseBillOfLadingLabel)
        {
            // A null piece count becomes "0" and a null weight "0.0"; the "#.0" format rounds to
            // one decimal with no forced leading digit, so 12.34 shows "12.3" and 0.5 shows ".5".
            // BlankLabel is false, so the blank rule never hides rows built here.
            var houseBillOfLadingLabelReportDataSource =
                new HouseBillOfLadingLabelReportDataSource
                    {
                        Consignee = houseBillOfLadingLabel.Consignee,
                        Destination = houseBillOfLadingLabel.Destination,
                        Origin = houseBillOfLadingLabel.Origin,
                        MasterBillOfLadingNumber = houseBillOfLadingLabel.MasterBillOfLadingNumber,
                        HouseBillOfLadingNumber = houseBillOfLadingLabel.HouseBillOfLadingNumber,
                        TotalPieces = houseBillOfLadingLabel.TotalNumberOfPieces == null ? "0" : houseBillOfLadingLabel.TotalNumberOfPieces.Value.ToString(),
                        BlankLabel = false,
                        Image = this.GetBitmapFromBytes(houseBillOfLadingLabel.LabelImage),
                        TotalWeight = houseBillOfLadingLabel.TotalWeight == null ? "0.0" : houseBillOfLadingLabel.TotalWeight.Value.ToString("#.0"),

                    };

            return houseBillOfLadingLabelReportDataSource;
        }

        /// <summary>
        /// This event is subscribed to by external classes
        /// when the report has finished [printing].
        /// </summary>
        public event EventHandler EndPrint
        {
            add
            {
                // Handlers are attached to the report's PrintingSystem, so they receive that
                // printing system's EndPrint sender and arguments.
                base.PrintingSystem.EndPrint += value;
            }

            remove
            {
                base.PrintingSystem.EndPrint -= value;
            }
        }

        /// <summary>
        /// Clean Up any resources used by the report
        /// </summary>
        /// <param name="disposing">true to release managed resources as well as unmanaged ones</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not components was set, releasing the report's own bands and
            // controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Converts a byte array to a bitmap
        /// </summary>
        /// <param name="houseImage">a byte array representing a picture</param>
        /// <returns>a bitmap image</returns>
        private Bitmap GetBitmapFromBytes(byte[] houseImage)
        {
            // A missing image yields null, which leaves the picture box empty.
            if (houseImage == null || houseImage.Length == 0)
            {
                return null;
            }

            using (var ms = new MemoryStream(houseImage))
            {
                // Copying into a second Bitmap keeps the result usable after the MemoryStream is
                // disposed at the end of the using block, since GDI+ needs a stream-backed
                // Bitmap's stream to stay open. Bytes that are not a valid image make the Bitmap
                // constructor throw, which propagates out of SetupReport.
                return new Bitmap(new Bitmap(ms)); 
            }
        }

        /// <summary>
        /// Creates and lays out the bands and controls of the report
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.lblBlankLabel = new XRLabel();
            this.picImage = new XRPictureBox();
            this.BlankLabelRule = new FormattingRule();
            this.bindingSource1 = new System.Windows.Forms.BindingSource();
            this.txtTotalWeight = new XRLabel();
            this.txtOrigin = new XRLabel();
            this.lblTotalWeight = new XRLabel();
            this.lblOrigin = new XRLabel();
            this.txtHouseBillOfLadingNo = new XRLabel();
            this.lblBillOfLadingNo = new XRLabel();
            this.xrLine10 = new XRLine();
            this.txtConsignee = new XRLabel();
            this.txtTotalPieces = new XRLabel();
            this.txtDestination = new XRLabel();
            this.lblConsignee = new XRLabel();
            this.lblTotalPieces = new XRLabel();
            this.lblDestination = new XRLabel();
            this.lblMasterBillOfLading = new XRLabel();
            this.xrLine9 = new XRLine();
            this.xrLine8 = new XRLine();
            this.xrLine7 = new XRLine();
            this.xrLine6 = new XRLine();
            this.xrLine5 = new XRLine();
            this.xrLine4 = new XRLine();
            this.xrLine3 = new XRLine();
            this.xrLine2 = new XRLine();
            this.xrLine1 = new XRLine();
            this.txtMasterBillOfLadingNo = new XRLabel();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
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
            this.Detail.HeightF = 1257.229F;
            this.Detail.MultiColumn.ColumnSpacing = 67F;
            this.Detail.MultiColumn.Layout = ColumnLayout.AcrossThenDown;
            this.Detail.MultiColumn.Mode = MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.StylePriority.UseTextAlignment = false;
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // lblBlankLabel
            // 
            this.lblBlankLabel.Dpi = 254F;
            this.lblBlankLabel.LocationFloat = new DevExpress.Utils.PointFloat(563.5625F, 903.5001F);
            this.lblBlankLabel.Name = "lblBlankLabel";
            this.lblBlankLabel.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBlankLabel.SizeF = new SizeF(235.4792F, 42.54492F);
            this.lblBlankLabel.Text = " ";
            // 
            // picImage
            // 
            this.picImage.DataBindings.AddRange(new XRBinding[] {
                new XRBinding("Image", null, "Image")});
            this.picImage.Dpi = 254F;
            this.picImage.FormattingRules.Add(this.BlankLabelRule);
            this.picImage.LocationFloat = new DevExpress.Utils.PointFloat(5.000001F, 8.499996F);
            this.picImage.Name = "picImage";
            this.picImage.SizeF = new SizeF(940.9999F, 289.5F);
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
            this.txtTotalWeight.DataBindings.AddRange(new XRBinding[] {
                new XRBinding("Text", null, "TotalWeight")});
            this.txtTotalWeight.Dpi = 254F;
            this.txtTotalWeight.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.txtTotalWeight.FormattingRules.Add(this.BlankLabelRule);
            this.txtTotalWeight.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 796.0449F);
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.txtTotalWeight.SizeF = new SizeF(464.6798F, 102.4551F);
            this.txtTotalWeight.StylePriority.UseFont = false;
            this.txtTotalWeight.StylePriority.UseTextAlignment = false;
            this.txtTotalWeight.Text = "txtTotalWeight";
            this.txtTotalWeight.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // txtOrigin
            // 
            this.txtOrigin.CanGrow = false;
            this.txtOrigin.DataBindings.AddRange(new XRBinding[] {
                new XRBinding("Text", null, "Origin")});
            this.txtOrigin.Dpi = 254F;
            this.txtOrigin.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.txtOrigin.FormattingRules.Add(this.BlankLabelRule);
            this.txtOrigin.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 796.045F);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.txtOrigin.SizeF = new SizeF(470F, 102.455F);
            this.txtOrigin.StylePriority.UseFont = false;
            this.txtOrigin.StylePriority.UseTextAlignment = false;
            this.txtOrigin.Text = "txtOrigin";
            this.txtOrigin.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // lblTotalWeight
            // 
            this.lblTotalWeight.CanGrow = false;
            this.lblTotalWeight.Dpi = 254F;
            this.lblTotalWeight.Font = new Font("Arial", 9.75F);
            this.lblTotalWeight.FormattingRules.Add(this.BlankLabelRule);
            this.lblTotalWeight.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 753.5001F);
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.lblTotalWeight.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalWeight.SizeF = new SizeF(427.0815F, 42.54504F);
            this.lblTotalWeight.StylePriority.UseFont = false;
            this.lblTotalWeight.Text = "Total Weight (Kg)";
            // 
            // lblOrigin
            // 
            this.lblOrigin.CanGrow = false;
            this.lblOrigin.Dpi = 254F;
            this.lblOrigin.Font = new Font("Arial", 9.75F);
            this.lblOrigin.FormattingRules.Add(this.BlankLabelRule);
            this.lblOrigin.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 753.5001F);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lblOrigin.SizeF = new SizeF(340.651F, 42.54504F);
            this.lblOrigin.StylePriority.UseFont = false;
            this.lblOrigin.Text = "Origin";
            // 
            // txtHouseBillOfLadingNo
            // 
            this.txtHouseBillOfLadingNo.CanGrow = false;
            this.txtHouseBillOfLadingNo.DataBindings.AddRange(new XRBinding[] {
                new XRBinding("Text", null, "HouseBillOfLadingNumber")});
            this.txtHouseBillOfLadingNo.Dpi = 254F;
            this.txtHouseBillOfLadingNo.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.txtHouseBillOfLadingNo.FormattingRules.Add(this.BlankLabelRule);
            this.txtHouseBillOfLadingNo.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 496.045F);
            this.txtHouseBillOfLadingNo.Name = "txtHouseBillOfLadingNo";
            this.txtHouseBillOfLadingNo.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.txtHouseBillOfLadingNo.SizeF = new SizeF(943.4999F, 102.455F);
            this.txtHouseBillOfLadingNo.StylePriority.UseFont = false;
            this.txtHouseBillOfLadingNo.StylePriority.UseTextAlignment = false;
            this.txtHouseBillOfLadingNo.Text = "txtHouseBillOfLadingNo";
            this.txtHouseBillOfLadingNo.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // lblBillOfLadingNo
            // 
            this.lblBillOfLadingNo.CanGrow = false;
            this.lblBillOfLadingNo.Dpi = 254F;
            this.lblBillOfLadingNo.Font = new Font("Arial", 9.75F);
            this.lblBillOfLadingNo.FormattingRules.Add(this.BlankLabelRule);
            this.lblBillOfLadingNo.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 453.5F);
            this.lblBillOfLadingNo.Name = "lblBillOfLadingNo";
            this.lblBillOfLadingNo.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBillOfLadingNo.SizeF = new SizeF(340.651F, 42.54504F);
            this.lblBillOfLadingNo.StylePriority.UseFont = false;
            this.lblBillOfLadingNo.Text = "House Bill Of Lading No.";
            // 
            // xrLine10
            // 
            this.xrLine10.Dpi = 254F;
            this.xrLine10.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine10.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 898.5F);
            this.xrLine10.Name = "xrLine10";
            this.xrLine10.SizeF = new SizeF(948.5F, 5F);
            // 
            // txtConsignee
            // 
            this.txtConsignee.CanGrow = false;
            this.txtConsignee.DataBindings.AddRange(new XRBinding[] {
                new XRBinding("Text", null, "Consignee")});
            this.txtConsignee.Dpi = 254F;
            this.txtConsignee.Font = new Font("Arial", 13F);
            this.txtConsignee.FormattingRules.Add(this.BlankLabelRule);
            this.txtConsignee.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 946.045F);
            this.txtConsignee.Multiline = true;
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.txtConsignee.SizeF = new SizeF(943.5F, 310F);
            this.txtConsignee.StylePriority.UseFont = false;
            this.txtConsignee.StylePriority.UseTextAlignment = false;
            this.txtConsignee.Text = "txtConsignee";
            this.txtConsignee.TextAlignment = TextAlignment.TopLeft;
            this.txtConsignee.WordWrap = false;
            // 
            // txtTotalPieces
            // 
            this.txtTotalPieces.CanGrow = false;
            this.txtTotalPieces.DataBindings.AddRange(new XRBinding[] {
                new XRBinding("Text", null, "TotalPieces")});
            this.txtTotalPieces.Dpi = 254F;
            this.txtTotalPieces.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.txtTotalPieces.FormattingRules.Add(this.BlankLabelRule);
            this.txtTotalPieces.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 646.0452F);
            this.txtTotalPieces.Name = "txtTotalPieces";
            this.txtTotalPieces.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.txtTotalPieces.SizeF = new SizeF(464.68F, 102.455F);
            this.txtTotalPieces.StylePriority.UseFont = false;
            this.txtTotalPieces.StylePriority.UseTextAlignment = false;
            this.txtTotalPieces.Text = "txtTotalPieces";
            this.txtTotalPieces.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // txtDestination
            // 
            this.txtDestination.CanGrow = false;
            this.txtDestination.DataBindings.AddRange(new XRBinding[] {
                new XRBinding("Text", null, "Destination")});
            this.txtDestination.Dpi = 254F;
            this.txtDestination.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.txtDestination.FormattingRules.Add(this.BlankLabelRule);
            this.txtDestination.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 646.045F);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.txtDestination.SizeF = new SizeF(470F, 102.455F);
            this.txtDestination.StylePriority.UseFont = false;
            this.txtDestination.StylePriority.UseTextAlignment = false;
            this.txtDestination.Text = "txtDestination";
            this.txtDestination.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // lblConsignee
            // 
            this.lblConsignee.CanGrow = false;
            this.lblConsignee.Dpi = 254F;
            this.lblConsignee.Font = new Font("Arial", 9.75F);
            this.lblConsignee.FormattingRules.Add(this.BlankLabelRule);
            this.lblConsignee.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 903.5001F);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lblConsignee.SizeF = new SizeF(437.6649F, 42.54498F);
            this.lblConsignee.StylePriority.UseFont = false;
            this.lblConsignee.Text = "Consignee";
            // 
            // lblTotalPieces
            // 
            this.lblTotalPieces.CanGrow = false;
            this.lblTotalPieces.Dpi = 254F;
            this.lblTotalPieces.Font = new Font("Arial", 9.75F);
            this.lblTotalPieces.FormattingRules.Add(this.BlankLabelRule);
            this.lblTotalPieces.LocationFloat = new DevExpress.Utils.PointFloat(483.8201F, 603.5001F);
            this.lblTotalPieces.Name = "lblTotalPieces";
            this.lblTotalPieces.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalPieces.SizeF = new SizeF(427.0815F, 42.54504F);
            this.lblTotalPieces.StylePriority.UseFont = false;
            this.lblTotalPieces.Text = "Total No. of Pieces";
            // 
            // lblDestination
            // 
            this.lblDestination.CanGrow = false;
            this.lblDestination.Dpi = 254F;
            this.lblDestination.Font = new Font("Arial", 9.75F);
            this.lblDestination.FormattingRules.Add(this.BlankLabelRule);
            this.lblDestination.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 603.5F);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lblDestination.SizeF = new SizeF(340.651F, 42.54504F);
            this.lblDestination.StylePriority.UseFont = false;
            this.lblDestination.Text = "Destination";
            // 
            // lblMasterBillOfLading
            // 
            this.lblMasterBillOfLading.CanGrow = false;
            this.lblMasterBillOfLading.Dpi = 254F;
            this.lblMasterBillOfLading.Font = new Font("Arial", 9.75F);
            this.lblMasterBillOfLading.ForeColor = Color.White;
            this.lblMasterBillOfLading.FormattingRules.Add(this.BlankLabelRule);
            this.lblMasterBillOfLading.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 303.5F);
            this.lblMasterBillOfLading.Name = "lblMasterBillOfLading";
            this.lblMasterBillOfLading.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lblMasterBillOfLading.SizeF = new SizeF(470F, 42.54504F);
            this.lblMasterBillOfLading.StylePriority.UseFont = false;
            this.lblMasterBillOfLading.StylePriority.UseForeColor = false;
            this.lblMasterBillOfLading.Text = "Master Bill of Lading No.";
            // 
            // xrLine9
            // 
            this.xrLine9.Dpi = 254F;
            this.xrLine9.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine9.LineDirection = LineDirection.Vertical;
            this.xrLine9.LocationFloat = new DevExpress.Utils.PointFloat(475F, 601F);
            this.xrLine9.Name = "xrLine9";
            this.xrLine9.SizeF = new SizeF(8.82F, 300F);
            // 
            // xrLine8
            // 
            this.xrLine8.Dpi = 254F;
            this.xrLine8.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine8.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 748.5F);
            this.xrLine8.Name = "xrLine8";
            this.xrLine8.SizeF = new SizeF(948.5F, 5F);
            // 
            // xrLine7
            // 
            this.xrLine7.Dpi = 254F;
            this.xrLine7.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine7.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 598.5F);
            this.xrLine7.Name = "xrLine7";
            this.xrLine7.SizeF = new SizeF(948.5F, 5F);
            // 
            // xrLine6
            // 
            this.xrLine6.Dpi = 254F;
            this.xrLine6.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine6.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 448.5F);
            this.xrLine6.Name = "xrLine6";
            this.xrLine6.SizeF = new SizeF(948.5F, 5F);
            // 
            // xrLine5
            // 
            this.xrLine5.Dpi = 254F;
            this.xrLine5.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine5.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 298.5F);
            this.xrLine5.Name = "xrLine5";
            this.xrLine5.SizeF = new SizeF(948.5F, 5F);
            // 
            // xrLine4
            // 
            this.xrLine4.Dpi = 254F;
            this.xrLine4.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 3.5F);
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.SizeF = new SizeF(948.5F, 5F);
            // 
            // xrLine3
            // 
            this.xrLine3.Dpi = 254F;
            this.xrLine3.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1242F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new SizeF(948.5F, 13.22913F);
            // 
            // xrLine2
            // 
            this.xrLine2.Dpi = 254F;
            this.xrLine2.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine2.LineDirection = LineDirection.Vertical;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(948.5F, 3F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new SizeF(5F, 1245F);
            // 
            // xrLine1
            // 
            this.xrLine1.Dpi = 254F;
            this.xrLine1.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine1.LineDirection = LineDirection.Vertical;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new SizeF(5F, 1245F);
            // 
            // txtMasterBillOfLadingNo
            // 
            this.txtMasterBillOfLadingNo.BackColor = Color.Black;
            this.txtMasterBillOfLadingNo.CanGrow = false;
            this.txtMasterBillOfLadingNo.DataBindings.AddRange(new XRBinding[] {
                new XRBinding("Text", null, "MasterBillOfLadingNumber")});
            this.txtMasterBillOfLadingNo.Dpi = 254F;
            this.txtMasterBillOfLadingNo.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.txtMasterBillOfLadingNo.ForeColor = Color.White;
            this.txtMasterBillOfLadingNo.FormattingRules.Add(this.BlankLabelRule);
            this.txtMasterBillOfLadingNo.LocationFloat = new DevExpress.Utils.PointFloat(2.500025F, 298.5F);
            this.txtMasterBillOfLadingNo.Name = "txtMasterBillOfLadingNo";
            this.txtMasterBillOfLadingNo.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.txtMasterBillOfLadingNo.SizeF = new SizeF(951F, 155F);
            this.txtMasterBillOfLadingNo.StylePriority.UseBackColor = false;
            this.txtMasterBillOfLadingNo.StylePriority.UseFont = false;
            this.txtMasterBillOfLadingNo.StylePriority.UseForeColor = false;
            this.txtMasterBillOfLadingNo.StylePriority.UseTextAlignment = false;
            this.txtMasterBillOfLadingNo.Text = "txtMasterBillOfLadingNo";
            this.txtMasterBillOfLadingNo.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // ZebraHouseBillOfLadingLabelReport
            // 
            this.Bands.AddRange(new Band[] {
                this.Detail,
                this.TopMargin,
                this.BottomMargin});
            this.DataSource = this.bindingSource1;
            this.Dpi = 254F;
            this.FormattingRuleSheet.AddRange(new FormattingRule[] {
                this.BlankLabelRule});
            this.Margins = new System.Drawing.Printing.Margins(36, 0, 20, 0);
            this.PageHeight = 1280;
            this.PageWidth = 1050;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 31.75F;
            this.SnapToGrid = false;
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #region IHouseBillOfLadingLabelReport Members

        /// <summary>
        /// Explicit implementations are reachable only through the interface, so this.ShowPreview
        /// calls the report's own method rather than recursing.
        /// </summary>
        void IHouseBillOfLadingLabelReport.ShowPreview()
        {
            this.ShowPreview();
        }

        /// <summary>
        /// Forwards to the report's own ClosePreview in the same way.
        /// </summary>
        void IHouseBillOfLadingLabelReport.ClosePreview()
        {
            this.ClosePreview();
        }
        #endregion
    }
}
