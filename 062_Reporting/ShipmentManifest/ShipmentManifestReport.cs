/*
 * Lays out a printable A4 landscape shipment manifest and binds its fields to a typed data source.
 * The page header shows a stretched header image, the status and the master air waybill number.
 * The outer group header shows shipper, consignee, airports, flight and totals. The inner group
 * header repeats a shaded caption row on every page. Each detail row prints one house waybill, and
 * the footer carries printed-by, date printed, a signature line and "Page {0} of {1}".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

namespace CYRETIX.Sequoia.Reporting.Reports.ShipmentManifest {
    /// <summary>
    /// All positions and sizes are in tenths of a millimetre (Dpi 254). The printable width is 2969
    /// minus margins 51 and 79, which is 2839, so the 2836.5-wide tables just fit.
    /// </summary>
    public class ShipmentManifestReport : DevExpress.XtraReports.UI.XtraReport {

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel lblMasterAirWaybillNumberCaption;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRLabel lblManifestStatus;
        private DevExpress.XtraReports.UI.XRLabel lblAirWaybillMaster;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRPictureBox picHeaderImage;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        /// <summary>
        /// Level 1 puts this band outside GroupHeader2, so the shipment summary prints above the
        /// column captions.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLine xrLine6;
        private DevExpress.XtraReports.UI.XRLine xrLine5;
        /// <summary>
        /// RepeatEveryPage reprints the caption row on each page that continues the house waybill
        /// list.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.XRLine xrLine13;
        private DevExpress.XtraReports.UI.XRLine xrLine12;
        private DevExpress.XtraReports.UI.XRLine xrLine11;
        private DevExpress.XtraReports.UI.XRLine xrLine10;
        private DevExpress.XtraReports.UI.XRLine xrLine9;
        private DevExpress.XtraReports.UI.XRLine xrLine8;
        private DevExpress.XtraReports.UI.XRLine xrLine7;
        private DevExpress.XtraReports.UI.XRLabel lblNumberOfHouseAwbs;
        private DevExpress.XtraReports.UI.XRLabel lblTotalGrossWeight;
        private DevExpress.XtraReports.UI.XRLabel lblFlightDate;
        private DevExpress.XtraReports.UI.XRLabel lblAirportOfDestination;
        private DevExpress.XtraReports.UI.XRLabel lblTotalNumberOfPieces;
        private DevExpress.XtraReports.UI.XRLabel lblFlightNumber;
        private DevExpress.XtraReports.UI.XRLabel lblNumberOfHouseAwbsCaption;
        private DevExpress.XtraReports.UI.XRLabel lblGrossWeightCaption;
        private DevExpress.XtraReports.UI.XRLabel lblFlightDateCaption;
        private DevExpress.XtraReports.UI.XRLabel lvlAirportOfDestCaption;
        private DevExpress.XtraReports.UI.XRLabel lblNopCaption;
        private DevExpress.XtraReports.UI.XRLabel lblFlightNumberCaption;
        private DevExpress.XtraReports.UI.XRLine xrLine15;
        private DevExpress.XtraReports.UI.XRLine xrLine14;
        private DevExpress.XtraReports.UI.XRLabel lblAirportOfOriginCaption;
        private DevExpress.XtraReports.UI.XRLabel lblAirportOfOrigin;
        /// <summary>
        /// Cell weights here must match xrTable2's weight for weight, or captions drift off their
        /// columns. For example, 0.5084 of a weight sum of about 4.578 gives the first column about
        /// 315 of 2836.5.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        /// <summary>
        /// Cells shrink when their field is empty, and only shipper and consignee wrap onto several
        /// lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell lblHouseAirWaybillNr;
        private DevExpress.XtraReports.UI.XRTableCell lblDest;
        private DevExpress.XtraReports.UI.XRTableCell lblHouseShipper;
        private DevExpress.XtraReports.UI.XRTableCell lblHouseConsignee;
        private DevExpress.XtraReports.UI.XRTableCell lblPieces;
        private DevExpress.XtraReports.UI.XRTableCell lblWeight;
        private DevExpress.XtraReports.UI.XRTableCell lblDecription;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLine lneSignatureLine;
        private DevExpress.XtraReports.UI.XRLabel lblSignatureCaption;
        private DevExpress.XtraReports.UI.XRLabel lblDatePrintedCaption;
        private DevExpress.XtraReports.UI.XRLabel lblPrintedByCaption;
        private DevExpress.XtraReports.UI.XRPageInfo lblPageNumber;
        private DevExpress.XtraReports.UI.XRLabel lblPrintedBy;
        private DevExpress.XtraReports.UI.XRLabel lblPrintedOn;
        private DevExpress.XtraReports.UI.XRLabel lblConsigneeCaption;
        private DevExpress.XtraReports.UI.XRLabel lblShipperCaption;
        /// <summary>
        /// Typed only by ShipmentManifestReportDataSource, so the binding paths such as
        /// "HouseWeight" and "Status" must match members of that type.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRLabel lblConsignee;
        private DevExpress.XtraReports.UI.XRLabel lblShipper;

        /// <summary>
        /// Without InitializeComponent the report has no bands, bindings or page setup.
        /// </summary>
        public ShipmentManifestReport() {
            InitializeComponent();
        }

        #region Designer generated code

        /// <summary>
        /// The BeginInit and EndInit calls bracket every property assignment, so the tables,
        /// binding source and report apply their settings as one batch. The footer controls name
        /// print handlers that are found in the script text loaded from resources at the end.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShipmentManifestReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblHouseAirWaybillNr = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblDest = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblHouseShipper = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblHouseConsignee = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblPieces = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblWeight = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblDecription = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lblMasterAirWaybillNumberCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.lblManifestStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAirWaybillMaster = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.picHeaderImage = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblConsignee = new DevExpress.XtraReports.UI.XRLabel();
            this.lblShipper = new DevExpress.XtraReports.UI.XRLabel();
            this.lblConsigneeCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblShipperCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNumberOfHouseAwbs = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalGrossWeight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlightDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAirportOfDestination = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalNumberOfPieces = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlightNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNumberOfHouseAwbsCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGrossWeightCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlightDateCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lvlAirportOfDestCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNopCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlightNumberCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine15 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine14 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine13 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine12 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine11 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine10 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine9 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine8 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine7 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine6 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine5 = new DevExpress.XtraReports.UI.XRLine();
            this.lblAirportOfOriginCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAirportOfOrigin = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.lblPrintedOn = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPrintedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.lneSignatureLine = new DevExpress.XtraReports.UI.XRLine();
            this.lblSignatureCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDatePrintedCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPrintedByCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPageNumber = new DevExpress.XtraReports.UI.XRPageInfo();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 255.1875F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable2.Dpi = 254F;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(2836.5F, 255.1875F);
            this.xrTable2.StylePriority.UseBorders = false;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblHouseAirWaybillNr,
            this.lblDest,
            this.lblHouseShipper,
            this.lblHouseConsignee,
            this.lblPieces,
            this.lblWeight,
            this.lblDecription});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1;
            // 
            // lblHouseAirWaybillNr
            // 
            this.lblHouseAirWaybillNr.CanShrink = true;
            this.lblHouseAirWaybillNr.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseAirWaybillNumber")});
            this.lblHouseAirWaybillNr.Dpi = 254F;
            this.lblHouseAirWaybillNr.Font = new System.Drawing.Font("Arial", 10F);
            this.lblHouseAirWaybillNr.Name = "lblHouseAirWaybillNr";
            this.lblHouseAirWaybillNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.lblHouseAirWaybillNr.StylePriority.UseFont = false;
            this.lblHouseAirWaybillNr.StylePriority.UsePadding = false;
            this.lblHouseAirWaybillNr.StylePriority.UseTextAlignment = false;
            this.lblHouseAirWaybillNr.Text = "lblHouseAirWaybillNr";
            this.lblHouseAirWaybillNr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblHouseAirWaybillNr.Weight = 0.508373395429939;
            // 
            // lblDest
            // 
            this.lblDest.CanShrink = true;
            this.lblDest.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseDestination")});
            this.lblDest.Dpi = 254F;
            this.lblDest.Font = new System.Drawing.Font("Arial", 10F);
            this.lblDest.Name = "lblDest";
            this.lblDest.StylePriority.UseFont = false;
            this.lblDest.StylePriority.UseTextAlignment = false;
            this.lblDest.Text = "lblDest";
            this.lblDest.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.lblDest.Weight = 0.19366606248481355;
            // 
            // lblHouseShipper
            // 
            this.lblHouseShipper.CanShrink = true;
            this.lblHouseShipper.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseShipper")});
            this.lblHouseShipper.Dpi = 254F;
            this.lblHouseShipper.Font = new System.Drawing.Font("Arial", 10F);
            this.lblHouseShipper.Multiline = true;
            this.lblHouseShipper.Name = "lblHouseShipper";
            this.lblHouseShipper.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.lblHouseShipper.StylePriority.UseFont = false;
            this.lblHouseShipper.StylePriority.UsePadding = false;
            this.lblHouseShipper.StylePriority.UseTextAlignment = false;
            this.lblHouseShipper.Text = "lblHouseShipper";
            this.lblHouseShipper.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblHouseShipper.Weight = 1.129718730540551;
            // 
            // lblHouseConsignee
            // 
            this.lblHouseConsignee.CanShrink = true;
            this.lblHouseConsignee.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseConsignee")});
            this.lblHouseConsignee.Dpi = 254F;
            this.lblHouseConsignee.Font = new System.Drawing.Font("Arial", 10F);
            this.lblHouseConsignee.Multiline = true;
            this.lblHouseConsignee.Name = "lblHouseConsignee";
            this.lblHouseConsignee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.lblHouseConsignee.StylePriority.UseFont = false;
            this.lblHouseConsignee.StylePriority.UsePadding = false;
            this.lblHouseConsignee.StylePriority.UseTextAlignment = false;
            this.lblHouseConsignee.Text = "lblHouseConsignee";
            this.lblHouseConsignee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblHouseConsignee.Weight = 1.1297186880204237;
            // 
            // lblPieces
            // 
            this.lblPieces.CanShrink = true;
            this.lblPieces.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HousePieces")});
            this.lblPieces.Dpi = 254F;
            this.lblPieces.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPieces.Name = "lblPieces";
            this.lblPieces.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 254F);
            this.lblPieces.StylePriority.UseFont = false;
            this.lblPieces.StylePriority.UsePadding = false;
            this.lblPieces.StylePriority.UseTextAlignment = false;
            this.lblPieces.Text = "lblPieces";
            this.lblPieces.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lblPieces.Weight = 0.19366607595402408;
            // 
            // lblWeight
            // 
            this.lblWeight.CanShrink = true;
            this.lblWeight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseWeight")});
            this.lblWeight.Dpi = 254F;
            this.lblWeight.Font = new System.Drawing.Font("Arial", 10F);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 254F);
            this.lblWeight.StylePriority.UseFont = false;
            this.lblWeight.StylePriority.UsePadding = false;
            this.lblWeight.StylePriority.UseTextAlignment = false;
            this.lblWeight.Text = "lblWeight";
            this.lblWeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lblWeight.Weight = 0.22594372053095202;
            // 
            // lblDecription
            // 
            this.lblDecription.CanShrink = true;
            this.lblDecription.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseDescription")});
            this.lblDecription.Dpi = 254F;
            this.lblDecription.Font = new System.Drawing.Font("Arial", 10F);
            this.lblDecription.Name = "lblDecription";
            this.lblDecription.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.lblDecription.StylePriority.UseFont = false;
            this.lblDecription.StylePriority.UsePadding = false;
            this.lblDecription.StylePriority.UseTextAlignment = false;
            this.lblDecription.Text = "lblDecription";
            this.lblDecription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblDecription.Weight = 1.196694652436589;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 79F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 79F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblMasterAirWaybillNumberCaption,
            this.xrLine4,
            this.lblManifestStatus,
            this.lblAirWaybillMaster,
            this.xrLine1,
            this.picHeaderImage,
            this.xrLine3,
            this.xrLine2});
            this.PageHeader.Dpi = 254F;
            this.PageHeader.HeightF = 325F;
            this.PageHeader.Name = "PageHeader";
            // 
            // lblMasterAirWaybillNumberCaption
            // 
            this.lblMasterAirWaybillNumberCaption.Dpi = 254F;
            this.lblMasterAirWaybillNumberCaption.Font = new System.Drawing.Font("Arial", 6F);
            this.lblMasterAirWaybillNumberCaption.LocationFloat = new DevExpress.Utils.PointFloat(1839F, 225F);
            this.lblMasterAirWaybillNumberCaption.Name = "lblMasterAirWaybillNumberCaption";
            this.lblMasterAirWaybillNumberCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblMasterAirWaybillNumberCaption.SizeF = new System.Drawing.SizeF(290.8682F, 69.99997F);
            this.lblMasterAirWaybillNumberCaption.StylePriority.UseFont = false;
            this.lblMasterAirWaybillNumberCaption.StylePriority.UseTextAlignment = false;
            this.lblMasterAirWaybillNumberCaption.Text = "Master Air Waybill Number";
            this.lblMasterAirWaybillNumberCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblMasterAirWaybillNumberCaption.WordWrap = false;
            // 
            // xrLine4
            // 
            this.xrLine4.Dpi = 254F;
            this.xrLine4.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(1834F, 222.5F);
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.SizeF = new System.Drawing.SizeF(5F, 75F);
            // 
            // lblManifestStatus
            // 
            this.lblManifestStatus.CanGrow = false;
            this.lblManifestStatus.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Status")});
            this.lblManifestStatus.Dpi = 254F;
            this.lblManifestStatus.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManifestStatus.LocationFloat = new DevExpress.Utils.PointFloat(1937.945F, 0F);
            this.lblManifestStatus.Multiline = true;
            this.lblManifestStatus.Name = "lblManifestStatus";
            this.lblManifestStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblManifestStatus.SizeF = new System.Drawing.SizeF(896.0554F, 58.42F);
            this.lblManifestStatus.StylePriority.UseFont = false;
            this.lblManifestStatus.StylePriority.UseTextAlignment = false;
            this.lblManifestStatus.Text = "lblManifestStatus";
            this.lblManifestStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblAirWaybillMaster
            // 
            this.lblAirWaybillMaster.CanGrow = false;
            this.lblAirWaybillMaster.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MasterAirWaybillNumber")});
            this.lblAirWaybillMaster.Dpi = 254F;
            this.lblAirWaybillMaster.Font = new System.Drawing.Font("Arial", 14F);
            this.lblAirWaybillMaster.LocationFloat = new DevExpress.Utils.PointFloat(2129.868F, 225F);
            this.lblAirWaybillMaster.Name = "lblAirWaybillMaster";
            this.lblAirWaybillMaster.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAirWaybillMaster.SizeF = new System.Drawing.SizeF(704.1318F, 69.99995F);
            this.lblAirWaybillMaster.StylePriority.UseFont = false;
            this.lblAirWaybillMaster.StylePriority.UseTextAlignment = false;
            this.lblAirWaybillMaster.Text = "lblAirWaybillMaster";
            this.lblAirWaybillMaster.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLine1
            // 
            this.xrLine1.Dpi = 254F;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(1836.5F, 295F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(1000F, 5F);
            // 
            // picHeaderImage
            // 
            this.picHeaderImage.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "HeaderImage")});
            this.picHeaderImage.Dpi = 254F;
            this.picHeaderImage.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.picHeaderImage.Name = "picHeaderImage";
            this.picHeaderImage.SizeF = new System.Drawing.SizeF(1800F, 300F);
            this.picHeaderImage.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrLine3
            // 
            this.xrLine3.Dpi = 254F;
            this.xrLine3.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(2834F, 222.5F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(5F, 75F);
            // 
            // xrLine2
            // 
            this.xrLine2.Dpi = 254F;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(1836.5F, 220F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(1000F, 5F);
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblConsignee,
            this.lblShipper,
            this.lblConsigneeCaption,
            this.lblShipperCaption,
            this.lblNumberOfHouseAwbs,
            this.lblTotalGrossWeight,
            this.lblFlightDate,
            this.lblAirportOfDestination,
            this.lblTotalNumberOfPieces,
            this.lblFlightNumber,
            this.lblNumberOfHouseAwbsCaption,
            this.lblGrossWeightCaption,
            this.lblFlightDateCaption,
            this.lvlAirportOfDestCaption,
            this.lblNopCaption,
            this.lblFlightNumberCaption,
            this.xrLine15,
            this.xrLine14,
            this.xrLine13,
            this.xrLine12,
            this.xrLine11,
            this.xrLine10,
            this.xrLine9,
            this.xrLine8,
            this.xrLine7,
            this.xrLine6,
            this.xrLine5,
            this.lblAirportOfOriginCaption,
            this.lblAirportOfOrigin});
            this.GroupHeader1.Dpi = 254F;
            this.GroupHeader1.HeightF = 265F;
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // lblConsignee
            // 
            this.lblConsignee.CanGrow = false;
            this.lblConsignee.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Consignee")});
            this.lblConsignee.Dpi = 254F;
            this.lblConsignee.Font = new System.Drawing.Font("Arial", 10F);
            this.lblConsignee.LocationFloat = new DevExpress.Utils.PointFloat(925.0001F, 37.97224F);
            this.lblConsignee.Multiline = true;
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblConsignee.SizeF = new System.Drawing.SizeF(908.9997F, 202.0278F);
            this.lblConsignee.StylePriority.UseFont = false;
            this.lblConsignee.StylePriority.UseTextAlignment = false;
            this.lblConsignee.Text = "lblConsignee";
            this.lblConsignee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblShipper
            // 
            this.lblShipper.CanGrow = false;
            this.lblShipper.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Shipper")});
            this.lblShipper.Dpi = 254F;
            this.lblShipper.Font = new System.Drawing.Font("Arial", 10F);
            this.lblShipper.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 37.97224F);
            this.lblShipper.Multiline = true;
            this.lblShipper.Name = "lblShipper";
            this.lblShipper.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblShipper.SizeF = new System.Drawing.SizeF(914.9999F, 202.0278F);
            this.lblShipper.StylePriority.UseFont = false;
            this.lblShipper.StylePriority.UseTextAlignment = false;
            this.lblShipper.Text = "lblShipper";
            this.lblShipper.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblConsigneeCaption
            // 
            this.lblConsigneeCaption.CanGrow = false;
            this.lblConsigneeCaption.Dpi = 254F;
            this.lblConsigneeCaption.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsigneeCaption.LocationFloat = new DevExpress.Utils.PointFloat(924.9999F, 5.000018F);
            this.lblConsigneeCaption.Name = "lblConsigneeCaption";
            this.lblConsigneeCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblConsigneeCaption.SizeF = new System.Drawing.SizeF(908.9998F, 32.97222F);
            this.lblConsigneeCaption.StylePriority.UseFont = false;
            this.lblConsigneeCaption.StylePriority.UseTextAlignment = false;
            this.lblConsigneeCaption.Text = "Consignee\'s Name and Address";
            this.lblConsigneeCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblConsigneeCaption.WordWrap = false;
            // 
            // lblShipperCaption
            // 
            this.lblShipperCaption.CanGrow = false;
            this.lblShipperCaption.Dpi = 254F;
            this.lblShipperCaption.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShipperCaption.LocationFloat = new DevExpress.Utils.PointFloat(5.000125F, 5.000018F);
            this.lblShipperCaption.Name = "lblShipperCaption";
            this.lblShipperCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblShipperCaption.SizeF = new System.Drawing.SizeF(914.9998F, 32.97222F);
            this.lblShipperCaption.StylePriority.UseFont = false;
            this.lblShipperCaption.StylePriority.UseTextAlignment = false;
            this.lblShipperCaption.Text = "Shipper\'s Name and Address";
            this.lblShipperCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblShipperCaption.WordWrap = false;
            // 
            // lblNumberOfHouseAwbs
            // 
            this.lblNumberOfHouseAwbs.CanGrow = false;
            this.lblNumberOfHouseAwbs.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "NumberOfHouseAirWaybills")});
            this.lblNumberOfHouseAwbs.Dpi = 254F;
            this.lblNumberOfHouseAwbs.Font = new System.Drawing.Font("Arial", 10F);
            this.lblNumberOfHouseAwbs.LocationFloat = new DevExpress.Utils.PointFloat(2591.504F, 185.0001F);
            this.lblNumberOfHouseAwbs.Name = "lblNumberOfHouseAwbs";
            this.lblNumberOfHouseAwbs.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblNumberOfHouseAwbs.SizeF = new System.Drawing.SizeF(242.4963F, 54.99997F);
            this.lblNumberOfHouseAwbs.StylePriority.UseFont = false;
            this.lblNumberOfHouseAwbs.StylePriority.UseTextAlignment = false;
            this.lblNumberOfHouseAwbs.Text = "lblNumberOfHouseAwbs";
            this.lblNumberOfHouseAwbs.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblTotalGrossWeight
            // 
            this.lblTotalGrossWeight.CanGrow = false;
            this.lblTotalGrossWeight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalGrossWeight")});
            this.lblTotalGrossWeight.Dpi = 254F;
            this.lblTotalGrossWeight.Font = new System.Drawing.Font("Arial", 10F);
            this.lblTotalGrossWeight.LocationFloat = new DevExpress.Utils.PointFloat(2591.503F, 125F);
            this.lblTotalGrossWeight.Name = "lblTotalGrossWeight";
            this.lblTotalGrossWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalGrossWeight.SizeF = new System.Drawing.SizeF(242.4963F, 54.99997F);
            this.lblTotalGrossWeight.StylePriority.UseFont = false;
            this.lblTotalGrossWeight.StylePriority.UseTextAlignment = false;
            this.lblTotalGrossWeight.Text = "lblTotalGrossWeight";
            this.lblTotalGrossWeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblFlightDate
            // 
            this.lblFlightDate.CanGrow = false;
            this.lblFlightDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "FlightDate")});
            this.lblFlightDate.Dpi = 254F;
            this.lblFlightDate.Font = new System.Drawing.Font("Arial", 10F);
            this.lblFlightDate.LocationFloat = new DevExpress.Utils.PointFloat(2591.504F, 65.00002F);
            this.lblFlightDate.Name = "lblFlightDate";
            this.lblFlightDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblFlightDate.SizeF = new System.Drawing.SizeF(242.4963F, 54.99997F);
            this.lblFlightDate.StylePriority.UseFont = false;
            this.lblFlightDate.StylePriority.UseTextAlignment = false;
            this.lblFlightDate.Text = "lblFlightDate";
            this.lblFlightDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblAirportOfDestination
            // 
            this.lblAirportOfDestination.CanGrow = false;
            this.lblAirportOfDestination.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AirportOfDestination")});
            this.lblAirportOfDestination.Dpi = 254F;
            this.lblAirportOfDestination.Font = new System.Drawing.Font("Arial", 10F);
            this.lblAirportOfDestination.LocationFloat = new DevExpress.Utils.PointFloat(2591.503F, 5.000018F);
            this.lblAirportOfDestination.Name = "lblAirportOfDestination";
            this.lblAirportOfDestination.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAirportOfDestination.SizeF = new System.Drawing.SizeF(242.4963F, 54.99997F);
            this.lblAirportOfDestination.StylePriority.UseFont = false;
            this.lblAirportOfDestination.StylePriority.UseTextAlignment = false;
            this.lblAirportOfDestination.Text = "lblAirportOfDestination";
            this.lblAirportOfDestination.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblTotalNumberOfPieces
            // 
            this.lblTotalNumberOfPieces.CanGrow = false;
            this.lblTotalNumberOfPieces.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalNumberOfPieces")});
            this.lblTotalNumberOfPieces.Dpi = 254F;
            this.lblTotalNumberOfPieces.Font = new System.Drawing.Font("Arial", 10F);
            this.lblTotalNumberOfPieces.LocationFloat = new DevExpress.Utils.PointFloat(2080.92F, 125F);
            this.lblTotalNumberOfPieces.Name = "lblTotalNumberOfPieces";
            this.lblTotalNumberOfPieces.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalNumberOfPieces.SizeF = new System.Drawing.SizeF(253.0796F, 54.99997F);
            this.lblTotalNumberOfPieces.StylePriority.UseFont = false;
            this.lblTotalNumberOfPieces.StylePriority.UseTextAlignment = false;
            this.lblTotalNumberOfPieces.Text = "lblTotalNumberOfPieces";
            this.lblTotalNumberOfPieces.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblFlightNumber
            // 
            this.lblFlightNumber.CanGrow = false;
            this.lblFlightNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "FlightNumber")});
            this.lblFlightNumber.Dpi = 254F;
            this.lblFlightNumber.Font = new System.Drawing.Font("Arial", 10F);
            this.lblFlightNumber.LocationFloat = new DevExpress.Utils.PointFloat(2080.92F, 65.00002F);
            this.lblFlightNumber.Name = "lblFlightNumber";
            this.lblFlightNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblFlightNumber.SizeF = new System.Drawing.SizeF(253.0796F, 54.99997F);
            this.lblFlightNumber.StylePriority.UseFont = false;
            this.lblFlightNumber.StylePriority.UseTextAlignment = false;
            this.lblFlightNumber.Text = "lblFlightNumber";
            this.lblFlightNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblNumberOfHouseAwbsCaption
            // 
            this.lblNumberOfHouseAwbsCaption.Dpi = 254F;
            this.lblNumberOfHouseAwbsCaption.Font = new System.Drawing.Font("Arial", 6F);
            this.lblNumberOfHouseAwbsCaption.LocationFloat = new DevExpress.Utils.PointFloat(2339F, 185F);
            this.lblNumberOfHouseAwbsCaption.Name = "lblNumberOfHouseAwbsCaption";
            this.lblNumberOfHouseAwbsCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblNumberOfHouseAwbsCaption.SizeF = new System.Drawing.SizeF(252.5037F, 54.99998F);
            this.lblNumberOfHouseAwbsCaption.StylePriority.UseFont = false;
            this.lblNumberOfHouseAwbsCaption.StylePriority.UseTextAlignment = false;
            this.lblNumberOfHouseAwbsCaption.Text = "Number of House AWBs";
            this.lblNumberOfHouseAwbsCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblNumberOfHouseAwbsCaption.WordWrap = false;
            // 
            // lblGrossWeightCaption
            // 
            this.lblGrossWeightCaption.Dpi = 254F;
            this.lblGrossWeightCaption.Font = new System.Drawing.Font("Arial", 6F);
            this.lblGrossWeightCaption.LocationFloat = new DevExpress.Utils.PointFloat(2339F, 125F);
            this.lblGrossWeightCaption.Name = "lblGrossWeightCaption";
            this.lblGrossWeightCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblGrossWeightCaption.SizeF = new System.Drawing.SizeF(252.5037F, 54.99998F);
            this.lblGrossWeightCaption.StylePriority.UseFont = false;
            this.lblGrossWeightCaption.StylePriority.UseTextAlignment = false;
            this.lblGrossWeightCaption.Text = "Total Gross Weight (kg)";
            this.lblGrossWeightCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblGrossWeightCaption.WordWrap = false;
            // 
            // lblFlightDateCaption
            // 
            this.lblFlightDateCaption.Dpi = 254F;
            this.lblFlightDateCaption.Font = new System.Drawing.Font("Arial", 6F);
            this.lblFlightDateCaption.LocationFloat = new DevExpress.Utils.PointFloat(2339F, 65.00002F);
            this.lblFlightDateCaption.Name = "lblFlightDateCaption";
            this.lblFlightDateCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblFlightDateCaption.SizeF = new System.Drawing.SizeF(252.5037F, 54.99999F);
            this.lblFlightDateCaption.StylePriority.UseFont = false;
            this.lblFlightDateCaption.StylePriority.UseTextAlignment = false;
            this.lblFlightDateCaption.Text = "Flight Date";
            this.lblFlightDateCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblFlightDateCaption.WordWrap = false;
            // 
            // lvlAirportOfDestCaption
            // 
            this.lvlAirportOfDestCaption.Dpi = 254F;
            this.lvlAirportOfDestCaption.Font = new System.Drawing.Font("Arial", 6F);
            this.lvlAirportOfDestCaption.LocationFloat = new DevExpress.Utils.PointFloat(2339F, 5.000018F);
            this.lvlAirportOfDestCaption.Name = "lvlAirportOfDestCaption";
            this.lvlAirportOfDestCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lvlAirportOfDestCaption.SizeF = new System.Drawing.SizeF(252.5037F, 54.99999F);
            this.lvlAirportOfDestCaption.StylePriority.UseFont = false;
            this.lvlAirportOfDestCaption.StylePriority.UseTextAlignment = false;
            this.lvlAirportOfDestCaption.Text = "Airport of Destination";
            this.lvlAirportOfDestCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lvlAirportOfDestCaption.WordWrap = false;
            // 
            // lblNopCaption
            // 
            this.lblNopCaption.Dpi = 254F;
            this.lblNopCaption.Font = new System.Drawing.Font("Arial", 6F);
            this.lblNopCaption.LocationFloat = new DevExpress.Utils.PointFloat(1839F, 125F);
            this.lblNopCaption.Name = "lblNopCaption";
            this.lblNopCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblNopCaption.SizeF = new System.Drawing.SizeF(241.9203F, 54.99998F);
            this.lblNopCaption.StylePriority.UseFont = false;
            this.lblNopCaption.StylePriority.UseTextAlignment = false;
            this.lblNopCaption.Text = "Total Number of Pieces";
            this.lblNopCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblNopCaption.WordWrap = false;
            // 
            // lblFlightNumberCaption
            // 
            this.lblFlightNumberCaption.Dpi = 254F;
            this.lblFlightNumberCaption.Font = new System.Drawing.Font("Arial", 6F);
            this.lblFlightNumberCaption.LocationFloat = new DevExpress.Utils.PointFloat(1839F, 65.00002F);
            this.lblFlightNumberCaption.Name = "lblFlightNumberCaption";
            this.lblFlightNumberCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblFlightNumberCaption.SizeF = new System.Drawing.SizeF(241.9203F, 54.99999F);
            this.lblFlightNumberCaption.StylePriority.UseFont = false;
            this.lblFlightNumberCaption.StylePriority.UseTextAlignment = false;
            this.lblFlightNumberCaption.Text = "Flight Number";
            this.lblFlightNumberCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblFlightNumberCaption.WordWrap = false;
            // 
            // xrLine15
            // 
            this.xrLine15.Dpi = 254F;
            this.xrLine15.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine15.LocationFloat = new DevExpress.Utils.PointFloat(920F, 2.5F);
            this.xrLine15.Name = "xrLine15";
            this.xrLine15.SizeF = new System.Drawing.SizeF(5F, 240F);
            // 
            // xrLine14
            // 
            this.xrLine14.Dpi = 254F;
            this.xrLine14.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine14.LocationFloat = new DevExpress.Utils.PointFloat(0F, 2.5F);
            this.xrLine14.Name = "xrLine14";
            this.xrLine14.SizeF = new System.Drawing.SizeF(5F, 240F);
            // 
            // xrLine13
            // 
            this.xrLine13.Dpi = 254F;
            this.xrLine13.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine13.LocationFloat = new DevExpress.Utils.PointFloat(2334F, 2.5F);
            this.xrLine13.Name = "xrLine13";
            this.xrLine13.SizeF = new System.Drawing.SizeF(5F, 240F);
            // 
            // xrLine12
            // 
            this.xrLine12.Dpi = 254F;
            this.xrLine12.LocationFloat = new DevExpress.Utils.PointFloat(2335.901F, 240F);
            this.xrLine12.Name = "xrLine12";
            this.xrLine12.SizeF = new System.Drawing.SizeF(500.5989F, 5F);
            // 
            // xrLine11
            // 
            this.xrLine11.Dpi = 254F;
            this.xrLine11.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine11.LocationFloat = new DevExpress.Utils.PointFloat(1834F, 2.500009F);
            this.xrLine11.Name = "xrLine11";
            this.xrLine11.SizeF = new System.Drawing.SizeF(5F, 240F);
            // 
            // xrLine10
            // 
            this.xrLine10.Dpi = 254F;
            this.xrLine10.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine10.LocationFloat = new DevExpress.Utils.PointFloat(2834F, 2.500009F);
            this.xrLine10.Name = "xrLine10";
            this.xrLine10.SizeF = new System.Drawing.SizeF(5F, 240F);
            // 
            // xrLine9
            // 
            this.xrLine9.Dpi = 254F;
            this.xrLine9.LocationFloat = new DevExpress.Utils.PointFloat(1836.5F, 180F);
            this.xrLine9.Name = "xrLine9";
            this.xrLine9.SizeF = new System.Drawing.SizeF(1000F, 5F);
            // 
            // xrLine8
            // 
            this.xrLine8.Dpi = 254F;
            this.xrLine8.LocationFloat = new DevExpress.Utils.PointFloat(1836.5F, 120F);
            this.xrLine8.Name = "xrLine8";
            this.xrLine8.SizeF = new System.Drawing.SizeF(1000F, 5F);
            // 
            // xrLine7
            // 
            this.xrLine7.Dpi = 254F;
            this.xrLine7.LocationFloat = new DevExpress.Utils.PointFloat(1836.5F, 60F);
            this.xrLine7.Name = "xrLine7";
            this.xrLine7.SizeF = new System.Drawing.SizeF(1000F, 5F);
            // 
            // xrLine6
            // 
            this.xrLine6.Dpi = 254F;
            this.xrLine6.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 240F);
            this.xrLine6.Name = "xrLine6";
            this.xrLine6.SizeF = new System.Drawing.SizeF(1833.5F, 5F);
            // 
            // xrLine5
            // 
            this.xrLine5.Dpi = 254F;
            this.xrLine5.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 0F);
            this.xrLine5.Name = "xrLine5";
            this.xrLine5.SizeF = new System.Drawing.SizeF(2834F, 5F);
            // 
            // lblAirportOfOriginCaption
            // 
            this.lblAirportOfOriginCaption.Dpi = 254F;
            this.lblAirportOfOriginCaption.Font = new System.Drawing.Font("Arial", 6F);
            this.lblAirportOfOriginCaption.LocationFloat = new DevExpress.Utils.PointFloat(1839F, 5.000018F);
            this.lblAirportOfOriginCaption.Name = "lblAirportOfOriginCaption";
            this.lblAirportOfOriginCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAirportOfOriginCaption.SizeF = new System.Drawing.SizeF(241.9204F, 54.99999F);
            this.lblAirportOfOriginCaption.StylePriority.UseFont = false;
            this.lblAirportOfOriginCaption.StylePriority.UseTextAlignment = false;
            this.lblAirportOfOriginCaption.Text = "Airport of Origin";
            this.lblAirportOfOriginCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblAirportOfOriginCaption.WordWrap = false;
            // 
            // lblAirportOfOrigin
            // 
            this.lblAirportOfOrigin.CanGrow = false;
            this.lblAirportOfOrigin.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AirportOfOrigin")});
            this.lblAirportOfOrigin.Dpi = 254F;
            this.lblAirportOfOrigin.Font = new System.Drawing.Font("Arial", 10F);
            this.lblAirportOfOrigin.LocationFloat = new DevExpress.Utils.PointFloat(2080.92F, 5.000018F);
            this.lblAirportOfOrigin.Name = "lblAirportOfOrigin";
            this.lblAirportOfOrigin.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAirportOfOrigin.SizeF = new System.Drawing.SizeF(253.0796F, 54.99997F);
            this.lblAirportOfOrigin.StylePriority.UseFont = false;
            this.lblAirportOfOrigin.StylePriority.UseTextAlignment = false;
            this.lblAirportOfOrigin.Text = "lblAirportOfOrigin";
            this.lblAirportOfOrigin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.GroupHeader2.Dpi = 254F;
            this.GroupHeader2.HeightF = 50F;
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader2.RepeatEveryPage = true;
            // 
            // xrTable1
            // 
            this.xrTable1.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.xrTable1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable1.Dpi = 254F;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(2836.5F, 50F);
            this.xrTable1.StylePriority.UseBorders = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell4,
            this.xrTableCell3,
            this.xrTableCell5,
            this.xrTableCell6,
            this.xrTableCell7});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.BackColor = System.Drawing.Color.Gainsboro;
            this.xrTableCell1.CanGrow = false;
            this.xrTableCell1.Dpi = 254F;
            this.xrTableCell1.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrTableCell1.StylePriority.UseBackColor = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseForeColor = false;
            this.xrTableCell1.StylePriority.UsePadding = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "House Air Waybill Nr.";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 0.508373395429939;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.BackColor = System.Drawing.Color.Gainsboro;
            this.xrTableCell2.CanGrow = false;
            this.xrTableCell2.Dpi = 254F;
            this.xrTableCell2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseBackColor = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "Dest.";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.19366606248481355;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.BackColor = System.Drawing.Color.Gainsboro;
            this.xrTableCell4.CanGrow = false;
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrTableCell4.StylePriority.UseBackColor = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UsePadding = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "Shipper";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell4.Weight = 1.129718730540551;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.BackColor = System.Drawing.Color.Gainsboro;
            this.xrTableCell3.CanGrow = false;
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrTableCell3.StylePriority.UseBackColor = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UsePadding = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "Consignee";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 1.1297186880204237;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.BackColor = System.Drawing.Color.Gainsboro;
            this.xrTableCell5.CanGrow = false;
            this.xrTableCell5.Dpi = 254F;
            this.xrTableCell5.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 254F);
            this.xrTableCell5.StylePriority.UseBackColor = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UsePadding = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "Pieces";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 0.19366607595402408;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.BackColor = System.Drawing.Color.Gainsboro;
            this.xrTableCell6.CanGrow = false;
            this.xrTableCell6.Dpi = 254F;
            this.xrTableCell6.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 254F);
            this.xrTableCell6.StylePriority.UseBackColor = false;
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.StylePriority.UsePadding = false;
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.Text = "Weight";
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell6.Weight = 0.22594372053095202;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.BackColor = System.Drawing.Color.Gainsboro;
            this.xrTableCell7.CanGrow = false;
            this.xrTableCell7.Dpi = 254F;
            this.xrTableCell7.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrTableCell7.StylePriority.UseBackColor = false;
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.StylePriority.UsePadding = false;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "Description";
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell7.Weight = 1.1966946524365887;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblPrintedOn,
            this.lblPrintedBy,
            this.lneSignatureLine,
            this.lblSignatureCaption,
            this.lblDatePrintedCaption,
            this.lblPrintedByCaption,
            this.lblPageNumber});
            this.PageFooter.Dpi = 254F;
            this.PageFooter.Name = "PageFooter";
            // 
            // lblPrintedOn
            // 
            this.lblPrintedOn.CanGrow = false;
            this.lblPrintedOn.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PrintedOn")});
            this.lblPrintedOn.Dpi = 254F;
            this.lblPrintedOn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintedOn.LocationFloat = new DevExpress.Utils.PointFloat(760.5139F, 0F);
            this.lblPrintedOn.Name = "lblPrintedOn";
            this.lblPrintedOn.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblPrintedOn.Scripts.OnPrintOnPage = "lblPrintedOn_PrintOnPage";
            this.lblPrintedOn.SizeF = new System.Drawing.SizeF(239.486F, 99.99998F);
            this.lblPrintedOn.StylePriority.UseFont = false;
            this.lblPrintedOn.StylePriority.UseTextAlignment = false;
            this.lblPrintedOn.Text = "lblPrintedOn";
            this.lblPrintedOn.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblPrintedOn.WordWrap = false;
            // 
            // lblPrintedBy
            // 
            this.lblPrintedBy.CanGrow = false;
            this.lblPrintedBy.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PrintedBy")});
            this.lblPrintedBy.Dpi = 254F;
            this.lblPrintedBy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintedBy.LocationFloat = new DevExpress.Utils.PointFloat(160.5139F, 0F);
            this.lblPrintedBy.Name = "lblPrintedBy";
            this.lblPrintedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblPrintedBy.Scripts.OnPrintOnPage = "lblPrintedBy_PrintOnPage";
            this.lblPrintedBy.SizeF = new System.Drawing.SizeF(439.4861F, 99.99998F);
            this.lblPrintedBy.StylePriority.UseFont = false;
            this.lblPrintedBy.StylePriority.UseTextAlignment = false;
            this.lblPrintedBy.Text = "lblPrintedBy";
            this.lblPrintedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblPrintedBy.WordWrap = false;
            // 
            // lneSignatureLine
            // 
            this.lneSignatureLine.Dpi = 254F;
            this.lneSignatureLine.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.lneSignatureLine.LineWidth = 3;
            this.lneSignatureLine.LocationFloat = new DevExpress.Utils.PointFloat(1266.472F, 95.00002F);
            this.lneSignatureLine.Name = "lneSignatureLine";
            this.lneSignatureLine.Scripts.OnPrintOnPage = "lneSignatureLine_PrintOnPage";
            this.lneSignatureLine.SizeF = new System.Drawing.SizeF(1000F, 5F);
            // 
            // lblSignatureCaption
            // 
            this.lblSignatureCaption.CanGrow = false;
            this.lblSignatureCaption.Dpi = 254F;
            this.lblSignatureCaption.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSignatureCaption.LocationFloat = new DevExpress.Utils.PointFloat(1000F, 0F);
            this.lblSignatureCaption.Name = "lblSignatureCaption";
            this.lblSignatureCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblSignatureCaption.Scripts.OnPrintOnPage = "lblSignatureCaption_PrintOnPage";
            this.lblSignatureCaption.SizeF = new System.Drawing.SizeF(160.5139F, 99.99999F);
            this.lblSignatureCaption.StylePriority.UseFont = false;
            this.lblSignatureCaption.StylePriority.UseTextAlignment = false;
            this.lblSignatureCaption.Text = "Signature:";
            this.lblSignatureCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblSignatureCaption.WordWrap = false;
            // 
            // lblDatePrintedCaption
            // 
            this.lblDatePrintedCaption.CanGrow = false;
            this.lblDatePrintedCaption.Dpi = 254F;
            this.lblDatePrintedCaption.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatePrintedCaption.LocationFloat = new DevExpress.Utils.PointFloat(600F, 0F);
            this.lblDatePrintedCaption.Name = "lblDatePrintedCaption";
            this.lblDatePrintedCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblDatePrintedCaption.Scripts.OnPrintOnPage = "lblDatePrintedCaption_PrintOnPage";
            this.lblDatePrintedCaption.SizeF = new System.Drawing.SizeF(160.5139F, 99.99999F);
            this.lblDatePrintedCaption.StylePriority.UseFont = false;
            this.lblDatePrintedCaption.StylePriority.UseTextAlignment = false;
            this.lblDatePrintedCaption.Text = "Date Printed:";
            this.lblDatePrintedCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblDatePrintedCaption.WordWrap = false;
            // 
            // lblPrintedByCaption
            // 
            this.lblPrintedByCaption.CanGrow = false;
            this.lblPrintedByCaption.Dpi = 254F;
            this.lblPrintedByCaption.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintedByCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblPrintedByCaption.Name = "lblPrintedByCaption";
            this.lblPrintedByCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblPrintedByCaption.Scripts.OnPrintOnPage = "lblPrintedByCaption_PrintOnPage";
            this.lblPrintedByCaption.SizeF = new System.Drawing.SizeF(160.5139F, 99.99999F);
            this.lblPrintedByCaption.StylePriority.UseFont = false;
            this.lblPrintedByCaption.StylePriority.UseTextAlignment = false;
            this.lblPrintedByCaption.Text = "Printed by:";
            this.lblPrintedByCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblPrintedByCaption.WordWrap = false;
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.Dpi = 254F;
            this.lblPageNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageNumber.Format = "Page {0} of {1}";
            this.lblPageNumber.LocationFloat = new DevExpress.Utils.PointFloat(2555F, 0F);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblPageNumber.SizeF = new System.Drawing.SizeF(259.0002F, 100F);
            this.lblPageNumber.StylePriority.UseFont = false;
            this.lblPageNumber.StylePriority.UseTextAlignment = false;
            this.lblPageNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(CYRETIX.Sequoia.Reporting.Reports.ShipmentManifest.ShipmentManifestReportDataSource);
            // 
            // ShipmentManifestReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.GroupHeader1,
            this.GroupHeader2,
            this.PageFooter});
            this.DataSource = this.bindingSource1;
            this.Dpi = 254F;
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(51, 79, 79, 79);
            this.PageHeight = 2101;
            this.PageWidth = 2969;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ScriptsSource = resources.GetString("$this.ScriptsSource");
            this.SnapGridSize = 31.75F;
            this.SnapToGrid = false;
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // bindingSource1 was created inside this container, so disposing the container also
            // releases it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
