namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DirectDataAccess;

    [ActivityValidator(typeof(SetMasterUcrCloseDateOnShipmentActivity.SetMasterUcrCloseDateOnShipmentActivityValidator))]
    public class SetMasterUcrCloseDateOnShipmentActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty ShipmentIdProperty = DependencyProperty.Register(Utilities.GetMemberName<SetMasterUcrCloseDateOnShipmentActivity>(x => x.ShipmentId), typeof(Guid), typeof(SetMasterUcrCloseDateOnShipmentActivity));

        public Guid ShipmentId
        {
            get
            {
                return (Guid)GetValue(ShipmentIdProperty);
            }
            set
            {
                SetValue(ShipmentIdProperty, value);
            }
        }

        public SetMasterUcrCloseDateOnShipmentActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (ShipmentId == Guid.Empty)
                return ActivityExecutionStatus.Closed;

            try
            {
                Logger.Debug("About to create data context");
                var context = DirectDataAccessFactory.Create();
                
                Logger.Debug("About to update shipment");
                context.Shipment(ShipmentId).MasterUcrCloseDateTime(DateTime.Now).ModifiedOn(DateTime.Now).Update();
                
                 Logger.Debug("About to do save changes");
                context.SaveChanges();
            }
            catch(Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
            
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent() 
        {
            this.Name = "SetMasterUcrCloseDateOnShipmentActivity";
        }

        private class SetMasterUcrCloseDateOnShipmentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetMasterUcrCloseDateOnShipmentActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetMasterUcrCloseDateOnShipmentActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckShipmentId(activity, errors);
                }

                return errors;
            }

            private static void CheckShipmentId(SetMasterUcrCloseDateOnShipmentActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ShipmentId == Guid.Empty && activity.GetBinding(ShipmentIdProperty) == null)
                {
                    var type = activity.GetMemberName(x => x.ShipmentId);
                    var error = new ValidationError(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, type), 5001)
                    {
                        PropertyName = type
                    };
                    errors.Add(error);
                }
            }
        }
    }
}
