/*
 * Prints trading conditions as rich text on an A4 page. Measurements are in tenths of a millimetre
 * at 254 DPI, and the page has 61-unit margins. The report shows one rich text control that fills
 * the detail band. It does not grow, so text longer than the band is not continued.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using DevExpress.XtraReports.UI;

namespace CYRETIX.Sequoia.Client.Transportation.Reports.TradingConditions
{
	public class TradingConditionsReport : XtraReport
	{
		#region Private Fields

		private IContainer components;
		private DetailBand Detail;
		private TopMarginBand TopMargin;
		private BottomMarginBand BottomMargin;
		private XRRichText xrTradingConditionsRichText;

		#endregion

		public TradingConditionsReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Binds the control's Rtf property to the TradingConditions member of the given object
		/// through a BindingSource, so the string is read as RTF markup rather than plain text.
		/// </summary>
		internal void SetTradingConditions(TradingConditionsBindingSource tradingConditionsBindingSource)
		{
			var bindingSource = new BindingSource { DataSource = tradingConditionsBindingSource };
			xrTradingConditionsRichText.DataBindings.Add("Rtf", bindingSource, Utilities.GetMemberName<TradingConditionsBindingSource>(x => x.TradingConditions));
		}

		/// <summary>
		/// Disposes the designer component container only on an explicit dispose, then lets the
		/// base report release its own resources.
		/// </summary>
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
			var resources = new ComponentResourceManager(typeof (TradingConditionsReport));
			Detail = new DetailBand();
			xrTradingConditionsRichText = new XRRichText();
			TopMargin = new TopMarginBand();
			BottomMargin = new BottomMarginBand();
			((ISupportInitialize) (xrTradingConditionsRichText)).BeginInit();
			((ISupportInitialize) (this)).BeginInit();
			// 
			// Detail
			// 
			Detail.Controls.AddRange(new XRControl[]
										{
											xrTradingConditionsRichText
										});
			Detail.Dpi = 254F;
			Detail.HeightF = 2807F;
			Detail.Name = "Detail";
			Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// xrTradingConditionsRichText
			// 
			xrTradingConditionsRichText.AnchorVertical = (VerticalAnchorStyles.Bottom | VerticalAnchorStyles.Top);
			xrTradingConditionsRichText.CanGrow = false;
			xrTradingConditionsRichText.DataBindings.AddRange(new[]
																{
																	new XRBinding("Rtf", null, "TradingConditions")
																});
			xrTradingConditionsRichText.Dpi = 254F;
			xrTradingConditionsRichText.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrTradingConditionsRichText.Name = "xrTradingConditionsRichText";
			xrTradingConditionsRichText.SerializableRtfString = resources.GetString("xrTradingConditionsRichText.SerializableRtfString");
			xrTradingConditionsRichText.SizeF = new SizeF(1979F, 2807F);
			// 
			// TopMargin
			// 
			TopMargin.Dpi = 254F;
			TopMargin.HeightF = 61F;
			TopMargin.Name = "TopMargin";
			TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// BottomMargin
			// 
			BottomMargin.Dpi = 254F;
			BottomMargin.HeightF = 61F;
			BottomMargin.Name = "BottomMargin";
			BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TradingConditionsReport
			// 
			Bands.AddRange(new Band[]
							{
								Detail,
								TopMargin,
								BottomMargin
							});
			DesignerOptions.ShowExportWarnings = false;
			Dpi = 254F;
			Margins = new System.Drawing.Printing.Margins(61, 61, 61, 61);
			PageHeight = 2969;
			PageWidth = 2101;
			PaperKind = System.Drawing.Printing.PaperKind.A4;
			ReportUnit = ReportUnit.TenthsOfAMillimeter;
			SnapGridSize = 10F;
			Version = "10.1";
			((ISupportInitialize) (xrTradingConditionsRichText)).EndInit();
			((ISupportInitialize) (this)).EndInit();
		}

		#endregion
	}
}
