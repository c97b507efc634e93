/*
 * Displays a single page rectangle in a WinForms control and keeps a scroll offset for it. The
 * offset is clamped on each axis so the page never moves more than the margin past its edges, and
 * the page is centred when it fits. Painting draws the shadow, page fill and border, then gives
 * the visible part of the page to the PaintControl subscriber, both in page coordinates and in
 * control coordinates. The mouse wheel moves the offset, and only when it cannot move further are
 * the NextPage or PreviousPage handlers asked to change the page. Setting PageSize and resizing
 * the control re-clamp the offset through the ScrollPosition setter.
 */
#region Imports
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace CYRETIX.Sequoia.Controls.Wpf.PdfControl
{
    /// <summary>
    /// Shows one page of a document: keeps the page size and the scroll position, paints the page frame and lets
    /// the owner draw the visible part of the page (PaintControl); scrolling past the page's end asks for the next
    /// or previous page.
    /// </summary>
    public class PdfViewerControl : Control
    {
        /// <summary>
        /// Blank space in pixels around the page. The starting offset of (-10,-10) puts the page's
        /// top-left corner 10 pixels inside the control.
        /// </summary>
        private const int PageMargin = 10;
        private Size m_PageSize;
        private Point m_ScrollPosition = new Point(-PageMargin, -PageMargin);
        /// <summary>
        /// Only NoDoubleBuffer changes anything here, because the other three values all set
        /// DoubleBuffered to true.
        /// </summary>
        private DoubleBufferMethod m_PaintMethod;

        public enum DoubleBufferMethod
        {
            BuiltInDoubleBuffer,
            BuiltInOptimizedDoubleBuffer,
            ManualDoubleBuffer,
            NoDoubleBuffer
        }

        /// <summary>
        /// A handler returns true when it has moved to another page, and only then does the control
        /// reset its vertical offset.
        /// </summary>
        public delegate bool MovePageHandler(object sender);

        /// <summary>
        /// view is the visible part in page coordinates, and location is where that part begins in
        /// control coordinates.
        /// </summary>
        public delegate void PaintControlHandler(object sender, Rectangle view, Point location, Graphics g);

        public event MovePageHandler NextPage;

        public event MovePageHandler PreviousPage;

        public event PaintControlHandler PaintControl;

        public Color BorderColor { get; set; }

        public bool DrawBorder { get; set; }

        public bool DrawShadow { get; set; }

        public Color PageColor { get; set; }

        public DoubleBufferMethod PaintMethod
        {
            get { return m_PaintMethod; }
            set
            {
                m_PaintMethod = value;
                DoubleBuffered = value != DoubleBufferMethod.NoDoubleBuffer;
            }
        }

        public Size PageSize
        {
            get { return m_PageSize; }
            set
            {
                m_PageSize = value;
                // Assigning the old offset back through the setter clamps it against the new page
                // size and repaints.
                ScrollPosition = m_ScrollPosition;
            }
        }

        /// <summary>
        /// The page point shown at the control's top left corner (negative within the margin); a page narrower
        /// or lower than the control is centred.
        /// </summary>
        public Point ScrollPosition
        {
            get { return m_ScrollPosition; }
            set
            {
                m_ScrollPosition = new Point(Clamp(value.X, m_PageSize.Width, ClientSize.Width), Clamp(value.Y, m_PageSize.Height, ClientSize.Height));
                Invalidate();
            }
        }

        /// <summary>
        /// If the page plus both margins fits, the requested position is ignored and the page is
        /// centred: view 500 and page 300 give -(200)/2 = -100, so the page is drawn at 100.
        /// Otherwise the position is held between -10 and page+10-view: page 1000 and view 400
        /// allow at most 610, so 700 becomes 610 and -50 becomes -10.
        /// </summary>
        private static int Clamp(int position, int pageLength, int viewLength)
        {
            if (pageLength + 2 * PageMargin <= viewLength)
            {
                return -(viewLength - pageLength) / 2;
            }
            return Math.Max(-PageMargin, Math.Min(position, pageLength + PageMargin - viewLength));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resizing changes the limits, so the current offset is clamped again.
            ScrollPosition = m_ScrollPosition;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The page's position in control coordinates is the negated scroll offset.
            var page = new Rectangle(-m_ScrollPosition.X, -m_ScrollPosition.Y, m_PageSize.Width, m_PageSize.Height);
            // Until PageSize is set to a positive size, nothing is drawn, not even the shadow.
            if (page.Width <= 0 || page.Height <= 0)
            {
                return;
            }
            if (DrawShadow)
            {
                // The shadow is offset 3 pixels right and down and drawn first, so the page fill
                // covers all of it except the strips along the right and bottom.
                e.Graphics.FillRectangle(Brushes.DimGray, new Rectangle(page.X + 3, page.Y + 3, page.Width, page.Height));
            }
            // An unset (empty) colour falls back to white for the page and black for the border.
            using (var brush = new SolidBrush(PageColor.IsEmpty ? Color.White : PageColor))
            {
                e.Graphics.FillRectangle(brush, page);
            }
            if (DrawBorder)
            {
                using (var pen = new Pen(BorderColor.IsEmpty ? Color.Black : BorderColor))
                {
                    e.Graphics.DrawRectangle(pen, page);
                }
            }
            var visible = Rectangle.Intersect(page, ClientRectangle);
            if (PaintControl != null && !visible.IsEmpty)
            {
                // Subtracting the page origin gives page coordinates. With offset (100,50) the
                // page sits at (-100,-50), the visible part starts at (0,0) and view starts at
                // (100,50).
                var view = new Rectangle(visible.X - page.X, visible.Y - page.Y, visible.Width, visible.Height);
                PaintControl(this, view, visible.Location, e.Graphics);
            }
        }

        /// <summary>
        /// Scrolls the page; past its bottom (top) it moves to the next (previous) page.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            var before = m_ScrollPosition;
            // Delta is positive when the wheel turns away from the user, so subtracting it moves
            // toward the top of the page.
            ScrollPosition = new Point(m_ScrollPosition.X, m_ScrollPosition.Y - e.Delta);
            // The page turns only when the clamp left the offset where it was, that is, at the top
            // or bottom limit. With no subscribed handler nothing further happens.
            if (m_ScrollPosition != before)
            {
                return;
            }
            if (e.Delta < 0 && NextPage != null && NextPage(this))
            {
                // The new page is shown from its top margin.
                ScrollPosition = new Point(m_ScrollPosition.X, -PageMargin);
            }
            else if (e.Delta > 0 && PreviousPage != null && PreviousPage(this))
            {
                // The page height is larger than the bottom limit, so the clamp brings the offset
                // to page+10-view and the new page is shown at its end; a page that fits is
                // centred instead.
                ScrollPosition = new Point(m_ScrollPosition.X, m_PageSize.Height);
            }
        }
    }
}
