// Written for the build: the job editor's "Tasks" and "Notes" pages (registered by ImportModule as
// "jobPagePresenter://tasks" and, for the notes page's view, resolved by NotesPagePresenter). The tasks page shows the
// job's tasks in TasksControl: one task presenter per task status of the job, resolved by the task's key
// ("jobTask://imports.air.customsAction", ...), in display order; its "New" menu (the options that the job type's
// IJobTaskContextMenuProvider gives, registered under the job type's builder key) adds a task to the job, and
// "Remove incomplete tasks" removes the tasks not yet completed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    public class TasksPagePresenter : IJobPagePresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IUserInfoService m_UserInfoService;
        private readonly List<IJobTaskPresenter> m_TaskPresenters = new List<IJobTaskPresenter>();
        private BindingSource m_BindingSource;
        private IPersistenceController m_PersistenceController;
        private TasksControl m_View;

        public TasksPagePresenter(IUnityContainer unityContainer, IUserInfoService userInfoService)
        {
            m_UnityContainer = unityContainer;
            m_UserInfoService = userInfoService;
        }

        public string Title
        {
            get { return "Tasks"; }
        }

        public Image Icon
        {
            get { return Properties.Resources.jobTasksImage; }
        }

        public Action RefreshJobEditor { get; set; }

        public Func<bool> SaveJob { get; set; }

        public bool IsDirty
        {
            get { return false; }
        }

        /// <summary>The presenters of the tasks shown, in display order.</summary>
        public IEnumerable<IJobTaskPresenter> TaskPresenters
        {
            get { return m_TaskPresenters; }
        }

        private JobHeader JobHeader
        {
            get { return (JobHeader)m_BindingSource.Current; }
        }

        public void SetupPage(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            m_BindingSource = bindingSource;
            m_PersistenceController = persistenceController;
        }

        public Control GetView()
        {
            if (m_View != null)
            {
                return m_View;
            }

            m_View = new TasksControl();
            m_View.AddNewTask += OnAddNewTask;
            m_View.RemoveTasksNotYetStarted += OnRemoveTasksNotYetStarted;

            var builderKey = JobHeader.JobType.BuilderKey;
            if (m_UnityContainer.IsRegistered<IJobTaskContextMenuProvider>(builderKey))
            {
                m_View.SetContextMenu(m_UnityContainer.Resolve<IJobTaskContextMenuProvider>(builderKey).GetContextMenuOptions(GetCurrentUser()));
            }

            LoadTasks();
            return m_View;
        }

        public void HostClosed()
        {
            foreach (var taskPresenter in m_TaskPresenters)
            {
                taskPresenter.HostClosed();
            }
        }

        public void RefreshPage()
        {
            if (m_View == null)
            {
                return;
            }

            foreach (var taskPresenter in m_TaskPresenters)
            {
                m_View.RemoveTask(taskPresenter);
                taskPresenter.HostClosed();
            }

            m_TaskPresenters.Clear();
            LoadTasks();
        }

        public IEnumerable<IFailedValidationResult> Validate()
        {
            yield break;
        }

        public bool Save()
        {
            return true;
        }

        private void LoadTasks()
        {
            var taskStatuses = JobHeader.JobTaskStatuses
                .Where(status => !((JobTaskStatusDataRow)status).IsDeleted)
                .OrderBy(status => status.DisplayOrder)
                .ToList();

            foreach (var taskStatus in taskStatuses)
            {
                AddTaskPresenter(taskStatus);
            }
        }

        /// <summary>Shows a task of the job: its presenter is the one registered under the task's key (none: not shown).</summary>
        private void AddTaskPresenter(JobTaskStatus taskStatus)
        {
            var taskKey = taskStatus.JobTask.TaskKey;
            if (!m_UnityContainer.IsRegistered<IJobTaskPresenter>(taskKey))
            {
                return;
            }

            var taskPresenter = m_UnityContainer.Resolve<IJobTaskPresenter>(taskKey);
            taskPresenter.PersistenceController = m_PersistenceController;
            taskPresenter.Task = taskStatus;
            taskPresenter.RefreshJobEditor = RefreshJobEditor;
            taskPresenter.SaveJob = SaveJob;
            taskPresenter.DataSource = JobHeader;

            var taskPresenterBase = taskPresenter as JobTaskPresenterBase;
            if (taskPresenterBase != null)
            {
                taskPresenterBase.TaskClosed += OnTaskClosed;
            }

            m_TaskPresenters.Add(taskPresenter);
            m_View.AddTask(taskPresenter);
        }

        private void OnAddNewTask(object sender, EventArgs<JobTaskContextMenuDescriptor> e)
        {
            AddTaskPresenter(JobHeader.AddTask(e.Data.TaskName));
        }

        private void OnRemoveTasksNotYetStarted(object sender, EventArgs e)
        {
            foreach (var taskPresenter in m_TaskPresenters.Where(presenter => !presenter.IsCompleted).ToList())
            {
                taskPresenter.RemoveTask();
                RemoveTaskPresenter(taskPresenter);
            }
        }

        private void OnTaskClosed(object sender, EventArgs<IJobTaskPresenter> e)
        {
            RemoveTaskPresenter(e.Data);
        }

        private void RemoveTaskPresenter(IJobTaskPresenter taskPresenter)
        {
            if (!m_TaskPresenters.Remove(taskPresenter))
            {
                return;
            }

            m_View.RemoveTask(taskPresenter);
            taskPresenter.HostClosed();
        }

        private User GetCurrentUser()
        {
            return m_PersistenceController.FetchEntities<User>(
                new PrimaryKeyList(new PrimaryKey(typeof(User), m_UserInfoService.UserId))).FirstOrDefault();
        }
    }

    /// <summary>The job editor's notes page (NotesPagePresenter hands it no data: the notes are kept with the job's record).</summary>
    public class NotesPageView : UserControl
    {
        public NotesPageView()
        {
            Dock = DockStyle.Fill;
        }
    }
}
