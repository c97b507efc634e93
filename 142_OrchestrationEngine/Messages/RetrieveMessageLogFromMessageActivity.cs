namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    #region Namespaces

    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using FensaFen.Persistence.Rdb;

    #endregion

    /// <summary>
    /// Retrieves a message log from a message.
    /// </summary>
    [ActivityValidator(typeof (RetrieveMessageLogFromMessageActivityValidator))]
    public class RetrieveMessageLogFromMessageActivity : Activity
    {
        #region Properties
        /// <summary>
        /// Gets or sets the message log identifier.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public Guid MessageLogId
        {
            get { return (Guid) GetValue(MessageLogIdProperty); }
            set { SetValue(MessageLogIdProperty, value); }
        }

        /// <summary>
        /// Gets the retrieved message log.
        /// </summary>
        public BusinessObjectSummary RetrievedMessageLog
        {
            get { return m_retrievedMessageLog; }
            private set { m_retrievedMessageLog = value; }
        }
        #endregion

        #region Constructors
        public RetrieveMessageLogFromMessageActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotEmptyGuid(MessageLogId, this.GetMemberName(x => x.MessageLogId));

            var query = new RdbQuery(typeof(MessageLog), EntityPropertyDescriptors.MessageLog.Id.Name, FensaFen.Persistence.EntityQueryOp.EQ, MessageLogId);

            var persistenceManagerFactory = new PersistenceManagerFactory();
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
            var messageLog = persistenceManager.GetEntity<MessageLog>(query);
            if(messageLog.IsNullEntity)
            {
                throw new InvalidOperationException(string.Format(OrchestrationEngineResources.NoMatchingMessageLogFound, MessageLogId));
            }

            RetrievedMessageLog = BusinessObjectSummary.Create(messageLog);
            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region Nested Type: RetrieveMessageLogFromMessageActivityValidator

        private class RetrieveMessageLogFromMessageActivityValidator : ActivityValidator
        {
            #region Methods: Public

            /// <summary>
            ///   Validates a given activity.
            /// </summary>
            /// <returns>
            /// A collection of general validation errors.
            /// </returns>
            /// <param name="manager">Manager of validation services.
            ///   </param><param name="obj">The activity to validate.
            ///   </param><exception cref="T:System.ArgumentNullException">manager is null
            ///   </exception><exception cref="T:System.InvalidOperationException">obj is null or not a supported activity type.
            ///   </exception>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as RetrieveMessageLogFromMessageActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(RetrieveMessageLogFromMessageActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckMessageLogId(activity, errors);
                }

                return errors;
            }
            #endregion

            #region Methods: Private

            private static void CheckMessageLogId(RetrieveMessageLogFromMessageActivity activity, ValidationErrorCollection errors)
            {
                if(activity.GetBinding(MessageLogIdProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.MessageLogId);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            #endregion
        }
        #endregion

        #region Private Static Members

        #region Methods: Private

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "RetrieveMessageLogFromMessageActivity";
        }
        #endregion

        #region Fields

        public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register("MessageLogId", typeof (Guid), typeof (RetrieveMessageLogFromMessageActivity));

        #endregion
        #endregion

        #region Private Variables
        private BusinessObjectSummary m_retrievedMessageLog;
        #endregion
    }
}
