// Written for the build: the gauge the export consolidation editors (010) show the used share of the maximum weight in.
// Value is a percentage (0-100; the editors pass 101 for "over the maximum"); the bar is drawn in increments of ten,
// red once the value passes 100.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.Gauges
{
    public class IncrementalBarGauge : Control
    {
        private const int Increments = 10;
        private float m_Value;

        public IncrementalBarGauge()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public float Value
        {
            get { return m_Value; }
            set
            {
                m_Value = Math.Max(0F, value);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var filled = (int)Math.Ceiling(Math.Min(m_Value, 100F) / (100F / Increments));
            var width = (Width - 1) / (float)Increments;
            using (var fill = new SolidBrush(m_Value > 100F ? Color.Red : Color.CornflowerBlue))
            {
                for (var i = 0; i < Increments; i++)
                {
                    var cell = new RectangleF(i * width + 1, 1, width - 2, Height - 3);
                    if (i < filled)
                    {
                        e.Graphics.FillRectangle(fill, cell);
                    }
                    e.Graphics.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                }
            }
        }
    }
}
