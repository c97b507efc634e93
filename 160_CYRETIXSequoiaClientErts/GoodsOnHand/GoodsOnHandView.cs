/*
 * Hosts the goods-on-hand page: a designer-built toolbar plus one content control that the
 * presenter swaps in. Assigning the presenter binds the print and preview buttons to its commands.
 */
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    public partial class GoodsOnHandView : UserControl, IGoodsOnHandView
    {
        private IGoodsOnHandPresenter m_Presenter;
        public IGoodsOnHandPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public GoodsOnHandView()
        {
            InitializeComponent();
        }

        public void SetDisplayView(Control control)
        {
            SuspendLayout();
            // Walks backwards because removing a control shifts the later indices; bar dock
            // controls are skipped so the toolbar survives each swap.
            for (int i = Controls.Count; i > 0; i--)
            {
                if (Controls[i - 1] is DevExpress.XtraBars.BarDockControl)
                    continue;
                Controls.Remove(Controls[i - 1]);
            }
            Controls.Add(control);
            control.Dock = DockStyle.Fill;
            ResumeLayout(true);
        }

        private void OnPresenterSet()
        {
            // Passes a lambda rather than a list, so the presenter's current DisplayRecords is
            // read each time the lambda runs.
            BarItemClickedCommandBinder.Bind(Presenter.PrintGoodsReceivedListCommand, btnPrint
                            , b => Presenter.DisplayRecords);

            BarItemClickedCommandBinder.Bind(Presenter.PreviewGoodsReceivedListCommand, btnPreview
            , b => Presenter.DisplayRecords);
        }
    }
}
