/*
 * Updates an XML print document with recipient and UCR details, then hands it back as a string
 * through UpdatedPrintObject. Execute checks its inputs and turns PrintObject into an XDocument.
 * It finds the first reportType element and calls PopulateRecipient and then
 * PopulateMessageDetails. Both write through GetAttributeToPopulate, which adds any missing child
 * element or attribute before a value is set. If PrintObject is neither a string nor an XDocument,
 * or has no reportType element, the original object is passed through unchanged. A nested
 * validator requires, at workflow validation, that PrintObject, Gateway, OriginalMessageType and
 * UkctrlMessage are set or bound whenever the activity has a parent.
 */
#region

using System;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.Common.Resources;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl
{
    /// <summary>
    /// A workflow activity to update the Ucr details on the Ukctrl/Sad Print object.
    /// </summary>
    [ActivityValidator(typeof (UpdatePrintObjectUcrDetailsActivityValidator))]
    public class UpdatePrintObjectUcrDetailsActivity : Activity
    {
        /// <summary>
        /// Shared by every instance of the activity; Execute writes to it only when the reportType
        /// element is missing.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered as object so that either a string of XML or an XDocument can be bound; the
        /// registered name is taken from the property expression rather than typed as a literal.
        /// </summary>
        public static readonly DependencyProperty PrintObjectProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdatePrintObjectUcrDetailsActivity>(x => x.PrintObject), typeof (object),
            typeof (UpdatePrintObjectUcrDetailsActivity));

        /// <summary>
        /// Plain field rather than a dependency property; it holds the output of the last Execute
        /// and is read through UpdatedPrintObject.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object updatedPrintObject;

        /// <summary>
        /// Gets or sets the print object (string or XDocument).
        /// </summary>
        public object PrintObject
        {
            get { return GetValue(PrintObjectProperty); }
            set { SetValue(PrintObjectProperty, value); }
        }

        /// <summary>
        /// Supplies the RecipientAddress and MessageType that PopulateRecipient passes to the code
        /// lookup.
        /// </summary>
        public static readonly DependencyProperty UkctrlMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdatePrintObjectUcrDetailsActivity>(x => x.UkctrlMessage), typeof (IEdiMessage),
            typeof (UpdatePrintObjectUcrDetailsActivity));

        public IEdiMessage UkctrlMessage
        {
            get { return (IEdiMessage) GetValue(UkctrlMessageProperty); }
            set { SetValue(UkctrlMessageProperty, value); }
        }

        /// <summary>
        /// Passed as the first argument of LookupBadgeCode; Execute guards it before any parsing.
        /// </summary>
        public static readonly DependencyProperty GatewayProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdatePrintObjectUcrDetailsActivity>(x => x.Gateway), typeof (string),
            typeof (UpdatePrintObjectUcrDetailsActivity));

        public string Gateway
        {
            get { return (string) GetValue(GatewayProperty); }
            set { SetValue(GatewayProperty, value); }
        }

        /// <summary>
        /// Passed unchanged to the badge lookup; the validator does not check this property.
        /// </summary>
        public static readonly DependencyProperty RecipientCodeTypeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdatePrintObjectUcrDetailsActivity>(activity => activity.RecipientCodeType),
                typeof (CodeType),
                typeof (UpdatePrintObjectUcrDetailsActivity));

        public CodeType RecipientCodeType
        {
            get { return (CodeType) GetValue(RecipientCodeTypeProperty); }
            set { SetValue(RecipientCodeTypeProperty, value); }
        }

        /// <summary>
        /// Written to the document only when non-empty; a null or empty value leaves any existing
        /// declarationUcr element as it was.
        /// </summary>
        public static readonly DependencyProperty DeclarationUcrProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdatePrintObjectUcrDetailsActivity>(x => x.DeclarationUcr), typeof (string),
            typeof (UpdatePrintObjectUcrDetailsActivity));

        public string DeclarationUcr
        {
            get { return (string) GetValue(DeclarationUcrProperty); }
            set { SetValue(DeclarationUcrProperty, value); }
        }

        public static readonly DependencyProperty DeclarationUcrPartNumberProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdatePrintObjectUcrDetailsActivity>(x => x.DeclarationUcrPartNumber), typeof (string),
            typeof (UpdatePrintObjectUcrDetailsActivity));

        public string DeclarationUcrPartNumber
        {
            get { return (string)GetValue(DeclarationUcrPartNumberProperty); }
            set { SetValue(DeclarationUcrPartNumberProperty, value); }
        }

        public static readonly DependencyProperty MasterUcrProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdatePrintObjectUcrDetailsActivity>(x => x.MasterUcr), typeof(string),
            typeof(UpdatePrintObjectUcrDetailsActivity));

        public string MasterUcr
        {
            get { return (string)GetValue(MasterUcrProperty); }
            set { SetValue(MasterUcrProperty, value); }
        }

        /// <summary>
        /// The validator requires this to be set or bound, although Execute skips writing it when
        /// it is empty.
        /// </summary>
        public static readonly DependencyProperty OriginalMessageTypeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdatePrintObjectUcrDetailsActivity>(x => x.OriginalMessageType), typeof(string),
            typeof(UpdatePrintObjectUcrDetailsActivity));

        public string OriginalMessageType
        {
            get { return (string)GetValue(OriginalMessageTypeProperty); }
            set { SetValue(OriginalMessageTypeProperty, value); }
        }

        /// <summary>
        /// Gets the updated print object
        /// </summary>
        public object UpdatedPrintObject
        {
            // Holds the serialized string after a successful update, or the same reference as
            // PrintObject when Execute passed the input through.
            get { return updatedPrintObject; }
            private set { updatedPrintObject = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatePrintObjectUcrDetailsActivity"/> class.
        /// </summary>
        public UpdatePrintObjectUcrDetailsActivity()
        {
            // Only sets the activity Name.
            InitializeComponent();
        }

        /// <summary>
        /// Attempt to update the combined print object
        /// with the recipient and Ucr details to support document routing.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns>
        /// <see cref="ActivityExecutionStatus.Closed"/>
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The guards run before parsing, so a missing input stops execution before the
            // document is touched.
            Guard.Check.PropertyNotNull(PrintObject, this.GetMemberName(x => x.PrintObject));
            Guard.Check.PropertyNotNull(UkctrlMessage, this.GetMemberName(x => x.UkctrlMessage));
            Guard.Check.PropertyNotNullString(Gateway, this.GetMemberName(x => x.Gateway));

            XDocument combinedPrintObject;

            // A string is parsed as XML; text that is not well-formed makes XDocument.Parse throw
            // rather than take the pass-through path.
            if (PrintObject is string)
            {
                combinedPrintObject = XDocument.Parse(PrintObject as string);
            }
            else
            {
                // For any type other than string or XDocument, the as cast yields null, which the
                // next check handles.
                combinedPrintObject = PrintObject as XDocument;
            }

            // Reached only for unsupported input types; the input is passed through unchanged and
            // the activity still closes normally.
            if (combinedPrintObject == null)
            {
                UpdatedPrintObject = PrintObject;
                return ActivityExecutionStatus.Closed;
            }

            // Descendants searches the whole document, so only the first reportType in document
            // order is updated, wherever it is nested.
            var headerElement = (from element in combinedPrintObject.Descendants("reportType") select element).FirstOrDefault();

            if (headerElement == null)
            {
                Logger.Debug("reportType element missing from XDocument.");
                UpdatedPrintObject = PrintObject;
                return ActivityExecutionStatus.Closed;
            }

            // Both calls change headerElement in place. When PrintObject was an XDocument, that
            // same instance is changed as well, not a copy.
            PopulateRecipient(headerElement, executionContext);
            PopulateMessageDetails(headerElement);

            // The output is always a string on this path, even when the input was an XDocument.
            UpdatedPrintObject = combinedPrintObject.ToString();
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Populates the recipients.
        /// </summary>
        /// <param name="headerElement">The header element.</param>
        /// <param name="executionContext">The execution context.</param>
        private void PopulateRecipient(XElement headerElement,
                                       ActivityExecutionContext executionContext)
        {
            // The attribute is obtained before the lookup, so a missing recipientCode element is
            // already added with an empty value if the lookup then throws.
            var recipientAttribute = GetAttributeToPopulate(headerElement, "recipientCode", "value");

            var codeLookupService = executionContext.GetService<ICodeLookupService>();
            // The lookup uses the gateway, the message's recipient address, the configured code
            // type and the message type, in that order.
            var recipient = codeLookupService.LookupBadgeCode(this.Gateway, UkctrlMessage.RecipientAddress, RecipientCodeType, UkctrlMessage.MessageType);

            // XAttribute.Value does not accept null, so the lookup has to return a string here.
            recipientAttribute.Value = recipient;
        }

        /// <summary>
        /// Populates the message details.
        /// </summary>
        /// <param name="headerElement">The header element.</param>
        private void PopulateMessageDetails(XElement headerElement)
        {
            // Each of the four fields is written only when non-empty. For example, DeclarationUcr
            // "ABC" with the others empty touches only declarationUcr/@value; no other element is
            // created or changed.
            if(!String.IsNullOrEmpty(DeclarationUcr))
                SetAttributeValue(headerElement, "declarationUcr", "value", this.DeclarationUcr);

            if(!String.IsNullOrEmpty(DeclarationUcrPartNumber))
                SetAttributeValue(headerElement, "declarationUcrPartNumber", "value", this.DeclarationUcrPartNumber);

            if(!String.IsNullOrEmpty(MasterUcr))
                SetAttributeValue(headerElement, "masterUcr", "value", this.MasterUcr);

            if(!String.IsNullOrEmpty(OriginalMessageType))
                SetAttributeValue(headerElement, "originalMessageType", "value", this.OriginalMessageType);
        }

        /// <summary>
        /// Thin wrapper: finds or creates the element and attribute, then overwrites the attribute
        /// value.
        /// </summary>
        private static void SetAttributeValue(XElement parentElement, string elementName, string attributeName, string valueToSet)
        {
            var xAttribute = GetAttributeToPopulate(parentElement, elementName, attributeName);
            xAttribute.Value = valueToSet;
        }

        /// <summary>
        /// Gets the attribute to populate.
        /// </summary>
        /// <param name="headerElement">The header element.</param>
        /// <param name="parentElementName">Name of the element.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns></returns>
        private static XAttribute GetAttributeToPopulate(XElement headerElement, string parentElementName,
                                                           string attributeName)
        {
            // Searches all descendants of the header, not just direct children, so a deeper
            // element with the same name is matched first if it comes earlier in document order.
            var element = (from descendant in headerElement.Descendants(parentElementName)
                           select descendant).FirstOrDefault();

            // No matching element found, create one and return the attribute
            if (element == null)
            {
                // The new element is appended as a direct child of the header with an empty
                // attribute; the caller sets the real value.
                var xAttribute = new XAttribute(attributeName, string.Empty);
                var xElement = new XElement(parentElementName, xAttribute);
                headerElement.Add(xElement);

                return xAttribute;
            }

            // Element exists, find if the attribute exists
            var existingAttribute = (from attribute in element.Attributes(attributeName)
                                     select attribute).FirstOrDefault();

            // Element found but without the attribute, so an empty one is added to that element.
            if(existingAttribute == null)
            {
                var xAttribute = new XAttribute(attributeName, string.Empty);
                element.Add(xAttribute);

                return xAttribute;
            }

            // An existing attribute is returned as is, and the caller overwrites its value.
            return existingAttribute;
        }

        /// <summary>
        /// Kept outside user code for the debugger; it only assigns the activity Name.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "UpdatePrintObjectUcrDetailsActivity";
        }

        #region WorkflowValidationErrorHandler

        /// <summary>
        /// WorkflowValidationErrorHandler
        /// </summary>
        private class UpdatePrintObjectUcrDetailsActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Override Validate
            /// </summary>
            /// <param name="manager">Validation Manager</param>
            /// <param name="obj">object</param>
            /// <returns>Error Collection</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // The ActivityValidator attribute on the activity routes validation here, so obj
                // is expected to be this activity type.
                var activity = obj as UpdatePrintObjectUcrDetailsActivity;

                if (activity == null)
                {
                    // A wrong type throws instead of adding a validation error, because none of
                    // the checks below could apply to it.
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType,
                        obj.GetType(), typeof(UpdatePrintObjectUcrDetailsActivity)));
                }
                // Base validation runs first, and the checks below append to its collection.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The checks run only when the activity sits inside a parent; a parentless
                // activity returns just the base errors.
                if (activity.Parent != null)
                {
                    // Four properties are checked. DeclarationUcr, DeclarationUcrPartNumber,
                    // MasterUcr and RecipientCodeType are never checked here.
                    CheckPrintObject(activity, errors);
                    CheckGateway(activity, errors);
                    CheckOriginalMessageType(activity, errors);
                    CheckUkctrlMessage(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks a print object.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckPrintObject(UpdatePrintObjectUcrDetailsActivity activity, ValidationErrorCollection errors)
            {
                // An error is raised only when the property is both unset and unbound; a binding
                // means the value is supplied at run time.
                if (activity.PrintObject == null && activity.GetBinding(PrintObjectProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.PrintObject);
                    // All four checks use error number 5001, and false marks it as an error rather
                    // than a warning, with the property name attached.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks a Ukctrl message.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckUkctrlMessage(UpdatePrintObjectUcrDetailsActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as for PrintObject: an error only when UkctrlMessage has neither a
                // value nor a binding.
                if (activity.UkctrlMessage == null && activity.GetBinding(UkctrlMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.UkctrlMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the Gateway.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckGateway(UpdatePrintObjectUcrDetailsActivity activity, ValidationErrorCollection errors)
            {
                // Only null is tested here, so an empty gateway string passes validation; Execute
                // guards it again at run time.
                if (activity.Gateway == null && activity.GetBinding(GatewayProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.Gateway);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Checks the original message type
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckOriginalMessageType(UpdatePrintObjectUcrDetailsActivity activity, ValidationErrorCollection errors)
            {
                // Required here, while Execute writes originalMessageType only when the value is
                // non-empty.
                if (activity.OriginalMessageType == null && activity.GetBinding(OriginalMessageTypeProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.OriginalMessageType);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
