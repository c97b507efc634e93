using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
	[ActivityValidator(typeof(GetUserIdFromDepHeaderActivity.GetUserIdFromDepHeaderActivityValidator))]
	public class GetUserIdFromDepHeaderActivity : Activity
	{
		#region Logger

		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

		#endregion

		#region DependencyProperties

		public static readonly DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(
			Utilities.GetMemberName<GetUserIdFromDepHeaderActivity>(x => x.DepHeaderSummary),
			typeof (BusinessObjectSummary), typeof (GetUserIdFromDepHeaderActivity));

		#endregion
		#region Properties

		public BusinessObjectSummary DepHeaderSummary
		{
			get
			{
				return
					((BusinessObjectSummary)
					 (base.GetValue(DepHeaderSummaryProperty)));
			}
			set { base.SetValue(DepHeaderSummaryProperty, value); }
		}

		private Guid _userId;

		public Guid UserId
		{
			get { return _userId; }
			private set { _userId = value; }
		}

		private String _userName;

		public String UserName
		{
			get { return _userName; }
			private set { _userName = value; }
		}

		#endregion

		#region ActivityValidator

		private class GetUserIdFromDepHeaderActivityValidator : ActivityValidator
		{
			#region Overriden Methods

			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as GetUserIdFromDepHeaderActivity;

				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
					                                                  obj.GetType(), typeof (GetUserIdFromDepHeaderActivity)));
				}

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckDepHeaderSummary(activity, errors);
				}

				return errors;
			}


			#endregion

			#region Class methods

			private static void CheckDepHeaderSummary(GetUserIdFromDepHeaderActivity activity, ValidationErrorCollection errors)
			{
				// Check property for null.
				if (activity.DepHeaderSummary == null && activity.GetBinding(DepHeaderSummaryProperty) == null)
				{
					string propName = activity.GetMemberName(x => x.DepHeaderSummary);

					ValidationError error =
						new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
						                    5001, false, propName);

					errors.Add(error);
				}
			}

			#endregion
		}

		#endregion

		public GetUserIdFromDepHeaderActivity()
		{
			InitializeComponent();
		}

		[Log]
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Guard.Check.PropertyNotNull(DepHeaderSummary, this.GetMemberName(x => x.DepHeaderSummary));

			try
			{
				Logger.Debug("About to create persistence manager connection");
				PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();

				Logger.Debug("About to get dep header business object");
				var depHdr = DepHeaderSummary.GetBusinessObject(pm) as DepHeader;
				Guard.Check.ValidBusinessObject(depHdr);

				Logger.Debug("About to assign user id");
				UserId = depHdr.ModifiedBy == Guid.Empty ? depHdr.CreatedBy : depHdr.ModifiedBy;

				var user = pm.GetEntity<User>(new PrimaryKey(typeof (User), UserId));
				UserName = user.UserName;
			}
			catch (Exception ex)
			{
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
			return ActivityExecutionStatus.Closed;
		}


		[System.CodeDom.Compiler.GeneratedCode("", "")]
		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponent()
		{
			this.Name = "GetUserIdFromDepHeaderActivity";
		}
	}
}
