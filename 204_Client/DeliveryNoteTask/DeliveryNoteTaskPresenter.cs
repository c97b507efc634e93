/*
 * Drives a job's delivery-note task panel. It shows an action view when there is no delivery note
 * and a summary view when there is one. It turns user commands into event-aggregator publications
 * or transportation service calls. Creating a note saves the job first, then publishes the job
 * header identifier. Open, print and email publish events carrying an identifier or a fetched
 * delivery note, and delete confirms with the user before calling the service. The summary view is
 * bound to one shared view object filled from the task's delivery note, and that object's
 * Reference also labels the delete prompt.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask
{
    public class DeliveryNoteTaskPresenter : JobTaskPresenterBase, IDeliveryNoteTaskPresenter
    {
        readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Created once in the constructor and refilled each time a summary view is built;
        /// DeleteDeliveryNoteCommandHandler reads its Reference for the confirmation prompt.
        /// </summary>
        readonly IDeliveryNoteTaskSummaryViewObject m_ViewObject;
        readonly IUnityContainer m_Container;
        readonly IEventAggregator m_EventAggregator;
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        readonly ITransportationServiceClient m_TransportationService;
        public ICommand CreateDeliveryNoteCommand { get; private set; }
        public ICommand OpenDeliveryNoteCommand { get; private set; }
        public ICommand DeleteDeliveryNoteCommand { get; private set; }
        public ICommand PrintDeliveryNoteCommand { get; private set; }
        public ICommand EmailDeliveryNoteCommand { get; private set; }
        public ICommand RemoveTaskCommand { get; private set; }
        /// <summary>
        /// Shorthand for the task's delivery note, which may be null or a null business object when
        /// none exists yet.
        /// </summary>
        DeliveryNote DeliveryNote
        {
            get { return Task.DeliveryNote; }
        }

        public DeliveryNoteTaskPresenter
            (
                IDelegateCommandFactory delegateCommandFactory,
                IMessageBoxService messageBoxService,
                IEventAggregator eventAggregator,
                IUnityContainer container,
                ITransportationServiceClient transportationServiceClient,
                IDomainEntitiesProvider domainEntitiesProvider
            )
        {
            m_Container = container;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            // Identifier-style name that ShowSummaryView later assigns as the summary view's Name.
            TaskName = "jobTask://deliveryNote";
            CreateCommands(delegateCommandFactory);
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_TransportationService = transportationServiceClient;
            m_ViewObject = new DeliveryNoteTaskSummaryViewObject();
        }
        void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CreateDeliveryNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateDeliveryNoteCommandHandler);
            OpenDeliveryNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenDeliveryNoteCommandHandler);
            DeleteDeliveryNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteDeliveryNoteCommandHandler);
            PrintDeliveryNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(PrintDeliveryNoteCommandHandler);
            EmailDeliveryNoteCommand = delegateCommandFactory.CreateDelegateCommand<object>(EmailDeliveryNoteCommandHandler);
            RemoveTaskCommand = delegateCommandFactory.CreateDelegateCommand<object>(RemoveTaskCommandHandler);
        }
        void CreateDeliveryNoteCommandHandler(object obj)
        {
            // The create event is published only when SaveJob reports success, so a failed save
            // stops the flow here.
            bool saved = SaveJob();
            if (saved)
            {
                var jobHeaderEntityIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(Task.JobHeaderID);
                m_EventAggregator.GetEvent<CreateDeliveryNoteEvent>().Publish(jobHeaderEntityIdentifier);
            }
        }
        void OpenDeliveryNoteCommandHandler(object obj)
        {
            // With no delivery note or an empty ID there is nothing to open, so the command does
            // nothing.
            if (DeliveryNote == null || DeliveryNote.DeliveryNoteID == Guid.Empty)
            {
                return;
            }
            var deliveryNote = m_DomainEntitiesProvider.MakeEntityIdentifier<IDeliveryNote>(DeliveryNote.DeliveryNoteID);
            // Parent links the note identifier to its owning job header, so subscribers receive
            // both in one payload.
            deliveryNote.Parent = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(Task.JobHeaderID);
            m_EventAggregator.GetEvent<OpenDeliveryNoteEvent>().Publish(deliveryNote);
        }
        void DeleteDeliveryNoteCommandHandler(object obj)
        {
            // The prompt text comes from the view object, which SetBindingSourceOnView fills when
            // the summary view is built.
            var option = m_MessageBoxService.PromptDelete(m_ViewObject.Reference);

            if (option == PromptDeleteResult.No)
            {
                return;
            }
            try
            {
                var deliveryNoteIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IDeliveryNote>(DeliveryNote.DeliveryNoteID);
                m_TransportationService.DeleteDeliveryNote(deliveryNoteIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred while trying to delete the Delivery note.").Exception(ex));
                m_MessageBoxService.Alert(Properties.Resources.DeleteDeliveryNoteFailedCaption, Properties.Resources.DeleteDeliveryNoteFailedMessage, Properties.Resources.DeleteDeliveryNoteFailedInstruction, DialogIcon.Error);
            }
        }
        void PrintDeliveryNoteCommandHandler(object obj)
        {
            // Print and email share the same lookup and differ only in ReportAction; when there is
            // no note the handler returns without publishing.
            var deliveryNote = GetDeliveryNoteDomainObject();
            if (deliveryNote == null)
            {
                return;
            }
            m_EventAggregator.GetEvent<DeliveryNoteReportEvent>().Publish(new ReportEventWrapper { ReportPayload = deliveryNote, ReportAction = ReportAction.Open });
        }

        void EmailDeliveryNoteCommandHandler(object obj)
        {
            var deliveryNote = GetDeliveryNoteDomainObject();
            if (deliveryNote == null)
            {
                return;
            }
            m_EventAggregator.GetEvent<DeliveryNoteReportEvent>().Publish(new ReportEventWrapper { ReportPayload = deliveryNote, ReportAction = ReportAction.Email });
        }

        /// <summary>
        /// Returns a delivery note fetched from the transportation service by ID, or null when the
        /// task holds a null business object.
        /// </summary>
        IDeliveryNote GetDeliveryNoteDomainObject()
        {
            if (DeliveryNote.IsBusinessObjectNull())
            {
                return null;
            }
            var deliveryNoteIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IDeliveryNote>(DeliveryNote.DeliveryNoteID);
            return m_TransportationService.GetDeliveryNote(deliveryNoteIdentifier);
        }

        void RemoveTaskCommandHandler(object obj)
        {
            // The action view is shown when SetView found no delivery note, so this path removes
            // the task directly without prompting or calling the service.
            if (View is IDeliveryNoteActionViewTask)
            {
                RemoveTask();
                return;
            }
            try
            {
                // Otherwise the user must confirm; answering No leaves everything unchanged.
                var option = m_MessageBoxService.PromptDelete("delivery note task");
                if(option == PromptDeleteResult.No)
                {
                    return;
                }
                var deliveryNoteIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IDeliveryNote>
                                                (DeliveryNote.DeliveryNoteID);
                m_TransportationService.DeleteDeliveryNote(deliveryNoteIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred deleting a Delivery Note record").Exception(ex));
                m_MessageBoxService.Alert(Properties.Resources.FailedToDeleteCaption,
                                          Properties.Resources.UnableToDeleteDeliveryNoteMessage,
                                          Properties.Resources.UnexpectedErrorDeletingEntityExplanation);
            }
        }
        public override void RemoveTask()
        {
            // Requires DataSource to be a JobHeader; a different type throws an
            // InvalidCastException here.
            JobHeader jobHeader = (JobHeader)DataSource;
            jobHeader.RemoveTask(Task);
            // After removal, a task row left Detached or Deleted gets no removal event; any other
            // state publishes a summary of the task. CloseTask runs in both cases.
            if (Task.RowState != System.Data.DataRowState.Detached &&
                Task.RowState != System.Data.DataRowState.Deleted)
            {
                m_EventAggregator.GetEvent<JobTaskRemovedEvent>().Publish(BusinessObjectSummary.Create(Task));
            }
            CloseTask();
        }
        public override void RefreshView()
        {
            var isComplete = false;
            // A missing task counts as not complete.
            if (Task != null)
            {
                isComplete = Task.IsCompleted;
            }
            SetView(isComplete);
        }
        protected override void SetView(bool isComplete)
        {
            // The summary view needs both a data source and a real delivery note, otherwise the
            // action view is shown.
            if ((DataSource) != null && !Task.DeliveryNote.IsBusinessObjectNull())
            {
                ShowSummaryView(isComplete);
                return;
            }
            ShowActionView();
        }
        void ShowActionView()
        {
            // If the action view is already in place, it is kept rather than resolved again from
            // the container.
            if (View is IDeliveryNoteActionViewTask)
            {
                return;
            }
            var deliveryNoteView = m_Container.Resolve<IDeliveryNoteActionViewTask>();
            deliveryNoteView.Presenter = this;
            deliveryNoteView.Name = Task.TaskName;
            deliveryNoteView.Title = "Delivery Note";
            var control = deliveryNoteView as Control;
            if (control != null)
            {
                // Tab order follows the task's display order, so task panels tab in the same order
                // they are listed.
                control.TabIndex = Task.DisplayOrder;
            }
            View = deliveryNoteView as Control;
        }
        void ShowSummaryView(bool isComplete)
        {
            // An existing summary view only gets its completion flag updated; its bound data is
            // not refilled here.
            var deliveryNoteView = View as IDeliveryNoteSummaryViewTask;
            if (deliveryNoteView != null)
            {
                deliveryNoteView.IsComplete = isComplete;
                return;
            }
            // A fresh summary view is resolved, wired to this presenter and named with TaskName
            // (the action view uses Task.TaskName instead).
            deliveryNoteView = m_Container.Resolve<IDeliveryNoteSummaryViewTask>();
            deliveryNoteView.SetPresenter(this);
            deliveryNoteView.Name = TaskName;
            deliveryNoteView.Title = "Delivery Note";
            var control = deliveryNoteView as Control;
            if (control != null)
            {
                control.TabIndex = Task.DisplayOrder;
            }
            View = deliveryNoteView as Control;
            // Binding happens after View is assigned, and the completion flag is set last.
            SetBindingSourceOnView(deliveryNoteView);
            deliveryNoteView.IsComplete = isComplete;
        }
        void SetBindingSourceOnView(IDeliveryNoteSummaryViewTask view)
        {
            m_ViewObject.Reference = DeliveryNote.Reference;
            m_ViewObject.Name = DeliveryNote.DeliverToName;
            m_ViewObject.DeliveryDate = GetFormattedDate(DeliveryNote.DeliveryDate, DeliveryNote.DeliveryTime);
            view.SetDataSource(m_ViewObject);
        }
        
        /// <summary>
        /// Combines the delivery date and time for display. A date with time "14:30" gives the
        /// culture's short date followed by " 14:30". A date with a null or empty time keeps the
        /// trailing space, and a null date gives an empty string.
        /// </summary>
        string GetFormattedDate(DateTime? deliveryDate, string deliveryTime)
        {
            if (!deliveryDate.HasValue)
            {
                return string.Empty;
            }
            return string.Format("{0} {1}", deliveryDate.Value.ToString("d"), string.IsNullOrEmpty(deliveryTime) ? string.Empty : deliveryTime);
        }
        
        /// <summary>
        /// One static logger per class, named after the declaring type found through reflection.
        /// </summary>
        static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
