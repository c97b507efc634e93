using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    [ActivityValidator(typeof (GenerateCacheKeyFromCuscarOrCimfsnActivity.GenerateCacheKeyFromCuscarOrCimfsnActivityValidator))]
    public class GenerateCacheKeyFromCuscarOrCimfsnActivity : Activity
    {
        #region DependencyProperties

        // Binding to the Edi message (CUSCAR or CIMFSN) we need to generate the cache key 
        [NonSerialized] private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GenerateCacheKeyFromCuscarOrCimfsnActivity>(x => x.SourceMessage), typeof (IEdiMessage), typeof (GenerateCacheKeyFromCuscarOrCimfsnActivity));

        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage) GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }

        // Makes the generated key available to other activities and the workflow
        public string KeyForCache { get; private set; }

        #endregion DependencyProperties

        public GenerateCacheKeyFromCuscarOrCimfsnActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (SourceMessage is ICuscarMessage)
                GenerateKeyFromCuscarMessage((ICuscarMessage) SourceMessage);
            else if (SourceMessage is CYRETIX.Sequoia.EdiMessages.CargoImp.Fsn.FsnMessage)
                GenerateKeyFromCimfsnMessage((CYRETIX.Sequoia.EdiMessages.CargoImp.Fsn.FsnMessage) SourceMessage, executionContext);
            else
                throw new InvalidPropertyValueException("SourceMessage is not a CUSCAR or CIMFSN message type");
            return ActivityExecutionStatus.Closed;
        }

        private void GenerateKeyFromCuscarMessage(ICuscarMessage cuscarMessage)
        {
            Logger.Debug(x => x.Message("Generating cache key from CUSCAR message"));

            KeyForCache = GetKey(
                cuscarMessage.ShedCode,
                cuscarMessage.ArrivalPort,
                cuscarMessage.AirWaybillPrefix,
                cuscarMessage.AirWaybillNumber,
                cuscarMessage.HouseAirWaybillNumber,
                cuscarMessage.NominatedAgent);
        }

        private void GenerateKeyFromCimfsnMessage(CYRETIX.Sequoia.EdiMessages.CargoImp.Fsn.FsnMessage cimfsnMessage, ActivityExecutionContext executionContext)
        {
            Logger.Debug(x => x.Message("Generating cache key from CIMFSN message"));


            var codeLookupService = executionContext.GetService<ICodeLookupService>();

            var cimfsnSender = codeLookupService.LookupBadgeCode("CCSUK",
                                                                 cimfsnMessage.RecipientAddress, CodeType.Id, "CIMFSN");

            KeyForCache = GetKey(
                cimfsnMessage.ShedCode,
                cimfsnMessage.AirportOfArrival,
                cimfsnMessage.AirlinePrefix,
                cimfsnMessage.AirWaybillNumber,
                cimfsnMessage.HouseAirWaybillNumber,
                cimfsnSender);
        }

        private string GetKey(string shed, string airport, string prefix, string master, string house, string agentCode)
        {
            var builder = new StringBuilder();
            builder.Append(shed);
            builder.Append(airport);
            builder.Append(prefix);
            builder.Append(master);
            builder.Append(house);
            builder.Append(agentCode);
            Logger.Debug(x => x.Message("Generated key [{0}]", builder.ToString()));
            return builder.ToString();
        }

        #region Designer Code

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GenerateCacheKeyFromCuscarOrCimfsnActivity";
        }

        #endregion Designer Code

        #region Custom Validator

        private class GenerateCacheKeyFromCuscarOrCimfsnActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GenerateCacheKeyFromCuscarOrCimfsnActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (GenerateCacheKeyFromCuscarOrCimfsnActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }
                return errors;
            }

            private static void CheckSourceMessage(GenerateCacheKeyFromCuscarOrCimfsnActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
        #endregion Custom Validator
    }
}
