/*
 * A job task panel titled Job Costing with a single create button. Once a presenter is assigned,
 * the button is bound to the presenter's create command, and clicking the panel's close button
 * runs the presenter's remove command.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    public partial class JobCostingActionViewTask : JobTaskViewBase, IJobCostingActionViewTask
    {
        private IJobCostingTaskPresenter m_Presenter;

        public JobCostingActionViewTask()
        {
            InitializeComponent();

            Title = "Job Costing";

            imlCompletedTaskImageList.Images.Add(Resources.TaskNotComplete);
            imlCompletedTaskImageList.Images.Add(Resources.TaskComplete);
        }

        /// <summary>
        /// Turns off both the create button and the close button, so the panel can no longer start
        /// creation or be removed.
        /// </summary>
        public void DisableCreation()
        {
            btnCreateJobCosting.Enabled = false;
            ShowCloseButton = false;
        }

        public IJobCostingTaskPresenter Presenter
        {
            get { return m_Presenter; }
            set { m_Presenter = value; OnPresenterSet(); }
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CreateJobCostingRecord, btnCreateJobCosting);
        }

        /// <summary>
        /// Relies on Presenter having been set, since it dereferences m_Presenter directly.
        /// </summary>
        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            m_Presenter.RemoveTaskCommand.Execute(null);
        }
    }
}
