using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Job
{
    public partial class TasksControl : UserControl
    {
        public delegate void RemoveATask(IJobTaskPresenter task);

        public RemoveATask RemoveTheTask;

        public TasksControl()
        {
            InitializeComponent();

            RemoveTheTask = RemoveTask;
        }

        public event EventHandler<EventArgs<JobTaskContextMenuDescriptor>> AddNewTask;
        public event EventHandler<EventArgs> RemoveTasksNotYetStarted;

        public void AddTask(IJobTaskPresenter task)
        {
            task.ItemsContainer = itcTasks;
        }

        public void RemoveTask(IJobTaskPresenter task)
        {
            itcTasks.RemoveControlFromList(task.View);
        }

        public void SetContextMenu(Dictionary<string, JobTaskContextMenuDescriptor> contextMenus)
        {
            if (contextMenus != null)
                foreach (var it in contextMenus)
                {
                    var bkItem = new BarButtonItem(bmTasks, it.Key);
                    bkItem.Tag = it.Value;
                    bkItem.ItemClick += AddNewTaskItemClick;
                    bsiAddTasks.AddItem(bkItem);
                    bsiNewItem.ItemLinks.Add(bkItem);
                }
        }

        /// <summary>
        /// Handle the event when the New context menu on a Task section is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddNewTaskItemClick(object sender, ItemClickEventArgs e)
        {
            if (AddNewTask != null)
            {
                AddNewTask(this, new EventArgs<JobTaskContextMenuDescriptor>(e.Item.Tag as JobTaskContextMenuDescriptor));
            }
        }

        /// <summary>
        /// Handles the event that the Remove Incomplete Tasks menu button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveIncompleteTasksItemClick(object sender, ItemClickEventArgs e)
        {
            if (RemoveTasksNotYetStarted != null)
            {
                RemoveTasksNotYetStarted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles the Query that occurs prior to Show PopupMenu for the Task tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TasksQueryShowPopupMenu(object sender, QueryShowPopupMenuEventArgs e)
        {
            if (e.Control != itcTasks)
            {
                e.Cancel = true;
                return;
            }
        }
    }
}
