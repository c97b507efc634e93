using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.UI;


namespace CYRETIX.Sequoia.Reporting.Common
{
	public class HatchedBox : XRControl
	{

		protected override void OnDraw(DrawEventArgs e)
		{
			var brush = new HatchBrush(HatchStyle.BackwardDiagonal, ForeColor, BackColor);
			var graphics = e.UniGraphics;
			// Fill the content area with the hatched brush.
			graphics.FillRectangle(brush, e.Bounds);
			// Check whether borders are displayed for the control.
			if (Borders != DevExpress.XtraPrinting.BorderSide.None)
			{
				var pen = new Pen(this.ForeColor, 1);
				// Draw the control's border.
				var rect = e.Bounds;
				rect.Width = rect.Width - 2;
				graphics.DrawRectangle(pen, rect);
			}
			base.OnDraw(e);
		}


	}
}
