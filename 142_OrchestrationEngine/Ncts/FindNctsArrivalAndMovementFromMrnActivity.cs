using System;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    [ActivityValidator(typeof(FindNctsArrivalAndMovementFromMrnActivity.FindNctsArrivalAndMovementFromMrnActivityValidator))]
    public class FindNctsArrivalAndMovementFromMrnActivity : Activity
    {
        public static readonly DependencyProperty MovementReferenceNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<FindNctsArrivalAndMovementFromMrnActivity>(x => x.MovementReferenceNumber), typeof(string), typeof(FindNctsArrivalAndMovementFromMrnActivity));

        public string MovementReferenceNumber
        {
            get { return ((string) (GetValue(MovementReferenceNumberProperty))); }
            set { SetValue(MovementReferenceNumberProperty, value); }
        }

        public BusinessObjectSummary NctsArrivalSummary { get; private set; }
        public BusinessObjectSummary NctsMovementSummary { get; private set; }

        public FindNctsArrivalAndMovementFromMrnActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(MovementReferenceNumber, this.GetMemberName(x => x.MovementReferenceNumber));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var query = NctsMovementQueries.GetGlobalSearchNctsMovementListByMrn(MovementReferenceNumber);
            var entities = persistenceManager.GetEntities<NctsMovement>(query);

            if (entities.Count != 1)
                throw new InvalidOperationException(string.Format("Unable to find NctsMovement for MRN [{0}]", MovementReferenceNumber));

            var nctsMovement = entities[0];

            NctsMovementSummary = BusinessObjectSummary.Create(nctsMovement);
            if (nctsMovement.NctsArrivals.Count == 1)
                NctsArrivalSummary = BusinessObjectSummary.Create(nctsMovement.NctsArrivals[0]);
            else if (nctsMovement.NctsArrivals.Count > 1)
            {
                var foundNctsArrival = nctsMovement.NctsArrivals.Where(nctsArrival => !nctsArrival.IsDeleted).FirstOrDefault();
                if (!BusinessObjectFunctions.IsBusinessObjectNull(foundNctsArrival))
                    NctsArrivalSummary = BusinessObjectSummary.Create(foundNctsArrival);
            }

            return ActivityExecutionStatus.Closed;
        }

        #region Designer Generated Code
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "FindNctsArrivalAndMovementFromMrnActivity";
        }
        #endregion

        private sealed class FindNctsArrivalAndMovementFromMrnActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as FindNctsArrivalAndMovementFromMrnActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (FindNctsArrivalAndMovementFromMrnActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckLrn(activity, errors);
                }

                return errors;
            }

            private static void CheckLrn(FindNctsArrivalAndMovementFromMrnActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(MovementReferenceNumberProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.MovementReferenceNumber);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001)
                        {
                            PropertyName = memberName
                        };
                    errors.Add(error);
                }
            }
        }
    }
}
