/*
 * Builds an A4 DevExpress report for one import consignment, with a report header, a detail band
 * and a page footer. The constructor calls InitializeComponent, which creates each band and label
 * and places them by fixed coordinates. Value labels bind by property path to
 * ConsignmentReportDataObject through bsConsignment, which becomes the report's data source. Grey,
 * right-aligned caption labels sit beside the bound value labels.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;

using System.Windows.Forms;
using System.Linq;

#endregion

namespace CYRETIX.Sequoia.Client.TorroVik.ConsignmentReport
{
    public class ImportConsignmentReport : XtraReport
    {
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel lblImportConsignment;
        /// <summary>
        /// Holds only the ConsignmentReportDataObject type, which gives the binding paths their
        /// schema; field values appear only after instances of that type are supplied.
        /// </summary>
        private BindingSource bsConsignment;
        private XRLabel lblPrintedOn;
        private XRLabel lblAuthor;
        private XRLabel lblCompany;
        private XRLabel lblStatus;
        private XRLabel lblGoodsDescription;
        private XRLabel lblCarrier;
        private XRLabel lblDestination;
        private XRLabel lblOrigin;
        private XRLabel lblAgent;
        private XRLabel lblConsignmentDetails;
        private XRLabel lblConsignment;
        private XRLabel lblCreatedOnCcsuk;
        private XRLabel lblStatus1;
        private XRLabel lblCreated;
        private XRLabel lblSdc;
        private XRLabel lblAgentName;
        private XRLabel lblDestinationPort;
        private XRLabel lblOriginPort;
        private XRLabel lblSt1Set;
        private XRLabel lblCcsCreation;
        private XRLabel lblLocalCreation;
        private XRLabel lblSdcCode;
        private XRLabel lblInventoryStatus;
        private XRLabel lblDescriptionOfGoods;
        private XRLabel lblCarrierName;
        private XRLabel lblStatus2;
        private XRLabel lblStatus2Set;
        private XRLabel lblNpx;
        private XRLabel lblShedLocation;
        private XRLabel lblNpr;
        private XRLabel lblFlightDetails;
        private XRLabel lblGrossWeight;
        private XRLabel lblExpected;
        private XRLabel lblShed;
        private XRLabel lblReceived;
        private XRLabel lblFlight;
        private XRLabel lblWeight;
        private XRLabel lblDeclnDescription;
        private XRLabel lblDeclnType;
        private XRLabel lblCustomsData;
        private XRPictureBox pbLogo;
        private XRLabel lblRoute;
        private XRLabel lblEntryNumber;
        private XRLabel lblIcs;
        private XRLabel lblRoe;
        private XRLabel lblEntry;
        private XRLabel lblIcsCode;
        private XRLabel lblAcceptance;
        private XRLabel lblCustsomActionTest;
        private XRLabel lblAgentRef;
        private XRLabel lblAcceptanceDate;
        private XRLabel lblAction;
        private XRLabel lblTraderRef;
        private XRLabel lblDeferredRevenue;
        private XRLabel lblImmediateRevenue;
        private XRLabel lblRevenueDeferred;
        private XRLabel lblRevenuePayable;
        private XRLabel lblVat;
        private XRLabel lblDuty;
        private XRLabel lblTotalVat;
        private XRLabel lblTotalDuty;
        private XRLabel lblSequoia;
        /// <summary>
        /// Uses the format "Page {0} of {1}", so page 2 of 3 prints as "Page 2 of 3".
        /// </summary>
        private XRPageInfo pgInfo;
        private PageFooterBand PageFooter;
        private ReportHeaderBand ReportHeader;
        private XRLabel lblDucr;
        private XRLabel lblDeclarationUcr;

        public ImportConsignmentReport()
        {
            // InitializeComponent must run before the report renders, because it creates every
            // band and control.
            InitializeComponent();
        }

        #region Designer Generated Code

        /// <summary>
        /// Owns bsConsignment, which is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes owned components only on an explicit dispose, not during finalization.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Currency bindings use {0:£0.00}, so 12.5 prints as £12.50; date bindings use dd/MM/yyyy
        /// HH:mm:ss. The declaration type name is wrapped in parentheses by "({0})". Dotted paths
        /// such as LatestResponse.Ics read nested properties of the data object.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportConsignmentReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblDucr = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDeclarationUcr = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDeferredRevenue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblImmediateRevenue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRevenueDeferred = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRevenuePayable = new DevExpress.XtraReports.UI.XRLabel();
            this.lblVat = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDuty = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalVat = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalDuty = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRoute = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntryNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIcs = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRoe = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntry = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIcsCode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAcceptance = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustsomActionTest = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgentRef = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAcceptanceDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAction = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTraderRef = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDeclnDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDeclnType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustomsData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblStatus2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblStatus2Set = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNpx = new DevExpress.XtraReports.UI.XRLabel();
            this.lblShedLocation = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNpr = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlightDetails = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGrossWeight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblExpected = new DevExpress.XtraReports.UI.XRLabel();
            this.lblShed = new DevExpress.XtraReports.UI.XRLabel();
            this.lblReceived = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWeight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSt1Set = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCcsCreation = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLocalCreation = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSdcCode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblInventoryStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDescriptionOfGoods = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCarrierName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDestinationPort = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOriginPort = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgentName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCreatedOnCcsuk = new DevExpress.XtraReports.UI.XRLabel();
            this.lblStatus1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCreated = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSdc = new DevExpress.XtraReports.UI.XRLabel();
            this.lblStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGoodsDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCarrier = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDestination = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOrigin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblConsignmentDetails = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.pbLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblConsignment = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPrintedOn = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAuthor = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompany = new DevExpress.XtraReports.UI.XRLabel();
            this.lblImportConsignment = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.lblSequoia = new DevExpress.XtraReports.UI.XRLabel();
            this.pgInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.bsConsignment = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDucr,
            this.lblDeclarationUcr,
            this.lblDeferredRevenue,
            this.lblImmediateRevenue,
            this.lblRevenueDeferred,
            this.lblRevenuePayable,
            this.lblVat,
            this.lblDuty,
            this.lblTotalVat,
            this.lblTotalDuty,
            this.lblRoute,
            this.lblEntryNumber,
            this.lblIcs,
            this.lblRoe,
            this.lblEntry,
            this.lblIcsCode,
            this.lblAcceptance,
            this.lblCustsomActionTest,
            this.lblAgentRef,
            this.lblAcceptanceDate,
            this.lblAction,
            this.lblTraderRef,
            this.lblDeclnDescription,
            this.lblDeclnType,
            this.lblCustomsData,
            this.lblStatus2,
            this.lblStatus2Set,
            this.lblNpx,
            this.lblShedLocation,
            this.lblNpr,
            this.lblFlightDetails,
            this.lblGrossWeight,
            this.lblExpected,
            this.lblShed,
            this.lblReceived,
            this.lblFlight,
            this.lblWeight,
            this.lblSt1Set,
            this.lblCcsCreation,
            this.lblLocalCreation,
            this.lblSdcCode,
            this.lblInventoryStatus,
            this.lblDescriptionOfGoods,
            this.lblCarrierName,
            this.lblDestinationPort,
            this.lblOriginPort,
            this.lblAgentName,
            this.lblCreatedOnCcsuk,
            this.lblStatus1,
            this.lblCreated,
            this.lblSdc,
            this.lblStatus,
            this.lblGoodsDescription,
            this.lblCarrier,
            this.lblDestination,
            this.lblOrigin,
            this.lblAgent,
            this.lblConsignmentDetails});
            this.Detail.HeightF = 498F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblDucr
            // 
            this.lblDucr.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "DeclarationUcr", "")});
            this.lblDucr.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 376.6251F);
            this.lblDucr.Name = "lblDucr";
            this.lblDucr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDucr.SizeF = new System.Drawing.SizeF(233.3333F, 14.66666F);
            this.lblDucr.StylePriority.UseFont = false;
            this.lblDucr.Text = "lblDucr";
            // 
            // lblDeclarationUcr
            // 
            this.lblDeclarationUcr.BorderWidth = 0;
            this.lblDeclarationUcr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblDeclarationUcr.LocationFloat = new DevExpress.Utils.PointFloat(0F, 376.6251F);
            this.lblDeclarationUcr.Name = "lblDeclarationUcr";
            this.lblDeclarationUcr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDeclarationUcr.SizeF = new System.Drawing.SizeF(131.2498F, 14.66666F);
            this.lblDeclarationUcr.StylePriority.UseBorderWidth = false;
            this.lblDeclarationUcr.StylePriority.UseForeColor = false;
            this.lblDeclarationUcr.StylePriority.UseTextAlignment = false;
            this.lblDeclarationUcr.Text = "Declaration UCR:";
            this.lblDeclarationUcr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblDeferredRevenue
            // 
            this.lblDeferredRevenue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LatestResponse.DeferedRevenue", "{0:£0.00}")});
            this.lblDeferredRevenue.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 448.5834F);
            this.lblDeferredRevenue.Name = "lblDeferredRevenue";
            this.lblDeferredRevenue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDeferredRevenue.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblDeferredRevenue.StylePriority.UseFont = false;
            this.lblDeferredRevenue.Text = "lblDeferredRevenue";
            // 
            // lblImmediateRevenue
            // 
            this.lblImmediateRevenue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LatestResponse.ImmediateRevenue", "{0:£0.00}")});
            this.lblImmediateRevenue.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 463.25F);
            this.lblImmediateRevenue.Name = "lblImmediateRevenue";
            this.lblImmediateRevenue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImmediateRevenue.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblImmediateRevenue.StylePriority.UseFont = false;
            this.lblImmediateRevenue.Text = "lblImmediateRevenue";
            // 
            // lblRevenueDeferred
            // 
            this.lblRevenueDeferred.BorderWidth = 0;
            this.lblRevenueDeferred.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblRevenueDeferred.LocationFloat = new DevExpress.Utils.PointFloat(363.5417F, 448.5834F);
            this.lblRevenueDeferred.Name = "lblRevenueDeferred";
            this.lblRevenueDeferred.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRevenueDeferred.SizeF = new System.Drawing.SizeF(120.8333F, 14.66666F);
            this.lblRevenueDeferred.StylePriority.UseBorderWidth = false;
            this.lblRevenueDeferred.StylePriority.UseForeColor = false;
            this.lblRevenueDeferred.StylePriority.UseTextAlignment = false;
            this.lblRevenueDeferred.Text = "Revenue Deferred:";
            this.lblRevenueDeferred.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblRevenuePayable
            // 
            this.lblRevenuePayable.BorderWidth = 0;
            this.lblRevenuePayable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblRevenuePayable.LocationFloat = new DevExpress.Utils.PointFloat(363.5417F, 463.25F);
            this.lblRevenuePayable.Name = "lblRevenuePayable";
            this.lblRevenuePayable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRevenuePayable.SizeF = new System.Drawing.SizeF(120.8333F, 14.66666F);
            this.lblRevenuePayable.StylePriority.UseBorderWidth = false;
            this.lblRevenuePayable.StylePriority.UseForeColor = false;
            this.lblRevenuePayable.StylePriority.UseTextAlignment = false;
            this.lblRevenuePayable.Text = "Revenue Payable:";
            this.lblRevenuePayable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblVat
            // 
            this.lblVat.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LatestResponse.VatPayable", "{0:£0.00}")});
            this.lblVat.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 463.25F);
            this.lblVat.Name = "lblVat";
            this.lblVat.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVat.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblVat.StylePriority.UseFont = false;
            this.lblVat.Text = "lblVat";
            // 
            // lblDuty
            // 
            this.lblDuty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LatestResponse.CustomsDutyPayable", "{0:£0.00}")});
            this.lblDuty.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 448.5834F);
            this.lblDuty.Name = "lblDuty";
            this.lblDuty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDuty.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblDuty.StylePriority.UseFont = false;
            this.lblDuty.Text = "lblDuty";
            // 
            // lblTotalVat
            // 
            this.lblTotalVat.BorderWidth = 0;
            this.lblTotalVat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblTotalVat.LocationFloat = new DevExpress.Utils.PointFloat(0F, 463.25F);
            this.lblTotalVat.Name = "lblTotalVat";
            this.lblTotalVat.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalVat.SizeF = new System.Drawing.SizeF(131.2499F, 14.66666F);
            this.lblTotalVat.StylePriority.UseBorderWidth = false;
            this.lblTotalVat.StylePriority.UseForeColor = false;
            this.lblTotalVat.StylePriority.UseTextAlignment = false;
            this.lblTotalVat.Text = "Total VAT:";
            this.lblTotalVat.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblTotalDuty
            // 
            this.lblTotalDuty.BorderWidth = 0;
            this.lblTotalDuty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblTotalDuty.LocationFloat = new DevExpress.Utils.PointFloat(0F, 448.5834F);
            this.lblTotalDuty.Name = "lblTotalDuty";
            this.lblTotalDuty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalDuty.SizeF = new System.Drawing.SizeF(131.2498F, 14.66666F);
            this.lblTotalDuty.StylePriority.UseBorderWidth = false;
            this.lblTotalDuty.StylePriority.UseForeColor = false;
            this.lblTotalDuty.StylePriority.UseTextAlignment = false;
            this.lblTotalDuty.Text = "Total Duty:";
            this.lblTotalDuty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblRoute
            // 
            this.lblRoute.BorderWidth = 0;
            this.lblRoute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblRoute.LocationFloat = new DevExpress.Utils.PointFloat(371.875F, 405.9583F);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRoute.SizeF = new System.Drawing.SizeF(112.5F, 14.66667F);
            this.lblRoute.StylePriority.UseBorderWidth = false;
            this.lblRoute.StylePriority.UseForeColor = false;
            this.lblRoute.StylePriority.UseTextAlignment = false;
            this.lblRoute.Text = "Route:";
            this.lblRoute.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblEntryNumber
            // 
            this.lblEntryNumber.BorderWidth = 0;
            this.lblEntryNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblEntryNumber.LocationFloat = new DevExpress.Utils.PointFloat(384.375F, 391.2917F);
            this.lblEntryNumber.Name = "lblEntryNumber";
            this.lblEntryNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEntryNumber.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblEntryNumber.StylePriority.UseBorderWidth = false;
            this.lblEntryNumber.StylePriority.UseForeColor = false;
            this.lblEntryNumber.StylePriority.UseTextAlignment = false;
            this.lblEntryNumber.Text = "Entry Number:";
            this.lblEntryNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblIcs
            // 
            this.lblIcs.BorderWidth = 0;
            this.lblIcs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblIcs.LocationFloat = new DevExpress.Utils.PointFloat(371.875F, 420.625F);
            this.lblIcs.Name = "lblIcs";
            this.lblIcs.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIcs.SizeF = new System.Drawing.SizeF(112.5F, 14.66667F);
            this.lblIcs.StylePriority.UseBorderWidth = false;
            this.lblIcs.StylePriority.UseForeColor = false;
            this.lblIcs.StylePriority.UseTextAlignment = false;
            this.lblIcs.Text = "ICS:";
            this.lblIcs.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblRoe
            // 
            this.lblRoe.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LatestResponse.RouteOfEntry", "")});
            this.lblRoe.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 405.9583F);
            this.lblRoe.Name = "lblRoe";
            this.lblRoe.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRoe.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblRoe.StylePriority.UseFont = false;
            this.lblRoe.Text = "lblRouteOfEntry";
            // 
            // lblEntry
            // 
            this.lblEntry.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "EntryNumber", "")});
            this.lblEntry.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 391.2917F);
            this.lblEntry.Name = "lblEntry";
            this.lblEntry.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEntry.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblEntry.StylePriority.UseFont = false;
            this.lblEntry.Text = "lblEntry";
            // 
            // lblIcsCode
            // 
            this.lblIcsCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LatestResponse.Ics", "")});
            this.lblIcsCode.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 420.625F);
            this.lblIcsCode.Name = "lblIcsCode";
            this.lblIcsCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIcsCode.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblIcsCode.StylePriority.UseFont = false;
            this.lblIcsCode.Text = "lblIcsCode";
            // 
            // lblAcceptance
            // 
            this.lblAcceptance.BorderWidth = 0;
            this.lblAcceptance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblAcceptance.LocationFloat = new DevExpress.Utils.PointFloat(0F, 420.6251F);
            this.lblAcceptance.Name = "lblAcceptance";
            this.lblAcceptance.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAcceptance.SizeF = new System.Drawing.SizeF(131.2499F, 14.66666F);
            this.lblAcceptance.StylePriority.UseBorderWidth = false;
            this.lblAcceptance.StylePriority.UseForeColor = false;
            this.lblAcceptance.StylePriority.UseTextAlignment = false;
            this.lblAcceptance.Text = "Acceptance Date:";
            this.lblAcceptance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblCustsomActionTest
            // 
            this.lblCustsomActionTest.BorderWidth = 0;
            this.lblCustsomActionTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblCustsomActionTest.LocationFloat = new DevExpress.Utils.PointFloat(0F, 405.9583F);
            this.lblCustsomActionTest.Name = "lblCustsomActionTest";
            this.lblCustsomActionTest.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCustsomActionTest.SizeF = new System.Drawing.SizeF(131.2498F, 14.66666F);
            this.lblCustsomActionTest.StylePriority.UseBorderWidth = false;
            this.lblCustsomActionTest.StylePriority.UseForeColor = false;
            this.lblCustsomActionTest.StylePriority.UseTextAlignment = false;
            this.lblCustsomActionTest.Text = "Customs Action:";
            this.lblCustsomActionTest.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblAgentRef
            // 
            this.lblAgentRef.BorderWidth = 0;
            this.lblAgentRef.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblAgentRef.LocationFloat = new DevExpress.Utils.PointFloat(0F, 391.2917F);
            this.lblAgentRef.Name = "lblAgentRef";
            this.lblAgentRef.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgentRef.SizeF = new System.Drawing.SizeF(131.2498F, 14.66666F);
            this.lblAgentRef.StylePriority.UseBorderWidth = false;
            this.lblAgentRef.StylePriority.UseForeColor = false;
            this.lblAgentRef.StylePriority.UseTextAlignment = false;
            this.lblAgentRef.Text = "Agent Reference:";
            this.lblAgentRef.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblAcceptanceDate
            // 
            this.lblAcceptanceDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LatestResponse.AcceptanceTime", "{0:dd/MM/yyyy HH:mm:ss}")});
            this.lblAcceptanceDate.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 420.625F);
            this.lblAcceptanceDate.Name = "lblAcceptanceDate";
            this.lblAcceptanceDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAcceptanceDate.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblAcceptanceDate.StylePriority.UseFont = false;
            this.lblAcceptanceDate.Text = "lblAcceptanceDate";
            // 
            // lblAction
            // 
            this.lblAction.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CustomsAction", "")});
            this.lblAction.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 405.9583F);
            this.lblAction.Name = "lblAction";
            this.lblAction.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAction.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblAction.StylePriority.UseFont = false;
            this.lblAction.Text = "lblAction";
            // 
            // lblTraderRef
            // 
            this.lblTraderRef.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.Declaration.SadHeader.TraderReference", "")});
            this.lblTraderRef.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 391.2917F);
            this.lblTraderRef.Name = "lblTraderRef";
            this.lblTraderRef.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTraderRef.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblTraderRef.StylePriority.UseFont = false;
            this.lblTraderRef.Text = "lblTraderRef";
            // 
            // lblDeclnDescription
            // 
            this.lblDeclnDescription.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.Declaration.DeclarationType.Name", "({0})")});
            this.lblDeclnDescription.LocationFloat = new DevExpress.Utils.PointFloat(75.04171F, 329.1667F);
            this.lblDeclnDescription.Name = "lblDeclnDescription";
            this.lblDeclnDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDeclnDescription.SizeF = new System.Drawing.SizeF(296.8333F, 14.66666F);
            this.lblDeclnDescription.StylePriority.UseFont = false;
            this.lblDeclnDescription.Text = "lblDeclnDescription";
            // 
            // lblDeclnType
            // 
            this.lblDeclnType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.Declaration.DeclarationType.Code", "")});
            this.lblDeclnType.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblDeclnType.LocationFloat = new DevExpress.Utils.PointFloat(0F, 317.5F);
            this.lblDeclnType.Name = "lblDeclnType";
            this.lblDeclnType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDeclnType.SizeF = new System.Drawing.SizeF(71.62501F, 31.33334F);
            this.lblDeclnType.StylePriority.UseFont = false;
            this.lblDeclnType.StylePriority.UseTextAlignment = false;
            this.lblDeclnType.Text = "lblDeclnType";
            this.lblDeclnType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblCustomsData
            // 
            this.lblCustomsData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.lblCustomsData.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblCustomsData.LocationFloat = new DevExpress.Utils.PointFloat(0F, 287.5F);
            this.lblCustomsData.Name = "lblCustomsData";
            this.lblCustomsData.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 2, 100F);
            this.lblCustomsData.SizeF = new System.Drawing.SizeF(751F, 27.29F);
            this.lblCustomsData.StylePriority.UseBackColor = false;
            this.lblCustomsData.StylePriority.UseFont = false;
            this.lblCustomsData.StylePriority.UseForeColor = false;
            this.lblCustomsData.StylePriority.UsePadding = false;
            this.lblCustomsData.Text = "Customs Information";
            // 
            // lblStatus2
            // 
            this.lblStatus2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.Status2SetYesNo", "")});
            this.lblStatus2.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 214.6666F);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblStatus2.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblStatus2.StylePriority.UseFont = false;
            this.lblStatus2.Text = "lblStatus2";
            // 
            // lblStatus2Set
            // 
            this.lblStatus2Set.BorderWidth = 0;
            this.lblStatus2Set.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblStatus2Set.LocationFloat = new DevExpress.Utils.PointFloat(384.375F, 214.6666F);
            this.lblStatus2Set.Name = "lblStatus2Set";
            this.lblStatus2Set.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblStatus2Set.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblStatus2Set.StylePriority.UseBorderWidth = false;
            this.lblStatus2Set.StylePriority.UseForeColor = false;
            this.lblStatus2Set.StylePriority.UseTextAlignment = false;
            this.lblStatus2Set.Text = "Status 2:";
            this.lblStatus2Set.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblNpx
            // 
            this.lblNpx.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.PiecesExpected", "")});
            this.lblNpx.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 49.95839F);
            this.lblNpx.Name = "lblNpx";
            this.lblNpx.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNpx.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblNpx.StylePriority.UseFont = false;
            this.lblNpx.Text = "lblNpx";
            // 
            // lblShedLocation
            // 
            this.lblShedLocation.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Shed", "")});
            this.lblShedLocation.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 35.2917F);
            this.lblShedLocation.Name = "lblShedLocation";
            this.lblShedLocation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblShedLocation.SizeF = new System.Drawing.SizeF(254.125F, 14.66668F);
            this.lblShedLocation.StylePriority.UseFont = false;
            this.lblShedLocation.Text = "lblShedLocation";
            // 
            // lblNpr
            // 
            this.lblNpr.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.PiecesRecieved", "")});
            this.lblNpr.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 64.62508F);
            this.lblNpr.Name = "lblNpr";
            this.lblNpr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNpr.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblNpr.StylePriority.UseFont = false;
            this.lblNpr.Text = "lblNpr";
            // 
            // lblFlightDetails
            // 
            this.lblFlightDetails.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Flight", "")});
            this.lblFlightDetails.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 93.95841F);
            this.lblFlightDetails.Name = "lblFlightDetails";
            this.lblFlightDetails.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFlightDetails.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblFlightDetails.StylePriority.UseFont = false;
            this.lblFlightDetails.Text = "lblFlightDetails";
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Weight", "")});
            this.lblGrossWeight.LocationFloat = new DevExpress.Utils.PointFloat(491.8749F, 79.29176F);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGrossWeight.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblGrossWeight.StylePriority.UseFont = false;
            this.lblGrossWeight.Text = "lblGrossWeight";
            // 
            // lblExpected
            // 
            this.lblExpected.BorderWidth = 0;
            this.lblExpected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblExpected.LocationFloat = new DevExpress.Utils.PointFloat(371.875F, 49.95839F);
            this.lblExpected.Name = "lblExpected";
            this.lblExpected.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblExpected.SizeF = new System.Drawing.SizeF(112.5F, 14.66667F);
            this.lblExpected.StylePriority.UseBorderWidth = false;
            this.lblExpected.StylePriority.UseForeColor = false;
            this.lblExpected.StylePriority.UseTextAlignment = false;
            this.lblExpected.Text = "Expected (NPX):";
            this.lblExpected.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblShed
            // 
            this.lblShed.BorderWidth = 0;
            this.lblShed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblShed.LocationFloat = new DevExpress.Utils.PointFloat(384.375F, 35.29174F);
            this.lblShed.Name = "lblShed";
            this.lblShed.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblShed.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblShed.StylePriority.UseBorderWidth = false;
            this.lblShed.StylePriority.UseForeColor = false;
            this.lblShed.StylePriority.UseTextAlignment = false;
            this.lblShed.Text = "Shed:";
            this.lblShed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblReceived
            // 
            this.lblReceived.BorderWidth = 0;
            this.lblReceived.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblReceived.LocationFloat = new DevExpress.Utils.PointFloat(371.875F, 64.62508F);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblReceived.SizeF = new System.Drawing.SizeF(112.5F, 14.66667F);
            this.lblReceived.StylePriority.UseBorderWidth = false;
            this.lblReceived.StylePriority.UseForeColor = false;
            this.lblReceived.StylePriority.UseTextAlignment = false;
            this.lblReceived.Text = "Received (NPR):";
            this.lblReceived.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblFlight
            // 
            this.lblFlight.BorderWidth = 0;
            this.lblFlight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblFlight.LocationFloat = new DevExpress.Utils.PointFloat(363.5417F, 93.95841F);
            this.lblFlight.Name = "lblFlight";
            this.lblFlight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFlight.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblFlight.StylePriority.UseBorderWidth = false;
            this.lblFlight.StylePriority.UseForeColor = false;
            this.lblFlight.StylePriority.UseTextAlignment = false;
            this.lblFlight.Text = "Flight/Voyage:";
            this.lblFlight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblWeight
            // 
            this.lblWeight.BorderWidth = 0;
            this.lblWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblWeight.LocationFloat = new DevExpress.Utils.PointFloat(384.375F, 79.29176F);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWeight.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblWeight.StylePriority.UseBorderWidth = false;
            this.lblWeight.StylePriority.UseForeColor = false;
            this.lblWeight.StylePriority.UseTextAlignment = false;
            this.lblWeight.Text = "Weight (GWT):";
            this.lblWeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblSt1Set
            // 
            this.lblSt1Set.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.Status1Set", "{0:dd/MM/yyyy HH:mm:ss}")});
            this.lblSt1Set.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 214.6666F);
            this.lblSt1Set.Name = "lblSt1Set";
            this.lblSt1Set.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSt1Set.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblSt1Set.StylePriority.UseFont = false;
            this.lblSt1Set.Text = "lblSt1Set";
            // 
            // lblCcsCreation
            // 
            this.lblCcsCreation.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.CcsCreationTime", "{0:dd/MM/yyyy HH:mm:ss}")});
            this.lblCcsCreation.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 199.9999F);
            this.lblCcsCreation.Name = "lblCcsCreation";
            this.lblCcsCreation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCcsCreation.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblCcsCreation.StylePriority.UseFont = false;
            this.lblCcsCreation.Text = "lblCcsCreation";
            // 
            // lblLocalCreation
            // 
            this.lblLocalCreation.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.CreatedOn", "{0:dd/MM/yyyy HH:mm:ss}")});
            this.lblLocalCreation.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 185.3334F);
            this.lblLocalCreation.Name = "lblLocalCreation";
            this.lblLocalCreation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLocalCreation.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblLocalCreation.StylePriority.UseFont = false;
            this.lblLocalCreation.Text = "lblLocalCreation";
            // 
            // lblSdcCode
            // 
            this.lblSdcCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.SdcCode.Code", "")});
            this.lblSdcCode.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 156.25F);
            this.lblSdcCode.Name = "lblSdcCode";
            this.lblSdcCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSdcCode.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblSdcCode.StylePriority.UseFont = false;
            this.lblSdcCode.Text = "lblSdcCode";
            // 
            // lblInventoryStatus
            // 
            this.lblInventoryStatus.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.CustomsSummaryText", "")});
            this.lblInventoryStatus.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 141.5833F);
            this.lblInventoryStatus.Name = "lblInventoryStatus";
            this.lblInventoryStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblInventoryStatus.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblInventoryStatus.StylePriority.UseFont = false;
            this.lblInventoryStatus.Text = "lblInventoryStatus";
            // 
            // lblDescriptionOfGoods
            // 
            this.lblDescriptionOfGoods.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentInventory.GoodsDescription", "")});
            this.lblDescriptionOfGoods.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 108.6251F);
            this.lblDescriptionOfGoods.Name = "lblDescriptionOfGoods";
            this.lblDescriptionOfGoods.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDescriptionOfGoods.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblDescriptionOfGoods.StylePriority.UseFont = false;
            this.lblDescriptionOfGoods.Text = "lblDescriptionOfGoods";
            // 
            // lblCarrierName
            // 
            this.lblCarrierName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Carrier", "")});
            this.lblCarrierName.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 93.95841F);
            this.lblCarrierName.Name = "lblCarrierName";
            this.lblCarrierName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCarrierName.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblCarrierName.StylePriority.UseFont = false;
            this.lblCarrierName.Text = "lblCarrierName";
            // 
            // lblDestinationPort
            // 
            this.lblDestinationPort.CanGrow = false;
            this.lblDestinationPort.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Destination", "")});
            this.lblDestinationPort.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 64.62508F);
            this.lblDestinationPort.Name = "lblDestinationPort";
            this.lblDestinationPort.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDestinationPort.SizeF = new System.Drawing.SizeF(233.3334F, 14.66667F);
            this.lblDestinationPort.StylePriority.UseFont = false;
            this.lblDestinationPort.Text = "lblDestinationPort";
            // 
            // lblOriginPort
            // 
            this.lblOriginPort.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Origin", "")});
            this.lblOriginPort.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 49.95839F);
            this.lblOriginPort.Name = "lblOriginPort";
            this.lblOriginPort.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOriginPort.SizeF = new System.Drawing.SizeF(233.3333F, 14.66667F);
            this.lblOriginPort.StylePriority.UseFont = false;
            this.lblOriginPort.Text = "lblOriginPort";
            // 
            // lblAgentName
            // 
            this.lblAgentName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgentName", "")});
            this.lblAgentName.LocationFloat = new DevExpress.Utils.PointFloat(138.5417F, 35.2917F);
            this.lblAgentName.Name = "lblAgentName";
            this.lblAgentName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgentName.SizeF = new System.Drawing.SizeF(192.7083F, 14.66667F);
            this.lblAgentName.StylePriority.UseFont = false;
            this.lblAgentName.Text = "lblAgentName";
            // 
            // lblCreatedOnCcsuk
            // 
            this.lblCreatedOnCcsuk.BorderWidth = 0;
            this.lblCreatedOnCcsuk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblCreatedOnCcsuk.LocationFloat = new DevExpress.Utils.PointFloat(0F, 200.0001F);
            this.lblCreatedOnCcsuk.Name = "lblCreatedOnCcsuk";
            this.lblCreatedOnCcsuk.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCreatedOnCcsuk.SizeF = new System.Drawing.SizeF(131.25F, 14.66667F);
            this.lblCreatedOnCcsuk.StylePriority.UseBorderWidth = false;
            this.lblCreatedOnCcsuk.StylePriority.UseForeColor = false;
            this.lblCreatedOnCcsuk.StylePriority.UseTextAlignment = false;
            this.lblCreatedOnCcsuk.Text = "Created on CCS-UK:";
            this.lblCreatedOnCcsuk.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblStatus1
            // 
            this.lblStatus1.BorderWidth = 0;
            this.lblStatus1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblStatus1.LocationFloat = new DevExpress.Utils.PointFloat(31.25F, 214.6666F);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblStatus1.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblStatus1.StylePriority.UseBorderWidth = false;
            this.lblStatus1.StylePriority.UseForeColor = false;
            this.lblStatus1.StylePriority.UseTextAlignment = false;
            this.lblStatus1.Text = "Status 1:";
            this.lblStatus1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblCreated
            // 
            this.lblCreated.BorderWidth = 0;
            this.lblCreated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblCreated.LocationFloat = new DevExpress.Utils.PointFloat(31.25F, 185.3334F);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCreated.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblCreated.StylePriority.UseBorderWidth = false;
            this.lblCreated.StylePriority.UseForeColor = false;
            this.lblCreated.StylePriority.UseTextAlignment = false;
            this.lblCreated.Text = "Created:";
            this.lblCreated.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblSdc
            // 
            this.lblSdc.BorderWidth = 0;
            this.lblSdc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblSdc.LocationFloat = new DevExpress.Utils.PointFloat(31.25F, 156.2501F);
            this.lblSdc.Name = "lblSdc";
            this.lblSdc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSdc.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblSdc.StylePriority.UseBorderWidth = false;
            this.lblSdc.StylePriority.UseForeColor = false;
            this.lblSdc.StylePriority.UseTextAlignment = false;
            this.lblSdc.Text = "SDC:";
            this.lblSdc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderWidth = 0;
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblStatus.LocationFloat = new DevExpress.Utils.PointFloat(31.25F, 141.5833F);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblStatus.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblStatus.StylePriority.UseBorderWidth = false;
            this.lblStatus.StylePriority.UseForeColor = false;
            this.lblStatus.StylePriority.UseTextAlignment = false;
            this.lblStatus.Text = "Status:";
            this.lblStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.BorderWidth = 0;
            this.lblGoodsDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblGoodsDescription.LocationFloat = new DevExpress.Utils.PointFloat(10.41667F, 108.6251F);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGoodsDescription.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblGoodsDescription.StylePriority.UseBorderWidth = false;
            this.lblGoodsDescription.StylePriority.UseForeColor = false;
            this.lblGoodsDescription.StylePriority.UseTextAlignment = false;
            this.lblGoodsDescription.Text = "Goods Description:";
            this.lblGoodsDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblCarrier
            // 
            this.lblCarrier.BorderWidth = 0;
            this.lblCarrier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblCarrier.LocationFloat = new DevExpress.Utils.PointFloat(31.25F, 93.95841F);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCarrier.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblCarrier.StylePriority.UseBorderWidth = false;
            this.lblCarrier.StylePriority.UseForeColor = false;
            this.lblCarrier.StylePriority.UseTextAlignment = false;
            this.lblCarrier.Text = "Carrier:";
            this.lblCarrier.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblDestination
            // 
            this.lblDestination.BorderWidth = 0;
            this.lblDestination.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblDestination.LocationFloat = new DevExpress.Utils.PointFloat(31.25F, 64.62508F);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDestination.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblDestination.StylePriority.UseBorderWidth = false;
            this.lblDestination.StylePriority.UseForeColor = false;
            this.lblDestination.StylePriority.UseTextAlignment = false;
            this.lblDestination.Text = "Destination:";
            this.lblDestination.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblOrigin
            // 
            this.lblOrigin.BorderWidth = 0;
            this.lblOrigin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblOrigin.LocationFloat = new DevExpress.Utils.PointFloat(31.25F, 49.95839F);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOrigin.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblOrigin.StylePriority.UseBorderWidth = false;
            this.lblOrigin.StylePriority.UseForeColor = false;
            this.lblOrigin.StylePriority.UseTextAlignment = false;
            this.lblOrigin.Text = "Origin:";
            this.lblOrigin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblAgent
            // 
            this.lblAgent.BorderWidth = 0;
            this.lblAgent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblAgent.LocationFloat = new DevExpress.Utils.PointFloat(31.25F, 35.2917F);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgent.SizeF = new System.Drawing.SizeF(100F, 14.66667F);
            this.lblAgent.StylePriority.UseBorderWidth = false;
            this.lblAgent.StylePriority.UseForeColor = false;
            this.lblAgent.StylePriority.UseTextAlignment = false;
            this.lblAgent.Text = "Agent:";
            this.lblAgent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblConsignmentDetails
            // 
            this.lblConsignmentDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.lblConsignmentDetails.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.lblConsignmentDetails.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblConsignmentDetails.Name = "lblConsignmentDetails";
            this.lblConsignmentDetails.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 2, 100F);
            this.lblConsignmentDetails.SizeF = new System.Drawing.SizeF(751F, 27.2917F);
            this.lblConsignmentDetails.StylePriority.UseBackColor = false;
            this.lblConsignmentDetails.StylePriority.UseFont = false;
            this.lblConsignmentDetails.StylePriority.UseForeColor = false;
            this.lblConsignmentDetails.StylePriority.UsePadding = false;
            this.lblConsignmentDetails.Text = "Consignment";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.LocationFloat = new DevExpress.Utils.PointFloat(666F, 5.83334F);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.SizeF = new System.Drawing.SizeF(68F, 72F);
            this.pbLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // lblConsignment
            // 
            this.lblConsignment.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ConsignmentReference", "")});
            this.lblConsignment.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblConsignment.LocationFloat = new DevExpress.Utils.PointFloat(9.999974F, 81.5F);
            this.lblConsignment.Name = "lblConsignment";
            this.lblConsignment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblConsignment.SizeF = new System.Drawing.SizeF(731F, 31.33334F);
            this.lblConsignment.StylePriority.UseFont = false;
            this.lblConsignment.StylePriority.UseTextAlignment = false;
            this.lblConsignment.Text = "lblConsignment";
            this.lblConsignment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblPrintedOn
            // 
            this.lblPrintedOn.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PrintedOn", "")});
            this.lblPrintedOn.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblPrintedOn.LocationFloat = new DevExpress.Utils.PointFloat(0F, 57.33333F);
            this.lblPrintedOn.Name = "lblPrintedOn";
            this.lblPrintedOn.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPrintedOn.SizeF = new System.Drawing.SizeF(221.875F, 15.70833F);
            this.lblPrintedOn.StylePriority.UseFont = false;
            this.lblPrintedOn.Text = "lblPrintedOn";
            // 
            // lblAuthor
            // 
            this.lblAuthor.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Author", "")});
            this.lblAuthor.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblAuthor.LocationFloat = new DevExpress.Utils.PointFloat(0F, 41.62501F);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAuthor.SizeF = new System.Drawing.SizeF(221.875F, 15.70833F);
            this.lblAuthor.StylePriority.UseFont = false;
            this.lblAuthor.Text = "lblAuthor";
            // 
            // lblCompany
            // 
            this.lblCompany.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Company", "")});
            this.lblCompany.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblCompany.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25.91667F);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompany.SizeF = new System.Drawing.SizeF(221.875F, 15.70833F);
            this.lblCompany.StylePriority.UseFont = false;
            this.lblCompany.Text = "lblCompany";
            // 
            // lblImportConsignment
            // 
            this.lblImportConsignment.Font = new System.Drawing.Font("Arial", 20.25F);
            this.lblImportConsignment.LocationFloat = new DevExpress.Utils.PointFloat(250F, 25F);
            this.lblImportConsignment.Name = "lblImportConsignment";
            this.lblImportConsignment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImportConsignment.SizeF = new System.Drawing.SizeF(262.5F, 36.54166F);
            this.lblImportConsignment.StylePriority.UseFont = false;
            this.lblImportConsignment.StylePriority.UseTextAlignment = false;
            this.lblImportConsignment.Text = "Import Consignment";
            this.lblImportConsignment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 38F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblSequoia
            // 
            this.lblSequoia.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSequoia.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.999974F);
            this.lblSequoia.Name = "lblSequoia";
            this.lblSequoia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSequoia.SizeF = new System.Drawing.SizeF(171.875F, 23F);
            this.lblSequoia.StylePriority.UseFont = false;
            this.lblSequoia.Text = "Printed from CYRETIX Sequoia";
            // 
            // pgInfo
            // 
            this.pgInfo.Font = new System.Drawing.Font("Arial", 9F);
            this.pgInfo.Format = "Page {0} of {1}";
            this.pgInfo.LocationFloat = new DevExpress.Utils.PointFloat(641.0001F, 9.999974F);
            this.pgInfo.Name = "pgInfo";
            this.pgInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.pgInfo.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.pgInfo.StylePriority.UseFont = false;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSequoia,
            this.pgInfo});
            this.PageFooter.HeightF = 36F;
            this.PageFooter.Name = "PageFooter";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCompany,
            this.lblImportConsignment,
            this.lblAuthor,
            this.lblPrintedOn,
            this.lblConsignment,
            this.pbLogo});
            this.ReportHeader.HeightF = 124F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // bsConsignment
            // 
            this.bsConsignment.DataSource = typeof(ConsignmentReportDataObject);
            // 
            // ImportConsignmentReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ReportHeader});
            this.DataSource = this.bsConsignment;
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Margins = new System.Drawing.Printing.Margins(40, 36, 20, 38);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.SnapToGrid = false;
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
