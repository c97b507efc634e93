/*
 * Reads inventory details out of a CUK FSA message inside a workflow activity. Execute first
 * checks that the gateway name and source message are set and that the message is a CukFsaMessage.
 * It then looks up the agent code from the message's recipient address and has a facade built from
 * the message translate it, for the gateway, into a fresh XML document. Each remaining output is
 * read back from a named element's "value" attribute in that document, and becomes an empty string
 * when absent. A nested validator reports, at design time, either input that is neither set nor
 * bound.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Linq;
using System.Drawing.Design;
using System.Diagnostics;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using System.Xml.Linq;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    [ActivityValidator(typeof(GetInventoryDetailsFromCukFsaE0MessageActivityValidator))]
    public class GetInventoryDetailsFromCukFsaE0MessageActivity : Activity
    {
        /// <summary>
        /// Both inputs are dependency properties so they can be bound in a workflow; the validator
        /// checks for those bindings. Names come from the property expressions, so a renamed
        /// property stays registered under its new name.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<GetInventoryDetailsFromCukFsaE0MessageActivity>(x => x.GatewayName), typeof(string), typeof(GetInventoryDetailsFromCukFsaE0MessageActivity));
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GetInventoryDetailsFromCukFsaE0MessageActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(GetInventoryDetailsFromCukFsaE0MessageActivity));

        public string GatewayName
        {
            get { return (string)GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage)GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }

        // OUT
        public string AgentCode { get; private set; }

        public string ShedCode { get; private set; }

        public string AirportCode { get; private set; }

        public string AirWaybillPrefix { get; private set; }

        public string MasterAirwaybillNumber { get; private set; }

        public string HouseAirwaybillNumber { get; private set; }

        public string SplitReference { get; private set; }

        public string EntryEpuNumber { get; private set; }

        public string EntryNumber { get; private set; }

        public string EntryDate { get; private set; }

        public GetInventoryDetailsFromCukFsaE0MessageActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs synchronously and closes at once. The guards run before any lookup, so a missing or
        /// wrong-typed input stops execution before any output is set.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
            Guard.Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => x.SourceMessage));
            Guard.Check.CorrectMessageType<CukFsaMessage>(SourceMessage);
            var icls = executionContext.GetService<ICodeLookupService>();
            // The cast is only sound because the message-type guard above has already passed;
            // moving this line above it would turn a guard failure into a cast failure.
            AgentCode = icls.LookupBadgeCode("Ccsuk", ((CukFsaMessage)SourceMessage).RecipientAddress, CodeType.RegisteredQualifier, "CUKFSA");
            // A new document is built on every run, seeded with a reportType root whose code and
            // name are empty. Translate is given this document and the outputs are then read back
            // from it.
            var document = new XDocument(
                 new XDeclaration("1.0", "utf-8", "yes"),
                 new XElement("reportType",
                 new XAttribute("code", string.Empty),
                 new XAttribute("name", string.Empty)));
            MessageFacadeFactory factory = new MessageFacadeFactory();
            var cukFsa = factory.Get(SourceMessage);
            cukFsa.Translate(GatewayName, document);
            ExtractValuesFromDocument(document);
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Every output is overwritten on each run, so a value from an earlier message never
        /// survives; anything the translation did not write comes back as an empty string.
        /// </summary>
        private void ExtractValuesFromDocument(XDocument xDocument)
        {
            ShedCode = GetAttributeValue(xDocument, "originShed",  "value");
            AirportCode = GetAttributeValue(xDocument, "originShedLocation", "value");
            AirWaybillPrefix = GetAttributeValue(xDocument, "airWaybillPrefix", "value");
            MasterAirwaybillNumber = GetAttributeValue(xDocument, "airWaybillMaster", "value");
            HouseAirwaybillNumber = GetAttributeValue(xDocument, "airWaybillHouse", "value");
            SplitReference = GetAttributeValue(xDocument, "splitReference", "value");
            EntryEpuNumber = GetAttributeValue(xDocument, "customsLocationWhereEntrySubmittedEpu", "value");
            EntryNumber = GetAttributeValue(xDocument, "entryNumber", "value");
            EntryDate = GetAttributeValue(xDocument, "entryDate", "value");
        }

        /// <summary>
        /// Searches descendants at any depth in document order and returns the first element of
        /// that name that actually carries the attribute, skipping same-named elements without it.
        /// For example, with an originShed lacking value followed by one with value="X", the result
        /// is "X". With no match the result is an empty string, never null.
        /// </summary>
        private static string GetAttributeValue(XContainer parentDocument, string elementName, string attributeName)
        {
            // CUK_FSA schema => has more elements with attributes, some with the same name as others
            // CUK_FSA schema => redundant and in some circumstances incomplete. Must take this into account and get as much as possible
            var attribute =
                parentDocument.Descendants(elementName)
                    .Where(element => (string)element.Attribute(attributeName) != null)
                    .Select(element => element.Attribute(attributeName))
                    .FirstOrDefault();
                    
            return attribute == null ? string.Empty : attribute.Value;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetInventoryDetailsFromCukFsaE0MessageActivity";
        }

        private class GetInventoryDetailsFromCukFsaE0MessageActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Throws rather than reporting an error when handed some other activity type. An
            /// activity with no parent gets only the base checks.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetInventoryDetailsFromCukFsaE0MessageActivity;
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (GetInventoryDetailsFromCukFsaE0MessageActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent == null) return errors;

                CheckGatewayName(activity, errors);
                CheckSourceMessage(activity, errors);

                return errors;
            }

            private static void CheckGatewayName(GetInventoryDetailsFromCukFsaE0MessageActivity activity, ValidationErrorCollection errors)
            {
                // Only a null value with no binding is an error: a bound property passes even
                // though its value is null at design time. The false argument marks this as an
                // error, not a warning.
                if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.GatewayName);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckSourceMessage(GetInventoryDetailsFromCukFsaE0MessageActivity activity, ValidationErrorCollection errors)
            {
                // Only presence is checked here; whether the message is a CukFsaMessage is checked
                // only when Execute runs.
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
