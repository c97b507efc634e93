/*
 * WinForms panel for a customs warehouse task. The designer binds three labels to the view
 * object's properties through cbmTaskSummary. The presenter supplies the data with SetDataSource.
 * A context-menu button and double-clicks on the panel all run the presenter's open-stock command.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Interface.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask
{
    public partial class WarehouseJobTaskView : JobTaskViewBase, ICustomsWarehouseJobTaskView
    {
        private BindingSource m_BindingSource;
        private ICustomsWarehouseJobTaskPresenter m_Presenter;

        public WarehouseJobTaskView()
        {
            InitializeComponent();
            Title = Resources.CustomsWarehouseJobTaskViewTitle;
            ShowCloseButton = false;
            // Matches the presenter's TaskName string.
            Name = "jobTask://customswarehouse.stockHeader";
        }

        public void SetPresenter(ICustomsWarehouseJobTaskPresenter presenter)
        {
            m_Presenter = presenter;
            // Clicks on the context-menu button now run the presenter's command, so the presenter
            // must have created its commands before this call.
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenStockHeaderRecordCommand, btnOpenStockRecord);
        }

        public void SetDataSource(object dataSource)
        {
            // An empty DataMember binds to the object itself. Each call replaces the previous
            // BindingSource on cbmTaskSummary.
            m_BindingSource = new BindingSource(dataSource, string.Empty);
            cbmTaskSummary.BindingSource = m_BindingSource;
        }

        /// <summary>
        /// Both double-click handlers run the command with a null parameter and use m_Presenter, so
        /// they rely on SetPresenter having been called first.
        /// </summary>
        private void DataLabelDoubleClick(object sender, System.EventArgs e)
        {
            m_Presenter.OpenStockHeaderRecordCommand.Execute(null);
        }

        private void OnWarehouseJobTaskViewDoubleClick(object sender, System.EventArgs e)
        {
            m_Presenter.OpenStockHeaderRecordCommand.Execute(null);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer items created with it, such as cbmTaskSummary,
            // bmBarManager and mnuTaskContextMenu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
