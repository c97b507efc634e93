using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    [ActivityValidator(typeof(SetCustomsStatusOnDepRecordActivity.SetCustomsStatusOnDepRecordActivityValidator))]
    public class SetCustomsStatusOnDepRecordActivity : Activity
    {
        #region Fields

        [NonSerialized] private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        [NonSerialized] private static readonly Guid m_PermittedToProgressState = new Guid("8738f15b-4f12-43f2-8951-9e8400ea11fa");

        public static DependencyProperty DepHeaderSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<SetCustomsStatusOnDepRecordActivity>(x => x.DepHeaderSummary),
                typeof(BusinessObjectSummary),
                typeof(SetCustomsStatusOnDepRecordActivity));

        public static DependencyProperty CustomsStatusProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<SetCustomsStatusOnDepRecordActivity>(x => x.CustomsStatus),
                typeof(CustomsStatusEnum),
                typeof(SetCustomsStatusOnDepRecordActivity));

        #endregion

        #region Constructors and Destructor
        public SetCustomsStatusOnDepRecordActivity()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties

        public BusinessObjectSummary DepHeaderSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DepHeaderSummaryProperty);
            }

            set
            {
                SetValue(DepHeaderSummaryProperty, value);
            }
        }

        public CustomsStatusEnum CustomsStatus
        {
            get
            {
                return (CustomsStatusEnum)GetValue(CustomsStatusProperty);
            }

            set
            {
                SetValue(CustomsStatusProperty, value);
            }
        }

        #endregion

        #region Protected Methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DepHeaderSummary,
                                        this.GetMemberName(x => x.DepHeaderSummary));

            if (CustomsStatus == CustomsStatusEnum.None) throw new InvalidPropertyValueException(
                this.GetMemberName(x => x.CustomsStatus));

            Logger.Debug("About to create persistence manager connection");
            var ipm = new PersistenceManagerFactory().CreatePersistenceManager();

            var depHeader = DepHeaderSummary.GetBusinessObject(ipm) as DepHeader;
            Guard.Check.ValidBusinessObject<DepHeader>(depHeader);

            if (!depHeader.IsBusinessObjectNull() && depHeader.DepStateID == m_PermittedToProgressState)
            {
                Logger.Debug("Should not re-set status on [Permitted to Progress] DEP record.");
                return ActivityExecutionStatus.Closed;
            }

            try
            {
                Logger.Debug("About to create data context");
                var context = DirectDataAccessFactory.Create();
                Logger.Debug("About to update dep header");
                context
                    .DepHeader(DepHeaderSummary.Id)
                    .CustomsStatusCodeID(CustomsStatus)
                    .CustomsStatusDateTime(DateTime.Now)
                    .ModifiedOn(DateTime.Now)
                    .Update();
                Logger.Debug("About to do save changes");
                context.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Private Methods
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "SetCustomsStatusOnDepRecordActivity";
        }

        #endregion

        private class SetCustomsStatusOnDepRecordActivityValidator : ActivityValidator
        {
            #region Public Methods

            public override ValidationErrorCollection ValidateProperties(
                ValidationManager manager,
                object obj)
            {
                var activity = obj as SetCustomsStatusOnDepRecordActivity;
                if (activity == null) throw new InvalidOperationException(
                    string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                  typeof(SetCustomsStatusOnDepRecordActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepHeaderSummary(activity, errors);
                    CheckCustomsStatus(activity, errors);
                }

                return errors;
            }

            #endregion

            #region Private Methods

            private static void CheckDepHeaderSummary(SetCustomsStatusOnDepRecordActivity activity,
                                                      ValidationErrorCollection errors)
            {
                if (activity.DepHeaderSummary == null && activity.GetBinding(DepHeaderSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.DepHeaderSummary);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                      memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckCustomsStatus(SetCustomsStatusOnDepRecordActivity activity,
                                                   ValidationErrorCollection errors)
            {
                if (activity.CustomsStatus == CustomsStatusEnum.None)
                {
                    var memberName = activity.GetMemberName(x => x.CustomsStatus);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone,
                                      memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            #endregion
        }
    }
}
