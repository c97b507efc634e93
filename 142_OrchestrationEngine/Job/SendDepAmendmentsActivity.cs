/*
 * Checks a job header for departure headers that need amending and, if the DoDepsRequireAmendments
 * rule holds, looks up badge details and builds a destination process URI. It then runs the
 * arrival workflow once per departure header, passing the header, URI, requesting client and user.
 * Whatever the branch outcome, it clears the job header's pending-amendment flag at the end. The
 * loop's condition method supplies each header through CurrentDepHeader and a private index, so it
 * must run before each invocation.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
	using System;
	using System.Linq;
	using CYRETIX.Common;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Sequoia.DirectDataAccess;
	using PostSharp.Aspects;
	using System.Globalization;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.Activities;
	using System.Runtime.CompilerServices;

	[ActivityValidator(typeof(SendDepAmendmentsActivityValidator))]
	public partial class SendDepAmendmentsActivity : SequenceActivity
	{
		/// <summary>
		/// Position of the next entry in CheckDepAmendmentsRequired.DepHeaderSummaries; it starts
		/// at 0, only ProcessNextDepHeader advances it, and nothing here resets it.
		/// </summary>
		private int m_DepHeaderIndex;

		/// <summary>
		/// Bound into both CheckDepAmendmentsRequired and GetBadgeDetailsFromJobHeader, and its Id
		/// selects the row that ResetIsPendingDepAmendment updates.
		/// </summary>
		public static readonly DependencyProperty JobHeaderSummaryProperty = DependencyProperty.Register(
			Utilities.GetMemberName<SendDepAmendmentsActivity>(x => x.JobHeaderSummary), typeof(BusinessObjectSummary), typeof(SendDepAmendmentsActivity));
		public BusinessObjectSummary JobHeaderSummary
		{
			get { return (BusinessObjectSummary)GetValue(SendDepAmendmentsActivity.JobHeaderSummaryProperty); }
			set { SetValue(SendDepAmendmentsActivity.JobHeaderSummaryProperty, value); }
		}

		public static readonly DependencyProperty RequestingClientProperty = DependencyProperty.Register(
			Utilities.GetMemberName<SendDepAmendmentsActivity>(x => x.RequestingClient), typeof(string), typeof(SendDepAmendmentsActivity));
		public string RequestingClient
		{
			get { return (string)GetValue(SendDepAmendmentsActivity.RequestingClientProperty); }
			set { SetValue(SendDepAmendmentsActivity.RequestingClientProperty, value); }
		}

		public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(
			Utilities.GetMemberName<SendDepAmendmentsActivity>(x => x.UserId), typeof(Guid), typeof(SendDepAmendmentsActivity));
		public Guid UserId
		{
			get { return (Guid)GetValue(SendDepAmendmentsActivity.UserIdProperty); }
			set { SetValue(SendDepAmendmentsActivity.UserIdProperty, value); }
		}

		/// <summary>
		/// Stays null until SetProcessUri runs inside the amendments branch; it is bound to the
		/// invoked workflow's DestinationProcessUri parameter.
		/// </summary>
		private ProcessUri m_DestinationProcessUri = null;
		public ProcessUri DestinationProcessUri
		{
			get { return m_DestinationProcessUri; }
			private set { m_DestinationProcessUri = value; }
		}

		/// <summary>
		/// Bound to the invoked workflow's Entity parameter, so it must hold the header chosen by
		/// the loop condition before each invocation.
		/// </summary>
		private BusinessObjectSummary m_CurrentDepHeader;
		public BusinessObjectSummary CurrentDepHeader
		{
			get { return m_CurrentDepHeader; }
			private set { m_CurrentDepHeader = value; }
		}

		public SendDepAmendmentsActivity()
		{
			this.InitializeComponent();
			this.SetTargetWorkflow();
		}

		/// <summary>
		/// The designer sets TargetWorkflow to DummyWorkflow; the real type replaces it only when
		/// the entry assembly's simple name matches, and only if the resolver returns a type. Any
		/// exception is swallowed, which leaves DummyWorkflow in place.
		/// </summary>
		private void SetTargetWorkflow()
		{
			try
			{
				if (System.Reflection.Assembly.GetEntryAssembly().FullName.Split(',')[0].Trim().Equals(
						"CYRETIX.Sequoia.OrchestrationEngine", StringComparison.InvariantCultureIgnoreCase))
				{
					Type targetType = OrchestrationEngineTypeResolver.GetOrchestrationEngineType(
						"CYRETIX.Sequoia.OrchestrationEngine.Workflows.SendAndReceive.SendAndReceiveUkcinvArrivalMessagesWorkflow");
					if (targetType != null)
					{
						this.InvokeDepArrivalWorkflow.TargetWorkflow = targetType;
					}
				}
			}

			catch (Exception)
			{
			}
		}

		private void GenerateDestinationProcessUri(object sender, EventArgs e)
		{
			string uri = string.Format("process://ukcinv.eal.{0}", new object[] { this.GetBadgeDetailsFromJobHeader.GatewayName.ToLower(CultureInfo.InvariantCulture).Trim() });
			this.DestinationProcessUri = new ProcessUri(uri);
		}

		private void DepHeaderRequiresAmendment(object sender, ConditionalEventArgs e)
		{
			e.Result = this.ProcessNextDepHeader();
		}

		/// <summary>
		/// The loop condition both tests and advances. With two summaries the evaluations go: index
		/// 0 sets header[0] and returns true, index 1 sets header[1] and returns true, index 2
		/// equals the count and returns false. That makes three evaluations and two invocations;
		/// with an empty list the loop body never runs.
		/// </summary>
		private bool ProcessNextDepHeader()
		{
			bool result;

			if (this.m_DepHeaderIndex == this.CheckDepAmendmentsRequired.DepHeaderSummaries.Count)
			{
				result = false;
			}
			else
			{
				this.CurrentDepHeader = this.CheckDepAmendmentsRequired.DepHeaderSummaries[this.m_DepHeaderIndex];
				m_DepHeaderIndex++;
				result = true;
			}

			return (result);
		}

		/// <summary>
		/// Runs after the if-else whatever its outcome, so the flag is cleared even when no
		/// amendments were required. The change is only persisted by SaveChanges.
		/// </summary>
		private void ResetIsPendingDepAmendment(object sender, EventArgs e)
		{
			DataContext dc = DirectDataAccessFactory.Create();
			dc.JobHeader(this.JobHeaderSummary.Id).IsPendingDepAmendment(false).Update();
			dc.SaveChanges();
		}

		private sealed class SendDepAmendmentsActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
			{
				SendDepAmendmentsActivity activity = obj as SendDepAmendmentsActivity;

				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SendDepAmendmentsActivity)));
				}

				ValidationErrorCollection result = base.ValidateProperties(manager, obj);

				// The property checks are skipped when the activity has no parent, so a standalone
				// activity validates without them.
				if (activity.Parent != null)
				{
					CheckJobHeaderSummary(activity, result);
					CheckRequestingClient(activity, result);
					CheckUserId(activity, result);
				}

				return (result);
			}

			private static void CheckJobHeaderSummary(SendDepAmendmentsActivity activity, ValidationErrorCollection errors)
			{
				// A property passes if it has either a value or a binding; failure adds error 5001
				// as an error rather than a warning.
				if ((activity.JobHeaderSummary == null) && (activity.GetBinding(SendDepAmendmentsActivity.JobHeaderSummaryProperty) == null))
				{
					string name = activity.GetMemberName<SendDepAmendmentsActivity, BusinessObjectSummary>(x => x.JobHeaderSummary);
					ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
					errors.Add(error);
				}
			}

			private static void CheckRequestingClient(SendDepAmendmentsActivity activity, ValidationErrorCollection errors)
			{
				if ((activity.RequestingClient == null) && (activity.GetBinding(SendDepAmendmentsActivity.RequestingClientProperty) == null))
				{
					string name = activity.GetMemberName<SendDepAmendmentsActivity, string>(x => x.RequestingClient);
					ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
					errors.Add(error);
				}
			}

			private static void CheckUserId(SendDepAmendmentsActivity activity, ValidationErrorCollection errors)
			{
				// For the Guid property, Guid.Empty counts as unset in the same way null does for
				// the other two.
				if ((activity.UserId == Guid.Empty) && (activity.GetBinding(SendDepAmendmentsActivity.UserIdProperty) == null))
				{
					string name = activity.GetMemberName<SendDepAmendmentsActivity, Guid>(x => x.UserId);
					ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
					errors.Add(error);
				}
			}
		}
	}
}
