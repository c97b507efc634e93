using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using Resources = CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    [ActivityValidator(typeof (GetBadgeFromGatewayActivity.GetBadgeFromGatewayActivityValidator))]
    public class GetBadgeFromGatewayActivity : Activity
    {
        [NonSerialized] private static readonly ILoggingService Logger = new
                                                                             LoggingService(
                                                                             MethodBase.GetCurrentMethod().
                                                                                 DeclaringType);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bby;

        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetBadgeFromGatewayActivity>(
                activity => activity.GatewayName), typeof (string), typeof (GetBadgeFromGatewayActivity));

        #region public properties
        [ValidationOption(ValidationOption.Required)]
        public string GatewayName
        {
            get { return ((string) (base.GetValue(GatewayNameProperty))); }
            set { base.SetValue(GatewayNameProperty, value); }
        }

        public string Badge
        {
            get { return bby; }
            private set { bby = value; }
        }

        #endregion

        #region Constructors

        public GetBadgeFromGatewayActivity()
        {
            InitializeComponent();
        }

        #endregion

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNullString(GatewayName, "GatewayName");

            Logger.DebugFormat("Using Gateway: {0}", GatewayName);

            var factory = new PersistenceManagerFactory();

            var pm = factory.CreatePersistenceManager();

            var badges = pm.GetEntities<Badge>(BadgeQueries.GetAgentBadgeByGateway(GatewayName));

            if (badges.Count == 0)
                throw new InvalidOperationException(string.Format("No Badges found for this gateway ({0}) to send the message(s)",GatewayName));


            Logger.DebugFormat("Setting Badge to: '{0}'", badges[0].Role + badges[0].UnLocation.ChiefCode);

            Badge = badges[0].Role + badges[0].UnLocation.ChiefCode;

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetBadgeFromGatewayActivity";
        }

        #region custom code
        private class GetBadgeFromGatewayActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetBadgeFromGatewayActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(Resources.WorkflowStringResources.InvalidActivityType,
                                      obj.GetType(), typeof (GetBadgeFromGatewayActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, errors);
                }

                return errors;
            }

            private static void CheckGatewayName(GetBadgeFromGatewayActivity activity,
                                                 ValidationErrorCollection errors)
            {
                if (activity.GetBinding(GatewayNameProperty) == null && activity.GatewayName == null)
                {
                    string GatewayName =
                        activity.GetMemberName<GetBadgeFromGatewayActivity, string>(x => x.GatewayName);

                    var error = new ValidationError(
                        string.Format(Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, GatewayName), 5001,
                        false, GatewayName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
