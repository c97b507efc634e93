using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using ExtentionMethods = CYRETIX.Common.ExtentionMethods;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(FinaliseDeclarationActivityValidator))]
    public class FinaliseDeclarationActivity : Activity
    {
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FinaliseDeclarationActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(FinaliseDeclarationActivity));
        public static readonly DependencyProperty DeferFinalisationProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FinaliseDeclarationActivity>(x => x.DeferFinalisation), typeof(bool), typeof(FinaliseDeclarationActivity));
        
        [NonSerialized] private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return ((BusinessObjectSummary)base.GetValue(DeclarationSummaryProperty));
            }
            set
            {
                base.SetValue(DeclarationSummaryProperty, value);
            }
        }

        public bool DeferFinalisation
        {
            get
            {
                return ((bool)(base.GetValue(DeferFinalisationProperty)));
            }
            set
            {
                base.SetValue(DeferFinalisationProperty, value);
            }
        }

        public FinaliseDeclarationActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(this.DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));

            try
            {
                Logger.Debug("Creating Data Context");
                DataContext dataContext = DirectDataAccessFactory.Create();
                Logger.DebugFormat("Updating Declaration id: {0}", this.DeclarationSummary.Id);

                DateTime finalised = (this.DeferFinalisation ? DateTime.Now.Date.AddDays(1).Subtract(new TimeSpan(0, 0, 0, 1)) : DateTime.Now);
                Logger.DebugFormat("Setting Finalised to: {0}", finalised);

                dataContext.Declaration(this.DeclarationSummary.Id)
                    .Finalised(finalised)
                    .ModifiedOn(DateTime.Now)
                    .Update();

                Logger.Debug("Saving Changes");
                dataContext.SaveChanges();
            }
            catch (Exception exception)
            {
                Logger.Error("Exception occured while finalising declaration", exception);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "FinaliseDeclarationActivity";
        }


        private class FinaliseDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                FinaliseDeclarationActivity activity = obj as FinaliseDeclarationActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FinaliseDeclarationActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(FinaliseDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DeclarationSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
