/*
 * Presents a job's collection note task, showing an action view when the task has no collection
 * note and a summary view of an existing note's reference, collect-from name and collection date.
 * Commands built in the constructor route user actions either to the transportation service
 * client, which fetches or deletes the note, or to event aggregator events published for other
 * handlers (create, open, print, email, task removal). RefreshView reads the task's completion
 * flag, and SetView picks the view from whether DataSource is set and the task's note is a
 * non-null business object. The summary view binds to a single view object kept for the
 * presenter's lifetime, which also supplies the reference shown in the delete prompt.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask
{
    public class CollectionNoteTaskPresenter : JobTaskPresenterBase, ICollectionNoteTaskPresenter
    {
        public ICommand CreateCollectionNoteCommand { get; private set; }
        public ICommand OpenCollectionNoteCommand { get; private set; }
        public ICommand DeleteCollectionNoteCommand { get; private set; }
        public ICommand PrintCollectionNoteCommand { get; private set; }
        public ICommand EmailCollectionNoteCommand { get; private set; }
        public ICommand RemoveTaskCommand { get; private set; }
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Created once in the constructor and refilled by SetBindingSourceOnView;
        /// DeleteCollectionNoteCommandHandler reads its Reference, which stays unset until a
        /// summary view has been built.
        /// </summary>
        private readonly ICollectionNoteTaskSummaryViewObject m_ViewObject;
        private readonly IUnityContainer m_Container;
        private readonly ITransportationServiceClient m_TransportationService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CollectionNoteTaskPresenter(IDelegateCommandFactory delegateCommandFactory, IMessageBoxService messageBoxService, ITransportationServiceClient transportationServiceClient,
            IUnityContainer container, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_Container = container;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            // ShowSummaryView names its view with this value, while ShowActionView uses
            // Task.TaskName instead.
            TaskName = "jobTask://collectionNote";
            CreateCommands(delegateCommandFactory);
            m_ViewObject = new CollectionNoteTaskSummaryViewObject();
            m_TransportationService = transportationServiceClient;
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CreateCollectionNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateCollectionNoteCommandHandler);
            OpenCollectionNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenCollectionNoteCommandHandler);
            DeleteCollectionNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCollectionNoteCommandHandler);
            PrintCollectionNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(PrintCollectionNoteCommandHandler);
            EmailCollectionNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(EmailCollectionNoteCommandHandler);
            RemoveTaskCommand = delegateCommandFactory.CreateDelegateCommand<object>(RemoveTaskCommandHandler);
        }

        private void CreateCollectionNoteCommandHandler(object obj)
        {
            // The job is saved first so the published identifier refers to a saved job header;
            // when SaveJob returns false nothing is published.
            if (SaveJob())
            {
                var jobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(Task.JobHeaderID);
                m_EventAggregator.GetEvent<CreateCollectionNoteEvent>().Publish(jobIdentifier);
            }
        }

        private void OpenCollectionNoteCommandHandler(object obj)
        {
            // A missing note, or one whose ID is still Guid.Empty, has nothing to open, so the
            // command does nothing.
            if (CollectionNote == null || CollectionNote.CollectionNoteID == Guid.Empty) return;

            var entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionNote>(CollectionNote.CollectionNoteID);
            // The job header identifier is attached as the parent so the event carries the owning
            // job along with the note.
            entityId.Parent = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(Task.JobHeaderID);
            m_EventAggregator.GetEvent<OpenCollectionNoteEvent>().Publish(entityId);
        }

        private void DeleteCollectionNoteCommandHandler(object obj)
        {
            // Only an explicit No cancels; any other prompt result goes on to the delete.
            if (m_MessageBoxService.PromptDelete(m_ViewObject.Reference) == PromptDeleteResult.No) return;

            try
            {
                var entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionNote>(CollectionNote.CollectionNoteID);
                m_TransportationService.DeleteCollectionNote(entityId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred while trying to delete the Collection note.").Exception(ex));
                m_MessageBoxService.Alert(Resources.DeleteCollectionNoteFailedCaption, Resources.DeleteCollectionNoteFailedMessage,
                                          Resources.DeleteCollectionNoteFailedInstruction, DialogIcon.Error);
            }
        }

        private void PrintCollectionNoteCommandHandler(object obj)
        {
            // Print and email share the same fetch and publish nothing when there is no note to
            // report on.
            var collectionNote = GetCollectionNoteDomainObject();
            if (collectionNote == null) return;

            m_EventAggregator.GetEvent<CollectionNoteReportEvent>().Publish(new ReportEventWrapper { ReportPayload = collectionNote, ReportAction = ReportAction.Open });
        }

        private void EmailCollectionNoteCommandHandler(object obj)
        {
            var collectionNote = GetCollectionNoteDomainObject();
            if (collectionNote == null) return;

            m_EventAggregator.GetEvent<CollectionNoteReportEvent>().Publish(new ReportEventWrapper { ReportPayload = collectionNote, ReportAction = ReportAction.Email });
        }

        private ICollectionNote GetCollectionNoteDomainObject()
        {
            // Returning null here is the signal both report handlers use to skip publishing.
            if (BusinessObjectFunctions.IsBusinessObjectNull(CollectionNote)) return null;

            var entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionNote>(CollectionNote.CollectionNoteID);
            // The report payload is whatever the transportation service returns for this ID, not
            // the note object held on the task.
            return m_TransportationService.GetCollectionNote(entityId);
        }

        private void RemoveTaskCommandHandler(object obj)
        {
            // The action view is shown only when the task has no note, so removal here just
            // detaches the task from the job, with no prompt and no service call.
            if (View is ICollectionNoteActionViewTask)
            {
                RemoveTask();
                return;
            }

            try
            {
                // From the summary view the note itself is deleted through the service after
                // confirmation; the task is not removed on this path. The prompt sits inside the
                // try, so its failures are logged and alerted too.
                if (m_MessageBoxService.PromptDelete("collection note task") == PromptDeleteResult.No) return;
                var entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionNote>(CollectionNote.CollectionNoteID);
                m_TransportationService.DeleteCollectionNote(entityId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred deleting a Collection Note record").Exception(ex));
                m_MessageBoxService.Alert(Resources.FailedToDeleteCaption, Resources.UnableToDeleteCollectionNoteMessage, Resources.UnexpectedErrorDeletingEntityExplanation);
            }
        }

        public override void RemoveTask()
        {
            ((JobHeader)DataSource).RemoveTask(Task);
            // After removal the task row may be Detached or Deleted; the removal event is
            // published only when the row is in any other state.
            if (Task.RowState != DataRowState.Detached && Task.RowState != DataRowState.Deleted)
            {
                m_EventAggregator.GetEvent<JobTaskRemovedEvent>().Publish(BusinessObjectSummary.Create(Task));
            }
            // The task is closed whether or not the event was published.
            CloseTask();
        }

        public override void RefreshView()
        {
            // A null Task is treated as not complete.
            var isComplete = false;
            if (Task != null)
            {
                isComplete = Task.IsCompleted;
            }

            SetView(isComplete);
        }

        protected override void SetView(bool isComplete)
        {
            // The summary view needs both a data source and a collection note on the task;
            // otherwise the action view is shown.
            if (DataSource != null && !BusinessObjectFunctions.IsBusinessObjectNull(Task.CollectionNote))
            {
                ShowSummaryView(isComplete);
            }
            else
            {
                ShowActionView();
            }
        }

        private void ShowActionView()
        {
            // An action view already in place is kept rather than resolved again.
            if (View is ICollectionNoteActionViewTask) return;

            ICollectionNoteActionViewTask v = m_Container.Resolve<ICollectionNoteActionViewTask>();
            v.Presenter = this;
            v.Name = Task.TaskName;
            v.Title = "Collection Note";
            // TabIndex follows the task's display order only when the resolved view is a WinForms
            // control; the cast below leaves View null otherwise.
            if (v as System.Windows.Forms.Control != null)
            {
                ((System.Windows.Forms.Control)v).TabIndex = Task.DisplayOrder;
            }
            View = v as System.Windows.Forms.Control;
        }

        private void ShowSummaryView(bool isComplete)
        {
            // An existing summary view only gets its completion flag updated; its bound values are
            // not refreshed, because SetBindingSourceOnView runs only when a new summary view is
            // built.
            var viewTask = View as ICollectionNoteSummaryViewTask;
            if (viewTask != null)
            {
                viewTask.IsComplete = isComplete;
                return;
            }

            viewTask = m_Container.Resolve<ICollectionNoteSummaryViewTask>();
            viewTask.SetPresenter(this);
            viewTask.Name = TaskName;
            viewTask.Title = "Collection Note";
            if (viewTask as System.Windows.Forms.Control != null)
            {
                ((System.Windows.Forms.Control)viewTask).TabIndex = Task.DisplayOrder;
            }
            View = viewTask as System.Windows.Forms.Control;
            // Binding happens after View is assigned and before IsComplete is set on the new view.
            SetBindingSourceOnView(viewTask);
            viewTask.IsComplete = isComplete;
        }

        private void SetBindingSourceOnView(ICollectionNoteSummaryViewTask view)
        {
            m_ViewObject.Reference = CollectionNote.Reference;
            m_ViewObject.Name = CollectionNote.CollectFromName;
            // Date and time are merged into one display string for the single CollectionDate
            // field.
            m_ViewObject.CollectionDate = GetFormattedDate(CollectionNote.CollectionDate, CollectionNote.CollectionTime);
            view.SetDataSource(m_ViewObject);
        }

        private string GetFormattedDate(DateTime? collectionDate, string collectionTime)
        {
            // With no date the result is empty. Otherwise the date uses the current culture's
            // short date pattern, followed by a space and the time, so a time of "10:30" gives
            // "<short date> 10:30". A null or empty time still leaves the trailing space.
            if (collectionDate == null) return string.Empty;

            var date = collectionDate.Value.ToString("d");
            return string.Format("{0} {1}", date, (String.IsNullOrEmpty(collectionTime) ? string.Empty : collectionTime));
        }

        /// <summary>
        /// Read through Task on every access, so it always reflects the note currently held by the
        /// task.
        /// </summary>
        private CollectionNote CollectionNote { get { return Task.CollectionNote; } }
    }

    /// <summary>
    /// Plain holder for the three strings bound to the summary view; values are set by the
    /// presenter and not validated.
    /// </summary>
    public class CollectionNoteTaskSummaryViewObject : ICollectionNoteTaskSummaryViewObject
    {
        public string Name { get; set; }
        public string Reference { get; set; }
        public string CollectionDate { get; set; }
    }
}
