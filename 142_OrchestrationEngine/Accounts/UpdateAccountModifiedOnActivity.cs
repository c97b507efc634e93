using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Accounts
{
    [ActivityValidator(typeof(UpdateAccountModifiedOnActivityValidator))]
    public class UpdateAccountModifiedOnActivity : Activity
    {
        #region Fields (3)

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty AccountSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateAccountModifiedOnActivity>(x => x.AccountSummary),
                typeof(BusinessObjectSummary), typeof(UpdateAccountModifiedOnActivity));

        public static readonly DependencyProperty UserIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateAccountModifiedOnActivity>(x => x.UserId),
                typeof(Guid), typeof(UpdateAccountModifiedOnActivity));

        #endregion Fields

        #region Properties (2)

        /// <summary>
        /// Gets or sets the account summary. 
        /// </summary>
        public BusinessObjectSummary AccountSummary
        {
            get { return (BusinessObjectSummary)GetValue(AccountSummaryProperty); }
            set { SetValue(AccountSummaryProperty, value); }
        }

        /// <summary>
        /// Gets or sets the user id. 
        /// </summary>
        public Guid UserId
        {
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        #endregion Properties

        #region Constructors (1)

        public UpdateAccountModifiedOnActivity()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (2)

        // Protected Methods (1) 

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(AccountSummary, this.GetMemberName(x => x.AccountSummary));
            Guard.Check.PropertyNotEmptyGuid(UserId, this.GetMemberName(x => x.UserId));

            int retryAttempts = 0;
            while (true)
            {
                try
                {
                    var dbContext = DirectDataAccessFactory.Create();

                    IAccountDirectDataRow account = dbContext.Account(AccountSummary.Id);
                    account.ModifiedOn(DateTime.Now)
                           .ModifiedBy(UserId)
                           .Update();

                    dbContext.SaveChanges();
                    break;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && retryAttempts < 3)
                    {
                        retryAttempts += 1;
                        Logger.Warn(x => x.Message("Retrying transaction after deadlock encountered. Attempt: {0}", retryAttempts));
                        new ThreadWrapper().Sleep(500);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Error occurred while saving Account [{0}]. Throwing the exception", AccountSummary.Id).Exception(ex));
                        throw;
                    }
                }
            }
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "UpdateAccountModifiedOnActivity";
        }

        #endregion Methods

        private class UpdateAccountModifiedOnActivityValidator : ActivityValidator
        {
            #region Methods (1)

            // Public Methods (1) 

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                var activity = obj as UpdateAccountModifiedOnActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateAccountModifiedOnActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckAccountSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckAccountSummary(UpdateAccountModifiedOnActivity activity, ValidationErrorCollection errors)
            {
                if (activity.AccountSummary == null && activity.GetBinding(AccountSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.AccountSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            #endregion Methods
        }
    }
}
