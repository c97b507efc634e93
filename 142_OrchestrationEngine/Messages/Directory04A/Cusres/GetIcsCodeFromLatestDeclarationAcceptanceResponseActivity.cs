using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;
using IB=FensaFen.Persistence;
using System.Workflow.Activities;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Gets the ICS code from the latest declaration acceptance response
    /// </summary>
    [ActivityValidator(typeof(GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity.GetIcsCodeFromLatestDeclarationAcceptanceResponseValidator))]
    public class GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity : Activity
    {
        /// <summary>
        /// The logger.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Validator

        /// <summary>
        /// 	Used for property validation of the <see cref="GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity" />.
        /// </summary>
        private class GetIcsCodeFromLatestDeclarationAcceptanceResponseValidator : ActivityValidator
        {
            /// <summary>
            /// 	Validates the specified property.
            /// </summary>
            /// <param name = "manager">The manager.</param>
            /// <param name = "obj">An <see cref = "GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity" /> object to validate.</param>
            /// <returns>
            /// 	<see cref="ValidationErrorCollection" />object that contains validation errors.
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity activity = obj as GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof(GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks the declaration business object summary.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckDeclarationBusinessObjectSummary(GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);

                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false, propertyName);

                    errors.Add(error);
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the Declaration business object summary
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get { return GetValue(DeclarationBusinessObjectSummaryProperty) as BusinessObjectSummary; }
            set { SetValue(DeclarationBusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// The dependency property for <see cref="DeclarationBusinessObjectSummary" />
        /// </summary>
        public static DependencyProperty DeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity>(x => x.DeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity));

        
        /// <summary>
        /// ICS Code for use in the Update Declaration Status activity
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IcsCodeEnum icsCodeEnum;

        /// <summary>
        /// Gets the ICS Code.
        /// </summary>
        public IcsCodeEnum IcsCode
        {
            get { return this.icsCodeEnum; }
            private set { this.icsCodeEnum = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity"/> class.
        /// </summary>
        public GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 	Carries out the Execute method of this activity. Gets the latest Declaration Acceptance Response and
        ///     sets the ICS code from it
        /// </summary>
        /// <param name="executionContext">
        /// An <see cref="T:System.Workflow.ComponentModel.ActivityExecutionContext"/> that represents the context
        ///     in which to carry out the execution of this <see cref="T:System.Workflow.ComponentModel.Activity"/>.
        /// </param>
        /// <returns>
        /// 	<see cref="ActivityExecutionStatus.Closed"/>
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(this.DeclarationBusinessObjectSummary, this.GetMemberName(o => o.DeclarationBusinessObjectSummary));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            Declaration declaration = this.DeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            Logger.Debug("About to get the last acceptance response");
            SadAcceptanceResponse lastAcceptanceResponse = declaration.SadHeader.GetLastAcceptedResponse();

            if (!BusinessObjectModel.BusinessObjectFunctions.IsBusinessObjectNull(lastAcceptanceResponse) && lastAcceptanceResponse.IcsCode.IcsCodeID != Guid.Empty)
                this.IcsCode = DirectDataAccessFactory.GetEnum<IcsCodeEnum>(lastAcceptanceResponse.IcsCode.IcsCodeID);
            else
                this.IcsCode = IcsCodeEnum.None;

            Logger.DebugFormat("Ics code has been set to {0}", this.IcsCode);

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity";
        }
    }
}
