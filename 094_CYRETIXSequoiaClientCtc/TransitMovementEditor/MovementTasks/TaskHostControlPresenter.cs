/*
 * Builds the task panel of a movement editor from a CtcMovementViewObject. SetupPresenter stores
 * the view object and adds declaration, arrival and unloading-remarks tasks chosen by movement
 * type and summaries. Each task presenter is resolved from the Unity container, set up with the
 * same view object, and its view is handed to ITaskHostControl. Arrival and unloading-remarks
 * tasks can also arrive later through AddArrivalTaskCommand or aggregator events naming this
 * movement. HostClosed tears down the declaration and arrival presenters and drops both
 * subscriptions taken in the constructor.
 */
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks
{
	public class TaskHostControlPresenter : ITaskHostControlPresenter
	{
		private readonly IUnityContainer m_UnityContainer;
		private readonly IEventAggregator m_EventAggregator;
		private CtcMovementViewObject m_ViewObject;
		private ICtcDeclarationTaskHostPresenter m_CtcDeclarationTaskHostPresenter;
		private ICtcArrivalTaskPresenter m_CtcArrivalTaskPresenter;
		private ICtcUnloadingRemarksTaskPresenter m_CtcUnloadingRemarksTaskPresenter;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly SubscriptionToken m_AddArrivalToCtcDeclarationSubscriptionToken;
		private readonly SubscriptionToken m_AddUnloadingRemarksToCtcArrivalSubscriptionToken;

		public ITaskHostControl View { get; set; }
		public ICommand AddArrivalTaskCommand { get; private set; }
		/// <summary>
		/// Compared with the declaration summary's StatusCode in ShouldAddArrivalForDeclaration.
		/// </summary>
		private readonly Int32 m_GoodsReleasedForTransitStatus = 32;

		public TaskHostControlPresenter(IUnityContainer unityContainer, ITaskHostControl view, IDelegateCommandFactory delegateCommandFactory, IEventAggregator eventAggregator,
			IMessageBoxService messageBoxService)
		{
			m_UnityContainer = unityContainer;
			m_EventAggregator = eventAggregator;

			View = view;
			m_MessageBoxService = messageBoxService;

			CreateCommand(delegateCommandFactory);

			// Subscriptions start here, but both handlers read m_ViewObject, which only
			// SetupPresenter assigns.
			m_AddArrivalToCtcDeclarationSubscriptionToken = m_EventAggregator.GetEvent<AddArrivalForCtcDeclarationEvent>().Subscribe(AddArrivalForCtcDeclarationEventHandler);
			m_AddUnloadingRemarksToCtcArrivalSubscriptionToken = m_EventAggregator.GetEvent<AddUnloadingRemarksForCtcArrivalEvent>().Subscribe(AddUnloadingRemarksToCtcArrivalEventHandler);
		}

		public void SetupPresenter(CtcMovementViewObject viewObject)
		{	
			m_ViewObject = viewObject;

			View.SetPresenter(this);
			PopulateTaskControlWithTaskActionView();
		}

		private void CreateCommand(IDelegateCommandFactory delegateCommandFactory)
		{
			// The command runs the same AddArrivalTask path as automatic population, so the status
			// check and alert apply to it too.
			AddArrivalTaskCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddArrivalTaskCommandHandler, "action://ncts/arrival/create");
		}

		void AddArrivalTaskCommandHandler(object obj)
		{
			AddArrivalTask();
		}

		private void PopulateTaskControlWithTaskActionView()
		{
			// Summary adds the declaration task and, when allowed, an arrival task. Declaration
			// and Arrival each add only their own task, and other types add nothing here.
			switch (m_ViewObject.MovementType)
			{
				case CtcMovementType.Summary:
					// Declaration goes first so m_CtcDeclarationTaskHostPresenter exists when
					// AddArrivalTask asks it to hide its add-arrival option.
					AddDeclarationTask();
					if (ShouldAddArrivalForDeclaration())
						AddArrivalTask();
					break;

				case CtcMovementType.Declaration:
					AddDeclarationTask();
					break;

				case CtcMovementType.Arrival:
					AddArrivalTask();
					break;
			}

			// Unloading remarks depend only on the summary being present, whatever the movement
			// type.
			if (m_ViewObject.UnloadingRemarksSummary != null)
			{
				AddUnloadingRemarksTask();
			}
		}

		private void AddDeclarationTask()
		{
			m_CtcDeclarationTaskHostPresenter = m_UnityContainer.Resolve<ICtcDeclarationTaskHostPresenter>();
			m_CtcDeclarationTaskHostPresenter.SetupPresenter(m_ViewObject);
			View.AddActionTask(m_CtcDeclarationTaskHostPresenter.View);
		}

		private void AddArrivalTask()
		{
			// An Arrival movement always qualifies; otherwise ShouldAddArrivalForDeclaration
			// decides, and a refusal shows an alert instead of adding a task.
			if (m_ViewObject.MovementType == CtcMovementType.Arrival || ShouldAddArrivalForDeclaration())
			{
				m_CtcArrivalTaskPresenter = m_UnityContainer.Resolve<ICtcArrivalTaskPresenter>();
				m_CtcArrivalTaskPresenter.SetupPresenter(m_ViewObject);

				// Both add-arrival entry points are hidden once the arrival task exists; the
				// declaration presenter is null for Arrival movements, hence the null-conditional
				// call.
				View.HideAddArrivalButton();
				m_CtcDeclarationTaskHostPresenter?.HideAddArrival();

				View.AddActionTask(m_CtcArrivalTaskPresenter.View);
			}
			else
			{
				m_MessageBoxService.Alert(Resources.StatusProhibitsArrivalCaption,
										Resources.StatusProhibitsArrivalMainMessage,
										Resources.StatusProhibitsArrivalExplanation
										);
			}
		}

		private void AddUnloadingRemarksTask()
		{
			m_CtcUnloadingRemarksTaskPresenter = m_UnityContainer.Resolve<ICtcUnloadingRemarksTaskPresenter>();
			m_CtcUnloadingRemarksTaskPresenter.SetupPresenter(m_ViewObject);

			View.AddActionTask(m_CtcUnloadingRemarksTaskPresenter.View);
		}

		private bool ShouldAddArrivalForDeclaration()
		{
			// With DeclarationSummary null the left side compares null and is false, so a movement
			// with only an ArrivalSummary still returns true.
			return m_ViewObject.DeclarationSummary?.StatusCode == m_GoodsReleasedForTransitStatus || m_ViewObject.ArrivalSummary != null;
		}

		public void HostClosed()
		{
			View?.HostClosed();
			m_CtcDeclarationTaskHostPresenter?.TearDown();
			m_CtcArrivalTaskPresenter?.TearDown();

			// Unsubscribing stops the aggregator calling this presenter's handlers after the host
			// has closed.
			if (m_AddArrivalToCtcDeclarationSubscriptionToken != null)
			{
				m_EventAggregator?.GetEvent<AddArrivalForCtcDeclarationEvent>().Unsubscribe(m_AddArrivalToCtcDeclarationSubscriptionToken);
			}

			if (m_AddUnloadingRemarksToCtcArrivalSubscriptionToken != null)
			{
				m_EventAggregator?.GetEvent<AddUnloadingRemarksForCtcArrivalEvent>().Unsubscribe(m_AddUnloadingRemarksToCtcArrivalSubscriptionToken);
			}
		}

		private void AddArrivalForCtcDeclarationEventHandler(AddArrivalForCtcDeclarationEventArgs addArrivalForDeclarationEventArgs)
		{
			// Acts only on an event for this movement's reference number and only while no arrival
			// presenter exists, so repeated events add no second arrival task.
			if (addArrivalForDeclarationEventArgs != null && m_ViewObject.MovementReferenceNumber == addArrivalForDeclarationEventArgs.MovementReferenceNumber && m_CtcArrivalTaskPresenter == null)
				AddArrivalTask();
		}

		private void AddUnloadingRemarksToCtcArrivalEventHandler(AddUnloadingRemarksForCtcArrivalEventArgs addUnloadingRemarksForCtcArrivalEventArgs)
		{
			// Matches on both movement reference number and trader reference, and skips once an
			// unloading-remarks presenter exists.
			if (addUnloadingRemarksForCtcArrivalEventArgs != null && m_ViewObject.MovementReferenceNumber == addUnloadingRemarksForCtcArrivalEventArgs.MovementReferenceNumber && m_ViewObject.TraderReference == addUnloadingRemarksForCtcArrivalEventArgs.TraderReference && m_CtcUnloadingRemarksTaskPresenter == null)
			{
				AddUnloadingRemarksTask();
			}
		}
	}
}
