/*
 * Turns an incoming customs response message and its declaration into print settings: report name,
 * object to print, author, reference number, print client, user role and badge code. The workflow
 * binds the message and the declaration summary (and optionally an acceptance-response summary)
 * through dependency properties. Execute loads the declaration and the user who last touched it
 * from one persistence manager, then calls the private helpers that fill the output properties. A
 * nested validator requires the message and declaration to be set or bound whenever the activity
 * sits inside a parent.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A
{
	[ActivityValidator(typeof(PrintDtiReportValidator))]
	public class PrintDtiReportActivity
		: Activity
	{
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		#region DependencyProperties

		/// <summary>
		/// Each registration takes its name from the matching property expression, so the
		/// registered name always equals the CLR property name that workflow bindings refer to.
		/// </summary>
		public static readonly DependencyProperty SourceMessageProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PrintDtiReportActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(PrintDtiReportActivity));

		public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty
			= DependencyProperty.Register(Utilities.GetMemberName<PrintDtiReportActivity>(x => x.DeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(PrintDtiReportActivity));

		public static readonly DependencyProperty SadAcceptanceResponseBusinessObjectSummaryProperty
			= DependencyProperty.Register(Utilities.GetMemberName<PrintDtiReportActivity>(x => x.SadAcceptanceResponseBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(PrintDtiReportActivity));

		#endregion

		#region Public Properties

		[ValidationOption(ValidationOption.Required)]
		public IEdiMessage SourceMessage
		{
			get { return (IEdiMessage)GetValue(SourceMessageProperty); }
			set { SetValue(SourceMessageProperty, value); }
		}

		[ValidationOption(ValidationOption.Required)]
		public BusinessObjectSummary DeclarationBusinessObjectSummary
		{
			get { return (BusinessObjectSummary)GetValue(DeclarationBusinessObjectSummaryProperty); }
			set { SetValue(DeclarationBusinessObjectSummaryProperty, value); }
		}

		/// <summary>
		/// This and the other private-set outputs below are written only by Execute and its
		/// helpers; they stay null until Execute has run.
		/// </summary>
		public object ObjectToPrint { get; private set; }

		public string ReportName { get; private set; }

		public string UserRole { get; private set; }

		public string ReferenceNumber { get; private set; }

		public string Author { get; private set; }

		public string PrintClientName { get; private set; }

		public string BadgeCode { get; private set; }

		/// <summary>
		/// Marked required, but Execute treats null as a signal to look up the newest matching
		/// acceptance response on the declaration instead.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public BusinessObjectSummary SadAcceptanceResponseBusinessObjectSummary
		{
			get { return (BusinessObjectSummary)GetValue(SadAcceptanceResponseBusinessObjectSummaryProperty); }
			set { SetValue(SadAcceptanceResponseBusinessObjectSummaryProperty, value); }
		}

		#endregion

		#region Constructor

		public PrintDtiReportActivity()
			: base()
		{
			InitializeComponent();
		}

		#endregion

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Guard.Check.ObjectNotNull(DeclarationBusinessObjectSummary, this.GetMemberName(x => DeclarationBusinessObjectSummary));
			Guard.Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => SourceMessage));

			PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();
			// The same manager later loads the user and resolves response types, so every lookup
			// in this run shares one persistence session.
			Declaration declaration = DeclarationBusinessObjectSummary.GetBusinessObject(manager) as Declaration;
			Guard.Check.ValidBusinessObject(declaration);
			// Prefers the last modifier over the creator: ModifiedBy of null or Guid.Empty falls
			// back to CreatedBy.
			Guid userId =
				declaration.ModifiedBy.HasValue && declaration.ModifiedBy.Value != Guid.Empty
					? declaration.ModifiedBy.Value
					: declaration.CreatedBy;
			User user = manager.GetEntity<User>(new PrimaryKey(typeof(User), userId));

			// SetReportName reads only SourceMessage and the declaration type string, so it does
			// not depend on the steps that follow it.
			SetReportName(declaration);
			ObjectToPrint = SadAcceptanceResponseBusinessObjectSummary ?? GetObjectToPrint(declaration, manager);
			Author = user.UserName;
			ReferenceNumber = declaration.SadHeader.TraderReference;
			SetPrinterFromDeclaration(declaration, user);
			BadgeCode = declaration.SadHeader.Badge.Role;

			return ActivityExecutionStatus.Closed;
		}

		private void SetPrinterFromDeclaration(Declaration declaration, User user)
		{
			// With no SAD header the badge and its mode cannot be read, so the print client falls
			// back to "." and the role to "Unknown Role".
			if (declaration.SadHeader.IsBusinessObjectNull())
			{
				Logger.Debug("SadHeader is null - no way to determine print client");
				PrintClientName = ".";
				UserRole = "Unknown Role";
			}
			else if (declaration.DeclarationType.IsExport)
				if (declaration.SadHeader.Badge.BadgeMode == BadgeMode.Ocean(declaration.PersistenceManager))
					GetUserRole<ExportOceanRole>(user);
				else
					GetUserRole<ExportAirRole>(user);
			else
				if (declaration.SadHeader.Badge.BadgeMode == BadgeMode.Ocean(declaration.PersistenceManager))
					GetUserRole<ImportOceanRole>(user);
				else
					GetUserRole<ImportAirRole>(user);
		}

		/// <summary>
		/// Takes the first role of the requested type the user holds; with none, it writes the same
		/// "." and "Unknown Role" defaults used for a missing header.
		/// </summary>
		private void GetUserRole<TRole>(User user)
			where TRole : RoleBase, IRole
		{
			Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));
			TRole role = user.RolesOfType<TRole>().FirstOrDefault();
			if (role.IsBusinessObjectNull())
			{
				Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
				PrintClientName = ".";
				UserRole = "Unknown Role";
			}
			else
			{
				PrintClientName = role.PrintClientName;
				UserRole = role.RoleName;
				Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
				Logger.DebugFormat("UserRole is {0}", UserRole);
			}
		}

		/// <summary>
		/// A CusresMessage selects ACC responses and any other message selects REP responses, using
		/// the response-type lookups from the given manager. The one with the latest ResponseTime
		/// wins; with no match it returns null, so ObjectToPrint is null too.
		/// </summary>
		private BusinessObjectSummary GetObjectToPrint(Declaration declaration, PersistenceManager manager)
		{
			SadResponse response;
			if (SourceMessage is CusresMessage)
				response =
					declaration.SadHeader.SadResponses
					.Where(sadResponse => sadResponse.TypeOfResponse == ResponseType.ACC(manager))
					.OrderByDescending(sadResponse => sadResponse.ResponseTime)
					.DefaultIfEmpty(null)
					.FirstOrDefault();
			else
				response =
					declaration.SadHeader.SadResponses
					.Where(sadResponse => sadResponse.TypeOfResponse == ResponseType.REP(manager))
					.OrderByDescending(sadResponse => sadResponse.ResponseTime)
					.DefaultIfEmpty(null)
					.FirstOrDefault();
			if (response == null)
			{
				Logger.Debug("No response of the required type found - nothing to print");
				return null;
			}
			// Only the first acceptance response attached to the chosen SAD response is summarised
			// for printing.
			BusinessObjectSummary summaryToPrint = BusinessObjectSummary.Create((SadAcceptanceResponse)response.SadAcceptanceResponses[0]); 
			return  summaryToPrint;
		}

		private void SetReportName(Declaration declaration)
		{
			StringBuilder builder = new StringBuilder();
			// The first matching message type sets the base text; any other message type leaves
			// the builder empty.
			if (SourceMessage is CusresReportMessage)
				builder.Append(((CusresReportMessage)SourceMessage).Report.ReportType);
			else if (SourceMessage is UkcresMessage)
				builder.Append(((UkcresMessage)SourceMessage).BgmBeginningOfMessage.ReportType);
			else if (SourceMessage is CusresMessage)
				builder.Append("DTI-E2");

			bool appendSadNumber = true;
			string reportType = builder.ToString();
			// "DTI-P2-AMD" keeps its full text; every other report type is cut to its first six
			// characters, e.g. "DTI-E2-XYZ" becomes "DTI-E2".
			if (reportType == "DTI-P2-AMD") appendSadNumber = false;
			if (appendSadNumber)
				if (builder.Length > 6)
					builder.Remove(6, builder.Length - 6);

			// Characters 4 and 5 hold the report letter and digit. For CusresMessage, "DTI-E2" has
			// 'E' and '2', so the declaration type string is prefixed; "DTI-P2-AMD" also matches,
			// with 'P' and '2'.
			if ((builder[5] == '7' || builder[5] == '2') && (builder[4] == 'E' || builder[4] == 'H' || builder[4] == 'P' || builder[4] == 'X'))
				ReportName = declaration.DeclarationTypeString + builder;
			else
				ReportName = builder.ToString();
		}

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			Name = "PrintDtiReportActivity";
		}

		#region Activity Validator

		[SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
		private class PrintDtiReportValidator
			: ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				// Anything other than this activity type is rejected with an exception rather than
				// a validation error.
				PrintDtiReportActivity activity = obj as PrintDtiReportActivity;
				if (activity == null)
					throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PrintDtiReportActivity)));

				var errors = base.ValidateProperties(manager, obj);
				
				// skip these tests if a base activity is being checked, since we wont be able to check the params.
				if (activity.Parent != null)
				{
					CheckSourceMessage(activity, errors);
					CheckDeclarationBusinessObjectSummary(activity, errors);
				}				
				return errors;
			}

			private static void CheckSourceMessage(PrintDtiReportActivity activity, ValidationErrorCollection errors)
			{
				// Passes when the property has a literal value or a binding; only when both are
				// missing is error 5001 added as an error, not a warning.
				if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
				{
					string propertyName = activity.GetMemberName(x => x.SourceMessage);
					ValidationError error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}

			private static void CheckDeclarationBusinessObjectSummary(PrintDtiReportActivity activity, ValidationErrorCollection errors)
			{
				// Same rule as the source-message check, applied to the declaration summary with
				// the same error number.
				if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
				{
					string propertyName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
					ValidationError error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}
		}
		#endregion
	}
}
