namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using System.Xml.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.FileSystem;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
    using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

    /// <summary>
    /// Represents a workflow activity used to emit a report data to a queue to be consumed by the report engine.
    /// </summary>
    [ActivityValidator(typeof(PrintEadReportsActivity.PrintEadReportsActivityValidator))]
    public class PrintEadReportsActivity : Activity
    {
        /// <summary>
        /// Backing store for property <see cref="ObjectToPrint" />.
        /// </summary>
        public static readonly DependencyProperty ObjectToPrintProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintEadReportsActivity>(x => x.ObjectToPrint), typeof(object), typeof(PrintEadReportsActivity));

        /// <summary>
        /// Backing store for property <see cref="ReportName" />.
        /// </summary>
        public static readonly DependencyProperty ReportNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintEadReportsActivity>(x => x.ReportName), typeof(string), typeof(PrintEadReportsActivity));

        /// <summary>
        /// Backing store for property <see cref="UserRole" />.
        /// </summary>
        public static readonly DependencyProperty UserRoleProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintEadReportsActivity>(x => x.UserRole), typeof(string), typeof(PrintEadReportsActivity));

        /// <summary>
        /// Backing store for property <see cref="ReferenceNumber" />.
        /// </summary>
        public static readonly DependencyProperty ReferenceNumberProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintEadReportsActivity>(x => x.ReferenceNumber), typeof(string), typeof(PrintEadReportsActivity));

        /// <summary>
        /// Backing store for property <see cref="Author" />.
        /// </summary>
        public static readonly DependencyProperty AuthorProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintEadReportsActivity>(x => x.Author), typeof(string), typeof(PrintEadReportsActivity));

        /// <summary>
        /// Backing store for property <see cref="PrintClientName" />.
        /// </summary>
        public static readonly DependencyProperty PrintClientNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintEadReportsActivity>(x => x.PrintClientName), typeof(string), typeof(PrintEadReportsActivity));

        /// <summary>
        /// Backing store for property <see cref="BadgeCode" />.
        /// </summary>
        public static readonly DependencyProperty BadgeCodeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintEadReportsActivity>(x => x.BadgeCode), typeof(string), typeof(PrintEadReportsActivity));

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintEadReportsActivity" /> class.
        /// </summary>
        public PrintEadReportsActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the object to print.
        /// </summary>
        /// <value>The object to print.</value>
        [ValidationOption(ValidationOption.Required)]
        public object ObjectToPrint
        {
            get
            {
                return (object)this.GetValue(ObjectToPrintProperty);
            }

            set
            {
                this.SetValue(ObjectToPrintProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the reporting services reports name.
        /// </summary>
        /// <value>The report name.</value>
        [ValidationOption(ValidationOption.Required)]
        public string ReportName
        {
            get
            {
                return (string)this.GetValue(ReportNameProperty);
            }

            set
            {
                this.SetValue(ReportNameProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the user role.
        /// </summary>
        /// <value>The user role.</value>
        [ValidationOption(ValidationOption.Required)]
        public string UserRole
        {
            get
            {
                return (string)this.GetValue(UserRoleProperty);
            }

            set
            {
                this.SetValue(UserRoleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the reference number.
        /// </summary>
        /// <value>The reference number.</value>
        [ValidationOption(ValidationOption.Required)]
        public string ReferenceNumber
        {
            get
            {
                return (string)this.GetValue(ReferenceNumberProperty);
            }

            set
            {
                this.SetValue(ReferenceNumberProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>The author.</value>
        [ValidationOption(ValidationOption.Required)]
        public string Author
        {
            get
            {
                return (string)this.GetValue(AuthorProperty);
            }

            set
            {
                this.SetValue(AuthorProperty, value);
            }
        }

        /// <summary>
        /// Name of the Print Cient that will get the Print Dialog 
        /// and be used to emit the report.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string PrintClientName
        {
            get
            {
                return (string)this.GetValue(PrintClientNameProperty);
            }

            set
            {
                this.SetValue(PrintClientNameProperty, value);
            }
        }

        /// <summary>
        /// Badge code to use for certificates
        /// </summary>
        [ValidationOption(ValidationOption.Optional)]
        public string BadgeCode
        {
            get
            {
                return (string)this.GetValue(BadgeCodeProperty);
            }

            set
            {
                this.SetValue(BadgeCodeProperty, value);
            }
        }

        /// <summary>
        /// The main execute for this activity.
        /// </summary>
        /// <param name="executionContext">
        /// Runtime provided context (contained the needed factories).
        /// </param>
        /// <returns>
        /// <see cref="ActivityExecutionStatus"/> Status.
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            Check.ObjectNotNull(domainEntitiesProvider, "DomainEntitiesProvider");

            var reportReferenceData = domainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            reportReferenceData.Author = this.Author;
            reportReferenceData.ReportDataSource = this.ObjectToPrint;
            reportReferenceData.ReportName = this.ReportName;
            reportReferenceData.UserRole = this.UserRole;
            reportReferenceData.ReferenceNumber = this.ReferenceNumber;
            reportReferenceData.PrintClientName = this.PrintClientName;
            reportReferenceData.BadgeCode = this.BadgeCode;

            var reportDataLittleEndianSmallBuffer = Utilities.BinarySerializeObject(ReportReferenceDataDtoMapper.ToDto(reportReferenceData));
            try
            {
                string queueName = GetQueueNameFromConfiguration();
                if (string.IsNullOrEmpty(queueName))
                {
                    throw new InvalidOperationException("No queue name defined");
                }

                MessageQueueWrapper<byte[]> queue = MessageQueueWrapper<byte[]>.CreatePostingQueue(queueName);
                queue.Send(reportDataLittleEndianSmallBuffer);
            }
            catch (Exception ex)
            {
                ExceptionPolicy.HandleException(ex, "Log Policy");
            }

            // normal execution return status
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Gets the report engine queue path from OE configuration.
        /// </summary>
        /// <returns> String with the queue path. </returns>
        private static string GetQueueNameFromConfiguration()
        {
            string executingAssemblyPath = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string fileName = PathWrapper.Combine(executingAssemblyPath, "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
            var xDoc = XDocument.Load(fileName);
            string queueName =
                (from configSection in xDoc.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings").Descendants("setting")
                 where configSection.Attribute("name") != null && configSection.Attribute("name").Value == "ReportEngineQueueName"
                 select configSection.Value).FirstOrDefault();

            return queueName ?? string.Empty;
        }

        /// <summary>
        /// This method is required for Visual designer support!
        /// This method can be modified, but should not be edited by hand using the code editor.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "PrintEadReportsActivity";
        }

        /// <summary>
        /// Custom validator for the activity.
        /// </summary>
        private class PrintEadReportsActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties of an activity
            /// </summary>
            /// <param name="manager">Validation manager for loading types.</param>
            /// <param name="obj">Activity to be vlidated</param>
            /// <returns>Validation errors.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PrintEadReportsActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PrintEadReportsActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckObjectToPrint(activity, errors);
                    CheckReportName(activity, errors);
                    CheckUserRoleAndBadge(activity, errors);
                    CheckReferenceNumber(activity, errors);
                    CheckAuthor(activity, errors);
                    CheckPrintClientName(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks the object to print.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckObjectToPrint(PrintEadReportsActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(ObjectToPrintProperty) == null)
                {
                    string errormessage = activity.GetMemberName(x => x.ObjectToPrint);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, errormessage), 5001, false, errormessage);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the name of the report.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckReportName(PrintEadReportsActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.ReportName) && (activity.GetBinding(ReportNameProperty) == null))
                {
                    string errorMessage = activity.GetMemberName(x => x.ReportName);
                    var error = new ValidationError(
                      string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, errorMessage), 5001, false, errorMessage);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the user role and the badge code.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckUserRoleAndBadge(PrintEadReportsActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.UserRole) && (activity.GetBinding(UserRoleProperty) == null)
                    && (string.IsNullOrEmpty(activity.BadgeCode) && (activity.GetBinding(BadgeCodeProperty) == null)))
                {
                    string errorMessage = activity.GetMemberName(x => x.UserRole);
                    var error = new ValidationError("BadgeCode or UserRole property should be populated", 5001, false, errorMessage);
                    errors.Add(error);

                    errorMessage = activity.GetMemberName(x => x.BadgeCode);
                    error = new ValidationError("BadgeCode or UserRole property should be populated", 5001, false, errorMessage);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the reference number.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckReferenceNumber(PrintEadReportsActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.ReferenceNumber) && (activity.GetBinding(ReferenceNumberProperty) == null))
                {
                    string errorMessage = activity.GetMemberName(x => x.ReferenceNumber);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, errorMessage), 5001, false, errorMessage);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the author.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckAuthor(PrintEadReportsActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.Author) && (activity.GetBinding(AuthorProperty) == null))
                {
                    string errorMessage = activity.GetMemberName(x => x.Author);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, errorMessage), 5001, false, errorMessage);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the print client name.
            /// </summary>
            /// <param name="activity">
            /// The activity.
            /// </param>
            /// <param name="errors">
            /// The errors.
            /// </param>
            private static void CheckPrintClientName(PrintEadReportsActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.PrintClientName) && (activity.GetBinding(PrintClientNameProperty) == null))
                {
                    string errorMessage = activity.GetMemberName(x => x.PrintClientName);
                    var error = new ValidationError(
                      string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, errorMessage), 5001, false, errorMessage);
                    errors.Add(error);
                }
            }
        }
    }
}
