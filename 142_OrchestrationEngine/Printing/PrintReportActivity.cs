/*
 * A workflow activity that copies its property values into a report reference entity, converts
 * that entity to a DTO, binary-serializes it and posts the bytes to a message queue. The queue
 * name is read from the engine's config file on each run. Execute gets the entity factory from the
 * execution context's services, and only the queue-name lookup and the send are wrapped so their
 * exceptions go to the "Log Policy" handler. A nested validator, attached through the
 * ActivityValidator attribute, checks during workflow validation that each required input is
 * either bound or holds a non-empty string, and that UserRole or BadgeCode is supplied.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    using System.Xml.Linq;
	using System;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using System.Linq;
	using System.Reflection;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Serialization;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Design;
	using System.Workflow.Runtime;
	using CYRETIX.Common;
	using CYRETIX.Common.FileSystem;
	using static CYRETIX.Common.Guard;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Common.Msmq;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

	/// <summary>
	/// The print report activity.
	/// </summary>
	[ActivityValidator(typeof(PrintReportValidator))]
	public class PrintReportActivity: Activity
	{
		/// <summary>
		/// One logger is shared by every instance; its category type comes from reflection on the
		/// declaring type of the static initializer.
		/// </summary>
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		#region Properties

		/// <summary>
		/// The dependency property is registered under the name taken from the property expression
		/// rather than a string literal, so the registration follows the CLR property's name.
		/// </summary>
		public static readonly DependencyProperty ObjectToPrintProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PrintReportActivity>(x => x.ObjectToPrint),
			typeof(object),
            typeof(PrintReportActivity));

        /// <summary>
        /// CheckObjectToPrint enforces more than this option: the value must come from a binding,
        /// and an assigned value alone produces an error.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public object ObjectToPrint
        {
            get => (object)GetValue(ObjectToPrintProperty);
            set => SetValue(ObjectToPrintProperty,value);
        }

        public static readonly DependencyProperty ReportNameProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PrintReportActivity>(x => x.ReportName),
			typeof(string),
			typeof(PrintReportActivity));

        [ValidationOption(ValidationOption.Required)]
        public string ReportName
        {
            get => (string)GetValue(ReportNameProperty);
            set => SetValue(ReportNameProperty, value);
        }

        public static readonly DependencyProperty UserRoleProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PrintReportActivity>(x => x.UserRole),
			typeof(string),
			typeof(PrintReportActivity));

        [ValidationOption(ValidationOption.Required)]
        public string UserRole
        {
            get => (string)GetValue(UserRoleProperty);
            set => SetValue(UserRoleProperty, value);
        }

        public static readonly DependencyProperty ReferenceNumberProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PrintReportActivity>(x => x.ReferenceNumber),
			typeof(string),
			typeof(PrintReportActivity));

        [ValidationOption(ValidationOption.Required)]
        public string ReferenceNumber
        {
            get => (string)GetValue(ReferenceNumberProperty);
            set => SetValue(ReferenceNumberProperty, value);
        }

        public static readonly DependencyProperty AuthorProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PrintReportActivity>(x => x.Author),
			typeof(string),
			typeof(PrintReportActivity));

        [ValidationOption(ValidationOption.Required)]
        public string Author
        {
            get => (string)GetValue(AuthorProperty);
            set => SetValue(AuthorProperty, value);
        }

        public static readonly DependencyProperty PrintClientNameProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PrintReportActivity>(x => x.PrintClientName),
			typeof(string),
			typeof(PrintReportActivity));

        [ValidationOption(ValidationOption.Required)]
        public string PrintClientName
        {
            get => (string)GetValue(PrintClientNameProperty);
            set => SetValue(PrintClientNameProperty, value);
        }

        public static readonly DependencyProperty BadgeCodeProperty =
			DependencyProperty.Register(Utilities.GetMemberName<PrintReportActivity>(x => x.BadgeCode),
			typeof(string),
			typeof(PrintReportActivity));

        /// <summary>
        /// Although marked optional, BadgeCode can stand in for UserRole: validation fails only
        /// when both are empty and unbound.
        /// </summary>
        [ValidationOption(ValidationOption.Optional)]
        public string BadgeCode
        {
            get => (string)GetValue(BadgeCodeProperty);
            set => SetValue(BadgeCodeProperty, value);
        }
		#endregion

		public PrintReportActivity()
		{
			this.InitializeComponent();
		}

		#region Methods

		/// <summary>
		/// Runs synchronously and always returns Closed when it returns at all. Exceptions raised
		/// before the try block propagate to the workflow runtime. Those raised inside it are
		/// handled by the policy, and its result is not used, so the activity still closes when
		/// nothing was sent.
		/// </summary>
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// Calling GetType on ObjectToPrint throws if it is null. This happens before the try
			// block, so the policy handler never sees it.
			Logger.DebugFormat(
				"Creating new ReportRef with values: " +
				"Author = '{0}', " +
				"ReportDateSource = '{1}', " +
				"ReportName = '{2}', " +
				"UserRole = '{3}', " +
				"ReferenceNumber = '{4}', " +
				"PrintClientName = '{5}', " +
				"BadgeCode = '{6}'",
				this.Author,
				this.ObjectToPrint.GetType(),
				this.ReportName,
				this.UserRole,
				this.ReferenceNumber,
				this.PrintClientName,
				this.BadgeCode);

			// The provider must be registered as a workflow runtime service. Lookup and entity
			// creation sit outside the try block.
			var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
			Check.ObjectNotNull(domainEntitiesProvider, "DomainEntitiesProvider");

			var reportRef = domainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();

			reportRef.Author = this.Author;
			reportRef.ReportDataSource = this.ObjectToPrint;
			reportRef.ReportName = this.ReportName;
			reportRef.UserRole = this.UserRole;
			reportRef.ReferenceNumber = this.ReferenceNumber;
			reportRef.PrintClientName = this.PrintClientName;
			reportRef.BadgeCode = this.BadgeCode;

			// The queue carries only raw bytes, so a consumer must deserialize them as the same
			// DTO type.
			var reportRerefnceDateDto = reportRef.ToDto();
			var reportRefBinary = Utilities.BinarySerializeObject(reportRerefnceDateDto);

			try
			{
				// The config file is read on every execution; nothing is cached between runs.
				var queueName = GetQueueNameFromConfiguration();

				// A missing setting yields an empty string, which raises here inside the try
				// block. It therefore ends at the log policy rather than faulting the workflow.
				if (string.IsNullOrEmpty(queueName))
				{
					throw new InvalidOperationException("No queue name defined");
				}

				Logger.Debug("About to create posting queue");
				// A new posting queue wrapper is created for each execution and used for a single
				// send.
				var reportRefMessageQueue = MessageQueueWrapper<byte[]>.CreatePostingQueue(queueName);
				Logger.Debug("About to send serialised rerefernce data in message queue");
				reportRefMessageQueue.Send(reportRefBinary);
			}
			catch (Exception exception)
			{
				ExceptionPolicy.HandleException(exception, "Log Policy");
			}

			return ActivityExecutionStatus.Closed;
		}

		/// <summary>
		/// Reads the .exe.config file beside the executing assembly as plain XML rather than
		/// through a settings class. It finds a setting element under the settings section whose
		/// name attribute is "ReportEngineQueueName" and returns its text. XElement.Value joins all
		/// descendant text, so &lt;setting
		/// name="ReportEngineQueueName"&gt;&lt;value&gt;q1&lt;/value&gt;&lt;/setting&gt; gives
		/// "q1". If several elements match, the first in document order wins. A missing file makes
		/// Load throw, which Execute's try block catches.
		/// </summary>
		private static string GetQueueNameFromConfiguration()
		{
			var fullPath = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			var configFilePath = PathWrapper.Combine(fullPath, "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
			var xdoc = System.Xml.Linq.XDocument.Load(configFilePath);
			var queueName = xdoc.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings")
				.Descendants("setting")
				.Where(configSection =>
						configSection.Attribute("name") != null &&
						configSection.Attribute("name").Value == "ReportEngineQueueName")
				.Select(configSection => configSection.Value)
				.FirstOrDefault();
			// A null result from FirstOrDefault becomes empty, so the caller needs only one
			// IsNullOrEmpty test.
			return queueName ?? string.Empty;
		}

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "PrintReportActivity";
		}

		#endregion

		/// <summary>
		/// Returns the base validation errors plus the property checks below. Every custom error
		/// uses number 5001 and is flagged as an error, not a warning.
		/// </summary>
		private class PrintReportValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var input = obj as PrintReportActivity;
				// A wrong object type throws instead of adding a validation error.
				if (input == null)
				{
					throw new InvalidOperationException(string.Format(
						WorkflowStringResources.InvalidActivityType,
						obj.GetType(), typeof(PrintReportActivity)));
				}

				var errors = base.ValidateProperties(manager, input);

				// The property checks run only once the activity has a parent. An activity
				// validated on its own gets only the base results.
				if (input.Parent != null)
				{
					CheckObjectToPrint(input, errors);
					CheckReportName(input, errors);
					CheckUserRoleAndBadge(input, errors);
					CheckReferenceNumber(input, errors);
					CheckAuthor(input, errors);
					CheckPrintClientName(input, errors);
				}

				return errors;
			}

			private static void CheckObjectToPrint(PrintReportActivity activity, ValidationErrorCollection errors)
			{
				var position = activity.GetMemberName(x => x.ObjectToPrint);
				// Only a binding counts here, unlike the other checks, which also accept a
				// populated string.
				if (activity.GetBinding(PrintReportActivity.ObjectToPrintProperty) == null)
				{
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, position), 5001, false, position);
					errors.Add(error);
				}
			}

			private static void CheckReportName(PrintReportActivity activity, ValidationErrorCollection errors)
			{
				string position;
				ValidationError error;
				// An error is raised only when the value is empty and no binding exists. A bound
				// property passes even if its current value is empty.
				if (string.IsNullOrEmpty(activity.ReportName) &&
				    activity.GetBinding(PrintReportActivity.ReportNameProperty) == null)
				{
					position = activity.GetMemberName((PrintReportActivity x) => x.ReportName);
					error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, position), 5001, false, position);
					errors.Add(error);
				}
			}

			private static void CheckUserRoleAndBadge(PrintReportActivity activity, ValidationErrorCollection errors)
			{
				string position;
				ValidationError error;
				// All four conditions must hold. Setting either UserRole or BadgeCode, as a value
				// or a binding, suppresses both errors.
				if (string.IsNullOrEmpty(activity.UserRole) &&
				    activity.GetBinding(PrintReportActivity.UserRoleProperty) == null &&
				    (string.IsNullOrEmpty(activity.BadgeCode) && activity.GetBinding(PrintReportActivity.BadgeCodeProperty) == null))
				{
					// Two identical messages are added, each with its own property name, so both
					// properties show the error.
					position = activity.GetMemberName((PrintReportActivity x) => x.UserRole);
					error = new ValidationError("BadgeCode or UserRole property should be populated", 5001, false, position);
					errors.Add(error);
					position = activity.GetMemberName((PrintReportActivity x) => x.BadgeCode);
					error = new ValidationError("BadgeCode or UserRole property should be populated", 5001, false, position);
					errors.Add(error);
				}
			}

			private static void CheckReferenceNumber(PrintReportActivity activity, ValidationErrorCollection errors)
			{
				string position;
				ValidationError error;
				if (string.IsNullOrEmpty(activity.ReferenceNumber) &&
				    activity.GetBinding(PrintReportActivity.ReferenceNumberProperty) == null)
				{
					position = activity.GetMemberName((PrintReportActivity x) => x.ReferenceNumber);
					error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, position), 5001, false, position);
					errors.Add(error);
				}
			}

			private static void CheckAuthor(PrintReportActivity activity, ValidationErrorCollection errors)
			{
				string position;
				ValidationError error;
				if (string.IsNullOrEmpty(activity.Author) &&
				    activity.GetBinding(PrintReportActivity.AuthorProperty) == null)
				{
					position = activity.GetMemberName((PrintReportActivity x) => x.Author);
					error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, position), 5001, false, position);
					errors.Add(error);
				}
			}

			private static void CheckPrintClientName(PrintReportActivity activity, ValidationErrorCollection errors)
			{
				string position;
				ValidationError error;
				if (string.IsNullOrEmpty(activity.PrintClientName) &&
				    activity.GetBinding(PrintReportActivity.PrintClientNameProperty) == null)
				{
					position = activity.GetMemberName((PrintReportActivity x) => x.PrintClientName);
					error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, position), 5001, false, position);
					errors.Add(error);
				}
			}
		}
	}
}
