namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    using System;
    using System.Diagnostics;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Common.Resources;
    using ILoggingService = CYRETIX.Common.Logging.ILoggingService;

    /// <summary>
    /// Logs to the specified destination(s).
    /// </summary>
    [ActivityValidator(typeof(EnterpriseLibraryLogTextActivity.EnterpriseLibraryLogTextValidator))]
    public class EnterpriseLibraryLogTextActivity : Activity
    {
        #region Static Fields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The text to log  property
        /// </summary>
        public static DependencyProperty TextToLogProperty =
            DependencyProperty.Register(Utilities.GetMemberName<EnterpriseLibraryLogTextActivity>(thisActivity => thisActivity.TextToLog), typeof(string), typeof(EnterpriseLibraryLogTextActivity));

        /// <summary>
        /// The log priority property
        /// </summary>
        public static DependencyProperty LogPriorityProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<EnterpriseLibraryLogTextActivity>(thisActivity => thisActivity.LogPriority), typeof(Priority), typeof(EnterpriseLibraryLogTextActivity));
        #endregion

        #region Constructors and Destructors

        /// <summary>Initializes a new instance of the <see cref="EnterpriseLibraryLogTextActivity"/> class.</summary>
        public EnterpriseLibraryLogTextActivity()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets or sets the text to log.
        /// </summary>
        /// <value>The text to log.</value>
        [ValidationOption(ValidationOption.Required)]
        public string TextToLog
        {
            get
            {
                return (string)this.GetValue(TextToLogProperty);
            }

            set
            {
                this.SetValue(TextToLogProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the log priority.
        /// </summary>
        /// <value>
        /// The log priority.
        /// </value>
        public Priority LogPriority
        {
            get
            {
                return (Priority)this.GetValue(LogPriorityProperty);
            }

            set
            {
                this.SetValue(LogPriorityProperty, value);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>Places the actual activity logic, to be defined by the derived classes.</summary>
        /// <param name="executionContext">The execution context for the activity.</param>
        /// <returns>The execution status of the activity.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNullString(this.TextToLog, Utilities.GetMemberName<EnterpriseLibraryLogTextActivity>(thisActivity => thisActivity.TextToLog));

            switch (this.LogPriority)
            {
                case Priority.Low:
                    Logger.Debug(this.TextToLog);
                    break;
                case Priority.Medium:
                    Logger.Info(this.TextToLog);
                    break;
                case Priority.High:
                    Logger.Warn(this.TextToLog);
                    break;
            }

            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region Methods

        /// <summary>Initializes the component.</summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "EnterpriseLibraryLogActivity";
        }
        #endregion

        /// <summary>
        /// This class represents the Validation Activity associated to the EnterpriseLibraryLogTextActivity.
        /// </summary>
        private class EnterpriseLibraryLogTextValidator : ActivityValidator
        {
            #region Public methods
            /// <summary>Validates the given values.</summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The object.</param>
            /// <returns>An object containing the validation results.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as EnterpriseLibraryLogTextActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(EnterpriseLibraryLogTextActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckTextToLog(activity, errors);
                }

                return errors;
            }
            #endregion

            #region Methods
            /// <summary>Checks the text to log.</summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">Contains the list of errors for this association.</param>
            private static void CheckTextToLog(EnterpriseLibraryLogTextActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.TextToLog) && !activity.IsBindingSet(EnterpriseLibraryLogTextActivity.TextToLogProperty))
                {
                    var propertyName = activity.GetMemberName(x => x.TextToLog);
                    var validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
            #endregion
        }
    }
}
