/*
 * Runs the last install step by executing, in order, the subtasks the factory links to this task
 * and sharing one state bag among them. Setup must run before Execute, because Execute walks the
 * list that Setup builds. Each subtask's error details are copied into ErrorDetails. A subtask
 * that ends in Error stops the ones after it. Every change to State raises PropertyChanged, and
 * the final state is chosen only from whether any error details were gathered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FinaliseInstallationTask
{
    public class CleanUpTask : IInstallTask
    {
        private readonly IInstallTaskFactory m_TaskFactory;
        private List<IInstallSubTask> m_SubTasksToExecute;
        private InstallStateEnum m_State;

        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public object View { get; }
        public string DisplayName { get { return "Finalise Installation"; } }
        public string Description { get { return "Completing your Sequoia installation."; } }
        public ImageEnum DisplayImage { get; }
        public string UniqueIdentifier { get { return "CleanUpTask"; } }
        public int DisplayOrder { get { return 999999; } }
        public List<string> Dependencies { get; }
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();
        private IDictionary<string, object> m_StateBag;

        public CleanUpTask(IInstallTaskFactory taskFactory)
        {
            m_TaskFactory = taskFactory;
        }

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            m_StateBag = setupStateBag;
            // Keeps only subtasks whose ParentDisplayOrder equals this task's 999999 and sorts
            // them by their own DisplayOrder. For example, subtasks with orders 2 and 1 run as 1
            // then 2.
            m_SubTasksToExecute
                = m_TaskFactory.GetSubTasks()
                    .Where(x => x.ParentDisplayOrder == DisplayOrder)
                    .OrderBy(y => y.DisplayOrder).ToList();
        }

        public void Execute()
        {
            State = InstallStateEnum.Executing;
            // Raises PropertyChanged for Executing before any subtask runs, then again for the
            // final state once the subtasks finish.
            ExecuteSubTasks();
            UpdateStateAndShowErrors();
        }

        private void UpdateStateAndShowErrors()
        {
            // Any gathered detail sets Error, even when the subtask that added it ended in a
            // different state. ErrorDetails is not cleared here, so details from an earlier
            // Execute call still count.
            if (ErrorDetails.Any())
            {
                StringBuilder errorStringBuilder = new StringBuilder();
                errorStringBuilder.Append("The following errors occured:");
                errorStringBuilder.AppendLine();
                foreach (var errorDetail in ErrorDetails)
                {
                    errorStringBuilder.AppendFormat("- {0}{1}", errorDetail.ErrorMessage, Environment.NewLine);
                }

                State = InstallStateEnum.Error;
            }
            else
            {
                State = InstallStateEnum.OK;
            }
        }

        private void ExecuteSubTasks()
        {
            foreach (var subTask in m_SubTasksToExecute)
            {
                subTask.Execute(m_StateBag);
                // Subtasks may report null instead of an empty list, so AddRange is guarded.
                if (subTask.ErrorDetails != null)
                {
                    ErrorDetails.AddRange(subTask.ErrorDetails);
                }
                // The failing subtask's details are copied in before the loop stops, so its
                // messages still reach ErrorDetails.
                if (subTask.State == InstallStateEnum.Error)
                    break;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
    }
}
