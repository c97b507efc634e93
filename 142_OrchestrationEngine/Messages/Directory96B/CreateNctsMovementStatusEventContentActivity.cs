using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq.Expressions;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Resources;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
    [ActivityValidator(typeof (CreateNctsMovementStatusEventContentActivity.CreateNctsMovementStatusEventContentActivityValidator))]
    public class CreateNctsMovementStatusEventContentActivity : Activity
    {
        #region Public Properties

        public static readonly DependencyProperty NCTSMovementSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateNctsMovementStatusEventContentActivity>(x => x.NCTSMovementSummary),
                                        typeof(BusinessObjectSummary), typeof(CreateNctsMovementStatusEventContentActivity));

        private string _bfrPayLoad; 
        public string PayLoad
        {
            get { return _bfrPayLoad; }
            private set { _bfrPayLoad = value; }
        }

        public BusinessObjectSummary NCTSMovementSummary
        {
            get { return ((BusinessObjectSummary) (GetValue(NCTSMovementSummaryProperty))); }
            set { SetValue(NCTSMovementSummaryProperty, value); }
        }

        #endregion

        #region Public Constructors

        public CreateNctsMovementStatusEventContentActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            PayLoad = String.Empty;
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            Check.PropertyNotNull(NCTSMovementSummary, "NCTSMovementSummary");
            var businessObject = NCTSMovementSummary.GetBusinessObject(persistenceManager) as NctsMovement;
            if (businessObject != null && !BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                var movementStatusNotificationEvent = new MovementStatusNotificationEvent
                                                      {
                                                          LocalReferenceNumber = businessObject.LocalReference,
                                                          MovementReferenceNumber = businessObject.MovementReference,
                                                          Status = businessObject.NctsStatus.Descrption
                                                      };
                PayLoad = Utilities.SerializeObjectToXml(movementStatusNotificationEvent);
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Private Methods

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "CreateNctsMovementStatusEventContentActivity";
        }

        #endregion      
  
        private class CreateNctsMovementStatusEventContentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var parentActivity = obj as CreateNctsMovementStatusEventContentActivity;
                if (parentActivity == null)
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (CreateNctsMovementStatusEventContentActivity)));
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (parentActivity.Parent != null)
                {
                    CheckBusinessObjectSummary(parentActivity, errors);
                }
                return errors;
            }

            private static void CheckBusinessObjectSummary(CreateNctsMovementStatusEventContentActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(NCTSMovementSummaryProperty) == null)
                {
                    var nctsHeaderFieldsMemberName = activity.GetMemberName<CreateNctsMovementStatusEventContentActivity, BusinessObjectSummary>(x => x.NCTSMovementSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, nctsHeaderFieldsMemberName),
                                                             5001, false, nctsHeaderFieldsMemberName);
                    errors.Add(error);
                }
            }

        }

    }
}
