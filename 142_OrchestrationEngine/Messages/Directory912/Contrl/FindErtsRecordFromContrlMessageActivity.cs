using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.CodeDom.Compiler;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Contrl
{
    /// <summary>
    /// Activity for find ERTS Record from the Contrl message.
    /// </summary>
    [ActivityValidator(typeof(FindErtsRecordFromContrlMessageActivityValidator))]
    public class FindErtsRecordFromContrlMessageActivity : Activity
    {
        /// <summary>
        /// Dependency property for the EDI message - Contrl. 
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<FindErtsRecordFromContrlMessageActivity>(activity => activity.Message),
                                        typeof(IEdiMessage), typeof(FindErtsRecordFromContrlMessageActivity));

        /// <summary>
        /// Gets or sets the edi m message.
        /// </summary>
        /// <value>The message.</value>
        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage Message
        {
            get
            {
                return ((IEdiMessage)(base.GetValue(MessageProperty)));
            }
            set
            {
                base.SetValue(MessageProperty, value);
            }
        }

        /// <summary>
        /// gets or sets if any Record exists with same EdiMessageIdentifier 
        /// and also gets if the record is not found in Erts Inventory 
        /// update workflow with false flag, br. 39190, INC000004800394
        /// </summary>
        public bool RecordFound
        {
            get;
            private set;
        }

        /// <summary>
        /// gets or sets BusinessObject
        /// </summary>
        public BusinessObjectSummary BusinessObject
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FindErtsRecordFromContrlMessageActivity" /> class.
        /// </summary>
        public FindErtsRecordFromContrlMessageActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method called by OE when activity are begin run.
        /// </summary>
        /// <param name="executionContext">Execution context of the activity.</param>
        /// <returns>Close status</returns>
        protected override ActivityExecutionStatus Execute(
            ActivityExecutionContext executionContext)
        {
            Check.ObjectNotNull(Message, "Message");

            var persistenceManagerFactory = new PersistenceManagerFactory();
            PersistenceManager persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
            var msgLog = persistenceManager.GetEntity<MessageLog>(
                 RdbQueryLibrary.GetOriginalMessageLog(Message.OriginalMessageIdentifier));
            if (!msgLog.IsBusinessObjectNull())
            {
                var ertsInventory =
                    persistenceManager.GetEntity<ErtsInventory>(new PrimaryKey(typeof(ErtsInventory), msgLog.EntityId));
                BusinessObject = BusinessObjectSummary.Create(ertsInventory);
                RecordFound = true;
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "FindErtsRecordFronContrlMessageActivity";
        }

        /// <summary>
        /// Validator class for the Activity.
        /// </summary>
        private class FindErtsRecordFromContrlMessageActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties.
            /// </summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The object whose property is to be validated.</param>
            /// <returns>A ValidationErrorCollection with errors.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                var activity = obj as FindErtsRecordFromContrlMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof(FindErtsRecordFromContrlMessageActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckMessage(FindErtsRecordFromContrlMessageActivity activity, ICollection<ValidationError> errors)
            {
                if (activity.Message == null && activity.GetBinding(MessageProperty) == null)
                {
                    string propertyName =
                        activity.GetMemberName<FindErtsRecordFromContrlMessageActivity, IEdiMessage>(
                            parentActivity => parentActivity.Message);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false, propertyName);
                    errors.Add(error);

                }
            }
        }
    }
}
