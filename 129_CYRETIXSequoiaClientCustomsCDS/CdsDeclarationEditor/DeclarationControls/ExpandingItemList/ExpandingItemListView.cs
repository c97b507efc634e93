/*
 * A panel that hosts one control and switches between zero height and a stored expanded height.
 * Presenters set the height with SetViewHeight and the content with SetHostedControl, then call
 * ToggleExpandCollapseView. While the view is expanded, pressing Escape on the hosted control
 * collapses it.
 */
using System;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList
{
    public partial class ExpandingItemListView : UserControl, IExpandingItemListView
    {
        #region Members
        private int m_ExpandedHeight;
        #endregion

        #region Properties
        public bool SetBorder
        {
            get { return pnlMain.BorderStyle != BorderStyle.None; }
            set { pnlMain.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }
        #endregion

        #region Constructor

        public ExpandingItemListView()
        {
            InitializeComponent();
        }
        #endregion

        #region Public
        /// <summary>
        /// Earlier content is cleared first, so the panel holds just this control. An argument that
        /// is not a Control throws at the cast.
        /// </summary>
        public void SetHostedControl(object controlToHost)
        {
            pnlMain.Controls.Clear();
            var control = (Control)controlToHost;
            pnlMain.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }
        public void SetViewHeight(int height)
        {
            m_ExpandedHeight = height;
        }

        /// <summary>
        /// A height of 0 means collapsed. For example, with a stored height of 200, a height of 0
        /// becomes 200 and any positive height becomes 0. The KeyPress handler is removed before it
        /// is added, so repeated expands attach it only once.
        /// </summary>
        public void ToggleExpandCollapseView()
        {
            Height = Height > 0 ? 0 : m_ExpandedHeight;

            BringToFront();

            if (Height > 0)
            {
                // Additional Procedure codes only has one child control in its view
                pnlMain.Controls[0].Focus();

                pnlMain.Controls[0].KeyPress -= OnKeyPress;
                pnlMain.Controls[0].KeyPress += OnKeyPress;

                // bit of a workaround here, as I don't know why it doesn't work the first time
                pnlMain.Controls[0].Focus();
            }
            else
            {
                pnlMain.Controls[0].KeyPress -= OnKeyPress;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Collapses the view and detaches the Escape handler. The count check covers a panel that
        /// has no hosted control.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            Height = 0;

            if (pnlMain.Controls.Count > 0)
            {
                // Additional Procedure codes only has one child control in its view
                pnlMain.Controls[0].KeyPress -= OnKeyPress;
            }
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. Collapsing here leaves the stored expanded height alone, so
            // the next toggle restores it.
            if (e.KeyChar == 27)
            {
                Height = 0;
                pnlMain.Controls[0].KeyPress -= OnKeyPress;
            }
        }

        bool IExpandingItemListView.Validate()
        {
            return Validate();
        }

        #endregion
    }
}
