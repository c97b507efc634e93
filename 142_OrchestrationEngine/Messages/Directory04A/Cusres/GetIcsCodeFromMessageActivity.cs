using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using PostSharp.Aspects;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    [ActivityValidator(typeof(GetIcsCodeFromMessageActivity.GetIcsCodeFromMessageActivityValidator))]
    public class GetIcsCodeFromMessageActivity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region Dependency properties

        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GetIcsCodeFromMessageActivity>(x => x.Message), typeof(IEdiMessage), typeof(GetIcsCodeFromMessageActivity));
        public IEdiMessage Message
        {
            get { return ((IEdiMessage)(GetValue(MessageProperty))); }
            set { SetValue(MessageProperty, value); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        IcsCodeEnum icsCodeValue;
        public IcsCodeEnum IcsCode
        {
            get { return icsCodeValue; }
            private set { icsCodeValue = value; }
        }

        #endregion Dependency properties

        #region Constructors

        public GetIcsCodeFromMessageActivity()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Implementation of Activity

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            CYRETIX.Common.Guard.Check.PropertyNotNull(Message, "Message");
            try
            {
                if (!(Message is CusresMessage) && !(Message is CusresReportMessage) && !(Message is UkcresMessage))
                    throw new InvalidOperationException("Incorrect message passed to GetIcsCodeFromMessageActivity");

                PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();
                if (Message is CusresMessage)
                    GetIcsCode((Message as CusresMessage).EntryStatus.CustomsStatus, manager);
                else if (Message is CusresReportMessage)
                {
                    CusresReportMessage cusresReportMessage = Message as CusresReportMessage;
                    if (cusresReportMessage.Report.ReportType == "DTI-P5" || cusresReportMessage.Report.ReportType == "DTI-H5" ||
                        cusresReportMessage.Report.ReportType == "DTI-N1" || cusresReportMessage.Report.ReportType == "DTI-S1")
                        // another version's THE_DECLARATION_IS_AN_INVOCATION_FORM: this version's IcsCode table holds no such code
                        IcsCode = IcsCodeEnum.None;
                    else if (cusresReportMessage.Report.ReportType == "DTI-P9")
                        GetIcsCodeFromDeclaration(cusresReportMessage.DeclarationUcr.Number, cusresReportMessage.DeclarationUcr.Part, manager);
                    else
                        GetIcsCode((Message as CusresReportMessage).EntryStatus.CustomsStatus, manager);
                }
                else
                    GetIcsCodeFromDeclaration((Message as UkcresMessage).RffEntryReference.DeclarationUcr, (Message as UkcresMessage).RffEntryReference.DeclarationUcrPart, manager);
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred {0}", e);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private void GetIcsCodeFromDeclaration(string declarationUcr, string declarationUcrPartNumber, PersistenceManager manager)
        {
            RdbQuery query = string.IsNullOrEmpty(declarationUcrPartNumber) || declarationUcrPartNumber.Length < 3
                                 ? DeclarationQueries.GetDeclarationByUcr(declarationUcr)
                                 : DeclarationQueries.GetDeclarationByUcrAndPartNumber(declarationUcr, declarationUcrPartNumber.Substring(0, 3));
            var declaration = manager.GetEntity<Declaration>(query);

            SadAcceptanceResponse sadAcceptanceResponse = declaration.SadHeader.GetLastAcceptedResponse();

            if (!sadAcceptanceResponse.IsBusinessObjectNull())
                GetIcsCode(sadAcceptanceResponse.Ics, manager);
            else
                throw new InvalidOperationException("Declaration has no acceptance response");
        }

        private void GetIcsCode(string icsCode, PersistenceManager manager)
        {
            var icsEntity = manager.GetEntity<BusinessObjectModel.IcsCode>(RdbQueryLibrary.GetIcsCodeFromCode(icsCode));
            IcsCode = DirectDataAccessFactory.GetEnum<IcsCodeEnum>(icsEntity.IcsCodeID);
        }

        #endregion Implementation of Activity

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetIcsCodeFromMessageActivity";
        }

        #region Private classes

        private class GetIcsCodeFromMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetIcsCodeFromMessageActivity workflowFromInvoiceActivity = obj as GetIcsCodeFromMessageActivity;
                if (workflowFromInvoiceActivity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetIcsCodeFromMessageActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // when activity is inside a CompositeActivity, do a (bit) more
                // complex validation in the context of the parent/workflow
                if (workflowFromInvoiceActivity.Parent != null)
                {
                    CheckMessage(workflowFromInvoiceActivity, errors);
                }
                return errors;
            }

            private static void CheckMessage(GetIcsCodeFromMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.Message == null && activity.GetBinding(GetIcsCodeFromMessageActivity.MessageProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.Message);
                    ValidationError ve = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(ve);
                }
            }
        }

        #endregion Private classes
    }
}
