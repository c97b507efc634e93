using System;
using System.Diagnostics;
using System.Globalization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Sequoia.DirectDataAccess;
using BusinessObjectModel = CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Common;
using System.Workflow.Activities;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Gets the report type of a CUSRES or UKCRES message and sets the report type enum
    /// </summary>
    [ActivityValidator(typeof(GetCusresReportTypeActivity.GetCusresReportTypeActivityValidator))]
    public class GetCusresReportTypeActivity : Activity
    {

        #region Validator

        /// <summary>
        /// 	Used for property validation of the <see cref="GetCusresReportTypeActivity" />.
        /// </summary>
        private class GetCusresReportTypeActivityValidator : ActivityValidator
        {
            /// <summary>
            /// 	Validates the specified property.
            /// </summary>
            /// <param name = "manager">The manager.</param>
            /// <param name = "obj">An <see cref = "GetCusresReportTypeActivity" /> object to validate.</param>
            /// <returns>
            /// 	<see cref="ValidationErrorCollection" />object that contains validation errors.
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetCusresReportTypeActivity activity = obj as GetCusresReportTypeActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof(GetCusresReportTypeActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks the source message.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckSourceMessage(GetCusresReportTypeActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SourceMessage);

                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false, propertyName);

                    errors.Add(error);
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the source message.
        /// </summary>
        public EdiMessages.IEdiMessage SourceMessage
        {
            get { return GetValue(SourceMessageProperty) as EdiMessages.IEdiMessage; }
            set { SetValue(SourceMessageProperty, value); }
        }

        /// <summary>
        /// The dependency property for <see cref="SourceMessage" />
        /// </summary>
        public static DependencyProperty SourceMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<GetCusresReportTypeActivity>(x => x.SourceMessage), typeof(EdiMessages.IEdiMessage), typeof(GetCusresReportTypeActivity));


        /// <summary>
        /// Report type enum for use in the set report type activity
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ReportTypeEnum reportTypeEnum;

        /// <summary>
        /// Gets the report type enum.
        /// </summary>
        public ReportTypeEnum ReportTypeEnum
        {
            get { return this.reportTypeEnum; }
            private set { this.reportTypeEnum = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetCusresReportTypeActivity"/> class.
        /// </summary>
        public GetCusresReportTypeActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 	Carries out the Execute method of this activity. Reads the report type code of the source message and
        ///     sets the report type enum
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
            Guard.Check.PropertyNotNull(this.SourceMessage, this.GetMemberName(o => o.SourceMessage));

            this.ReportTypeEnum = ReportTypeEnum.None;

            if (this.SourceMessage is EdiMessages.Edifact.Directory04A.Cusres.CusresReportMessage)
            {
                this.ReportTypeEnum = GetReportType((SourceMessage as EdiMessages.Edifact.Directory04A.Cusres.CusresReportMessage).Report
                    .ReportType.Trim().ToUpper(CultureInfo.InvariantCulture));
            }
            else if (this.SourceMessage is EdiMessages.Edifact.Directory04A.Ukcres.UkcresMessage)
            {
                this.ReportTypeEnum = GetReportType((SourceMessage as EdiMessages.Edifact.Directory04A.Ukcres.UkcresMessage)
                    .BgmBeginningOfMessage.ReportType.Trim().ToUpper(CultureInfo.InvariantCulture));
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Gets the type of the report.
        /// </summary>
        /// <param name="messageReportTypeCode">The message report type code.</param>
        /// <returns>Report Type Enum</returns>
        private static ReportTypeEnum GetReportType(string messageReportTypeCode)
        {
            FensaFen.Persistence.PersistenceManager pm = new CYRETIX.Sequoia.BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
            BusinessObjectModel.ReportType reportType = pm.GetEntity<BusinessObjectModel.ReportType>(RdbLibrary.ReportTypeQueries
                .GetReportTypeByCode(messageReportTypeCode));

            return BusinessObjectModel.BusinessObjectFunctions.IsBusinessObjectNull(reportType)
               ? ReportTypeEnum.None
               : DirectDataAccessFactory.GetEnum<ReportTypeEnum>(reportType.ReportTypeID);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetCusresReportTypeActivity";
        }
    }
}
