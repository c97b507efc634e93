/*
 * Presents a dep goods-in task on a job. While the task's dep header is in the created state it
 * shows a selection view, and in any other state it shows a summary view. It wires commands for
 * arriving, removing, withdrawing and retransmitting arrival. Arrival saves the job and validates
 * against whichever declaration kind the dep header carries. It then disables the arrive command
 * until a cancelled-arrival event for this task or a view refresh clears the in-progress flag.
 * Withdraw and retransmit validate, ask the user to confirm, then send a message through the send
 * message service. The event subscription made in the constructor is removed in HostClosed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DepTask;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using FensaFen.Common.EntityModel;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Export.DepGoodsInTask
{
	public class DepTaskPresenter : JobTaskPresenterBase, IDepTaskPresenter
	{
		/// <summary>
		/// Holds the dep header bound to whichever view is shown; it is null until SetView has
		/// created a view.
		/// </summary>
		private BindingSource m_DepBindingSource;
		/// <summary>
		/// True from a validated arrival request until the arrival is cancelled for this task or
		/// the view is refreshed. The arrive command can execute only while this flag is false.
		/// </summary>
		private bool m_ArrivalInProgress;
		public ICommand ArriveGoodsCommand { get; private set; }

		public ICommand RemoveTaskCommand { get; private set; }

		public ICommand WithdrawGoodsCommand { get; private set; }

        public ICommand RetransmitArrivalCommand { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }

        // the job the task belongs to (the base holds it as an object)
        protected new JobHeader DataSource { get { return (JobHeader)base.DataSource; } }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Reads the deleted flag of the declaration linked to the task's dep header. Removal from
        /// the summary view is allowed only once that declaration is deleted.
        /// </summary>
        private bool IsDeclarationDeleted
        {
            get
            {
                return ((DeclarationDataRow) ((DepHeaderDataRow) Task.DepHeader).Declaration).IsDeleted;
            }
        }


		public DepTaskPresenter(IMessageBoxService messageBoxService, IRegionManager regionManager, IUnityContainer unityContainer, IEventAggregator eventAggregator)
		{
			MessageBoxService = messageBoxService;
			RegionManager = regionManager;
			UnityContainer = unityContainer;
			EventAggregator = eventAggregator;
			// The task name is also used when arriving goods, to find this task's status among the
			// job's task statuses.
			TaskName = "jobTask://dep.arriveGoods";

			CreateCommands();
			BindToEvents();
		}

		private void BindToEvents()
		{
			EventAggregator.GetEvent<CancelledDepArrivalEvent>().Subscribe(DepArrivalCancelledHandler);
		}

		/// <summary>
		/// The event is received for every task, so only a cancellation for this presenter's own
		/// task re-enables arrival.
		/// </summary>
		private void DepArrivalCancelledHandler(JobTaskStatus jobTaskStatus)
		{
			if (Task != jobTaskStatus)
			{
				return;
			}

			m_ArrivalInProgress = false;
			RaiseCanExecuteChangedEvents();
		}

		public override void RemoveTask()
		{
            // While the summary view is shown, removal is refused without a message unless the
            // declaration is deleted. The command handler shows an alert for the same case before
            // reaching this method.
            if (View is IDepGoodsInSummaryView && !IsDeclarationDeleted)
            {
                return;
            }

			// The task is removed from the job before the presenter closes it.
			DataSource.RemoveTask(Task);
			CloseTask();
		}

		private void CreateCommands()
		{
			var delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
			// Without a command factory, none of the commands is created and all four stay null.
			if (delegateCommandFactory == null)
			{
				return;
			}

			// Only the arrive command has a can-execute predicate. RaiseCanExecuteChangedEvents
			// casts it to DelegateCommand<object>, so the factory must return that type here.
			ArriveGoodsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ArriveGoodsCommandHandler, ArriveGoodsCanExecuteCommand, "action://dep/exportJob/arriveGoods");
			RemoveTaskCommand = delegateCommandFactory.CreateDelegateCommand<object>(RemoveTaskCommandHandler, "action://dep/exportJob/removeDepTask");
			WithdrawGoodsCommand = delegateCommandFactory.CreateDelegateCommand<object>(WithdrawGoodsCommandHandler, "action://dep/exportJob/withdrawGoods");
            RetransmitArrivalCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetransmitArrivalCommandHandler, "action://dep/exportJob/retransmitArrival");
		}

		private bool ArriveGoodsCanExecuteCommand(object arg)
		{
			return !m_ArrivalInProgress;
		}

        private void RetransmitArrivalCommandHandler(object obj)
        {
            // Validation comes from the current dep header itself. The user must pass validation
            // and then confirm before anything is sent.
            var depDataRow = (DepHeader) m_DepBindingSource.Current;
            var validationResults = depDataRow.CanRetransmitArrivalMessage();

            var validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();
            if (validationDialogService == null)
            {
                return;
            }
            if (!validationDialogService.CheckAndNotify(validationResults))
            {
                return;
            }
            if (MessageBoxService.PromptQuestion(Resources.RetransmitArrivalMessageTitle, Resources.RetransmitArrivalMessageQuestion, Resources.RetransmitArrivalText) == PromptQuestionResult.No)
            {
                return;
            }
            var sendMessageService = UnityContainer.SafeResolve<ISendMessageService>();
            if (sendMessageService == null)
            {
                return;
            }
            sendMessageService.Send(m_DepBindingSource.Current as DepHeader,"process://ukcinv.eal.ccsuk");
        }
        
		private void WithdrawGoodsCommandHandler(object obj)
		{
			if (m_DepBindingSource == null)
			{
				return;
			}
			var depHeaderToWithdraw = m_DepBindingSource.Current as DepHeader;
			if (depHeaderToWithdraw.IsBusinessObjectNull())
			{
				return;
			}
			// A failed save stops the withdrawal before any validation, prompt or message.
			if (!SaveJob())
			{
				return;
			}
			if (!CheckAndPromptWithdrawalFromDep(depHeaderToWithdraw))
			{
				return;
			}
			var sendMessageService = UnityContainer.SafeResolve<ISendMessageService>();
			if (sendMessageService == null)
			{
				return;
			}
			sendMessageService.Send(depHeaderToWithdraw, "process://ukcinv.edl.ccsuk");
		}

		/// <summary>
		/// The validation rules depend on which declaration the task's dep header carries: a CDS
		/// declaration is checked first, then an offline export declaration, otherwise the default
		/// rules apply. The method returns true only when validation passes and the user answers
		/// Yes.
		/// </summary>
		private bool CheckAndPromptWithdrawalFromDep(DepHeader depHeaderToWithdraw)
		{
            IEnumerable<CYRETIX.Sequoia.Common.Validation.IFailedValidationResult> validationResults;
            if (!((DepHeaderDataRow) Task.DepHeader).CdsDeclaration.IsBusinessObjectNull())
            {
                validationResults = depHeaderToWithdraw.CanWithdrawGoodsFromDepForCdsDeclaration();
            }
            else if (!((DepHeaderDataRow) Task.DepHeader).CdsOfflineExportDeclaration.IsBusinessObjectNull())
            {
                validationResults = depHeaderToWithdraw.CanWithdrawGoodsFromDepForCdsOleDeclaration();
            }
            else
            {
                validationResults = depHeaderToWithdraw.CanWithdrawGoodsFromDep();
            }

			var validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();
			if (validationDialogService == null)
			{
				return false;
			}
			if (!validationDialogService.CheckAndNotify(validationResults, Resources.UnableToWithdrawFromDepCaption))
			{
				return false;
			}
			return MessageBoxService.PromptQuestion(Resources.WithdrawGoodsFromDepCaption, Resources.WithdrawGoodsFromDepQuestion, Resources.WithdrawGoodsFromDepDetailedExplanation) == PromptQuestionResult.Yes;
		}

		private void ArriveGoodsCommandHandler(object obj)
		{
            // The job is saved first, and a failed save stops the arrival before any validation
            // runs.
            if (!SaveJob())
            {
                return;
            }

		    IEnumerable<CYRETIX.Sequoia.Common.Validation.IFailedValidationResult> validationResults;
		    var validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();
            if (validationDialogService == null)
            {
                return;
            }

		    // Uses the same three-way choice as withdrawal, but here the job performs the checks
		    // against the task's dep header.
		    if (!((DepHeaderDataRow)Task.DepHeader).CdsDeclaration.IsBusinessObjectNull())
		    {
                validationResults = DataSource.CanArriveGoodsInDepForCdsDeclaration(Task.DepHeader);
		    }
            else if (!((DepHeaderDataRow)Task.DepHeader).CdsOfflineExportDeclaration.IsBusinessObjectNull())
            {
                validationResults = DataSource.CanArriveGoodsInDepForCdsOfflineExportDeclaration(Task.DepHeader);
            }
		    else
		    {
                validationResults = DataSource.CanArriveGoodsInDep(Task.DepHeader);
		    }

		    if (!validationDialogService.CheckAndNotify(validationResults))
			{
				return;
			}

			// Set before the arrival starts, so the arrive command stays disabled until the flag
			// is cleared.
			m_ArrivalInProgress = true;
			RaiseCanExecuteChangedEvents();
			// Finds this presenter's own task status only if it is not deleted; otherwise the
			// result is null.
			var arriveGoodsTaskStatus = DataSource.JobTaskStatuses.Where(jobTaskStatus => jobTaskStatus.TaskName == TaskName).FirstOrDefault(x => !x.IsDeleted && x == Task);
			new DepManager(UnityContainer, PersistenceController).ArriveGoods(arriveGoodsTaskStatus);
		}

		private void RemoveTaskCommandHandler(object obj)
		{
            if (View is IDepGoodsInSummaryView && !IsDeclarationDeleted)
            {
                MessageBoxService.Alert(Resources.DepTaskArrivedInDepCaption, Resources.DepTaskPresenterUnableToRemoveTaskMessage, Resources.DepTaskPresenterUnableToRemoveTaskExplanation);
                return;
            }

		    RemoveTask();
		}

		/// <summary>
		/// Only the arrive command depends on the in-progress flag, so only that command is told to
		/// re-query CanExecute.
		/// </summary>
		private void RaiseCanExecuteChangedEvents()
		{
			((DelegateCommand<object>) ArriveGoodsCommand).RaiseCanExecuteChanged();
		}

		public override void RefreshView()
		{
			// Refreshing clears the in-progress flag, which lets a new arrival be requested.
			m_ArrivalInProgress = false;

			var isComplete = false;
			if (Task != null)
			{
				isComplete = Task.IsCompleted;
			}
			SetView(isComplete);
		}

		protected override void SetView(bool isComplete)
		{
			// A dep header in the created state gets the selection view; any other state gets the
			// summary view.
			if (((DepHeaderDataRow)Task.DepHeader).DepState == DepStateDataRow.Created(Task.DepHeader.PersistenceManager))
			{
				ShowSelectionView(Task.DepHeader);
				return;
			}
			ShowSummaryView(Task.DepHeader, isComplete);
		}

		private void ShowSelectionView(DepHeader depHeader)
		{
			// If this view type is already shown, only its bindings are refreshed. Otherwise a new
			// view and a new binding source replace the current view.
			if (View is IDepGoodsInActionTaskView)
			{
				m_DepBindingSource.ResetBindings(false);
				return;
			}
			var depGoodsInActionTaskView = UnityContainer.Resolve<IDepGoodsInActionTaskView>();
			depGoodsInActionTaskView.Presenter = this;
			m_DepBindingSource = new BindingSource(depHeader, string.Empty);
			depGoodsInActionTaskView.SetBindingSource(m_DepBindingSource);
			((Control)depGoodsInActionTaskView).TabIndex = ((JobTaskStatusDataRow)Task).DisplayOrder;
			View = depGoodsInActionTaskView as Control;
		}

		private void ShowSummaryView(DepHeader depHeaderToShow, bool isComplete)
		{
			if (View is IDepGoodsInSummaryView)
			{
				((IDepGoodsInSummaryView)View).IsComplete = isComplete;
				m_DepBindingSource.ResetBindings(false);
				return;
			}
			var depGoodsInSummaryView = UnityContainer.Resolve<IDepGoodsInSummaryView>();
			depGoodsInSummaryView.Presenter = this;
			m_DepBindingSource = new BindingSource(depHeaderToShow, string.Empty);
			depGoodsInSummaryView.SetBindingSource(m_DepBindingSource);
			depGoodsInSummaryView.IsComplete = isComplete;
			((Control)depGoodsInSummaryView).TabIndex = ((JobTaskStatusDataRow)Task).DisplayOrder;
			View = depGoodsInSummaryView as Control;
		}

		public override void HostClosed()
		{
			// Unsubscribing here stops cancelled-arrival events from reaching a presenter whose
			// host has closed.
			EventAggregator.GetEvent<CancelledDepArrivalEvent>().Unsubscribe(DepArrivalCancelledHandler);
			base.HostClosed();
		}
	}
}
