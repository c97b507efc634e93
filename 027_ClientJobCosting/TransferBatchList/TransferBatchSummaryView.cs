/*
 * Header panel for the accounts data transfer screen, made of a title label and a rule drawn
 * beneath it on every paint. The Presenter and DataSource setters store the value and then run a
 * hook. The explicit Height lets the presenter size the control through its interface.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Constants;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatchList
{
    public partial class TransferBatchSummaryView : UserControl, ITransferBatchSummaryView
    {
        #region Declarations

        private ITransferBatchSummaryPresenter m_Presenter;
        private IBindingList m_DataSource;

        #endregion

        #region Constructors and Destructors

        public TransferBatchSummaryView()
        {
            InitializeComponent();

            // Keeps keyboard focus from landing on this header panel.
            TabStop = false;

            Paint += OnPaint;
        }

        #endregion

        #region Interfaces

        public ITransferBatchSummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public IBindingList DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                BindControls();
            }
        }

        /// <summary>
        /// Explicit implementation that forwards to Control.Height, used by the presenter to
        /// restore and save the size.
        /// </summary>
        int ITransferBatchSummaryView.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        #endregion

        #region Methods

        private void OnPresenterSet()
        {
            
        }

        private void BindControls()
        {            
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            using(Pen p = new Pen(Color.CornflowerBlue, 1))
            {
                // A y of 37 puts the line just under the title label, which sits at y 8 and is 29
                // high. The line keeps an 8-pixel margin on each side, so at width 945 it runs
                // from 8 to 937.
                Point s = new Point(8, 37);
                Point t = new Point(Width - 8, 37);

                e.Graphics.DrawLine(p, s, t);
            }
        }

        #endregion
    }
}
