namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    partial class BarcodeMasterAndHouseLabelReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel lblTotalMAWBPieces;
        private DevExpress.XtraReports.UI.XRLabel lblMAWBDestination;
        private DevExpress.XtraReports.UI.XRLabel lblMasterAirWaybillNumber;
        private DevExpress.XtraReports.UI.XRLabel lblToNoOfMAWBPiecesTitle;
        private DevExpress.XtraReports.UI.XRLabel lblMAWBDestinationTitle;
        private DevExpress.XtraReports.UI.XRLabel lblMasterAirWaybillNoTitle;
        private DevExpress.XtraReports.UI.XRLine xrLine9;
        private DevExpress.XtraReports.UI.XRLine xrLine8;
        private DevExpress.XtraReports.UI.XRLine xrLine7;
        private DevExpress.XtraReports.UI.XRLine xrLine6;
        private DevExpress.XtraReports.UI.XRLine xrLine5;
        private DevExpress.XtraReports.UI.FormattingRule BlankLabelRule;
        private DevExpress.XtraReports.UI.XRLine xrLine10;
        private DevExpress.XtraReports.UI.XRLabel lblHouseAirWaybillNoTitle;
        private DevExpress.XtraReports.UI.XRLabel lblHAWBWeight;
        private DevExpress.XtraReports.UI.XRLabel lblHAWBPieces;
        private DevExpress.XtraReports.UI.XRLabel lblHAWBWeightTitle;
        private DevExpress.XtraReports.UI.XRLabel lblHAWBPiecesTitle;
        private DevExpress.XtraReports.UI.XRLabel lblHouseAirWaybillNumber;
        private DevExpress.XtraReports.UI.XRBarCode barMasterBarcode;
        private DevExpress.XtraReports.UI.XRLabel lblAirline;
        private DevExpress.XtraReports.UI.XRLabel lblAirlineTitle;
        private DevExpress.XtraReports.UI.XRBarCode barHouseBarcode;
        private DevExpress.XtraReports.UI.XRLine xrLine12;
        private DevExpress.XtraReports.UI.XRLine xrLine11;
        private System.Windows.Forms.BindingSource bindingSource4;


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator1 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator2 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblAirlineTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.BlankLabelRule = new DevExpress.XtraReports.UI.FormattingRule();
            this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.barHouseBarcode = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrLine12 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine11 = new DevExpress.XtraReports.UI.XRLine();
            this.lblHAWBWeight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHAWBPieces = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHAWBWeightTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHAWBPiecesTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHouseAirWaybillNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHouseAirWaybillNoTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine10 = new DevExpress.XtraReports.UI.XRLine();
            this.lblTotalMAWBPieces = new DevExpress.XtraReports.UI.XRLabel();
            this.lblToNoOfMAWBPiecesTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMAWBDestinationTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMasterAirWaybillNoTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine9 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine8 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine7 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine6 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine5 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.barMasterBarcode = new DevExpress.XtraReports.UI.XRBarCode();
            this.lblAirline = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMAWBDestination = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMasterAirWaybillNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblAirlineTitle,
            this.barHouseBarcode,
            this.xrLine12,
            this.xrLine11,
            this.lblHAWBWeight,
            this.lblHAWBPieces,
            this.lblHAWBWeightTitle,
            this.lblHAWBPiecesTitle,
            this.lblHouseAirWaybillNumber,
            this.lblHouseAirWaybillNoTitle,
            this.xrLine10,
            this.lblTotalMAWBPieces,
            this.lblToNoOfMAWBPiecesTitle,
            this.lblMAWBDestinationTitle,
            this.lblMasterAirWaybillNoTitle,
            this.xrLine9,
            this.xrLine8,
            this.xrLine7,
            this.xrLine6,
            this.xrLine5,
            this.xrLine4,
            this.xrLine3,
            this.xrLine2,
            this.xrLine1,
            this.barMasterBarcode,
            this.lblMAWBDestination,
            this.lblMasterAirWaybillNumber,
            this.lblAirline});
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
            // lblAirlineTitle
            // 
            this.lblAirlineTitle.CanGrow = false;
            this.lblAirlineTitle.Dpi = 254F;
            this.lblAirlineTitle.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblAirlineTitle.ForeColor = System.Drawing.Color.White;
            this.lblAirlineTitle.FormattingRules.Add(this.BlankLabelRule);
            this.lblAirlineTitle.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 62.50001F);
            this.lblAirlineTitle.Name = "lblAirlineTitle";
            this.lblAirlineTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAirlineTitle.SizeF = new System.Drawing.SizeF(143.0955F, 42.54504F);
            this.lblAirlineTitle.StylePriority.UseFont = false;
            this.lblAirlineTitle.StylePriority.UseForeColor = false;
            this.lblAirlineTitle.Text = "Airline";
            // 
            // BlankLabelRule
            // 
            this.BlankLabelRule.Condition = "[BlankLabel]";
            this.BlankLabelRule.DataSource = this.bindingSource4;
            this.BlankLabelRule.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.BlankLabelRule.Name = "BlankLabelRule";
            // 
            // bindingSource4
            // 
            this.bindingSource4.DataSource = typeof(CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport.BarcodeMasterAndHouseLabelReportDataSource);
            // 
            // barHouseBarcode
            // 
            this.barHouseBarcode.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.barHouseBarcode.AutoModule = true;
            this.barHouseBarcode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseBarcode")});
            this.barHouseBarcode.Dpi = 254F;
            this.barHouseBarcode.Font = new System.Drawing.Font("Arial", 9.75F);
            this.barHouseBarcode.FormattingRules.Add(this.BlankLabelRule);
            this.barHouseBarcode.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 812.5F);
            this.barHouseBarcode.Module = 5.08F;
            this.barHouseBarcode.Name = "barHouseBarcode";
            this.barHouseBarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(101, 100, 50, 50, 254F);
            this.barHouseBarcode.SizeF = new System.Drawing.SizeF(940.9998F, 275F);
            this.barHouseBarcode.StylePriority.UseFont = false;
            this.barHouseBarcode.StylePriority.UsePadding = false;
            this.barHouseBarcode.StylePriority.UseTextAlignment = false;
            this.barHouseBarcode.Symbology = code128Generator1;
            this.barHouseBarcode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLine12
            // 
            this.xrLine12.Dpi = 254F;
            this.xrLine12.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine12.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine12.LocationFloat = new DevExpress.Utils.PointFloat(475F, 1215F);
            this.xrLine12.Name = "xrLine12";
            this.xrLine12.SizeF = new System.Drawing.SizeF(8.82F, 125F);
            // 
            // xrLine11
            // 
            this.xrLine11.Dpi = 254F;
            this.xrLine11.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine11.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 1212.5F);
            this.xrLine11.Name = "xrLine11";
            this.xrLine11.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // lblHAWBWeight
            // 
            this.lblHAWBWeight.CanGrow = false;
            this.lblHAWBWeight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalHouseWeight")});
            this.lblHAWBWeight.Dpi = 254F;
            this.lblHAWBWeight.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Bold);
            this.lblHAWBWeight.FormattingRules.Add(this.BlankLabelRule);
            this.lblHAWBWeight.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 1260.045F);
            this.lblHAWBWeight.Name = "lblHAWBWeight";
            this.lblHAWBWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblHAWBWeight.SizeF = new System.Drawing.SizeF(462.1799F, 77.45471F);
            this.lblHAWBWeight.StylePriority.UseFont = false;
            this.lblHAWBWeight.StylePriority.UseTextAlignment = false;
            this.lblHAWBWeight.Text = "lblHAWBWeight";
            this.lblHAWBWeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblHAWBPieces
            // 
            this.lblHAWBPieces.CanGrow = false;
            this.lblHAWBPieces.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalHousePieces")});
            this.lblHAWBPieces.Dpi = 254F;
            this.lblHAWBPieces.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Bold);
            this.lblHAWBPieces.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 1260.045F);
            this.lblHAWBPieces.Name = "lblHAWBPieces";
            this.lblHAWBPieces.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblHAWBPieces.SizeF = new System.Drawing.SizeF(470F, 77.45471F);
            this.lblHAWBPieces.StylePriority.UseFont = false;
            this.lblHAWBPieces.StylePriority.UseTextAlignment = false;
            this.lblHAWBPieces.Text = "lblHAWBPieces";
            this.lblHAWBPieces.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblHAWBWeightTitle
            // 
            this.lblHAWBWeightTitle.CanGrow = false;
            this.lblHAWBWeightTitle.Dpi = 254F;
            this.lblHAWBWeightTitle.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblHAWBWeightTitle.FormattingRules.Add(this.BlankLabelRule);
            this.lblHAWBWeightTitle.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 1217.5F);
            this.lblHAWBWeightTitle.Name = "lblHAWBWeightTitle";
            this.lblHAWBWeightTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblHAWBWeightTitle.SizeF = new System.Drawing.SizeF(333.5954F, 42.54504F);
            this.lblHAWBWeightTitle.StylePriority.UseFont = false;
            this.lblHAWBWeightTitle.Text = "HAWB Weight (Kg)";
            // 
            // lblHAWBPiecesTitle
            // 
            this.lblHAWBPiecesTitle.CanGrow = false;
            this.lblHAWBPiecesTitle.Dpi = 254F;
            this.lblHAWBPiecesTitle.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblHAWBPiecesTitle.FormattingRules.Add(this.BlankLabelRule);
            this.lblHAWBPiecesTitle.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 1217.5F);
            this.lblHAWBPiecesTitle.Name = "lblHAWBPiecesTitle";
            this.lblHAWBPiecesTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblHAWBPiecesTitle.SizeF = new System.Drawing.SizeF(454.4218F, 42.54504F);
            this.lblHAWBPiecesTitle.StylePriority.UseFont = false;
            this.lblHAWBPiecesTitle.Text = "Total No. of HAWB Pieces";
            // 
            // lblHouseAirWaybillNumber
            // 
            this.lblHouseAirWaybillNumber.CanGrow = false;
            this.lblHouseAirWaybillNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HouseAirWaybillNumber")});
            this.lblHouseAirWaybillNumber.Dpi = 254F;
            this.lblHouseAirWaybillNumber.Font = new System.Drawing.Font("Arial", 19F, System.Drawing.FontStyle.Bold);
            this.lblHouseAirWaybillNumber.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 1135.045F);
            this.lblHouseAirWaybillNumber.Name = "lblHouseAirWaybillNumber";
            this.lblHouseAirWaybillNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblHouseAirWaybillNumber.SizeF = new System.Drawing.SizeF(940.9998F, 77.45496F);
            this.lblHouseAirWaybillNumber.StylePriority.UseFont = false;
            this.lblHouseAirWaybillNumber.StylePriority.UseTextAlignment = false;
            this.lblHouseAirWaybillNumber.Text = "lblHouseAirWaybillNumber";
            this.lblHouseAirWaybillNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblHouseAirWaybillNoTitle
            // 
            this.lblHouseAirWaybillNoTitle.CanGrow = false;
            this.lblHouseAirWaybillNoTitle.Dpi = 254F;
            this.lblHouseAirWaybillNoTitle.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblHouseAirWaybillNoTitle.FormattingRules.Add(this.BlankLabelRule);
            this.lblHouseAirWaybillNoTitle.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 1092.5F);
            this.lblHouseAirWaybillNoTitle.Name = "lblHouseAirWaybillNoTitle";
            this.lblHouseAirWaybillNoTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblHouseAirWaybillNoTitle.SizeF = new System.Drawing.SizeF(340.651F, 42.54504F);
            this.lblHouseAirWaybillNoTitle.StylePriority.UseFont = false;
            this.lblHouseAirWaybillNoTitle.Text = "House Air Waybill No.";
            // 
            // xrLine10
            // 
            this.xrLine10.Dpi = 254F;
            this.xrLine10.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine10.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 807.5F);
            this.xrLine10.Name = "xrLine10";
            this.xrLine10.SizeF = new System.Drawing.SizeF(948.5F, 5F);
            // 
            // lblTotalMAWBPieces
            // 
            this.lblTotalMAWBPieces.CanGrow = false;
            this.lblTotalMAWBPieces.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalMasterPieces")});
            this.lblTotalMAWBPieces.Dpi = 254F;
            this.lblTotalMAWBPieces.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblTotalMAWBPieces.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 705.045F);
            this.lblTotalMAWBPieces.Name = "lblTotalMAWBPieces";
            this.lblTotalMAWBPieces.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalMAWBPieces.SizeF = new System.Drawing.SizeF(462.1799F, 102.455F);
            this.lblTotalMAWBPieces.StylePriority.UseFont = false;
            this.lblTotalMAWBPieces.StylePriority.UseTextAlignment = false;
            this.lblTotalMAWBPieces.Text = "lblTotalMAWBPieces";
            this.lblTotalMAWBPieces.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblToNoOfMAWBPiecesTitle
            // 
            this.lblToNoOfMAWBPiecesTitle.CanGrow = false;
            this.lblToNoOfMAWBPiecesTitle.Dpi = 254F;
            this.lblToNoOfMAWBPiecesTitle.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblToNoOfMAWBPiecesTitle.FormattingRules.Add(this.BlankLabelRule);
            this.lblToNoOfMAWBPiecesTitle.LocationFloat = new DevExpress.Utils.PointFloat(483.8199F, 662.5F);
            this.lblToNoOfMAWBPiecesTitle.Name = "lblToNoOfMAWBPiecesTitle";
            this.lblToNoOfMAWBPiecesTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblToNoOfMAWBPiecesTitle.SizeF = new System.Drawing.SizeF(427.0815F, 42.54504F);
            this.lblToNoOfMAWBPiecesTitle.StylePriority.UseFont = false;
            this.lblToNoOfMAWBPiecesTitle.Text = "Total No. of MAWB Pieces";
            // 
            // lblMAWBDestinationTitle
            // 
            this.lblMAWBDestinationTitle.CanGrow = false;
            this.lblMAWBDestinationTitle.Dpi = 254F;
            this.lblMAWBDestinationTitle.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblMAWBDestinationTitle.FormattingRules.Add(this.BlankLabelRule);
            this.lblMAWBDestinationTitle.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 662.5F);
            this.lblMAWBDestinationTitle.Name = "lblMAWBDestinationTitle";
            this.lblMAWBDestinationTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblMAWBDestinationTitle.SizeF = new System.Drawing.SizeF(340.651F, 42.54504F);
            this.lblMAWBDestinationTitle.StylePriority.UseFont = false;
            this.lblMAWBDestinationTitle.StylePriority.UseForeColor = false;
            this.lblMAWBDestinationTitle.Text = "MAWB Destination";
            // 
            // lblMasterAirWaybillNoTitle
            // 
            this.lblMasterAirWaybillNoTitle.CanGrow = false;
            this.lblMasterAirWaybillNoTitle.Dpi = 254F;
            this.lblMasterAirWaybillNoTitle.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblMasterAirWaybillNoTitle.ForeColor = System.Drawing.Color.White;
            this.lblMasterAirWaybillNoTitle.FormattingRules.Add(this.BlankLabelRule);
            this.lblMasterAirWaybillNoTitle.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 512.5001F);
            this.lblMasterAirWaybillNoTitle.Name = "lblMasterAirWaybillNoTitle";
            this.lblMasterAirWaybillNoTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblMasterAirWaybillNoTitle.SizeF = new System.Drawing.SizeF(340.651F, 42.54504F);
            this.lblMasterAirWaybillNoTitle.StylePriority.UseFont = false;
            this.lblMasterAirWaybillNoTitle.StylePriority.UseForeColor = false;
            this.lblMasterAirWaybillNoTitle.Text = "Master Air Waybill No.";
            // 
            // xrLine9
            // 
            this.xrLine9.Dpi = 254F;
            this.xrLine9.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine9.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine9.LocationFloat = new DevExpress.Utils.PointFloat(475F, 660F);
            this.xrLine9.Name = "xrLine9";
            this.xrLine9.SizeF = new System.Drawing.SizeF(8.82F, 150F);
            // 
            // xrLine8
            // 
            this.xrLine8.Dpi = 254F;
            this.xrLine8.FormattingRules.Add(this.BlankLabelRule);
            this.xrLine8.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 1087.5F);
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
            this.xrLine5.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 157.5F);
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
            // barMasterBarcode
            // 
            this.barMasterBarcode.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.barMasterBarcode.AutoModule = true;
            this.barMasterBarcode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MasterBarcode")});
            this.barMasterBarcode.Dpi = 254F;
            this.barMasterBarcode.Font = new System.Drawing.Font("Arial", 9.75F);
            this.barMasterBarcode.FormattingRules.Add(this.BlankLabelRule);
            this.barMasterBarcode.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 162.5F);
            this.barMasterBarcode.Module = 5.08F;
            this.barMasterBarcode.Name = "barMasterBarcode";
            this.barMasterBarcode.Padding = new DevExpress.XtraPrinting.PaddingInfo(101, 100, 50, 50, 254F);
            this.barMasterBarcode.SizeF = new System.Drawing.SizeF(940.9998F, 345F);
            this.barMasterBarcode.StylePriority.UseFont = false;
            this.barMasterBarcode.StylePriority.UsePadding = false;
            this.barMasterBarcode.StylePriority.UseTextAlignment = false;
            this.barMasterBarcode.Symbology = code128Generator2;
            this.barMasterBarcode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblAirline
            // 
            this.lblAirline.BackColor = System.Drawing.Color.Black;
            this.lblAirline.CanGrow = false;
            this.lblAirline.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Airline")});
            this.lblAirline.Dpi = 254F;
            this.lblAirline.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblAirline.ForeColor = System.Drawing.Color.White;
            this.lblAirline.FormattingRules.Add(this.BlankLabelRule);
            this.lblAirline.LocationFloat = new DevExpress.Utils.PointFloat(2.500113F, 59.99999F);
            this.lblAirline.Name = "lblAirline";
            this.lblAirline.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAirline.SizeF = new System.Drawing.SizeF(948.5001F, 102.5F);
            this.lblAirline.StylePriority.UseBackColor = false;
            this.lblAirline.StylePriority.UseFont = false;
            this.lblAirline.StylePriority.UseForeColor = false;
            this.lblAirline.StylePriority.UseTextAlignment = false;
            this.lblAirline.Text = "lblAirline";
            this.lblAirline.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblMAWBDestination
            // 
            this.lblMAWBDestination.CanGrow = false;
            this.lblMAWBDestination.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MasterDestination")});
            this.lblMAWBDestination.Dpi = 254F;
            this.lblMAWBDestination.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblMAWBDestination.LocationFloat = new DevExpress.Utils.PointFloat(5.000018F, 705.045F);
            this.lblMAWBDestination.Name = "lblMAWBDestination";
            this.lblMAWBDestination.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblMAWBDestination.SizeF = new System.Drawing.SizeF(470F, 102.455F);
            this.lblMAWBDestination.StylePriority.UseBackColor = false;
            this.lblMAWBDestination.StylePriority.UseFont = false;
            this.lblMAWBDestination.StylePriority.UseForeColor = false;
            this.lblMAWBDestination.StylePriority.UseTextAlignment = false;
            this.lblMAWBDestination.Text = "lblMAWBDestination";
            this.lblMAWBDestination.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblMasterAirWaybillNumber
            // 
            this.lblMasterAirWaybillNumber.BackColor = System.Drawing.Color.Black;
            this.lblMasterAirWaybillNumber.CanGrow = false;
            this.lblMasterAirWaybillNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MasterAirWaybillNumber")});
            this.lblMasterAirWaybillNumber.Dpi = 254F;
            this.lblMasterAirWaybillNumber.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblMasterAirWaybillNumber.ForeColor = System.Drawing.Color.White;
            this.lblMasterAirWaybillNumber.FormattingRules.Add(this.BlankLabelRule);
            this.lblMasterAirWaybillNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 507.5F);
            this.lblMasterAirWaybillNumber.Name = "lblMasterAirWaybillNumber";
            this.lblMasterAirWaybillNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblMasterAirWaybillNumber.SizeF = new System.Drawing.SizeF(951.0002F, 155F);
            this.lblMasterAirWaybillNumber.StylePriority.UseBackColor = false;
            this.lblMasterAirWaybillNumber.StylePriority.UseFont = false;
            this.lblMasterAirWaybillNumber.StylePriority.UseForeColor = false;
            this.lblMasterAirWaybillNumber.StylePriority.UseTextAlignment = false;
            this.lblMasterAirWaybillNumber.Text = "lblMasterAirWaybillNumber";
            this.lblMasterAirWaybillNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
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
            // BarcodeMasterAndHouseLabelReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.DataSource = this.bindingSource4;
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
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
