namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using FensaFen.Persistence;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.Translators;
    using CYRETIX.Sequoia.Common.Resources;

    [ActivityValidator(typeof(UpdateNctsArrivalFromResponseActivity.UpdateNctsArrivalFromResponseActivityValidator))]
    public class UpdateNctsArrivalFromResponseActivity : Activity {
        #region Properties/Fields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Dependency Properties

        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(
               Utilities.GetMemberName<UpdateNctsArrivalFromResponseActivity>(x => x.GatewayName),
               typeof(string),
               typeof(UpdateNctsArrivalFromResponseActivity));
        public string GatewayName {
            get { return (string)GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        public static readonly DependencyProperty NctsArrivalSummaryProperty =
            DependencyProperty.Register(
               Utilities.GetMemberName<UpdateNctsArrivalFromResponseActivity>(x => x.NctsArrivalSummary),
               typeof(BusinessObjectSummary),
               typeof(UpdateNctsArrivalFromResponseActivity));
        public BusinessObjectSummary NctsArrivalSummary {
            get { return (BusinessObjectSummary)GetValue(NctsArrivalSummaryProperty); }
            set { SetValue(NctsArrivalSummaryProperty, value); }
        }

        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(
               Utilities.GetMemberName<UpdateNctsArrivalFromResponseActivity>(x => x.SourceMessage),
               typeof(IEdiMessage),
               typeof(UpdateNctsArrivalFromResponseActivity));
        public IEdiMessage SourceMessage {
            get { return (IEdiMessage)GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }

        #endregion Dependency Properties

        #endregion Properties/Fields

        #region Constructors

        public UpdateNctsArrivalFromResponseActivity() { InitializeComponent(); }

        #endregion Constructors

        #region Base Class Overrides

        /// <summary>
        /// Gather context properties, translate message, and return activity status
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            // Check to see if context variables are defined
            Check.PropertyNotNullString(GatewayName, this.GetMemberName<UpdateNctsArrivalFromResponseActivity, string>(x => x.GatewayName));
            Check.PropertyNotNull(NctsArrivalSummary, this.GetMemberName<UpdateNctsArrivalFromResponseActivity, BusinessObjectSummary>(x => x.NctsArrivalSummary));

            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            // Gather context variables
            var nctsArrival = NctsArrivalSummary.GetBusinessObject(manager) as NctsArrival;

            // Check context variables are valid
            Check.ValidBusinessObject(nctsArrival);

            // Retrieve pseudo-factory to create the appropriate message translator
            var messageFacadeFactory = new MessageFacadeFactory();

            // Invoke a message translation
            var translator = messageFacadeFactory.Get(SourceMessage);
            translator.Translate(GatewayName, nctsArrival);

            // Save the changes
            SaveChanges(manager);

            // Return the status of the workflow activity
            return ActivityExecutionStatus.Closed;
        }

        private void SaveChanges(PersistenceManager manager) {
            var retryCounter = 0;
            while (true) {
                try {
                    Logger.Debug("Saving changes");
                    manager.SaveChanges();
                    break;
                }
                catch (Exception ex) {
                    if (ex.Message.Contains("deadlock") && retryCounter < 3) {
                        retryCounter++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", retryCounter);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else {
                        Logger.Error("Throwing the exception", ex);
                        throw;
                    }
                }
            }
        }

        #endregion Base Class Overrides

        #region System Generated

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent() {
            this.Name = "UpdateNctsArrivalFromResponseActivity";
        }

        #endregion System Generated

        #region Nested Classes

        private class UpdateNctsArrivalFromResponseActivityValidator : ActivityValidator {
            #region Overrides

            /// <summary>
            /// Validate by determining if properties have been bound via their corresponding context property or 
            /// have been assigned an acceptable default value.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
                var activity = obj as UpdateNctsArrivalFromResponseActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateNctsArrivalFromResponseActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null) {
                    CheckGatewayName(activity, errors);
                    CheckNctsArrivalSummary(activity, errors);
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckGatewayName(UpdateNctsArrivalFromResponseActivity activity, ValidationErrorCollection errors) {
                if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null) {
                    var propertyName = activity.GetMemberName(x => x.GatewayName);
                    var ex = new ValidationError(
                                    String.Format(
                                        WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                        propertyName),
                                    5001, false, propertyName);
                    errors.Add(ex);
                }
            }

            private static void CheckNctsArrivalSummary(UpdateNctsArrivalFromResponseActivity activity, ValidationErrorCollection errors) {
                if (activity.NctsArrivalSummary == null && activity.GetBinding(NctsArrivalSummaryProperty) == null) {
                    var propertyName = activity.GetMemberName(x => x.NctsArrivalSummary);
                    var ex = new ValidationError(
                                    String.Format(
                                        WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                        propertyName),
                                    5001, false, propertyName);
                    errors.Add(ex);
                }
            }

            private static void CheckSourceMessage(UpdateNctsArrivalFromResponseActivity activity, ValidationErrorCollection errors) {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null) {
                    var propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var ex = new ValidationError(
                                    String.Format(
                                        WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                        propertyName),
                                    5001, false, propertyName);
                    errors.Add(ex);
                }
            }

            #endregion Overrides
        }

        #endregion Nested Classes
    }
}
