/*
 * A WinForms user control serves as the summary panel above or beside the outstanding sales list
 * and paints a thin rule under its heading. Its presenter and bound list are set from outside
 * through the Presenter and DataSource properties. Each setter stores the value first and then
 * calls its matching hook.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingSalesList
{
    public partial class OutstandingSalesListSummaryView : UserControl, IOutstandingSalesSummaryView
    {
        private IOutstandingSalesSummaryPresenter m_Presenter;
        private IBindingList m_DataSource;

        public OutstandingSalesListSummaryView()
        {
            InitializeComponent();

            // Leaves the summary panel out of the keyboard tab order, so tabbing moves between the
            // list's controls.
            TabStop = false;

            // Draw bottom border of summary panel.
            Paint += OnPaint;
        }

        public IOutstandingSalesSummaryPresenter Presenter
        {
            get { return m_Presenter;}
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public IBindingList DataSource
        {
            get { return m_DataSource;}
            set
            {
                m_DataSource = value;
                BindControls();
            }
        }
        
        private void OnPresenterSet()
        {
        }

        private void BindControls()
        {
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            // Draw bottom border of summary panel.
            using (var penBorder = new Pen(Color.CornflowerBlue, 1F))
            {
                // The rule is drawn at y 37, the bottom edge of the heading label (top 8 plus
                // height 29). It is inset 8 pixels on each side to match the label's left offset.
                var bottomLeft = new Point(8, 37);
                var bottomRight = new Point(Width - 8, 37);
                e.Graphics.DrawLine(penBorder, bottomLeft, bottomRight);
            }

        }

        /// <summary>
        /// The explicit interface implementation forwards to Control.Height, so code that holds
        /// only the interface can still resize the panel.
        /// </summary>
        int IOutstandingSalesSummaryView.Height
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }
    }
}
