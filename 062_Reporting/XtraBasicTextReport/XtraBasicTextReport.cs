/*
 * Lays out a report that prints one bound record per detail band as monospaced, multiline text,
 * with a fixed footer label on each page; the binding source is typed to TextReportClass so
 * "ReportLine" resolves as a field.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Reporting.Reports.XtraBasicTextReport
{
	public class TextReportClass
	{
		public string ReportLine { get; set; }
	}

    /// <summary>
    /// Serves as the xtra report spec for basic text reports.
    /// </summary>
    public class XtraBasicTextReport : DevExpress.XtraReports.UI.XtraReport
    {
	    #region Constructors and Destructors

        public XtraBasicTextReport()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

	    #endregion Constructors and Destructors

	    #region Private Fields

        private IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private System.Windows.Forms.BindingSource bsReportBindingSource;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lblTextReportLine;

	    #endregion Private Fields

	    #region Private Methods

        private void InitializeComponent()
        {
            components = new Container();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            lblTextReportLine = new DevExpress.XtraReports.UI.XRLabel();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            bsReportBindingSource = new System.Windows.Forms.BindingSource(components);

            ((System.ComponentModel.ISupportInitialize)bsReportBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();

            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { lblTextReportLine });
            Detail.Dpi = 254F;
            Detail.HeightF = 40F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            // 
            // lblTextReportLine
            // 
            lblTextReportLine.Borders = DevExpress.XtraPrinting.BorderSide.None;
            lblTextReportLine.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { 
			    new DevExpress.XtraReports.UI.XRBinding("Text", null, "ReportLine") });
            lblTextReportLine.Dpi = 254F;
            lblTextReportLine.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTextReportLine.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            lblTextReportLine.Multiline = true;
            lblTextReportLine.Name = "lblTextReportLine";
            lblTextReportLine.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            lblTextReportLine.SizeF = new System.Drawing.SizeF(1932F, 35.41666F);
            lblTextReportLine.StylePriority.UseBorders = false;
            lblTextReportLine.StylePriority.UseFont = false;
            lblTextReportLine.Text = "lblTextReportLine";
            // 
            // TopMargin
            // 
            TopMargin.Dpi = 254F;
            TopMargin.HeightF = 64F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.Dpi = 254F;
            BottomMargin.HeightF = 80F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel1 });
            PageFooter.Dpi = 254F;
            PageFooter.HeightF = 66F;
            PageFooter.Name = "PageFooter";
            // 
            // xrLabel1
            // 
            xrLabel1.Dpi = 254F;
            xrLabel1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(571.5F, 0F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            xrLabel1.SizeF = new System.Drawing.SizeF(772.5833F, 58.41999F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Generated by CYRETIX Sequoia";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // bsReportBindingSource
            // 
            bsReportBindingSource.DataSource = typeof(TextReportClass);
            // 
            // XtraBasicTextReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, PageFooter });
            this.DataSource = bsReportBindingSource;
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(87, 82, 64, 80);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 31.75F;
            this.Version = "10.1";
            ((System.ComponentModel.ISupportInitialize)bsReportBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

	    #endregion Private Methods
    }
}
