/*
 * Windows Workflow activity that records an acceptance response against an existing declaration
 * and fills it from an incoming CukFsa message. Execute loads the declaration, adds a response of
 * type REP with an acceptance child, saves both, then passes the acceptance response to a
 * translator chosen for the source message. It publishes the new acceptance response id and a
 * printable summary through two plain properties. A nested validator checks the three input
 * properties when the workflow is compiled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;
using CYRETIX.Sequoia.EdiMessages.Translators;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    /// <summary>
    /// The workflow compiler runs the nested validator on every instance of this activity placed in
    /// a workflow.
    /// </summary>
    [ActivityValidator(typeof(CreateSadAcceptanceResponseActivity.CreateNewSadAcceptanceResponseActivityValidator))]
    public class CreateSadAcceptanceResponseActivity : Activity
    {
        #region Dependency Properties

        /// <summary>
        /// Registration names come from GetMemberName on the property itself, so each registered
        /// name always matches its wrapper property.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateSadAcceptanceResponseActivity>(x => x.GatewayName), typeof(string), typeof(CreateSadAcceptanceResponseActivity));

        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateSadAcceptanceResponseActivity>(x => x.SourceMessage), typeof(CukFsaMessage), typeof(CreateSadAcceptanceResponseActivity));

        public static readonly DependencyProperty DeclarationIdProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateSadAcceptanceResponseActivity>(x => x.DeclarationId), typeof(Guid), typeof(CreateSadAcceptanceResponseActivity));

        #endregion Dependency Properties

        #region Properties

        public string GatewayName
        {
            get { return ((string)(this.GetValue(CreateSadAcceptanceResponseActivity.GatewayNameProperty))); }
            set { this.SetValue(CreateSadAcceptanceResponseActivity.GatewayNameProperty, value); }
        }

        public CukFsaMessage SourceMessage
        {
            get { return ((CukFsaMessage)(this.GetValue(CreateSadAcceptanceResponseActivity.SourceMessageProperty))); }
            set { this.SetValue(CreateSadAcceptanceResponseActivity.SourceMessageProperty, value); }
        }

        public Guid DeclarationId
        {
            get { return ((Guid)(this.GetValue(CreateSadAcceptanceResponseActivity.DeclarationIdProperty))); }
            set { this.SetValue(CreateSadAcceptanceResponseActivity.DeclarationIdProperty, value); }
        }

        /// <summary>
        /// Output only: Execute sets it after the acceptance response is saved and translated.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid _sadAcceptanceResponseId;

        public Guid SadAcceptanceResponseId
        {
            get { return this._sadAcceptanceResponseId; }
            set { this._sadAcceptanceResponseId = value; }
        }

        /// <summary>
        /// Output only: Execute sets it to a summary of the new acceptance response.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _objectToPrint;

        public object ObjectToPrint
        {
            get { return this._objectToPrint; }
            set { this._objectToPrint = value; }
        }

        #endregion Properties

        public CreateSadAcceptanceResponseActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs in one step and returns Closed, so the workflow moves on as soon as the response
        /// exists. The guards throw before any data is loaded or saved, so a missing input leaves
        /// the declaration untouched.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));

            Guard.Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => x.SourceMessage));

            Guard.Check.PropertyNotEmptyGuid(DeclarationId, this.GetMemberName(x => x.DeclarationId));

            // Each execution creates its own persistence manager, and the declaration is fetched
            // by its primary key through it.
            var factory = new PersistenceManagerFactory();
            var pm = factory.CreatePersistenceManager();
            var declaration = pm.GetEntity<Declaration>(new PrimaryKey(typeof(Declaration), DeclarationId));

            // The response and its acceptance child are created through the declaration's SAD
            // header, so both are tracked by the same manager that saves them below.
            var sadResponse = declaration.SadHeader.AddNewResponse();
            sadResponse.TypeOfResponse = ResponseTypeDataRow.REP(pm);
            var acceptanceResponse = sadResponse.AddNewSadAcceptanceResponse();
            // Local time from DateTime.Now, not UTC.
            sadResponse.ResponseTime = DateTime.Now;

            // The save order puts SadResponse ahead of SadAcceptanceResponse, so the parent
            // response is written before the acceptance row created under it.
            var options = new SaveOptions { PersistenceOrder = new List<Type> { typeof(SadResponse), typeof(SadAcceptanceResponse) } };
            pm.SaveChanges(options);

            // Translation runs after SaveChanges, so anything the translator writes into the
            // acceptance response is not covered by this method's save.
            var translatorFactory = new MessageFacadeFactory();
            var translator = translatorFactory.Get(SourceMessage);
            translator.Translate(GatewayName, acceptanceResponse);

            // The id is read after the save and translation.
            SadAcceptanceResponseId = acceptanceResponse.SadAcceptanceResponseID;

            ObjectToPrint = BusinessObjectSummary.Create(acceptanceResponse);

            return ActivityExecutionStatus.Closed;
        }

        #region Generated Code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CreateNewSadAcceptanceResponseActivity";
        }

        #endregion Generated Code

        private class CreateNewSadAcceptanceResponseActivityValidator : ActivityValidator
        {
            /// <summary>
            /// An object of another type throws instead of returning errors. The property checks
            /// run only when the activity has a parent, so an activity validated without a
            /// containing workflow returns only the base errors.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateSadAcceptanceResponseActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateSadAcceptanceResponseActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {                    
                    //Gateway Name
                    CheckGatewayName(activity, errors);
                    //Source Message
                    CheckSourceMessage(activity, errors);
                    //Declaration Id
                    CheckDeclarationId(activity, errors);
                }
                return errors;
            }

            private static void CheckGatewayName(CreateSadAcceptanceResponseActivity activity, ValidationErrorCollection errors)
            {
                // Passes when either a non-empty literal name is set or the property is bound.
                if (string.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(CreateSadAcceptanceResponseActivity.GatewayNameProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.GatewayName);
                    // Each of the three checks reports number 5001 and sets PropertyName to the
                    // property it concerns.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, memberName), 5001) { PropertyName = memberName };
                    errors.Add(error);
                }
            }

            private static void CheckSourceMessage(CreateSadAcceptanceResponseActivity activity, ValidationErrorCollection errors)
            {
                // Passes when either a message object is assigned or the property is bound.
                if (activity.SourceMessage == null && activity.GetBinding(CreateSadAcceptanceResponseActivity.SourceMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001) { PropertyName = memberName };
                    errors.Add(error);
                }
            }

            private static void CheckDeclarationId(CreateSadAcceptanceResponseActivity activity, ValidationErrorCollection errors)
            {
                // Unlike the other two checks, a literal value is not accepted here: a
                // DeclarationId set to a fixed Guid but left unbound still adds an error, so only
                // a binding satisfies it.
                if (activity.GetBinding(CreateSadAcceptanceResponseActivity.DeclarationIdProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.DeclarationId);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001) { PropertyName = memberName };
                    errors.Add(error);
                }
            }
        }
    }
}
