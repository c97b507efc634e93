namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventoryReport{
    public class QueryConsignmentReport : DevExpress.XtraReports.UI.XtraReport{
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.DetailBand detailBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRPictureBox pbLogo;
        private DevExpress.XtraReports.UI.XRLabel lblReportTitle;
        private DevExpress.XtraReports.UI.XRLabel lblAirwaybillNumber;
        private System.Windows.Forms.BindingSource bsConsignment;
        private DevExpress.XtraReports.UI.XRLabel lblAuthor;
        private DevExpress.XtraReports.UI.XRLabel lblCompany;
        private DevExpress.XtraReports.UI.XRLabel lblPrintedOn;
        private DevExpress.XtraReports.UI.XRLabel lblConsignmentDetails;
        private DevExpress.XtraReports.UI.XRLabel lblGoodsDescription;
        private DevExpress.XtraReports.UI.XRLabel lblDescriptionOfGoods;
        private DevExpress.XtraReports.UI.XRLabel lblAgentNominated;
        private DevExpress.XtraReports.UI.XRLabel lblNominatedAgent;
        private DevExpress.XtraReports.UI.XRLabel lblDestinationPort;
        private DevExpress.XtraReports.UI.XRLabel lblDestination;
        private DevExpress.XtraReports.UI.XRLabel lblOriginPort;
        private DevExpress.XtraReports.UI.XRLabel lblOrigin;
        private DevExpress.XtraReports.UI.XRLabel lblCcsCreationTime;
        private DevExpress.XtraReports.UI.XRLabel lblCcsCreation;
        private DevExpress.XtraReports.UI.XRLabel lblSt1;
        private DevExpress.XtraReports.UI.XRLabel lblStatus1;
        private DevExpress.XtraReports.UI.XRLabel lblSdc;
        private DevExpress.XtraReports.UI.XRLabel lblShipmentDescriptionCode;
        private DevExpress.XtraReports.UI.XRLabel lblGwt;
        private DevExpress.XtraReports.UI.XRLabel lblGrossWeight;
        private DevExpress.XtraReports.UI.XRLabel lblNpr;
        private DevExpress.XtraReports.UI.XRLabel lblPiecesReceived;
        private DevExpress.XtraReports.UI.XRLabel lblNpx;
        private DevExpress.XtraReports.UI.XRLabel lblPiecesExpected;
        private DevExpress.XtraReports.UI.XRLabel lblAgentReference;
        private DevExpress.XtraReports.UI.XRLabel lblAgentRef;
        private DevExpress.XtraReports.UI.XRLabel lblDateOfFlight;
        private DevExpress.XtraReports.UI.XRLabel lblFlightDate;
        private DevExpress.XtraReports.UI.XRLabel lblFlightNumber;
        private DevExpress.XtraReports.UI.XRLabel lblFlight;
        private DevExpress.XtraReports.UI.XRLabel lblDescription;
        private DevExpress.XtraReports.UI.XRLabel lblEntryDetails;
        private DevExpress.XtraReports.UI.XRLabel lblLastCustomsAction;
        private DevExpress.XtraReports.UI.XRLabel lblCustomsAction;
        private DevExpress.XtraReports.UI.XRLabel lblOnwardFlightNumber;
        private DevExpress.XtraReports.UI.XRLabel lblOnwardFlight;
        private DevExpress.XtraReports.UI.XRLabel lblIrcCode;
        private DevExpress.XtraReports.UI.XRLabel lblIrc;
        private DevExpress.XtraReports.UI.XRLabel lblEntRoute;
        private DevExpress.XtraReports.UI.XRLabel lblEntDate;
        private DevExpress.XtraReports.UI.XRLabel lblEntNumber;
        private DevExpress.XtraReports.UI.XRLabel lblEntryRoute;
        private DevExpress.XtraReports.UI.XRLabel lblEntryDate;
        private DevExpress.XtraReports.UI.XRLabel lblEntryNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel lblCustomsActionTime;
        private DevExpress.XtraReports.UI.XRLabel lblLriCode;
        private DevExpress.XtraReports.UI.XRLabel lblLri;
        private DevExpress.XtraReports.UI.XRLabel lblRemovalAirwaybill;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel lblTrptCode;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lblIcsCode;
        private DevExpress.XtraReports.UI.XRLabel lblIcs;
        private DevExpress.XtraReports.UI.XRLabel lblEpu;
        private DevExpress.XtraReports.UI.XRLabel lblEpuNumber;
        private DevExpress.XtraReports.UI.XRLabel lblNpe;
        private DevExpress.XtraReports.UI.XRLabel lblPiecesEntered;
        private DevExpress.XtraReports.UI.XRLabel lblRemovalDestinationPort;
        private DevExpress.XtraReports.UI.XRLabel lblRemovalDestination;
        private DevExpress.XtraReports.UI.XRLabel lblDeparturePort;
        private DevExpress.XtraReports.UI.XRLabel lblDeparture;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPageInfo pgInfo;
        private DevExpress.XtraReports.UI.XRLabel lblSequoia;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;

        public QueryConsignmentReport(){
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing){
            if(disposing && (this.components != null)){
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (QueryConsignmentReport));
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.detailBand1 = new DevExpress.XtraReports.UI.DetailBand();
            this.lblLriCode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLri = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRemovalAirwaybill = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTrptCode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIcsCode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIcs = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEpu = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEpuNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNpe = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPiecesEntered = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRemovalDestinationPort = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRemovalDestination = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDeparturePort = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDeparture = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOnwardFlightNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOnwardFlight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIrcCode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIrc = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntRoute = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntryRoute = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntryDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntryNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustomsActionTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLastCustomsAction = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustomsAction = new DevExpress.XtraReports.UI.XRLabel();
            this.lblEntryDetails = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCcsCreationTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCcsCreation = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSt1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblStatus1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSdc = new DevExpress.XtraReports.UI.XRLabel();
            this.lblShipmentDescriptionCode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGwt = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGrossWeight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNpr = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPiecesReceived = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNpx = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPiecesExpected = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgentReference = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgentRef = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateOfFlight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlightDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlightNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFlight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDestinationPort = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDestination = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOriginPort = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOrigin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgentNominated = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNominatedAgent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDescriptionOfGoods = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGoodsDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblConsignmentDetails = new DevExpress.XtraReports.UI.XRLabel();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPrintedOn = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAuthor = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompany = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAirwaybillNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.pbLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.pgInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lblSequoia = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.bsConsignment = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize) (this.bsConsignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 20F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // detailBand1
            // 
            this.detailBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]{
                                                                                             this.xrLabel7,
                                                                                             this.xrLabel6,
                                                                                             this.xrLabel5,
                                                                                             this.xrLabel4,
                                                                                             this.lblLriCode,
                                                                                             this.lblLri,
                                                                                             this.lblRemovalAirwaybill,
                                                                                             this.xrLabel3,
                                                                                             this.lblTrptCode,
                                                                                             this.xrLabel1,
                                                                                             this.lblIcsCode,
                                                                                             this.lblIcs,
                                                                                             this.lblEpu,
                                                                                             this.lblEpuNumber,
                                                                                             this.lblNpe,
                                                                                             this.lblPiecesEntered,
                                                                                             this.lblRemovalDestinationPort,
                                                                                             this.lblRemovalDestination,
                                                                                             this.lblDeparturePort,
                                                                                             this.lblDeparture,
                                                                                             this.lblOnwardFlightNumber,
                                                                                             this.lblOnwardFlight,
                                                                                             this.lblIrcCode,
                                                                                             this.lblIrc,
                                                                                             this.lblEntRoute,
                                                                                             this.lblEntDate,
                                                                                             this.lblEntNumber,
                                                                                             this.lblEntryRoute,
                                                                                             this.lblEntryDate,
                                                                                             this.lblEntryNumber,
                                                                                             this.xrLabel2,
                                                                                             this.lblCustomsActionTime,
                                                                                             this.lblLastCustomsAction,
                                                                                             this.lblCustomsAction,
                                                                                             this.lblEntryDetails,
                                                                                             this.lblCcsCreationTime,
                                                                                             this.lblCcsCreation,
                                                                                             this.lblSt1,
                                                                                             this.lblStatus1,
                                                                                             this.lblSdc,
                                                                                             this.lblShipmentDescriptionCode,
                                                                                             this.lblGwt,
                                                                                             this.lblGrossWeight,
                                                                                             this.lblNpr,
                                                                                             this.lblPiecesReceived,
                                                                                             this.lblNpx,
                                                                                             this.lblPiecesExpected,
                                                                                             this.lblAgentReference,
                                                                                             this.lblAgentRef,
                                                                                             this.lblDateOfFlight,
                                                                                             this.lblFlightDate,
                                                                                             this.lblFlightNumber,
                                                                                             this.lblFlight,
                                                                                             this.lblDestinationPort,
                                                                                             this.lblDestination,
                                                                                             this.lblOriginPort,
                                                                                             this.lblOrigin,
                                                                                             this.lblAgentNominated,
                                                                                             this.lblNominatedAgent,
                                                                                             this.lblDescriptionOfGoods,
                                                                                             this.lblGoodsDescription,
                                                                                             this.lblConsignmentDetails
                                                                                         });
            this.detailBand1.HeightF = 439F;
            this.detailBand1.Name = "detailBand1";
            // 
            // lblLriCode
            // 
            this.lblLriCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                new DevExpress.XtraReports.UI.XRBinding("Text", null, "LriCode")
                                                                                            });
            this.lblLriCode.LocationFloat = new DevExpress.Utils.PointFloat(552.9999F, 332.8752F);
            this.lblLriCode.Name = "lblLriCode";
            this.lblLriCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLriCode.SizeF = new System.Drawing.SizeF(188F, 14.66666F);
            this.lblLriCode.StylePriority.UseFont = false;
            this.lblLriCode.Text = "lblLriCode";
            // 
            // lblLri
            // 
            this.lblLri.BorderWidth = 0F;
            this.lblLri.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                  ((int) (((byte) (127)))));
            this.lblLri.LocationFloat = new DevExpress.Utils.PointFloat(407.5002F, 332.8752F);
            this.lblLri.Name = "lblLri";
            this.lblLri.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLri.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblLri.StylePriority.UseBorderWidth = false;
            this.lblLri.StylePriority.UseForeColor = false;
            this.lblLri.StylePriority.UseTextAlignment = false;
            this.lblLri.Text = "LRI:";
            this.lblLri.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblRemovalAirwaybill
            // 
            this.lblRemovalAirwaybill.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                         new DevExpress.XtraReports.UI.XRBinding("Text", null, "OnwardAirWaybill")
                                                                                                     });
            this.lblRemovalAirwaybill.LocationFloat = new DevExpress.Utils.PointFloat(552.9999F, 318.2084F);
            this.lblRemovalAirwaybill.Name = "lblRemovalAirwaybill";
            this.lblRemovalAirwaybill.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRemovalAirwaybill.SizeF = new System.Drawing.SizeF(188F, 14.66666F);
            this.lblRemovalAirwaybill.StylePriority.UseFont = false;
            this.lblRemovalAirwaybill.Text = "lblRemovalAirwaybill";
            // 
            // xrLabel3
            // 
            this.xrLabel3.BorderWidth = 0F;
            this.xrLabel3.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                    ((int) (((byte) (127)))));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(407.5002F, 318.2084F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.xrLabel3.StylePriority.UseBorderWidth = false;
            this.xrLabel3.StylePriority.UseForeColor = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Onward AirWaybill:";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblTrptCode
            // 
            this.lblTrptCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                new DevExpress.XtraReports.UI.XRBinding("Text", null, "TransportCode")
                                                                                            });
            this.lblTrptCode.LocationFloat = new DevExpress.Utils.PointFloat(552.9999F, 274.2084F);
            this.lblTrptCode.Name = "lblTrptCode";
            this.lblTrptCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTrptCode.SizeF = new System.Drawing.SizeF(187.9998F, 14.66669F);
            this.lblTrptCode.StylePriority.UseFont = false;
            this.lblTrptCode.Text = "lblTrptCode";
            // 
            // xrLabel1
            // 
            this.xrLabel1.BorderWidth = 0F;
            this.xrLabel1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                    ((int) (((byte) (127)))));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(392.9164F, 274.2083F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(152.0834F, 14.66669F);
            this.xrLabel1.StylePriority.UseBorderWidth = false;
            this.xrLabel1.StylePriority.UseForeColor = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Transport Code:";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblIcsCode
            // 
            this.lblIcsCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", null, "IcsCode")
                                                                                           });
            this.lblIcsCode.LocationFloat = new DevExpress.Utils.PointFloat(552.9999F, 259.5417F);
            this.lblIcsCode.Name = "lblIcsCode";
            this.lblIcsCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIcsCode.SizeF = new System.Drawing.SizeF(187.9998F, 14.66669F);
            this.lblIcsCode.StylePriority.UseFont = false;
            this.lblIcsCode.Text = "lblIcsCode";
            // 
            // lblIcs
            // 
            this.lblIcs.BorderWidth = 0F;
            this.lblIcs.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                  ((int) (((byte) (127)))));
            this.lblIcs.LocationFloat = new DevExpress.Utils.PointFloat(353.9164F, 259.5417F);
            this.lblIcs.Name = "lblIcs";
            this.lblIcs.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIcs.SizeF = new System.Drawing.SizeF(191.0835F, 14.66669F);
            this.lblIcs.StylePriority.UseBorderWidth = false;
            this.lblIcs.StylePriority.UseForeColor = false;
            this.lblIcs.StylePriority.UseTextAlignment = false;
            this.lblIcs.Text = "Import Control Code (ICS):";
            this.lblIcs.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblEpu
            // 
            this.lblEpu.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                           new DevExpress.XtraReports.UI.XRBinding("Text", null, "Epu")
                                                                                       });
            this.lblEpu.LocationFloat = new DevExpress.Utils.PointFloat(552.9999F, 244.8751F);
            this.lblEpu.Name = "lblEpu";
            this.lblEpu.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEpu.SizeF = new System.Drawing.SizeF(187.9998F, 14.66669F);
            this.lblEpu.StylePriority.UseFont = false;
            this.lblEpu.Text = "lblEpu";
            // 
            // lblEpuNumber
            // 
            this.lblEpuNumber.BorderWidth = 0F;
            this.lblEpuNumber.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                        ((int) (((byte) (127)))));
            this.lblEpuNumber.LocationFloat = new DevExpress.Utils.PointFloat(392.9164F, 244.8751F);
            this.lblEpuNumber.Name = "lblEpuNumber";
            this.lblEpuNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEpuNumber.SizeF = new System.Drawing.SizeF(152.0835F, 14.66669F);
            this.lblEpuNumber.StylePriority.UseBorderWidth = false;
            this.lblEpuNumber.StylePriority.UseForeColor = false;
            this.lblEpuNumber.StylePriority.UseTextAlignment = false;
            this.lblEpuNumber.Text = "EPU:";
            this.lblEpuNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblNpe
            // 
            this.lblNpe.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                           new DevExpress.XtraReports.UI.XRBinding("Text", null, "PiecesEntered")
                                                                                       });
            this.lblNpe.LocationFloat = new DevExpress.Utils.PointFloat(552.9999F, 230.2084F);
            this.lblNpe.Name = "lblNpe";
            this.lblNpe.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNpe.SizeF = new System.Drawing.SizeF(187.9998F, 14.66669F);
            this.lblNpe.StylePriority.UseFont = false;
            this.lblNpe.Text = "lblNpe";
            // 
            // lblPiecesEntered
            // 
            this.lblPiecesEntered.BorderWidth = 0F;
            this.lblPiecesEntered.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))),
                                                                             ((int) (((byte) (127)))),
                                                                             ((int) (((byte) (127)))));
            this.lblPiecesEntered.LocationFloat = new DevExpress.Utils.PointFloat(392.9164F, 230.2084F);
            this.lblPiecesEntered.Name = "lblPiecesEntered";
            this.lblPiecesEntered.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPiecesEntered.SizeF = new System.Drawing.SizeF(152.0835F, 14.66669F);
            this.lblPiecesEntered.StylePriority.UseBorderWidth = false;
            this.lblPiecesEntered.StylePriority.UseForeColor = false;
            this.lblPiecesEntered.StylePriority.UseTextAlignment = false;
            this.lblPiecesEntered.Text = "Pieces Entered (NPE):";
            this.lblPiecesEntered.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblRemovalDestinationPort
            // 
            this.lblRemovalDestinationPort.DataBindings.AddRange(
                new DevExpress.XtraReports.UI.XRBinding[]{
                                                             new DevExpress.XtraReports.UI.XRBinding("Text", null,
                                                                                                     "DestinationPort")
                                                         });
            this.lblRemovalDestinationPort.LocationFloat = new DevExpress.Utils.PointFloat(160.4197F, 347.5419F);
            this.lblRemovalDestinationPort.Name = "lblRemovalDestinationPort";
            this.lblRemovalDestinationPort.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRemovalDestinationPort.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblRemovalDestinationPort.StylePriority.UseFont = false;
            this.lblRemovalDestinationPort.Text = "lblRemovalDestinationPort";
            // 
            // lblRemovalDestination
            // 
            this.lblRemovalDestination.BorderWidth = 0F;
            this.lblRemovalDestination.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))),
                                                                                 ((int) (((byte) (127)))),
                                                                                 ((int) (((byte) (127)))));
            this.lblRemovalDestination.LocationFloat = new DevExpress.Utils.PointFloat(10.41985F, 347.5419F);
            this.lblRemovalDestination.Name = "lblRemovalDestination";
            this.lblRemovalDestination.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRemovalDestination.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblRemovalDestination.StylePriority.UseBorderWidth = false;
            this.lblRemovalDestination.StylePriority.UseForeColor = false;
            this.lblRemovalDestination.StylePriority.UseTextAlignment = false;
            this.lblRemovalDestination.Text = "Destination Port:";
            this.lblRemovalDestination.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblDeparturePort
            // 
            this.lblDeparturePort.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                     new DevExpress.XtraReports.UI.
                                                                                                         XRBinding("Text", null,
                                                                                                                   "DeparturePort")
                                                                                                 });
            this.lblDeparturePort.LocationFloat = new DevExpress.Utils.PointFloat(160.4197F, 332.8752F);
            this.lblDeparturePort.Name = "lblDeparturePort";
            this.lblDeparturePort.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDeparturePort.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblDeparturePort.StylePriority.UseFont = false;
            this.lblDeparturePort.Text = "lblDeparturePort";
            // 
            // lblDeparture
            // 
            this.lblDeparture.BorderWidth = 0F;
            this.lblDeparture.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                        ((int) (((byte) (127)))));
            this.lblDeparture.LocationFloat = new DevExpress.Utils.PointFloat(10.41985F, 332.8751F);
            this.lblDeparture.Name = "lblDeparture";
            this.lblDeparture.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDeparture.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblDeparture.StylePriority.UseBorderWidth = false;
            this.lblDeparture.StylePriority.UseForeColor = false;
            this.lblDeparture.StylePriority.UseTextAlignment = false;
            this.lblDeparture.Text = "Departure Port:";
            this.lblDeparture.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblOnwardFlightNumber
            // 
            this.lblOnwardFlightNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                          new DevExpress.XtraReports.UI.
                                                                                                              XRBinding("Text", null,
                                                                                                                        "OnwardFlight")
                                                                                                      });
            this.lblOnwardFlightNumber.LocationFloat = new DevExpress.Utils.PointFloat(160.4197F, 318.2084F);
            this.lblOnwardFlightNumber.Name = "lblOnwardFlightNumber";
            this.lblOnwardFlightNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOnwardFlightNumber.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblOnwardFlightNumber.StylePriority.UseFont = false;
            this.lblOnwardFlightNumber.Text = "lblOnwardFlightNumber";
            // 
            // lblOnwardFlight
            // 
            this.lblOnwardFlight.BorderWidth = 0F;
            this.lblOnwardFlight.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                           ((int) (((byte) (127)))));
            this.lblOnwardFlight.LocationFloat = new DevExpress.Utils.PointFloat(10.41985F, 318.2084F);
            this.lblOnwardFlight.Name = "lblOnwardFlight";
            this.lblOnwardFlight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOnwardFlight.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblOnwardFlight.StylePriority.UseBorderWidth = false;
            this.lblOnwardFlight.StylePriority.UseForeColor = false;
            this.lblOnwardFlight.StylePriority.UseTextAlignment = false;
            this.lblOnwardFlight.Text = "Onward Flight:";
            this.lblOnwardFlight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblIrcCode
            // 
            this.lblIrcCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", null, "IrcText")
                                                                                           });
            this.lblIrcCode.LocationFloat = new DevExpress.Utils.PointFloat(160.4197F, 303.5417F);
            this.lblIrcCode.Name = "lblIrcCode";
            this.lblIrcCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIrcCode.SizeF = new System.Drawing.SizeF(580.58F, 14.66666F);
            this.lblIrcCode.StylePriority.UseFont = false;
            this.lblIrcCode.Text = "lblIrcCode";
            // 
            // lblIrc
            // 
            this.lblIrc.BorderWidth = 0F;
            this.lblIrc.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                  ((int) (((byte) (127)))));
            this.lblIrc.LocationFloat = new DevExpress.Utils.PointFloat(10.41985F, 303.5417F);
            this.lblIrc.Name = "lblIrc";
            this.lblIrc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIrc.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblIrc.StylePriority.UseBorderWidth = false;
            this.lblIrc.StylePriority.UseForeColor = false;
            this.lblIrc.StylePriority.UseTextAlignment = false;
            this.lblIrc.Text = "IRC:";
            this.lblIrc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblEntRoute
            // 
            this.lblEntRoute.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                new DevExpress.XtraReports.UI.XRBinding("Text", null, "Route")
                                                                                            });
            this.lblEntRoute.LocationFloat = new DevExpress.Utils.PointFloat(160.4197F, 288.8749F);
            this.lblEntRoute.Name = "lblEntRoute";
            this.lblEntRoute.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEntRoute.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblEntRoute.StylePriority.UseFont = false;
            this.lblEntRoute.Text = "lblEntRoute";
            // 
            // lblEntDate
            // 
            this.lblEntDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", null, "EntryDate")
                                                                                           });
            this.lblEntDate.LocationFloat = new DevExpress.Utils.PointFloat(160.4197F, 274.2084F);
            this.lblEntDate.Name = "lblEntDate";
            this.lblEntDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEntDate.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblEntDate.StylePriority.UseFont = false;
            this.lblEntDate.Text = "lblEntDate";
            // 
            // lblEntNumber
            // 
            this.lblEntNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                 new DevExpress.XtraReports.UI.XRBinding("Text", null, "EntryNumber")
                                                                                             });
            this.lblEntNumber.LocationFloat = new DevExpress.Utils.PointFloat(159.4198F, 259.5417F);
            this.lblEntNumber.Name = "lblEntNumber";
            this.lblEntNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEntNumber.SizeF = new System.Drawing.SizeF(106.205F, 14.66667F);
            this.lblEntNumber.StylePriority.UseFont = false;
            this.lblEntNumber.Text = "lblEntNumber";
            // 
            // lblEntryRoute
            // 
            this.lblEntryRoute.BorderWidth = 0F;
            this.lblEntryRoute.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                          ((int) (((byte) (127)))));
            this.lblEntryRoute.LocationFloat = new DevExpress.Utils.PointFloat(9.999974F, 288.8751F);
            this.lblEntryRoute.Name = "lblEntryRoute";
            this.lblEntryRoute.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEntryRoute.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblEntryRoute.StylePriority.UseBorderWidth = false;
            this.lblEntryRoute.StylePriority.UseForeColor = false;
            this.lblEntryRoute.StylePriority.UseTextAlignment = false;
            this.lblEntryRoute.Text = "Route:";
            this.lblEntryRoute.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblEntryDate
            // 
            this.lblEntryDate.BorderWidth = 0F;
            this.lblEntryDate.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                        ((int) (((byte) (127)))));
            this.lblEntryDate.LocationFloat = new DevExpress.Utils.PointFloat(10.41985F, 274.2084F);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEntryDate.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblEntryDate.StylePriority.UseBorderWidth = false;
            this.lblEntryDate.StylePriority.UseForeColor = false;
            this.lblEntryDate.StylePriority.UseTextAlignment = false;
            this.lblEntryDate.Text = "Entry Date:";
            this.lblEntryDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblEntryNumber
            // 
            this.lblEntryNumber.BorderWidth = 0F;
            this.lblEntryNumber.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                          ((int) (((byte) (127)))));
            this.lblEntryNumber.LocationFloat = new DevExpress.Utils.PointFloat(10.41985F, 259.5417F);
            this.lblEntryNumber.Name = "lblEntryNumber";
            this.lblEntryNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblEntryNumber.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblEntryNumber.StylePriority.UseBorderWidth = false;
            this.lblEntryNumber.StylePriority.UseForeColor = false;
            this.lblEntryNumber.StylePriority.UseTextAlignment = false;
            this.lblEntryNumber.Text = "Entry Number:";
            this.lblEntryNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel2
            // 
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", null, "CustomsActionTime")
                                                                                          });
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(160.4197F, 244.8751F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "xrLabel2";
            // 
            // lblCustomsActionTime
            // 
            this.lblCustomsActionTime.BorderWidth = 0F;
            this.lblCustomsActionTime.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))),
                                                                                ((int) (((byte) (127)))),
                                                                                ((int) (((byte) (127)))));
            this.lblCustomsActionTime.LocationFloat = new DevExpress.Utils.PointFloat(10.41985F, 244.8751F);
            this.lblCustomsActionTime.Name = "lblCustomsActionTime";
            this.lblCustomsActionTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCustomsActionTime.SizeF = new System.Drawing.SizeF(137.5F, 14.66667F);
            this.lblCustomsActionTime.StylePriority.UseBorderWidth = false;
            this.lblCustomsActionTime.StylePriority.UseForeColor = false;
            this.lblCustomsActionTime.StylePriority.UseTextAlignment = false;
            this.lblCustomsActionTime.Text = "Customs Action Time:";
            this.lblCustomsActionTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblLastCustomsAction
            // 
            this.lblLastCustomsAction.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                          new DevExpress.XtraReports.UI.
                                                                                                              XRBinding("Text", null,
                                                                                                                        "CustomsAction")
                                                                                                      });
            this.lblLastCustomsAction.LocationFloat = new DevExpress.Utils.PointFloat(160.4197F, 230.2084F);
            this.lblLastCustomsAction.Name = "lblLastCustomsAction";
            this.lblLastCustomsAction.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLastCustomsAction.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblLastCustomsAction.StylePriority.UseFont = false;
            this.lblLastCustomsAction.Text = "lblLastCustomsAction";
            // 
            // lblCustomsAction
            // 
            this.lblCustomsAction.BorderWidth = 0F;
            this.lblCustomsAction.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                            ((int) (((byte) (127)))));
            this.lblCustomsAction.LocationFloat = new DevExpress.Utils.PointFloat(27.08651F, 230.2084F);
            this.lblCustomsAction.Name = "lblCustomsAction";
            this.lblCustomsAction.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCustomsAction.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblCustomsAction.StylePriority.UseBorderWidth = false;
            this.lblCustomsAction.StylePriority.UseForeColor = false;
            this.lblCustomsAction.StylePriority.UseTextAlignment = false;
            this.lblCustomsAction.Text = "Customs Action:";
            this.lblCustomsAction.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblEntryDetails
            // 
            this.lblEntryDetails.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (221)))), ((int) (((byte) (221)))),
                                                                           ((int) (((byte) (221)))));
            this.lblEntryDetails.CanGrow = false;
            this.lblEntryDetails.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular,
                                                                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblEntryDetails.LocationFloat = new DevExpress.Utils.PointFloat(0F, 191.6667F);
            this.lblEntryDetails.Name = "lblEntryDetails";
            this.lblEntryDetails.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 2, 100F);
            this.lblEntryDetails.SizeF = new System.Drawing.SizeF(751F, 27.2917F);
            this.lblEntryDetails.StylePriority.UseBackColor = false;
            this.lblEntryDetails.StylePriority.UseFont = false;
            this.lblEntryDetails.StylePriority.UseForeColor = false;
            this.lblEntryDetails.StylePriority.UsePadding = false;
            this.lblEntryDetails.StylePriority.UseTextAlignment = false;
            this.lblEntryDetails.Text = "Entry / Removal Details";
            this.lblEntryDetails.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.lblEntryDetails.WordWrap = false;
            // 
            // lblCcsCreationTime
            // 
            this.lblCcsCreationTime.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                       new DevExpress.XtraReports.UI.
                                                                                                           XRBinding("Text", null,
                                                                                                                     "CcsukCreationTime")
                                                                                                   });
            this.lblCcsCreationTime.LocationFloat = new DevExpress.Utils.PointFloat(143.75F, 124.2918F);
            this.lblCcsCreationTime.Name = "lblCcsCreationTime";
            this.lblCcsCreationTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCcsCreationTime.SizeF = new System.Drawing.SizeF(187.4999F, 14.66666F);
            this.lblCcsCreationTime.StylePriority.UseFont = false;
            this.lblCcsCreationTime.Text = "lblCcsCreationTime";
            // 
            // lblCcsCreation
            // 
            this.lblCcsCreation.BorderWidth = 0F;
            this.lblCcsCreation.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                          ((int) (((byte) (127)))));
            this.lblCcsCreation.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 124.2918F);
            this.lblCcsCreation.Name = "lblCcsCreation";
            this.lblCcsCreation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCcsCreation.SizeF = new System.Drawing.SizeF(121.2533F, 14.66666F);
            this.lblCcsCreation.StylePriority.UseBorderWidth = false;
            this.lblCcsCreation.StylePriority.UseForeColor = false;
            this.lblCcsCreation.StylePriority.UseTextAlignment = false;
            this.lblCcsCreation.Text = "CCS-UK Creation:";
            this.lblCcsCreation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblSt1
            // 
            this.lblSt1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                           new DevExpress.XtraReports.UI.XRBinding("Text", null, "Status1Time")
                                                                                       });
            this.lblSt1.LocationFloat = new DevExpress.Utils.PointFloat(516.0001F, 109.6251F);
            this.lblSt1.Name = "lblSt1";
            this.lblSt1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSt1.SizeF = new System.Drawing.SizeF(224.9999F, 14.66667F);
            this.lblSt1.StylePriority.UseFont = false;
            this.lblSt1.Text = "lblSt1";
            // 
            // lblStatus1
            // 
            this.lblStatus1.BorderWidth = 0F;
            this.lblStatus1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                      ((int) (((byte) (127)))));
            this.lblStatus1.LocationFloat = new DevExpress.Utils.PointFloat(430.2083F, 109.6252F);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblStatus1.SizeF = new System.Drawing.SizeF(73.95831F, 14.66667F);
            this.lblStatus1.StylePriority.UseBorderWidth = false;
            this.lblStatus1.StylePriority.UseForeColor = false;
            this.lblStatus1.StylePriority.UseTextAlignment = false;
            this.lblStatus1.Text = "Status 1:";
            this.lblStatus1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblSdc
            // 
            this.lblSdc.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                           new DevExpress.XtraReports.UI.XRBinding("Text", null, "ShipmentDescriptionCode")
                                                                                       });
            this.lblSdc.LocationFloat = new DevExpress.Utils.PointFloat(516.0001F, 94.9584F);
            this.lblSdc.Name = "lblSdc";
            this.lblSdc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSdc.SizeF = new System.Drawing.SizeF(172.9166F, 14.66667F);
            this.lblSdc.StylePriority.UseFont = false;
            this.lblSdc.Text = "lblSdc";
            // 
            // lblShipmentDescriptionCode
            // 
            this.lblShipmentDescriptionCode.BorderWidth = 0F;
            this.lblShipmentDescriptionCode.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))),
                                                                                      ((int) (((byte) (127)))),
                                                                                      ((int) (((byte) (127)))));
            this.lblShipmentDescriptionCode.LocationFloat = new DevExpress.Utils.PointFloat(353.125F, 94.95847F);
            this.lblShipmentDescriptionCode.Name = "lblShipmentDescriptionCode";
            this.lblShipmentDescriptionCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblShipmentDescriptionCode.SizeF = new System.Drawing.SizeF(151.0417F, 14.66667F);
            this.lblShipmentDescriptionCode.StylePriority.UseBorderWidth = false;
            this.lblShipmentDescriptionCode.StylePriority.UseForeColor = false;
            this.lblShipmentDescriptionCode.StylePriority.UseTextAlignment = false;
            this.lblShipmentDescriptionCode.Text = "SDC:";
            this.lblShipmentDescriptionCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblGwt
            // 
            this.lblGwt.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                           new DevExpress.XtraReports.UI.XRBinding("Text", null, "GrossWeight")
                                                                                       });
            this.lblGwt.LocationFloat = new DevExpress.Utils.PointFloat(516.0001F, 80.29172F);
            this.lblGwt.Name = "lblGwt";
            this.lblGwt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGwt.SizeF = new System.Drawing.SizeF(121.875F, 14.66667F);
            this.lblGwt.StylePriority.UseFont = false;
            this.lblGwt.Text = "lblGwt";
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.BorderWidth = 0F;
            this.lblGrossWeight.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                          ((int) (((byte) (127)))));
            this.lblGrossWeight.LocationFloat = new DevExpress.Utils.PointFloat(353.1249F, 80.29178F);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGrossWeight.SizeF = new System.Drawing.SizeF(151.0417F, 14.66667F);
            this.lblGrossWeight.StylePriority.UseBorderWidth = false;
            this.lblGrossWeight.StylePriority.UseForeColor = false;
            this.lblGrossWeight.StylePriority.UseTextAlignment = false;
            this.lblGrossWeight.Text = "Gross Weight (GWT):";
            this.lblGrossWeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblNpr
            // 
            this.lblNpr.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PiecesReceived")
                                                                                        });
            this.lblNpr.LocationFloat = new DevExpress.Utils.PointFloat(516.0001F, 65.62506F);
            this.lblNpr.Name = "lblNpr";
            this.lblNpr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNpr.SizeF = new System.Drawing.SizeF(121.875F, 14.66667F);
            this.lblNpr.StylePriority.UseFont = false;
            this.lblNpr.Text = "lblNpr";
            // 
            // lblPiecesReceived
            // 
            this.lblPiecesReceived.BorderWidth = 0F;
            this.lblPiecesReceived.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))),
                                                                              ((int) (((byte) (127)))),
                                                                              ((int) (((byte) (127)))));
            this.lblPiecesReceived.LocationFloat = new DevExpress.Utils.PointFloat(353.125F, 65.62509F);
            this.lblPiecesReceived.Name = "lblPiecesReceived";
            this.lblPiecesReceived.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPiecesReceived.SizeF = new System.Drawing.SizeF(151.0417F, 14.66667F);
            this.lblPiecesReceived.StylePriority.UseBorderWidth = false;
            this.lblPiecesReceived.StylePriority.UseForeColor = false;
            this.lblPiecesReceived.StylePriority.UseTextAlignment = false;
            this.lblPiecesReceived.Text = "Pieces Received (NPR):";
            this.lblPiecesReceived.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblNpx
            // 
            this.lblNpx.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                           new DevExpress.XtraReports.UI.XRBinding("Text", null, "PiecesExpected")
                                                                                       });
            this.lblNpx.LocationFloat = new DevExpress.Utils.PointFloat(516.0001F, 50.9584F);
            this.lblNpx.Name = "lblNpx";
            this.lblNpx.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNpx.SizeF = new System.Drawing.SizeF(121.875F, 14.66667F);
            this.lblNpx.StylePriority.UseFont = false;
            this.lblNpx.Text = "lblNpx";
            // 
            // lblPiecesExpected
            // 
            this.lblPiecesExpected.BorderWidth = 0F;
            this.lblPiecesExpected.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))),
                                                                              ((int) (((byte) (127)))),
                                                                              ((int) (((byte) (127)))));
            this.lblPiecesExpected.LocationFloat = new DevExpress.Utils.PointFloat(353.125F, 50.95837F);
            this.lblPiecesExpected.Name = "lblPiecesExpected";
            this.lblPiecesExpected.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPiecesExpected.SizeF = new System.Drawing.SizeF(151.0417F, 14.66667F);
            this.lblPiecesExpected.StylePriority.UseBorderWidth = false;
            this.lblPiecesExpected.StylePriority.UseForeColor = false;
            this.lblPiecesExpected.StylePriority.UseTextAlignment = false;
            this.lblPiecesExpected.Text = "Pieces Expected (NPX):";
            this.lblPiecesExpected.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblAgentReference
            // 
            this.lblAgentReference.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                      new DevExpress.XtraReports.UI.
                                                                                                          XRBinding("Text", null,
                                                                                                                    "AgentReference")
                                                                                                  });
            this.lblAgentReference.LocationFloat = new DevExpress.Utils.PointFloat(516.0001F, 36.29173F);
            this.lblAgentReference.Name = "lblAgentReference";
            this.lblAgentReference.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgentReference.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblAgentReference.StylePriority.UseFont = false;
            this.lblAgentReference.Text = "lblAgentReference";
            // 
            // lblAgentRef
            // 
            this.lblAgentRef.BorderWidth = 0F;
            this.lblAgentRef.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                       ((int) (((byte) (127)))));
            this.lblAgentRef.LocationFloat = new DevExpress.Utils.PointFloat(383.3333F, 36.29169F);
            this.lblAgentRef.Name = "lblAgentRef";
            this.lblAgentRef.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgentRef.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblAgentRef.StylePriority.UseBorderWidth = false;
            this.lblAgentRef.StylePriority.UseForeColor = false;
            this.lblAgentRef.StylePriority.UseTextAlignment = false;
            this.lblAgentRef.Text = "Agent Reference:";
            this.lblAgentRef.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblDateOfFlight
            // 
            this.lblDateOfFlight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                    new DevExpress.XtraReports.UI.XRBinding("Text", null, "FlightDate")
                                                                                                });
            this.lblDateOfFlight.LocationFloat = new DevExpress.Utils.PointFloat(143.75F, 109.6251F);
            this.lblDateOfFlight.Name = "lblDateOfFlight";
            this.lblDateOfFlight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDateOfFlight.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblDateOfFlight.StylePriority.UseFont = false;
            this.lblDateOfFlight.Text = "lblDateOfFlight";
            // 
            // lblFlightDate
            // 
            this.lblFlightDate.BorderWidth = 0F;
            this.lblFlightDate.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                         ((int) (((byte) (127)))));
            this.lblFlightDate.LocationFloat = new DevExpress.Utils.PointFloat(10.42F, 109.6251F);
            this.lblFlightDate.Name = "lblFlightDate";
            this.lblFlightDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFlightDate.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblFlightDate.StylePriority.UseBorderWidth = false;
            this.lblFlightDate.StylePriority.UseForeColor = false;
            this.lblFlightDate.StylePriority.UseTextAlignment = false;
            this.lblFlightDate.Text = "Flight Date:";
            this.lblFlightDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblFlightNumber
            // 
            this.lblFlightNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                    new DevExpress.XtraReports.UI.XRBinding(
                                                                                                        "Text", null,
                                                                                                        "FlightNumber")
                                                                                                });
            this.lblFlightNumber.LocationFloat = new DevExpress.Utils.PointFloat(143.75F, 94.9584F);
            this.lblFlightNumber.Name = "lblFlightNumber";
            this.lblFlightNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFlightNumber.SizeF = new System.Drawing.SizeF(121.875F, 14.66667F);
            this.lblFlightNumber.StylePriority.UseFont = false;
            this.lblFlightNumber.Text = "lblFlightNumber";
            // 
            // lblFlight
            // 
            this.lblFlight.BorderWidth = 0F;
            this.lblFlight.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                     ((int) (((byte) (127)))));
            this.lblFlight.LocationFloat = new DevExpress.Utils.PointFloat(10.42F, 94.9584F);
            this.lblFlight.Name = "lblFlight";
            this.lblFlight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFlight.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblFlight.StylePriority.UseBorderWidth = false;
            this.lblFlight.StylePriority.UseForeColor = false;
            this.lblFlight.StylePriority.UseTextAlignment = false;
            this.lblFlight.Text = "Flight Number:";
            this.lblFlight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblDestinationPort
            // 
            this.lblDestinationPort.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                       new DevExpress.XtraReports.UI.
                                                                                                           XRBinding("Text", null,
                                                                                                                     "Destination")
                                                                                                   });
            this.lblDestinationPort.LocationFloat = new DevExpress.Utils.PointFloat(143.75F, 80.29178F);
            this.lblDestinationPort.Name = "lblDestinationPort";
            this.lblDestinationPort.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDestinationPort.SizeF = new System.Drawing.SizeF(121.875F, 14.66667F);
            this.lblDestinationPort.StylePriority.UseFont = false;
            this.lblDestinationPort.Text = "lblDestinationPort";
            // 
            // lblDestination
            // 
            this.lblDestination.BorderWidth = 0F;
            this.lblDestination.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                          ((int) (((byte) (127)))));
            this.lblDestination.LocationFloat = new DevExpress.Utils.PointFloat(10.42F, 80.29172F);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDestination.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblDestination.StylePriority.UseBorderWidth = false;
            this.lblDestination.StylePriority.UseForeColor = false;
            this.lblDestination.StylePriority.UseTextAlignment = false;
            this.lblDestination.Text = "Destination (AOD):";
            this.lblDestination.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblOriginPort
            // 
            this.lblOriginPort.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                  new DevExpress.XtraReports.UI.XRBinding("Text", null, "Origin")
                                                                                              });
            this.lblOriginPort.LocationFloat = new DevExpress.Utils.PointFloat(143.75F, 65.62509F);
            this.lblOriginPort.Name = "lblOriginPort";
            this.lblOriginPort.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOriginPort.SizeF = new System.Drawing.SizeF(121.875F, 14.66667F);
            this.lblOriginPort.StylePriority.UseFont = false;
            this.lblOriginPort.Text = "lblOriginPort";
            // 
            // lblOrigin
            // 
            this.lblOrigin.BorderWidth = 0F;
            this.lblOrigin.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                     ((int) (((byte) (127)))));
            this.lblOrigin.LocationFloat = new DevExpress.Utils.PointFloat(10.42F, 65.62506F);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOrigin.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblOrigin.StylePriority.UseBorderWidth = false;
            this.lblOrigin.StylePriority.UseForeColor = false;
            this.lblOrigin.StylePriority.UseTextAlignment = false;
            this.lblOrigin.Text = "Origin (AOO):";
            this.lblOrigin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblAgentNominated
            // 
            this.lblAgentNominated.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                      new DevExpress.XtraReports.UI.
                                                                                                          XRBinding("Text", null,
                                                                                                                    "NominatedAgent")
                                                                                                  });
            this.lblAgentNominated.LocationFloat = new DevExpress.Utils.PointFloat(143.75F, 50.9584F);
            this.lblAgentNominated.Name = "lblAgentNominated";
            this.lblAgentNominated.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAgentNominated.SizeF = new System.Drawing.SizeF(121.875F, 14.66667F);
            this.lblAgentNominated.StylePriority.UseFont = false;
            this.lblAgentNominated.Text = "lblAgentNominated";
            // 
            // lblNominatedAgent
            // 
            this.lblNominatedAgent.BorderWidth = 0F;
            this.lblNominatedAgent.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))),
                                                                             ((int) (((byte) (127)))),
                                                                             ((int) (((byte) (127)))));
            this.lblNominatedAgent.LocationFloat = new DevExpress.Utils.PointFloat(10.42F, 50.95837F);
            this.lblNominatedAgent.Name = "lblNominatedAgent";
            this.lblNominatedAgent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNominatedAgent.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblNominatedAgent.StylePriority.UseBorderWidth = false;
            this.lblNominatedAgent.StylePriority.UseForeColor = false;
            this.lblNominatedAgent.StylePriority.UseTextAlignment = false;
            this.lblNominatedAgent.Text = "Nominated Agent:";
            this.lblNominatedAgent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblDescriptionOfGoods
            // 
            this.lblDescriptionOfGoods.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                          new DevExpress.XtraReports.UI.
                                                                                                              XRBinding("Text", null,
                                                                                                                        "GoodsDescription")
                                                                                                      });
            this.lblDescriptionOfGoods.LocationFloat = new DevExpress.Utils.PointFloat(143.75F, 36.29173F);
            this.lblDescriptionOfGoods.Name = "lblDescriptionOfGoods";
            this.lblDescriptionOfGoods.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDescriptionOfGoods.SizeF = new System.Drawing.SizeF(225F, 14.66667F);
            this.lblDescriptionOfGoods.StylePriority.UseFont = false;
            this.lblDescriptionOfGoods.Text = "lblDescriptionOfGoods";
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.BorderWidth = 0F;
            this.lblGoodsDescription.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))),
                                                                                ((int) (((byte) (127)))),
                                                                                ((int) (((byte) (127)))));
            this.lblGoodsDescription.LocationFloat = new DevExpress.Utils.PointFloat(10.42F, 36.2917F);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGoodsDescription.SizeF = new System.Drawing.SizeF(120.8333F, 14.66667F);
            this.lblGoodsDescription.StylePriority.UseBorderWidth = false;
            this.lblGoodsDescription.StylePriority.UseForeColor = false;
            this.lblGoodsDescription.StylePriority.UseTextAlignment = false;
            this.lblGoodsDescription.Text = "Goods Description:";
            this.lblGoodsDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblConsignmentDetails
            // 
            this.lblConsignmentDetails.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (221)))),
                                                                                 ((int) (((byte) (221)))),
                                                                                 ((int) (((byte) (221)))));
            this.lblConsignmentDetails.CanGrow = false;
            this.lblConsignmentDetails.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular,
                                                                      System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblConsignmentDetails.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblConsignmentDetails.Name = "lblConsignmentDetails";
            this.lblConsignmentDetails.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 2, 100F);
            this.lblConsignmentDetails.SizeF = new System.Drawing.SizeF(751F, 27.2917F);
            this.lblConsignmentDetails.StylePriority.UseBackColor = false;
            this.lblConsignmentDetails.StylePriority.UseFont = false;
            this.lblConsignmentDetails.StylePriority.UseForeColor = false;
            this.lblConsignmentDetails.StylePriority.UsePadding = false;
            this.lblConsignmentDetails.StylePriority.UseTextAlignment = false;
            this.lblConsignmentDetails.Text = "Consignment Details\t";
            this.lblConsignmentDetails.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.lblConsignmentDetails.WordWrap = false;
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 38F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]{
                                                                                             this.lblDescription,
                                                                                             this.lblPrintedOn,
                                                                                             this.lblAuthor,
                                                                                             this.lblCompany,
                                                                                             this.lblAirwaybillNumber,
                                                                                             this.lblReportTitle,
                                                                                             this.pbLogo
                                                                                         });
            this.ReportHeader.HeightF = 171F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // lblDescription
            // 
            this.lblDescription.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                    new DevExpress.XtraReports.UI.XRBinding("Text", null, "Description")
                                                                                                });
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular,
                                                               System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblDescription.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 129.6666F);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDescription.SizeF = new System.Drawing.SizeF(731F, 31.33334F);
            this.lblDescription.StylePriority.UseFont = false;
            this.lblDescription.StylePriority.UseTextAlignment = false;
            this.lblDescription.Text = "lblDescription";
            this.lblDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblPrintedOn
            // 
            this.lblPrintedOn.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                 new DevExpress.XtraReports.UI.XRBinding("Text", null, "PrintedOn")
                                                                                             });
            this.lblPrintedOn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                                                             System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblPrintedOn.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 54.33667F);
            this.lblPrintedOn.Name = "lblPrintedOn";
            this.lblPrintedOn.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPrintedOn.SizeF = new System.Drawing.SizeF(188.9583F, 15.71F);
            this.lblPrintedOn.StylePriority.UseFont = false;
            this.lblPrintedOn.Text = "lblPrintedOn";
            // 
            // lblAuthor
            // 
            this.lblAuthor.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", null, "Author")
                                                                                          });
            this.lblAuthor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                                                          System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAuthor.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 38.62667F);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAuthor.SizeF = new System.Drawing.SizeF(188.9583F, 15.71F);
            this.lblAuthor.StylePriority.UseFont = false;
            this.lblAuthor.Text = "lblAuthor";
            // 
            // lblCompany
            // 
            this.lblCompany.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", null, "Company")
                                                                                           });
            this.lblCompany.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                                                           System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblCompany.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 22.91667F);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompany.SizeF = new System.Drawing.SizeF(188.9583F, 15.71F);
            this.lblCompany.StylePriority.UseFont = false;
            this.lblCompany.Text = "lblCompany";
            // 
            // lblAirwaybillNumber
            // 
            this.lblAirwaybillNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                                        new DevExpress.XtraReports.UI.
                                                                                                            XRBinding("Text", null,
                                                                                                                      "AirwaybillNumber")
                                                                                                    });
            this.lblAirwaybillNumber.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold,
                                                                    System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAirwaybillNumber.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 82.66665F);
            this.lblAirwaybillNumber.Name = "lblAirwaybillNumber";
            this.lblAirwaybillNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAirwaybillNumber.SizeF = new System.Drawing.SizeF(731F, 31.33334F);
            this.lblAirwaybillNumber.StylePriority.UseFont = false;
            this.lblAirwaybillNumber.StylePriority.UseTextAlignment = false;
            this.lblAirwaybillNumber.Text = "lblAirwaybillNumber";
            this.lblAirwaybillNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular,
                                                               System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(212.5F, 25F);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblReportTitle.SizeF = new System.Drawing.SizeF(337.5001F, 36.54F);
            this.lblReportTitle.StylePriority.UseFont = false;
            this.lblReportTitle.StylePriority.UseTextAlignment = false;
            this.lblReportTitle.Text = "CCS-UK Query Response";
            this.lblReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image) (resources.GetObject("pbLogo.Image")));
            this.pbLogo.LocationFloat = new DevExpress.Utils.PointFloat(666F, 5.83F);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.SizeF = new System.Drawing.SizeF(68F, 72F);
            this.pbLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]{
                                                                                           this.pgInfo,
                                                                                           this.lblSequoia
                                                                                       });
            this.PageFooter.Name = "PageFooter";
            // 
            // pgInfo
            // 
            this.pgInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.pgInfo.LocationFloat = new DevExpress.Utils.PointFloat(650.9999F, 9.999974F);
            this.pgInfo.Name = "pgInfo";
            this.pgInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.pgInfo.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.pgInfo.StylePriority.UseFont = false;
            this.pgInfo.Format = "Page {0} of {1}";
            // 
            // lblSequoia
            // 
            this.lblSequoia.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular,
                                                           System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblSequoia.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.999974F);
            this.lblSequoia.Name = "lblSequoia";
            this.lblSequoia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSequoia.SizeF = new System.Drawing.SizeF(171.875F, 23F);
            this.lblSequoia.StylePriority.UseFont = false;
            this.lblSequoia.Text = "Printed from CYRETIX Sequoia";
            // 
            // xrLabel4
            // 
            this.xrLabel4.BorderWidth = 0F;
            this.xrLabel4.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                    ((int) (((byte) (127)))));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(392.9164F, 124.2917F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(111.2503F, 14.66666F);
            this.xrLabel4.StylePriority.UseBorderWidth = false;
            this.xrLabel4.StylePriority.UseForeColor = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "End of TS Date:";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel5
            // 
            this.xrLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", null, "TSDate")
                                                                                          });
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(517.7083F, 124.2918F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(224.9999F, 14.66667F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "xrLabel5";
            // 
            // xrLabel6
            // 
            this.xrLabel6.BorderWidth = 0F;
            this.xrLabel6.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (127)))),
                                                                    ((int) (((byte) (127)))));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(20.83994F, 138.9585F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(110.4133F, 14.66667F);
            this.xrLabel6.StylePriority.UseBorderWidth = false;
            this.xrLabel6.StylePriority.UseForeColor = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Handling Codes:";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel7
            // 
            this.xrLabel7.CanGrow = false;
            this.xrLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]{
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", null, "HandlingCodes")
                                                                                          });
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(143.75F, 138.9584F);
            this.xrLabel7.Multiline = true;
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(598.9581F, 36.04158F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "xrLabel7";
            // 
            // bsConsignment
            // 
            this.bsConsignment.DataSource = typeof (ConsignmentResponseReportObject);
            // 
            // QueryConsignmentReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[]{
                                                                        this.topMarginBand1,
                                                                        this.detailBand1,
                                                                        this.bottomMarginBand1,
                                                                        this.ReportHeader,
                                                                        this.PageFooter
                                                                    });
            this.DataSource = this.bsConsignment;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                                                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Margins = new System.Drawing.Printing.Margins(40, 36, 20, 38);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize) (this.bsConsignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
        }

        #endregion
    }
}
