/*
 * Shows the inbound queue name on a label and wires the update button to the presenter's command.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    public partial class WarehouseUpdatePageView : DevExpress.XtraEditors.XtraUserControl, IWarehouseUpdatePageView
    {
        private IWarehouseUpdatePagePresenter m_Presenter;

        /// <summary>
        /// Backed directly by the label's text, so reading it returns whatever was last displayed.
        /// </summary>
        public string MessageQueueName
        {
            get { return lblMessageQueue.Text; }
            set { lblMessageQueue.Text = value; }
        }

        public WarehouseUpdatePageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The presenter's command must already exist, because BindControls reads it at once.
        /// </summary>
        public void SetWarehousePresenter(IWarehouseUpdatePagePresenter warehouseUpdatePagePresenter)
        {
            m_Presenter = warehouseUpdatePagePresenter;
            BindControls();
        }

        private void BindControls()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.WarehouseUpdateProcessCommand, btnWarehouseUpdateProcess);
        }
    }
}
